/*
 * Lists an object's right holders by subject and representative name in a checkbox list, with each
 * item carrying its ALLObjectSubject in Tag. After one confirmation that shows the count, Delete
 * calls Del on each ticked subject and removes its item. The select-all box sets every tick. Close
 * returns OK whether or not anything was deleted.
 */
using System;
using System.Windows.Forms;
using kiCommonType;

namespace velriTo
{
    /// <summary>
    /// Lists an object's right holders; the ticked ones are deleted.
    /// </summary>
    public class frmListSubjects : Form
    {
        private ListView lvList;
        private Panel panBot;
        private CheckBox cbAll;
        private Button btnDel;
        private Button btnClose;

        public frmListSubjects()
        {
            InitializeComponent();
            lvList.Columns.Add("Правообладатель", 300);
            lvList.Columns.Add("Представитель", 200);
            Text = "Удаление правообладателей";
        }

        public void InitData(ALLObjectSubject[] subjects)
        {
            lvList.Items.Clear();
            foreach (ALLObjectSubject s in subjects)
            {
                ListViewItem lvi = new ListViewItem(new string[] { s.SubjectName, s.PredName });
                lvi.Tag = s;
                lvList.Items.Add(lvi);
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            // With no ticks there is no prompt and nothing is deleted.
            if (lvList.CheckedItems.Count == 0) return;
            if (MessageBox.Show("Удалить отмеченных правообладателей (" + lvList.CheckedItems.Count + ")?", "Выбор",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            // Each subject is deleted before its item is removed, so the list keeps showing only
            // what remains.
            foreach (ListViewItem lvi in lvList.CheckedItems)
            {
                ((ALLObjectSubject)lvi.Tag).Del();
                lvi.Remove();
            }
        }

        private void cbAll_CheckedChanged(object sender, EventArgs e)
        {
            // Unticking the box clears every tick, including ticks set by hand.
            foreach (ListViewItem lvi in lvList.Items) lvi.Checked = cbAll.Checked;
        }

        private void InitializeComponent()
        {
            this.lvList = new System.Windows.Forms.ListView();
            this.panBot = new System.Windows.Forms.Panel();
            this.cbAll = new System.Windows.Forms.CheckBox();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.panBot.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvList
            // 
            this.lvList.CheckBoxes = true;
            this.lvList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvList.FullRowSelect = true;
            this.lvList.Name = "lvList";
            this.lvList.TabIndex = 0;
            this.lvList.View = System.Windows.Forms.View.Details;
            // 
            // panBot
            // 
            this.panBot.Controls.Add(this.cbAll);
            this.panBot.Controls.Add(this.btnDel);
            this.panBot.Controls.Add(this.btnClose);
            this.panBot.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBot.Name = "panBot";
            this.panBot.Size = new System.Drawing.Size(534, 38);
            this.cbAll.Location = new System.Drawing.Point(10, 10);
            this.cbAll.Name = "cbAll";
            this.cbAll.Size = new System.Drawing.Size(120, 20);
            this.cbAll.Text = "Отметить все";
            this.cbAll.CheckedChanged += new System.EventHandler(this.cbAll_CheckedChanged);
            this.btnDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDel.Location = new System.Drawing.Point(356, 7);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(80, 25);
            this.btnDel.TabIndex = 1;
            this.btnDel.Text = "Удалить";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Location = new System.Drawing.Point(444, 7);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 25);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Закрыть";
            // 
            // frmListSubjects
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(534, 360);
            this.Controls.Add(this.lvList);
            this.Controls.Add(this.panBot);
            this.MinimizeBox = false;
            this.Name = "frmListSubjects";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.panBot.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
