/*
 * Shared base for the picker dialogs: a details list, a search box and Select/Cancel buttons.
 * Loading the form and every edit of the search text clear the list and call the overridable
 * FillList. Rows that miss the filter are dropped in AddRow. OK is enabled only while a row is
 * selected, and derived pickers read the choice through SelectedTag or SelectedTags.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace velriTo
{
    /// <summary>
    /// Base of the register's pickers: a list with a search line and Select/Cancel. The picker
    /// fills the list in FillList through AddRow; OK is allowed while a row is selected.
    /// </summary>
    public class SelListDlg : Form
    {
        protected ListView lvList;
        protected TextBox tbFilter;
        private Label lbFilter;
        private Panel panTop;
        private Panel panBot;
        protected Button btnOk;
        protected Button btnCancel;

        public SelListDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Names and widths are paired by index, so widths needs at least as many entries as names.
        /// Existing columns are removed first.
        /// </summary>
        protected void SetColumns(string[] names, int[] widths)
        {
            lvList.Columns.Clear();
            for (int i = 0; i < names.Length; i++)
                lvList.Columns.Add(names[i], widths[i]);
        }

        /// <summary>
        /// Adds a row unless the search line is not found in its text.
        /// </summary>
        protected void AddRow(object tag, bool selected, params string[] cells)
        {
            // The trimmed filter is compared without regard to case against all cells joined by
            // spaces, so a search can span cells: cells "12" and "34" give "12 34", which matches
            // "2 3".
            string filter = tbFilter.Text.Trim().ToUpper();
            if (filter != string.Empty && !string.Join(" ", cells).ToUpper().Contains(filter)) return;
            ListViewItem lvi = new ListViewItem(cells);
            lvi.Tag = tag;
            lvList.Items.Add(lvi);
            if (selected) { lvi.Selected = true; lvi.EnsureVisible(); }
        }

        protected virtual void FillList()
        {
        }

        protected object SelectedTag
        {
            get { return lvList.SelectedItems.Count > 0 ? lvList.SelectedItems[0].Tag : null; }
        }

        protected List<T> SelectedTags<T>()
        {
            List<T> res = new List<T>();
            foreach (ListViewItem lvi in lvList.SelectedItems) res.Add((T)lvi.Tag);
            return res;
        }

        private void RefillList()
        {
            // BeginUpdate and EndUpdate stop repainting while the list is rebuilt. The OK state is
            // recomputed afterwards because clearing drops the selection and AddRow may restore
            // one.
            lvList.BeginUpdate();
            lvList.Items.Clear();
            FillList();
            lvList.EndUpdate();
            btnOk.Enabled = lvList.SelectedItems.Count > 0;
        }

        private void SelListDlg_Load(object sender, EventArgs e)
        {
            tbFilter.Text = string.Empty;
            RefillList();
        }

        private void tbFilter_TextChanged(object sender, EventArgs e)
        {
            RefillList();
        }

        private void lvList_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnOk.Enabled = lvList.SelectedItems.Count > 0;
        }

        private void lvList_DoubleClick(object sender, EventArgs e)
        {
            if (btnOk.Enabled) btnOk.PerformClick();
        }

        private void InitializeComponent()
        {
            this.lvList = new System.Windows.Forms.ListView();
            this.panTop = new System.Windows.Forms.Panel();
            this.tbFilter = new System.Windows.Forms.TextBox();
            this.lbFilter = new System.Windows.Forms.Label();
            this.panBot = new System.Windows.Forms.Panel();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panTop.SuspendLayout();
            this.panBot.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvList
            // 
            this.lvList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvList.FullRowSelect = true;
            this.lvList.HideSelection = false;
            this.lvList.MultiSelect = false;
            this.lvList.Name = "lvList";
            this.lvList.TabIndex = 1;
            this.lvList.View = System.Windows.Forms.View.Details;
            this.lvList.SelectedIndexChanged += new System.EventHandler(this.lvList_SelectedIndexChanged);
            this.lvList.DoubleClick += new System.EventHandler(this.lvList_DoubleClick);
            // 
            // panTop
            // 
            this.panTop.Controls.Add(this.tbFilter);
            this.panTop.Controls.Add(this.lbFilter);
            this.panTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panTop.Name = "panTop";
            this.panTop.Padding = new System.Windows.Forms.Padding(4);
            this.panTop.Size = new System.Drawing.Size(534, 28);
            this.lbFilter.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbFilter.Name = "lbFilter";
            this.lbFilter.Size = new System.Drawing.Size(50, 20);
            this.lbFilter.Text = "Поиск:";
            this.lbFilter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbFilter.Name = "tbFilter";
            this.tbFilter.TabIndex = 0;
            this.tbFilter.TextChanged += new System.EventHandler(this.tbFilter_TextChanged);
            // 
            // panBot
            // 
            this.panBot.Controls.Add(this.btnOk);
            this.panBot.Controls.Add(this.btnCancel);
            this.panBot.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBot.Name = "panBot";
            this.panBot.Size = new System.Drawing.Size(534, 38);
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(356, 7);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 25);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "Выбрать";
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(444, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 25);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Отмена";
            // 
            // SelListDlg
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(534, 400);
            this.Controls.Add(this.lvList);
            this.Controls.Add(this.panTop);
            this.Controls.Add(this.panBot);
            this.MinimizeBox = false;
            this.Name = "SelListDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.SelListDlg_Load);
            this.panTop.ResumeLayout(false);
            this.panTop.PerformLayout();
            this.panBot.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
