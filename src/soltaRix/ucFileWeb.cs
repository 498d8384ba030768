/*
 * Shows the files attached to one document id as a small toolbar: drop-down menus to open or
 * delete each file, an add entry, and a button that downloads every file. SetFile or SetFileLK
 * must run first. They store the document id and folder name, re-read the file records from
 * objFILEWeb.GetFileDOC, and rebuild the menus and button states. The add, delete and download
 * handlers read that stored id and folder name. Add and delete change the store and then call
 * SetFile again, so the menus always reflect a fresh read.
 */
using xmlControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace soltaRix
{
    /// <summary>
    /// Toolbar for files attached to one document: add, delete, open, and download all into a local
    /// folder.
    /// </summary>
    public class ucFileWeb : UserControl
    {
        private Label lbText;
        private ToolTip toolTip;
        private ToolStrip tsPlan;
        private ToolStripMenuItem toolStripMenuItem1;
        public ToolStripDropDownButton btnDel;
        public ToolStripDropDownButton btnOpen;
        public ToolStripDropDownButton btnAdd;
        private ToolStripButton tsSaveAll;
        private IContainer components = null;

        /// <summary>
        /// Raised after each add with the two strings that objFILEWeb.AddFile returns.
        /// </summary>
        public event gkoFileAddEvent FileAddEvent;
        /// <summary>
        /// Read by SetFile when it enables Add and Delete, so set it before calling SetFile.
        /// </summary>
        public bool ucEdit = true;
        /// <summary>
        /// Passed unchanged to objFILEWeb.AddFile.
        /// </summary>
        public bool MultiSelect = false;
        /// <summary>
        /// -1 means no document. Files are loaded only for ids above zero.
        /// </summary>
        long DOCID = -1;
        public bool UseECP = false;
        /// <summary>
        /// Folder name under Docs used by download-all; kept so the add and delete handlers can
        /// rebuild with the same value.
        /// </summary>
        string NumDir = string.Empty;
        public ucFileWeb()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Widening the left label leaves less room for the toolbar docked on the right.
        /// </summary>
        public int ucWidthLabel
        {
            get { return this.lbText.Width; }
            set
            {
                this.lbText.Width = value;
            }
        }

        public string ucTextLabel
        {
            get { return this.lbText.Text; }
            set
            {
                this.lbText.Text = value;
            }
        }


        /// <summary>
        /// Rebuilds both menus from the store. Open and download-all are enabled only when the
        /// document has at least one file; Add and Delete also need ucEdit.
        /// </summary>
        public void SetFile(long docId, string numdir)
        {
            NumDir = numdir;
            DOCID = docId;
            this.btnDel.DropDownItems.Clear();
            this.btnOpen.DropDownItems.Clear();
            // Everything starts disabled. A non-positive id leaves all four buttons disabled, and
            // a document with no files leaves Delete, Open and download-all disabled.
            btnAdd.Enabled = false;
            btnDel.Enabled = false;
            btnOpen.Enabled = false;
            this.tsSaveAll.Enabled = false;

            if (docId > 0)
            {
                objFILEWeb[] r = objFILEWeb.GetFileDOC(docId);
                foreach (objFILEWeb rec in r)
                {
                    // The icon is chosen from the file name. Each menu item gets its own bitmap
                    // from ToBitmap.
                    Icon ico = clsBase.GetIcon(rec.FILE_DOC);
                    ToolStripMenuItem item = new ToolStripMenuItem(rec.FILE_DOC, ico.ToBitmap(), OnClickOpen);
                    // Separate items are needed because a ToolStripItem can belong to only one
                    // drop-down; adding the same item to a second list moves it there.
                    ToolStripMenuItem item1 = new ToolStripMenuItem(rec.FILE_DOC, ico.ToBitmap(), OnClickDelete);

                    item.Tag = rec;
                    item1.Tag = rec;

                    btnDel.DropDownItems.Add(item1);
                    btnOpen.DropDownItems.Add(item);

                    btnDel.Enabled = ucEdit;
                    btnOpen.Enabled = true;
                    tsSaveAll.Enabled = true;
                }
                // Add depends only on a positive id and ucEdit, not on files existing, so a
                // document with no files can still receive its first one.
                btnAdd.Enabled = ucEdit;
            }
        }

        /// <summary>
        /// Read-only variant. The Add and Delete buttons it hides stay hidden, since SetFile never
        /// makes them visible again.
        /// </summary>
        public void SetFileLK(long docId, string numdir)
        {
            NumDir = numdir;
            DOCID = docId;
            this.btnDel.Visible = false;
            this.btnAdd.Visible = false;
            // Only the open menu is cleared here. The delete menu keeps whatever the last SetFile
            // built, though its button is hidden.
            this.btnOpen.DropDownItems.Clear();
            btnAdd.Enabled = false;
            btnDel.Enabled = false;
            btnOpen.Enabled = false;
            this.tsSaveAll.Enabled = false;

            if (docId > 0)
            {
                objFILEWeb[] r = objFILEWeb.GetFileDOC(docId);
                foreach (objFILEWeb rec in r)
                {
                    Icon ico = clsBase.GetIcon(rec.FILE_DOC);
                    ToolStripMenuItem item = new ToolStripMenuItem(rec.FILE_DOC, ico.ToBitmap(), OnClickOpen);

                    item.Tag = rec;

                    btnOpen.DropDownItems.Add(item);

                    btnOpen.Enabled = true;
                    tsSaveAll.Enabled = true;
                }
            }
        }

        public void OnClickOpen(object sender, EventArgs arg)
        {
            // The tag is the record captured when the menu was last rebuilt, so the file opened is
            // that record, not a fresh read.
            objFILEWeb ww = (sender as ToolStripMenuItem).Tag as objFILEWeb;
            ww.OpenFile();
        }

        public void OnClickDelete(object sender, EventArgs arg)
        {
            // No is the default button, so pressing Enter does not delete.
            if (MessageBox.Show("Удалить файл?", "Внимание", MessageBoxButtons.YesNo
                    , MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                objFILEWeb ww = (sender as ToolStripMenuItem).Tag as objFILEWeb;
                // Deletion uses the record's own file and document ids rather than DOCID.
                objFILEWeb.DeleteFile(ww.ID_FILE, ww.ID_DOC);
                // Rebuilt from the store so both menus drop the deleted file.
                SetFile(DOCID, NumDir);
            }
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            string ss = string.Empty;
            string ff = string.Empty;
            // Reachable only while btnAdd is enabled, that is after SetFile with a positive id and
            // ucEdit true. SetFileLK hides the button.
            ss = objFILEWeb.AddFile(DOCID, MultiSelect, out ff);
            // Menus are rebuilt before FileAddEvent is raised, so handlers see the new list.
            SetFile(DOCID, NumDir);
            OnFileAddEvent(this, ss, ff);
        }
        /// <summary>
        /// The null check skips raising when nothing has subscribed. Being virtual, a subclass can
        /// change how the event is raised.
        /// </summary>
        protected virtual void OnFileAddEvent(object sender, string filename, string filepath)
        {
            if (FileAddEvent != null)
                FileAddEvent(sender, filename, filepath);
        }

        /// <summary>
        /// Files go to StartupPath\Docs\&lt;NumDir&gt;, so NumDir "A1" gives ...\Docs\A1. The list
        /// is re-read from the store, and the folder is then opened in Explorer. NumDir must be
        /// valid as a folder name.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            string dir = string.Empty;
            dir = Application.StartupPath + "\\Docs";
            if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
            dir = dir + "\\" + NumDir;
            if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);

            objFILEWeb[] r = objFILEWeb.GetFileDOC(DOCID);
            foreach (objFILEWeb rec in r)
            {
                rec.SaveFile(dir);
            }
            System.Diagnostics.Process.Start(dir);
        }

        /// <summary>
        /// The container holds the tool tip. Child controls are disposed by the base class through
        /// its Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The label docks left and the toolstrip docks right. The strip holds Add, which has a
        /// single add-file item, then Delete, Open and download-all in that order. Only the add
        /// item and download-all are wired to handlers here; the delete and open items get their
        /// handlers when SetFile builds them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbText = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tsPlan = new System.Windows.Forms.ToolStrip();
            this.btnAdd = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.btnDel = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnOpen = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsSaveAll = new System.Windows.Forms.ToolStripButton();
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
            this.tsSaveAll});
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
            this.toolStripMenuItem1});
            this.btnAdd.Image = global::soltaRix.Properties.Resources.add;
            this.btnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(29, 21);
            this.btnAdd.Text = "Добавить файл";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(158, 22);
            this.toolStripMenuItem1.Text = "Добавить файл";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // btnDel
            // 
            this.btnDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDel.Image = global::soltaRix.Properties.Resources.close;
            this.btnDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(29, 21);
            this.btnDel.Text = "Удалить файл";
            // 
            // btnOpen
            // 
            this.btnOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnOpen.Image = global::soltaRix.Properties.Resources.open;
            this.btnOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(29, 21);
            this.btnOpen.Text = "Открыть файл";
            // 
            // tsSaveAll
            // 
            this.tsSaveAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsSaveAll.Image = global::soltaRix.Properties.Resources.save_as;
            this.tsSaveAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsSaveAll.Name = "tsSaveAll";
            this.tsSaveAll.Size = new System.Drawing.Size(23, 21);
            this.tsSaveAll.Text = "Скачать все файлы";
            this.tsSaveAll.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // ucFileWeb
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tsPlan);
            this.Controls.Add(this.lbText);
            this.MaximumSize = new System.Drawing.Size(2000, 24);
            this.MinimumSize = new System.Drawing.Size(150, 24);
            this.Name = "ucFileWeb";
            this.Size = new System.Drawing.Size(238, 24);
            this.tsPlan.ResumeLayout(false);
            this.tsPlan.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
