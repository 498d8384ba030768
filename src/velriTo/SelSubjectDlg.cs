/*
 * Lets the user pick one subject of right from the register, preselecting the row whose id equals
 * SubjId. The list is reloaded from itSubjectItem on every filter change. The OK handler stores
 * the chosen item and its id, and the description and position properties are derived from that
 * item.
 */
using System;
using kiCommonType;

namespace velriTo
{
    /// <summary>
    /// Picks a subject of right. SubjType 1 lists persons, 2 organizations, any other value every
    /// subject; SubjId set before showing marks the current one. Subject, SubjId, SubjDesc and
    /// SubjDolg hold the pick after OK.
    /// </summary>
    public class SelSubjectDlg : SelListDlg
    {
        private itSubjectItem subject;
        /// <summary>
        /// int.MinValue matches no subject id, so by default no row starts selected.
        /// </summary>
        private int subjId = int.MinValue;
        private int subjType = -1;

        public SelSubjectDlg()
        {
            Text = "Выбор субъекта права";
            SetColumns(new string[] { "Субъект права", "Вид" }, new int[] { 380, 120 });
            btnOk.Click += new EventHandler(btnOk_Click);
        }

        public int SubjId { get { return subjId; } set { subjId = value; } }

        public int SubjType { get { return subjType; } set { subjType = value; } }

        public itSubjectItem Subject { get { return subject; } }

        public string SubjDesc { get { return subject == null ? string.Empty : subject.ToString(); } }

        public string SubjDolg
        {
            get
            {
                if (subject == null) return string.Empty;
                // Persons and organizations keep their position in different fields. Any type
                // other than the person constant reads the organization field.
                return subject.nTypeSubject == itSubjectItem.cns_TYPESUBJECT_FIZPERSON ? subject.fizDolgnost : subject.urDolgnost;
            }
        }

        protected override void FillList()
        {
            itSubjectItem[] list = (subjType == itSubjectItem.cns_TYPESUBJECT_FIZPERSON || subjType == itSubjectItem.cns_TYPESUBJECT_INORGANIZATION)
                ? itSubjectItem.GetSubjectList(subjType) : itSubjectItem.GetSubjectList();
            foreach (itSubjectItem si in list)
                AddRow(si, si.nSubjectID == subjId, si.ToString(),
                    si.nTypeSubject == itSubjectItem.cns_TYPESUBJECT_FIZPERSON ? "Физическое лицо" : "Организация");
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // OK is enabled only while a row is selected, so SelectedTag holds an item whenever
            // this runs.
            subject = (itSubjectItem)SelectedTag;
            subjId = (int)subject.nSubjectID;
        }
    }
}
