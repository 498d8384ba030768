/*
 * A modal checklist of cadastral numbers from which the user ticks objects or parcels to delete.
 * Each ListView row keeps its source item in Tag, and InitData builds the rows. The Delete button
 * stays disabled until something is ticked. After a confirmed OK the caller collects the ticked
 * items back, filtered by their type.
 */
namespace clsRegister
{
    using kiCommonType;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// The caller fills this dialog with InitData (the objects or parcels of a case) and shows it.
    /// After OK it reads the ones ticked for deletion through GetObjLst or GetParcelLst.
    /// </summary>
    public class _frmDelKPT : Form
    {
        private ListView lvObjects;
        private Panel panBot;
        private CheckBox cbAll;
        private Button btnOk;
        private Button btnCancel;

        public _frmDelKPT()
        {
            InitializeComponent();
        }

        public void InitData(ALLObjectInfoItem[] objects)
        {
            // Clearing first makes a second InitData call replace the rows rather than add to
            // them. A null array leaves the list empty and the Delete button disabled.
            lvObjects.Items.Clear();
            if (objects != null)
                foreach (ALLObjectInfoItem oii in objects) AddItem(oii.zuVellenixlNumber, oii);
            CheckOk();
        }

        public void InitData(ALLParcelInfoItem[] parcels)
        {
            lvObjects.Items.Clear();
            if (parcels != null)
                foreach (ALLParcelInfoItem pii in parcels) AddItem(pii.zuVellenixlNumber, pii);
            CheckOk();
        }

        private void AddItem(string number, object tag)
        {
            ListViewItem lvi = new ListViewItem(number);
            lvi.Tag = tag;
            lvObjects.Items.Add(lvi);
        }

        public ALLObjectInfoItem[] GetObjLst()
        {
            return GetChecked<ALLObjectInfoItem>();
        }

        public ALLParcelInfoItem[] GetParcelLst()
        {
            return GetChecked<ALLParcelInfoItem>();
        }

        /// <summary>
        /// Rows whose Tag is not a T are skipped, so GetObjLst after filling with parcels returns
        /// an empty array.
        /// </summary>
        private T[] GetChecked<T>() where T : class
        {
            List<T> res = new List<T>();
            foreach (ListViewItem lvi in lvObjects.CheckedItems)
                if (lvi.Tag is T) res.Add((T)lvi.Tag);
            return res.ToArray();
        }

        private void CheckOk()
        {
            btnOk.Enabled = lvObjects.CheckedItems.Count > 0;
        }

        private void lvObjects_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            CheckOk();
        }

        private void cbAll_CheckedChanged(object sender, EventArgs e)
        {
            // Each Checked assignment raises ItemChecked, so CheckOk runs once per row and the
            // button follows the final result.
            foreach (ListViewItem lvi in lvObjects.Items) lvi.Checked = cbAll.Checked;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // btnOk has no DialogResult of its own, so the form closes with OK only after Yes. No
            // keeps it open with the ticks intact.
            if (MessageBox.Show("Удалить отмеченные объекты (" + lvObjects.CheckedItems.Count + ")?", "Внимание!",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lvObjects = new System.Windows.Forms.ListView();
            this.panBot = new System.Windows.Forms.Panel();
            this.cbAll = new System.Windows.Forms.CheckBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panBot.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvObjects
            // 
            this.lvObjects.CheckBoxes = true;
            this.lvObjects.Columns.Add("Кадастровый номер", 400);
            this.lvObjects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvObjects.FullRowSelect = true;
            this.lvObjects.Name = "lvObjects";
            this.lvObjects.TabIndex = 0;
            this.lvObjects.View = System.Windows.Forms.View.Details;
            this.lvObjects.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvObjects_ItemChecked);
            // 
            // panBot
            // 
            this.panBot.Controls.Add(this.cbAll);
            this.panBot.Controls.Add(this.btnOk);
            this.panBot.Controls.Add(this.btnCancel);
            this.panBot.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBot.Name = "panBot";
            this.panBot.Size = new System.Drawing.Size(434, 38);
            this.cbAll.Location = new System.Drawing.Point(10, 10);
            this.cbAll.Name = "cbAll";
            this.cbAll.Size = new System.Drawing.Size(120, 20);
            this.cbAll.Text = "Отметить все";
            this.cbAll.CheckedChanged += new System.EventHandler(this.cbAll_CheckedChanged);
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(256, 7);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 25);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "Удалить";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(344, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Отмена";
            // 
            // _frmDelKPT
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(434, 400);
            this.Controls.Add(this.lvObjects);
            this.Controls.Add(this.panBot);
            this.MinimizeBox = false;
            this.Name = "_frmDelKPT";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Удаление объектов";
            this.panBot.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
