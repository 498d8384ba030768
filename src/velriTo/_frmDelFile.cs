/*
 * Checklist dialog for deleting cases. InitData lists each item's number and name and keeps the
 * item in Tag. Delete stays disabled until something is ticked, then asks for confirmation, and
 * GetFiles returns the ticked items.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using kiCommonType;

namespace velriTo
{
    /// <summary>
    /// Lists the cases shown in the register; GetFiles returns the ones ticked for deletion.
    /// </summary>
    public class _frmDelFile : Form
    {
        private ListView lvFiles;
        private Panel panBot;
        private CheckBox cbAll;
        private Button btnOk;
        private Button btnCancel;

        public _frmDelFile()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Replaces any earlier contents and skips null entries; files itself must not be null.
        /// </summary>
        public void InitData(ALLFileInfoItem[] files)
        {
            lvFiles.Items.Clear();
            foreach (ALLFileInfoItem fi in files)
            {
                if (fi == null) continue;
                ListViewItem lvi = new ListViewItem(new string[] { fi.flNum, fi.flName });
                lvi.Tag = fi;
                lvFiles.Items.Add(lvi);
            }
            // A freshly rebuilt list has nothing ticked, so Delete starts disabled.
            CheckOk();
        }

        public ALLFileInfoItem[] GetFiles()
        {
            List<ALLFileInfoItem> res = new List<ALLFileInfoItem>();
            foreach (ListViewItem lvi in lvFiles.CheckedItems) res.Add((ALLFileInfoItem)lvi.Tag);
            return res.ToArray();
        }

        private void CheckOk()
        {
            btnOk.Enabled = lvFiles.CheckedItems.Count > 0;
        }

        private void lvFiles_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            CheckOk();
        }

        private void cbAll_CheckedChanged(object sender, EventArgs e)
        {
            // Each assignment raises ItemChecked, so the Delete button follows this toggle.
            foreach (ListViewItem lvi in lvFiles.Items) lvi.Checked = cbAll.Checked;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Only Yes closes the dialog with OK; btnOk has no DialogResult of its own, so No
            // leaves it open.
            if (MessageBox.Show("Удалить отмеченные дела (" + lvFiles.CheckedItems.Count + ")?", "Внимание!",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lvFiles = new System.Windows.Forms.ListView();
            this.panBot = new System.Windows.Forms.Panel();
            this.cbAll = new System.Windows.Forms.CheckBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panBot.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvFiles
            // 
            this.lvFiles.CheckBoxes = true;
            this.lvFiles.Columns.Add("Номер", 120);
            this.lvFiles.Columns.Add("Наименование", 360);
            this.lvFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvFiles.FullRowSelect = true;
            this.lvFiles.Name = "lvFiles";
            this.lvFiles.TabIndex = 0;
            this.lvFiles.View = System.Windows.Forms.View.Details;
            this.lvFiles.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvFiles_ItemChecked);
            // 
            // panBot
            // 
            this.panBot.Controls.Add(this.cbAll);
            this.panBot.Controls.Add(this.btnOk);
            this.panBot.Controls.Add(this.btnCancel);
            this.panBot.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBot.Name = "panBot";
            this.panBot.Size = new System.Drawing.Size(534, 38);
            this.cbAll.Location = new System.Drawing.Point(10, 10);
            this.cbAll.Name = "cbAll";
            this.cbAll.Size = new System.Drawing.Size(120, 20);
            this.cbAll.Text = "Отметить все";
            this.cbAll.CheckedChanged += new System.EventHandler(this.cbAll_CheckedChanged);
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(356, 7);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 25);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "Удалить";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(444, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Отмена";
            // 
            // _frmDelFile
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(534, 400);
            this.Controls.Add(this.lvFiles);
            this.Controls.Add(this.panBot);
            this.MinimizeBox = false;
            this.Name = "_frmDelFile";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Удаление дел";
            this.panBot.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
