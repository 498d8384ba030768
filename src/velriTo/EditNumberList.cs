/*
 * Shows numbers in a details ListView and routes the Add, Change and Delete toolbar buttons to
 * virtual hooks that subclasses override to read and write their records. After every hook the
 * list is cleared and rebuilt through FillList, which calls AddRow per record and keeps that
 * record in the item's Tag for the Change and Delete hooks. Buttons are enabled only while bEdit
 * is set, with Add also gated by CanAdd and the other two by a selected row.
 */
using System;
using System.Windows.Forms;

namespace velriTo
{
    /// <summary>
    /// Base of the editors of an object's number lists: the list with Add, Change and Delete,
    /// each written to the database at once. The editor fills the list in FillList.
    /// </summary>
    public class EditNumberList : Form
    {
        protected ListView lvNumbers;
        private ToolStrip tsNumbers;
        protected ToolStripButton tsbAdd;
        protected ToolStripButton tsbEdit;
        protected ToolStripButton tsbDel;
        private Button btnClose;
        /// <summary>
        /// Subclasses set this before calling RefreshList; false leaves every toolbar button
        /// disabled.
        /// </summary>
        protected bool bEdit;

        public EditNumberList()
        {
            InitializeComponent();
        }

        protected virtual void FillList()
        {
        }

        protected virtual void AddNumber()
        {
        }

        protected virtual void EditNumber(object tag)
        {
        }

        protected virtual void DelNumber(object tag)
        {
        }

        protected virtual bool CanAdd()
        {
            return true;
        }

        protected void RefreshList()
        {
            // Clearing before FillList keeps rows from doubling, and the buttons are refreshed
            // after it so that CanAdd sees the new item count.
            lvNumbers.Items.Clear();
            FillList();
            RefreshButtons();
        }

        protected void AddRow(object tag, params string[] cells)
        {
            ListViewItem lvi = new ListViewItem(cells);
            lvi.Tag = tag;
            lvNumbers.Items.Add(lvi);
        }

        private void RefreshButtons()
        {
            tsbAdd.Enabled = bEdit && CanAdd();
            tsbEdit.Enabled = tsbDel.Enabled = bEdit && lvNumbers.SelectedItems.Count > 0;
        }

        private void tsbAdd_Click(object sender, EventArgs e)
        {
            AddNumber();
            RefreshList();
        }

        private void tsbEdit_Click(object sender, EventArgs e)
        {
            if (lvNumbers.SelectedItems.Count == 0) return;
            EditNumber(lvNumbers.SelectedItems[0].Tag);
            RefreshList();
        }

        private void tsbDel_Click(object sender, EventArgs e)
        {
            if (lvNumbers.SelectedItems.Count == 0) return;
            if (MessageBox.Show("Удалить номер " + lvNumbers.SelectedItems[0].Text + "?", "Выбор",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            DelNumber(lvNumbers.SelectedItems[0].Tag);
            RefreshList();
        }

        private void lvNumbers_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshButtons();
        }

        private void lvNumbers_DoubleClick(object sender, EventArgs e)
        {
            // Double-click reuses the Change path only when that button is enabled, so it does
            // nothing in read-only mode or without a selection.
            if (tsbEdit.Enabled) tsbEdit_Click(sender, e);
        }

        private void InitializeComponent()
        {
            this.lvNumbers = new System.Windows.Forms.ListView();
            this.tsNumbers = new System.Windows.Forms.ToolStrip();
            this.tsbAdd = new System.Windows.Forms.ToolStripButton();
            this.tsbEdit = new System.Windows.Forms.ToolStripButton();
            this.tsbDel = new System.Windows.Forms.ToolStripButton();
            this.btnClose = new System.Windows.Forms.Button();
            this.tsNumbers.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvNumbers
            // 
            this.lvNumbers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lvNumbers.FullRowSelect = true;
            this.lvNumbers.HideSelection = false;
            this.lvNumbers.Location = new System.Drawing.Point(0, 25);
            this.lvNumbers.MultiSelect = false;
            this.lvNumbers.Name = "lvNumbers";
            this.lvNumbers.Size = new System.Drawing.Size(484, 230);
            this.lvNumbers.TabIndex = 0;
            this.lvNumbers.View = System.Windows.Forms.View.Details;
            this.lvNumbers.SelectedIndexChanged += new System.EventHandler(this.lvNumbers_SelectedIndexChanged);
            this.lvNumbers.DoubleClick += new System.EventHandler(this.lvNumbers_DoubleClick);
            // 
            // tsNumbers
            // 
            this.tsNumbers.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsbAdd, this.tsbEdit, this.tsbDel });
            this.tsNumbers.Name = "tsNumbers";
            this.tsNumbers.Size = new System.Drawing.Size(484, 25);
            this.tsbAdd.Name = "tsbAdd";
            this.tsbAdd.Text = "Добавить";
            this.tsbAdd.Click += new System.EventHandler(this.tsbAdd_Click);
            this.tsbEdit.Name = "tsbEdit";
            this.tsbEdit.Text = "Изменить";
            this.tsbEdit.Click += new System.EventHandler(this.tsbEdit_Click);
            this.tsbDel.Name = "tsbDel";
            this.tsbDel.Text = "Удалить";
            this.tsbDel.Click += new System.EventHandler(this.tsbDel_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Location = new System.Drawing.Point(394, 262);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 25);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Закрыть";
            // 
            // EditNumberList
            // 
            this.AcceptButton = this.btnClose;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(484, 297);
            this.Controls.Add(this.lvNumbers);
            this.Controls.Add(this.tsNumbers);
            this.Controls.Add(this.btnClose);
            this.MinimizeBox = false;
            this.Name = "EditNumberList";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.tsNumbers.ResumeLayout(false);
            this.tsNumbers.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
