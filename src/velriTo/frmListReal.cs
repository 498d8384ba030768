/*
 * Edits a parcel's reallocations in a grid. Each loaded row carries its ALLReallocation in Tag,
 * and rows the user adds have none. Init loads the rows and makes the grid read only when the
 * object cannot be edited. Deleted rows are only collected until save, so Cancel discards every
 * change. Save deletes them first, then updates tagged rows and creates records for untagged rows
 * that have a number.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using kiCommonType;

namespace velriTo
{
    /// <summary>
    /// Edits the list of reallocations of a parcel: registry number, area, parts and the point
    /// (X, Y). Save writes the rows added, changed and deleted.
    /// </summary>
    public class frmListReal : Form
    {
        private ALLObjectInfoItem obj;
        /// <summary>
        /// Holds the reallocations whose rows the user deleted; Init empties it and btnOk_Click
        /// applies it.
        /// </summary>
        private List<ALLReallocation> deleted = new List<ALLReallocation>();
        private DataGridView dgvReal;
        private Panel panBot;
        private Button btnOk;
        private Button btnCancel;

        public frmListReal()
        {
            InitializeComponent();
        }

        public void Init(ALLObjectInfoItem obj)
        {
            this.obj = obj;
            deleted.Clear();
            dgvReal.Rows.Clear();
            foreach (ALLReallocation r in ALLReallocation.GetList(obj))
            {
                // The column order is number, area, parts, X, Y, and btnOk_Click reads cells 1, 3
                // and 4 back by this order.
                int row = dgvReal.Rows.Add(r.Number, Num(r.SQ), r.Parts, Num(r.X), Num(r.Y));
                dgvReal.Rows[row].Tag = r;
            }
            // The grid and the save button both follow CanEdit.
            dgvReal.ReadOnly = !obj.CanEdit();
            btnOk.Enabled = obj.CanEdit();
        }

        private static string Num(double d)
        {
            return d != double.MinValue ? d.ToString("0.##") : string.Empty;
        }

        private static double Val(object o)
        {
            double d;
            // Empty or unparseable text gives double.MinValue, which Num shows as empty, so blank
            // cells keep their value on save; "3,75" parses as 3.75.
            return double.TryParse(Convert.ToString(o).Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : double.MinValue;
        }

        private void dgvReal_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // Rows added in this session have no Tag, so deleting them just drops them.
            if (e.Row.Tag is ALLReallocation) deleted.Add((ALLReallocation)e.Row.Tag);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Commits the cell still being edited so that its value is read below.
            dgvReal.EndEdit();
            foreach (ALLReallocation r in deleted) r.Del();
            foreach (DataGridViewRow row in dgvReal.Rows)
            {
                // Skips the grid's blank placeholder row for new entries.
                if (row.IsNewRow) continue;
                string number = Convert.ToString(row.Cells[0].Value);
                string parts = Convert.ToString(row.Cells[2].Value);
                // An added row with an empty number is ignored and creates no record.
                if (row.Tag is ALLReallocation)
                    ((ALLReallocation)row.Tag).Update(number, Val(row.Cells[1].Value), parts, Val(row.Cells[3].Value), Val(row.Cells[4].Value));
                else if (number != string.Empty)
                    new ALLReallocation(obj, number, Val(row.Cells[1].Value), parts, Val(row.Cells[3].Value), Val(row.Cells[4].Value));
            }
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.dgvReal = new System.Windows.Forms.DataGridView();
            this.panBot = new System.Windows.Forms.Panel();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReal)).BeginInit();
            this.panBot.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvReal
            // 
            this.dgvReal.Columns.Add("colNumber", "Учетный номер");
            this.dgvReal.Columns.Add("colSQ", "Площадь");
            this.dgvReal.Columns.Add("colParts", "Части");
            this.dgvReal.Columns.Add("colX", "X");
            this.dgvReal.Columns.Add("colY", "Y");
            this.dgvReal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvReal.Name = "dgvReal";
            this.dgvReal.TabIndex = 0;
            this.dgvReal.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dgvReal_UserDeletingRow);
            // 
            // panBot
            // 
            this.panBot.Controls.Add(this.btnOk);
            this.panBot.Controls.Add(this.btnCancel);
            this.panBot.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBot.Name = "panBot";
            this.panBot.Size = new System.Drawing.Size(584, 38);
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(406, 7);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 25);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "Сохранить";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(494, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Отмена";
            // 
            // frmListReal
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(584, 320);
            this.Controls.Add(this.dgvReal);
            this.Controls.Add(this.panBot);
            this.MinimizeBox = false;
            this.Name = "frmListReal";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Перераспределение";
            ((System.ComponentModel.ISupportInitialize)(this.dgvReal)).EndInit();
            this.panBot.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
