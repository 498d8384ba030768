/*
 * Lists the documents of the object's case file, with a leading row for no document. Init must be
 * called before the list is filled, because FillList reads obj and idDoc to build the rows and
 * preselect one.
 */
using System;
using kiCommonType;

namespace velriTo
{
    /// <summary>
    /// Links a document of the object's case: Init marks the linked one, _Doc holds the pick
    /// after OK (null for "no document").
    /// </summary>
    public class _frmLinkDoc : SelListDlg
    {
        private ALLObjectInfoItem obj;
        private long idDoc;
        private ALLDocInfoItem doc;

        public _frmLinkDoc()
        {
            Text = "Документ-основание";
            SetColumns(new string[] { "Наименование", "Номер", "Дата" }, new int[] { 300, 100, 90 });
            btnOk.Click += new EventHandler(btnOk_Click);
        }

        public void Init(ALLObjectInfoItem obj, long idDoc)
        {
            this.obj = obj;
            this.idDoc = idDoc;
        }

        public ALLDocInfoItem _Doc { get { return doc; } }

        protected override void FillList()
        {
            // This null-tagged row is preselected when idDoc is int.MinValue.
            AddRow(null, idDoc == int.MinValue, "<без документа>", string.Empty, string.Empty);
            if (obj == null || obj.FileParent == null) return;
            // A row is preselected when its document Id equals idDoc; a DateTime.MinValue date
            // shows as an empty cell.
            foreach (ALLDocInfoItem d in obj.FileParent.GetDocList())
                AddRow(d, d.Id == idDoc, d.doDocName, d.doDocNum, d.doDocDate != DateTime.MinValue ? d.dpDocDateStr : string.Empty);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Picking the first row leaves doc null.
            doc = (ALLDocInfoItem)SelectedTag;
        }
    }
}
