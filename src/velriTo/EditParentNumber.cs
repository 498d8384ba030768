/*
 * Lists the cadastral numbers tied to one object through AllPrevVellenixlNumber and maps the base
 * list's Add, Change and Delete onto its Add, Update and Del. Numbers are entered in an
 * EditOldNumberItem with the short form, so only the number is asked for and checked in the data
 * type given to the constructor, while kind, date and body are passed empty and ignored.
 */
using System;
using kiCommonType;
using xmlControl;

namespace velriTo
{
    /// <summary>
    /// Edits an object's list of cadastral numbers of other objects (AllPrevVellenixlNumber) in
    /// the format given to the constructor. With single set in Init the list holds one number.
    /// </summary>
    public class EditParentNumber : EditNumberList
    {
        private euDataType dataType;
        private int mode;
        private long idObject;
        private ALLICFileType typeObject;
        /// <summary>
        /// When set, CanAdd allows adding only while the list is empty, so at most one number can
        /// be added here.
        /// </summary>
        private bool single;

        public EditParentNumber(euDataType dataType, int mode)
        {
            this.dataType = dataType;
            this.mode = mode;
            Text = "Кадастровые номера";
            lvNumbers.Columns.Add("Кадастровый номер", 440);
        }

        public void Init(long idObject, ALLICFileType typeObject, bool bEdit, bool single)
        {
            this.idObject = idObject;
            this.typeObject = typeObject;
            this.bEdit = bEdit;
            this.single = single;
            RefreshList();
        }

        protected override bool CanAdd()
        {
            // RefreshList calls this after FillList, so Items.Count is the current count; with
            // single set and one row it gives false and Add is disabled.
            return !single || lvNumbers.Items.Count == 0;
        }

        protected override void FillList()
        {
            foreach (AllPrevVellenixlNumber num in AllPrevVellenixlNumber.GetPrevVellenixlNumber(idObject, typeObject))
                AddRow(num, num.VellenixlNumber);
        }

        protected override void AddNumber()
        {
            EditOldNumberItem dlg = new EditOldNumberItem(mode);
            dlg.Init(string.Empty, string.Empty, DateTime.MinValue, string.Empty, false, false, dataType);
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                AllPrevVellenixlNumber.Add(idObject, dlg.valNumber, typeObject);
        }

        protected override void EditNumber(object tag)
        {
            AllPrevVellenixlNumber num = (AllPrevVellenixlNumber)tag;
            EditOldNumberItem dlg = new EditOldNumberItem(mode);
            dlg.Init(num.VellenixlNumber, string.Empty, DateTime.MinValue, string.Empty, false, false, dataType);
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                num.Update(dlg.valNumber);
        }

        protected override void DelNumber(object tag)
        {
            ((AllPrevVellenixlNumber)tag).Del();
        }
    }
}
