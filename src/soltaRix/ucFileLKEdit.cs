/*
 * Shows a label beside a toolbar of drop-down buttons that manage the files attached to one
 * document. SetFile loads the document's files into matching Open and Delete menus, and choosing
 * an entry opens or deletes that file. After an add or a delete, SetFile runs again with the
 * stored document id to rebuild both menus.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace soltaRix
{
    public partial class ucFileLKEdit : UserControl
    {
        public clsSigner ECP = null;
        public int ucWidthLabel { 
            set { lbText.Width = value; }
            get { return lbText.Width; }
        }
        public string ucTextLabel {
            set { lbText.Text = value; }
            get { return lbText.Text; }
        }
        /// <summary>
        /// Document id from the last SetFile call. It stays -1 until then, and the add and delete
        /// handlers reuse it.
        /// </summary>
        private Int64 DOCID = -1;

        public ucFileLKEdit()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Clears both menus and disables all three buttons. Only when docId &gt; 0 does it add one
        /// Open item and one Delete item per file, each tagged with its record. Open and Delete are
        /// enabled only if at least one file exists, while Add is enabled for any positive id, even
        /// with no files.
        /// </summary>
        public void SetFile(Int64 docId)
        {
            DOCID = docId;
            btnDel.DropDownItems.Clear();
            btnOpen.DropDownItems.Clear();
            btnAdd.Enabled = false;
            btnDel.Enabled = false;
            btnOpen.Enabled = false;
            if (docId > 0)
            {
                objFILE[] curFile = objFILE.GetFileDOC(docId);
                foreach (objFILE r in curFile)
                {
                    Icon _ico = clsBase.GetIcon(r.FILE_DOC);
                    ToolStripMenuItem tsiOpen = new ToolStripMenuItem(r.FILE_DOC, _ico.ToBitmap(), new EventHandler(OnClickOpen));
                    ToolStripMenuItem tsiDelete = new ToolStripMenuItem(r.FILE_DOC, _ico.ToBitmap(), new EventHandler(OnClickDelete));
                    tsiOpen.Tag = r;
                    tsiDelete.Tag = r;
                    btnDel.DropDownItems.Add(tsiDelete);
                    btnOpen.DropDownItems.Add(tsiOpen);
                    btnDel.Enabled = true;
                    btnOpen.Enabled = true;
                }
                btnAdd.Enabled = true;
            }
        }
        public void OnClickOpen(object sender, System.EventArgs arg)
        {
            objFILE obj = (sender as ToolStripMenuItem).Tag as objFILE;
            obj.OpenFile();
        }
        public void OnClickDelete(object sender, System.EventArgs arg)
        {
            // The default button is No, so pressing Enter keeps the file.
            if (MessageBox.Show("Удалить файл?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                objFILE obj = (sender as ToolStripMenuItem).Tag as objFILE;
                objFILE.DeleteFile(obj.ID_FILE, obj.ID_DOC);
                SetFile(DOCID);
            }
        }
        private void btnAdd_Click(object sender, EventArgs e)
        {

        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            objFILE.AddFile(DOCID,  ECP);
            SetFile(DOCID);
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {

        }

    }

}
