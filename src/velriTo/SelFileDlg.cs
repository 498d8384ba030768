using System;
using kiCommonType;

namespace velriTo
{
    /// <summary>
    /// Picks a case of the given type; File set before showing marks the current one and holds
    /// the pick after OK.
    /// </summary>
    public class SelFileDlg : SelListDlg
    {
        private ALLFileType fileType;
        private ALLFileInfoItem file;

        public SelFileDlg(ALLFileType fileType)
        {
            this.fileType = fileType;
            Text = "Выбор дела";
            SetColumns(new string[] { "Номер", "Наименование", "Дата" }, new int[] { 110, 300, 90 });
            btnOk.Click += new EventHandler(btnOk_Click);
        }

        public ALLFileInfoItem File { get { return file; } set { file = value; } }

        protected override void FillList()
        {
            DateTime now = DateTime.Now;
            foreach (ALLFileInfoItem fi in ALLFileInfoItem.GetList("%", "%", -1, now.AddYears(-100), now, now.AddYears(-100), 0, fileType))
                AddRow(fi, file != null && fi.Id == file.Id, fi.flNum, fi.flName, fi.flDateCreate.ToShortDateString());
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            file = (ALLFileInfoItem)SelectedTag;
        }
    }
}
