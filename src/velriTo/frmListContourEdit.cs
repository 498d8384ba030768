/*
 * Shows an object's contours in a grid where each row carries its contour in Tag. InitData must
 * run before the form is shown, and its export flag decides what OK does. In edit mode OK writes
 * the number, area and error cells back through Alter. In export mode it writes the points of the
 * ticked contours to a semicolon-separated file. Num and Val convert between doubles and cell
 * text, and double.MinValue stands for an empty cell in both directions.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using aldeLia;
using kiCommonType;

namespace velriTo
{
    /// <summary>
    /// The contours of an object in a table: edits their numbers, areas and errors, or (export)
    /// writes the points of the ticked contours to a CSV file (contour;point;X;Y).
    /// </summary>
    public class frmListContourEdit : Form
    {
        /// <summary>
        /// Set by InitData; it selects the branch taken in btnOk_Click and whether the text columns
        /// are read only.
        /// </summary>
        private bool export;
        private ALLFileType fileType;
        private DataGridView dgvContours;
        private DataGridViewCheckBoxColumn colCheck;
        private DataGridViewTextBoxColumn colNumber;
        private DataGridViewTextBoxColumn colArea;
        private DataGridViewTextBoxColumn colError;
        private Panel panBot;
        private Button btnOk;
        private Button btnCancel;
        private SaveFileDialog saveCSV;

        public frmListContourEdit()
        {
            InitializeComponent();
        }

        public void InitData(object[] contours, bool export, ALLFileType fileType)
        {
            this.export = export;
            this.fileType = fileType;
            Text = export ? "Экспорт контуров" : "Редактирование контуров";
            btnOk.Text = export ? "Экспорт" : "Сохранить";
            colCheck.Visible = export;
            colNumber.ReadOnly = colArea.ReadOnly = colError.ReadOnly = export;
            dgvContours.Rows.Clear();
            // Each element is cast to geomContourItem, so an element of any other type throws
            // InvalidCastException.
            foreach (geomContourItem c in contours)
            {
                // The first cell is true, so every contour starts ticked for export; the Tag lets
                // btnOk_Click reach the contour behind the row.
                int row = dgvContours.Rows.Add(true, c.cnNumberRecord, Num(c.cnArea), Num(c.cnInaccuracy));
                dgvContours.Rows[row].Tag = c;
            }
        }

        private static string Num(double d)
        {
            // double.MinValue marks a missing value and shows as an empty cell; other values get
            // at most two decimals in the current culture, so 12.345 gives 12.35.
            return d != double.MinValue ? d.ToString("0.##") : string.Empty;
        }

        private static double Val(object o)
        {
            double d;
            // Commas become dots, so "12,5" and "12.5" both parse as 12.5 under the invariant
            // culture; empty or unparseable text gives double.MinValue, which Num turns back into
            // an empty cell.
            string s = Convert.ToString(o).Replace(',', '.');
            return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : double.MinValue;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!export)
            {
                // Every row is written back whether it changed or not; cells 1 to 3 hold number,
                // area and error.
                foreach (DataGridViewRow row in dgvContours.Rows)
                    ((geomContourItem)row.Tag).Alter(Convert.ToString(row.Cells[1].Value), Val(row.Cells[2].Value), Val(row.Cells[3].Value));
                DialogResult = DialogResult.OK;
                return;
            }
            // Cancelling the file dialog leaves the form open with nothing written.
            if (saveCSV.ShowDialog() != DialogResult.OK) return;
            StringBuilder sb = new StringBuilder();
            foreach (DataGridViewRow row in dgvContours.Rows)
            {
                // Only ticked rows are exported; with none ticked an empty file is still written.
                if (!Convert.ToBoolean(row.Cells[0].Value)) continue;
                geomContourItem c = (geomContourItem)row.Tag;
                // Invariant two-decimal coordinates keep the decimal point apart from the ;
                // separator, so contour 5, point 3 at X 1234.5, Y 78 gives 5;3;1234.50;78.00.
                foreach (geomPointItem p in geomPointItem.GetContourPoints(c.Id))
                    sb.AppendLine(c.cnNumberRecord + ";" + p.pntNum + ";" + p.pntX.ToString("0.00", CultureInfo.InvariantCulture) + ";" + p.pntY.ToString("0.00", CultureInfo.InvariantCulture));
            }
            // Replaces any existing file and encodes the text in code page 1251.
            File.WriteAllText(saveCSV.FileName, sb.ToString(), Encoding.GetEncoding(1251));
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.dgvContours = new System.Windows.Forms.DataGridView();
            this.colCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colArea = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colError = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panBot = new System.Windows.Forms.Panel();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.saveCSV = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dgvContours)).BeginInit();
            this.panBot.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvContours
            // 
            this.dgvContours.AllowUserToAddRows = false;
            this.dgvContours.AllowUserToDeleteRows = false;
            this.dgvContours.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colCheck, this.colNumber, this.colArea, this.colError });
            this.dgvContours.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvContours.Name = "dgvContours";
            this.dgvContours.RowHeadersVisible = false;
            this.dgvContours.TabIndex = 0;
            this.colCheck.HeaderText = "";
            this.colCheck.Width = 30;
            this.colNumber.HeaderText = "Номер";
            this.colNumber.Width = 160;
            this.colArea.HeaderText = "Площадь";
            this.colArea.Width = 110;
            this.colError.HeaderText = "Погрешность";
            this.colError.Width = 110;
            // 
            // panBot
            // 
            this.panBot.Controls.Add(this.btnOk);
            this.panBot.Controls.Add(this.btnCancel);
            this.panBot.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBot.Name = "panBot";
            this.panBot.Size = new System.Drawing.Size(454, 38);
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(276, 7);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 25);
            this.btnOk.TabIndex = 1;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(364, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Отмена";
            // 
            // saveCSV
            // 
            this.saveCSV.DefaultExt = "csv";
            this.saveCSV.Filter = "Файлы CSV (*.csv)|*.csv";
            // 
            // frmListContourEdit
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(454, 360);
            this.Controls.Add(this.dgvContours);
            this.Controls.Add(this.panBot);
            this.MinimizeBox = false;
            this.Name = "frmListContourEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.dgvContours)).EndInit();
            this.panBot.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
