/*
 * A Windows Forms user control that shows a caption label beside a tool strip for the files
 * attached to one record. SetFile or SetFileRating loads that record's objFILE list and builds
 * matching open and delete drop-down lists, with each item carrying its objFILE for the click
 * handlers. Opening, deleting, adding with or without signing, and saving all act on the DOCID
 * stored by the last load call, which is -1 before any load. After each add the lists are reloaded
 * and FileAddEvent is raised with what objFILE.AddFile returned.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using soltaRix;

namespace soltaRix
{
    public class ucFile : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.Label lbText;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ToolStrip tsPlan;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        /// <summary>
        /// These buttons are public, so outside code can reach them, but each load call clears
        /// their item lists and resets their Enabled state.
        /// </summary>
        public System.Windows.Forms.ToolStripDropDownButton btnDel;
        public System.Windows.Forms.ToolStripDropDownButton btnOpen;
        public System.Windows.Forms.ToolStripDropDownButton btnAdd;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;

        public int ucWidthLabel
        {
            get { return lbText.Width; }
            set { lbText.Width = value; }
        }
        public string ucTextLabel
        {
            get { return lbText.Text; }
            set { lbText.Text = value; }
        }

        /// <summary>
        /// Raised only through OnFileAddEvent, after each add from either add menu item.
        /// </summary>
        public event xmlControl.gkoFileAddEvent FileAddEvent;

        /// <summary>
        /// Read only inside SetFile, so a change takes effect at the next SetFile call.
        /// SetFileRating ignores it.
        /// </summary>
        public bool ucEdit = true;
        /// <summary>
        /// Passed unchanged to objFILE.AddFile by both add handlers.
        /// </summary>
        public bool MultiSelect = true;
        /// <summary>
        /// -1 marks that no record has been loaded yet.
        /// </summary>
        private long DOCID = -1;

        public bool UseECP = false;
        private bool rating = false;
        private System.ComponentModel.IContainer components = null;
        public ucFile()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }
        /// <summary>
        /// Stores docId so that later add, delete and save actions target this record, then
        /// rebuilds both drop-down lists from objFILE.GetFileDOC.
        /// </summary>
        public void SetFile( long docId)
        {
            DOCID = docId;
            // Both lists and all buttons are reset first so that a refresh after an add or delete
            // shows no stale entries and nothing stays enabled for a record without files.
            btnDel.DropDownItems.Clear();
            btnOpen.DropDownItems.Clear();
            btnAdd.Enabled = false;
            btnDel.Enabled=false;
            btnOpen.Enabled=false;
            // Ids of zero or below leave every button disabled with empty lists.
            if(docId>0)
            {
                objFILE[] files = objFILE.GetFileDOC(docId);
                foreach (objFILE file in files)
                {
                    // The icon is chosen from FILE_DOC, which is also used as the item text in
                    // both lists.
                    Icon ic = clsBase.GetIcon(file.FILE_DOC);

                    // Each item gets its own bitmap from the icon rather than sharing one image
                    // between the two lists.
                    ToolStripMenuItem menuOpen = new ToolStripMenuItem(file.FILE_DOC, ic.ToBitmap(), new EventHandler(OnClickOpen));
                    ToolStripMenuItem menuDelete = new ToolStripMenuItem(file.FILE_DOC, ic.ToBitmap(), new EventHandler(OnClickDelete));
                    // The click handlers read the file back from Tag, so every list item must
                    // carry its objFILE there.
                    menuOpen.Tag = file;
                    menuDelete.Tag = file;
                    btnDel.DropDownItems.Add(menuDelete);
                    btnOpen.DropDownItems.Add(menuOpen);

                    // Delete and open are enabled only once at least one file exists. Delete also
                    // needs ucEdit.
                    btnDel.Enabled = ucEdit;
                    btnOpen.Enabled = true;
                }
                // Add depends only on a positive id and ucEdit, not on existing files. With docId
                // 5, no files and ucEdit true, add is enabled while delete and open stay disabled.
                btnAdd.Enabled = ucEdit;
            }
        }
        /// <summary>
        /// Builds the same two lists as SetFile, but from objFILE.GetFileDOCRating and with add and
        /// delete left disabled.
        /// </summary>
        public void SetFileRating(long docId)
        {
            // This flag persists after later SetFile calls, and it makes the save button read
            // rating attachments.
            rating = true;
            DOCID = docId;
            btnDel.DropDownItems.Clear();
            btnOpen.DropDownItems.Clear();
            btnAdd.Enabled = false;
            btnDel.Enabled = false;
            btnOpen.Enabled = false;
            if (docId > 0)
            {
                objFILE[] files = objFILE.GetFileDOCRating(docId);
                foreach (objFILE file in files)
                {
                    Icon ic = clsBase.GetIcon(file.FILE_DOC);

                    ToolStripMenuItem menuOpen = new ToolStripMenuItem(file.FILE_DOC, ic.ToBitmap(), new EventHandler(OnClickOpen));
                    ToolStripMenuItem menuDelete = new ToolStripMenuItem(file.FILE_DOC, ic.ToBitmap(), new EventHandler(OnClickDelete));
                    menuOpen.Tag = file;
                    menuDelete.Tag = file;
                    btnDel.DropDownItems.Add(menuDelete);
                    btnOpen.DropDownItems.Add(menuOpen);

                    // Delete entries are built but the button stays disabled, so rating
                    // attachments are read-only here.
                    btnDel.Enabled = false;
                    btnOpen.Enabled = true;
                }
                // Rating mode never allows adding, whatever ucEdit holds.
                btnAdd.Enabled = false;
            }
        }
        /// <summary>
        /// Attached only to items built by the load methods, whose Tag holds the objFILE to open.
        /// </summary>
        public void OnClickOpen(object sender, EventArgs arg)
        {
            objFILE file = (sender as ToolStripMenuItem).Tag as objFILE;
            file.OpenFile();
        }
        public void OnClickDelete(object sender, EventArgs arg)
        {            
            // The second button (No) is the default, so pressing Enter does not delete.
            if (MessageBox.Show("Удалить файл?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                objFILE file = (sender as ToolStripMenuItem).Tag as objFILE;
                // Both the file id and its record id are passed to the delete call.
                objFILE.DeleteFile(file.ID_FILE, file.ID_DOC);
                // The lists are rebuilt through SetFile, which reads objFILE.GetFileDOC for the
                // stored DOCID.
                SetFile(DOCID);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handles the plain add item. objFILE.AddFile returns a string and gives a path through
        /// its out parameter, and both are forwarded to subscribers unchanged.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            string retval = string.Empty;
            string path = string.Empty;
            // The list is refreshed before subscribers are notified, so handlers see the new file
            // already listed.
            retval=objFILE.AddFile(DOCID, MultiSelect, out path);
            SetFile(DOCID);
            OnFileAddEvent(this, retval, path);
        }
        protected virtual void OnFileAddEvent(object sender, string filename, string filepath)
        {
            // With no subscribers, nothing happens.
            if (FileAddEvent != null) FileAddEvent(sender, filename, filepath);
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handles the save button. It copies every file of the stored record to disk, creating
        /// both folder levels when they are missing.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            string pathdoc = string.Empty;
            pathdoc = Application.StartupPath + "\\Docs";
            if (!Directory.Exists(pathdoc)) Directory.CreateDirectory(pathdoc);
            // For example, DOCID 42 gives StartupPath\Docs\42, and files from every save of that
            // record land in the same folder.
            pathdoc = pathdoc + "\\" + DOCID.ToString();
            if (!Directory.Exists(pathdoc)) Directory.CreateDirectory(pathdoc);
            objFILE[] files = null;
            // The rating flag picks the source, so after SetFileRating this saves rating
            // attachments and otherwise the record's plain files.
            if (rating) files = objFILE.GetFileDOCRating(DOCID);
            else files = objFILE.GetFileDOC(DOCID);
            foreach (objFILE file in files)
            {
                file.SaveFile(pathdoc);
            }
            // This opens the folder in the shell's default viewer after all files are written.
            System.Diagnostics.Process.Start(pathdoc);
        }

        /// <summary>
        /// Handles the add-and-sign item. After the add, the list reload and the event follow the
        /// same order as the plain add.
        /// </summary>
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            string retval = string.Empty;
            string path = string.Empty;
            // Same flow as the plain add, but a clsSigner is passed so the added files are signed.
            retval = objFILE.AddFile(DOCID, MultiSelect,new clsSigner(), out path);
            SetFile(DOCID);
            OnFileAddEvent(this, retval, path);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbText = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tsPlan = new System.Windows.Forms.ToolStrip();
            this.btnAdd = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.btnDel = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnOpen = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsPlan.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbText
            // 
            this.lbText.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbText.Location = new System.Drawing.Point(0, 0);
            this.lbText.Name = "lbText";
            this.lbText.Size = new System.Drawing.Size(83, 24);
            this.lbText.TabIndex = 1;
            this.lbText.Text = "Подпись";
            this.lbText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tsPlan
            // 
            this.tsPlan.Dock = System.Windows.Forms.DockStyle.Right;
            this.tsPlan.GripMargin = new System.Windows.Forms.Padding(0);
            this.tsPlan.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsPlan.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAdd,
            this.btnDel,
            this.btnOpen,
            this.toolStripButton1});
            this.tsPlan.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsPlan.Location = new System.Drawing.Point(94, 0);
            this.tsPlan.Name = "tsPlan";
            this.tsPlan.Size = new System.Drawing.Size(144, 24);
            this.tsPlan.TabIndex = 4;
            this.tsPlan.Text = "toolStrip1";
            // 
            // btnAdd
            // 
            this.btnAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAdd.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem3,
            this.toolStripSeparator1,
            this.toolStripMenuItem2});
            this.btnAdd.Image = global::soltaRix.Properties.Resources.add;
            this.btnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(29, 21);
            this.btnAdd.Text = "Добавить файл образа";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(228, 22);
            this.toolStripMenuItem1.Text = "Добавить файл";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(111, 6);
            this.toolStripSeparator1.Visible = false;
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(114, 22);
            this.toolStripMenuItem2.Text = "Сканер";
            this.toolStripMenuItem2.Visible = false;
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // btnDel
            // 
            this.btnDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDel.Image = global::soltaRix.Properties.Resources.close;
            this.btnDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(29, 21);
            this.btnDel.Text = "Удалить файл образа";
            // 
            // btnOpen
            // 
            this.btnOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnOpen.Image = global::soltaRix.Properties.Resources.open;
            this.btnOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(29, 21);
            this.btnOpen.Text = "Открыть файл образа";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::soltaRix.Properties.Resources.save_as;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 21);
            this.toolStripButton1.Text = "Сохранить";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(228, 22);
            this.toolStripMenuItem3.Text = "Добавить и подписать файл";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // ucFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tsPlan);
            this.Controls.Add(this.lbText);
            this.MaximumSize = new System.Drawing.Size(2000, 24);
            this.MinimumSize = new System.Drawing.Size(150, 24);
            this.Name = "ucFile";
            this.Size = new System.Drawing.Size(238, 24);
            this.tsPlan.ResumeLayout(false);
            this.tsPlan.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
