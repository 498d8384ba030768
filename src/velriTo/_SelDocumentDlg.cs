using System;
using kiCommonType;

namespace velriTo
{
    /// <summary>
    /// Picks a document of the case File (Project narrows nothing: a project's documents are its
    /// case's). Document holds the pick after OK.
    /// </summary>
    public class _SelDocumentDlg : SelListDlg
    {
        private ALLDocInfoItem document;

        public _SelDocumentDlg()
        {
            Text = "Выбор документа";
            SetColumns(new string[] { "Наименование", "Номер", "Дата" }, new int[] { 300, 100, 90 });
            btnOk.Click += new EventHandler(btnOk_Click);
        }

        public ALLFileInfoItem File { get; set; }

        public ALLProjectInfoItem Project { get; set; }

        public ALLDocInfoItem Document { get { return document; } }

        protected override void FillList()
        {
            if (File == null) return;
            foreach (ALLDocInfoItem doc in File.GetDocList())
                AddRow(doc, document != null && doc.Id == document.Id, doc.doDocName, doc.doDocNum,
                    doc.doDocDate != DateTime.MinValue ? doc.dpDocDateStr : string.Empty);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            document = (ALLDocInfoItem)SelectedTag;
        }
    }
}
