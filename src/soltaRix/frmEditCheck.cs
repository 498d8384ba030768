/*
 * A dialog for editing one check record. InitData fills the controls from values passed by the
 * caller and looks up the complaints linked to the subject. Every field edit, radio-button change
 * or complaint pick calls CheckData, which enables the save button only when every validated field
 * reports OK. After the dialog closes, the caller reads the edited values back through the
 * read-only properties. The complaint picker reloads the subject's complaints and lets the user
 * choose one in a grid dialog.
 */
using System;
using System.Windows.Forms;
using soltaRix;

namespace soltaRix
{
    public partial class frmEditCheck : Form
    {
        public frmEditCheck()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Kept from InitData so the complaint picker can reload the complaint list for the same
        /// subject.
        /// </summary>
        private long _id_subject = 0;
        private bool prPlan = false;
        /// <summary>
        /// type_check 1 selects rbPlan and 2 selects rbNoPlan. type_use 1, 2 and 3 select rbCheck,
        /// rbNoCheck and rbWait. Any other code leaves that group with no button checked.
        /// </summary>
        public void InitData(long id_subject, long id_jalob , int type_use, int type_check, string name_doc, string rek_in, DateTime date_in, DateTime date_begin, DateTime date_doc, string description, string mera)
        {
            _id_subject = id_subject;
            ucName.ucTextValue = name_doc;
            ucRekIn.ucTextValue = rek_in;
            ucDateIn.ucDateValue = date_in;
            ucDateBegin.ucDateValue = date_begin;
            ucDateDoc.ucDateValue = date_doc;
            ucDesc.ucTextValue = description;
            prPlan = (type_check == 1);
            rbPlan.Checked = (type_check == 1);
            rbNoPlan.Checked = (type_check == 2);
            rbCheck.Checked = (type_use == 1);
            rbNoCheck.Checked = (type_use == 2);
            rbWait.Checked = (type_use == 3);
            ucMera.ucTextValue = mera;
            // The complaint is first reset to int.MinValue and empty text. It is replaced only if
            // id_jalob matches a complaint of this subject, so an unmatched id of 7 makes ID_JALOB
            // return -2147483648.
            ucJalob.ucValue = -2147483648;
            ucJalob.ucTextValue = string.Empty;
            objSUBJECT_JALOB[] recs_jalobs = objSUBJECT_JALOB.GetList(id_subject);
            foreach (objSUBJECT_JALOB j in recs_jalobs)
                if (j.ID == id_jalob)
                {
                    ucJalob.ucValue = id_jalob;
                    ucJalob.ucTextValue = j.ToString();
                }
            // Setting the radio buttons above raises CheckedChanged, which runs CheckData and can
            // enable saving. Disabling the button last makes the form open with saving off until
            // the user edits something.
            button1.Enabled = false;
        }

        public void CheckData()
        {
            // The non-short-circuit & calls GetOK on every control even after one fails. The
            // complaint control is not part of this check.
            bool chk = (ucName.GetOK() & ucRekIn.GetOK() & ucDesc.GetOK() & ucDateIn.GetOK() & ucDateBegin.GetOK() & ucDateDoc.GetOK() & ucMera.GetOK());
            button1.Enabled = chk;
        }

        private void ucI_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData();
        }

        public long ID_JALOB
        {
            get
            {
                return ucJalob.ucValue;
            }
        }
        public string DOC_NAME
        {
            get
            {
                return ucName.ucTextValue;
            }
        }

        public string DOC_REC_IN
        {
            get
            {
                return ucRekIn.ucTextValue;
            }
        }

        public DateTime DOC_DATE_IN
        {
            get
            {
                return ucDateIn.ucDateValue;
            }
        }

        public DateTime DOC_DATE_BEGIN
        {
            get
            {
                return ucDateBegin.ucDateValue;
            }
        }

        public DateTime DOC_DATE_DOC
        {
            get
            {
                return ucDateDoc.ucDateValue;
            }
        }

        public string DOC_DESC
        {
            get
            {
                return ucDesc.ucTextValue;
            }
        }

        public string DOC_MERA
        {
            get
            {
                return ucMera.ucTextValue;
            }
        }

        public int DOC_TYPE_USE
        {
            get
            {
                // Returns 3 whenever neither rbCheck nor rbNoCheck is checked, even if rbWait is
                // also unchecked.
                return rbCheck.Checked ? 1 : (rbNoCheck.Checked ? 2 : 3);
            }
        }

        public int DOC_TYPE_CHECK
        {
            get
            {
                // Returns 2 whenever rbPlan is not checked, including when neither plan button is
                // checked.
                return rbPlan.Checked ? 1 : 2;
            }
        }

        private void rbPlan_CheckedChanged(object sender, EventArgs e)
        {
            CheckData();
            if (rbPlan.Checked && !prPlan)
            {
                prPlan = true;
            }
            else if (rbNoPlan.Checked && prPlan)
            {
                prPlan = false;
            }
        }

        private void frmEditCheck_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so the form sees Escape before the focused
            // child control does.
            if (e.KeyCode == Keys.Escape) Close();
        }

        private void ucJalob_TextSprChangedEvent(object sender, long id, string text)
        {
            objSUBJECT_JALOB[] recs_jalobs = objSUBJECT_JALOB.GetList(_id_subject);
            xmlControl.recArray objArray = new xmlControl.recArray();
            foreach (objSUBJECT_JALOB r in recs_jalobs)
            {
                // Each row shows the complaint number and its date as text. The record itself is
                // kept as the row tag, so the chosen row can render its display text.
                objArray.Add(r.ID, new string[2] { r.NUM_IN, NullConvertor.DTtoSTR(r.DATE_IN) }, r);
            }
            alvaVel.frmSprGrid frm = new alvaVel.frmSprGrid();
            frm.InitData(objArray, id, new string[2] { "Номер", "Дата" }, new string[2] { "dd1", "dtDateTime1" });
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Only an OK result from the grid replaces the complaint; cancelling keeps the
                // previous value and text.
                ucJalob.ucValue = frm.Current.Id;
                ucJalob.ucTextValue = (frm.Current.Tag as objSUBJECT_JALOB).ToString();
                CheckData();
            }
        }

        private void ucJalob_TextSprClearEvent(object sender)
        {
            CheckData();
        }

        private void lstMonitor_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckData();
        }

        private void lstMonitor_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            CheckData();
        }
    }
}
