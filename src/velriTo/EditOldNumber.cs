/*
 * Lists the numbers earlier given to one object, read through AllOldNumber.GetOldNumber for the
 * object's id and type, and maps the base list's Add, Change and Delete onto AllOldNumber.Add,
 * Update and Del. Each number is entered in an EditOldNumberItem opened with the full form and the
 * plain text format. The same mode picks the dictOldNumberCode set used here to show a kind's name
 * and in that dialog to choose it.
 */
using System;
using kiCommonType;
using xmlControl;

namespace velriTo
{
    /// <summary>
    /// Edits the numbers earlier given to an object (AllOldNumber): kind, number, date and body.
    /// </summary>
    public class EditOldNumber : EditNumberList
    {
        private int mode;
        private long idObject;
        private ALLICFileType typeObject;
        private dictOldNumberCode dictCode;

        public EditOldNumber(int mode)
        {
            this.mode = mode;
            dictCode = new dictOldNumberCode(mode);
            Text = "Ранее присвоенные номера";
            lvNumbers.Columns.Add("Номер", 160);
            lvNumbers.Columns.Add("Вид номера", 140);
            lvNumbers.Columns.Add("Дата", 80);
            lvNumbers.Columns.Add("Кем присвоен", 100);
        }

        /// <summary>
        /// bFull is kept for the callers: every number here carries its kind, date and body.
        /// </summary>
        public void Init(long idObject, ALLICFileType typeObject, bool bEdit, bool bFull)
        {
            this.idObject = idObject;
            this.typeObject = typeObject;
            this.bEdit = bEdit;
            // Init must run before the form is shown, since it sets the id, type and bEdit that
            // FillList and the buttons read.
            RefreshList();
        }

        protected override void FillList()
        {
            // A date of DateTime.MinValue stands for no date and shows as an empty cell.
            foreach (AllOldNumber num in AllOldNumber.GetOldNumber(idObject, typeObject))
                AddRow(num, num.Number, dictCode.GetValueByCode(num.Type_Number),
                    num.Date != DateTime.MinValue ? num.Date.ToShortDateString() : string.Empty, num.Organ);
        }

        protected override void AddNumber()
        {
            EditOldNumberItem dlg = new EditOldNumberItem(mode);
            dlg.Init(string.Empty, string.Empty, DateTime.MinValue, string.Empty, true, false, euDataType.dtText);
            // Cancel writes nothing; the base class refreshes the list either way.
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                AllOldNumber.Add(idObject, dlg.valCode, dlg.valNumber, typeObject, dlg.valDate, dlg.valOrgan);
        }

        protected override void EditNumber(object tag)
        {
            AllOldNumber num = (AllOldNumber)tag;
            EditOldNumberItem dlg = new EditOldNumberItem(mode);
            dlg.Init(num.Number, num.Type_Number, num.Date, num.Organ, true, false, euDataType.dtText);
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                num.Update(dlg.valCode, dlg.valNumber, dlg.valDate, dlg.valOrgan);
        }

        protected override void DelNumber(object tag)
        {
            ((AllOldNumber)tag).Del();
        }
    }
}
