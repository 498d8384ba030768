/*
 * Parses a '|'-joined string of code:value pairs into a dictionary, then lays out one grid row per
 * dictionary record, with the record's value as its name, any parsed value beside it and the
 * record code kept in the row's Tag. GetValueCode rebuilds the string from those tags and the
 * second cells, so it relies on Init having filled the rows first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using alvaVel;
using xmlControl;

namespace velriTo
{
    /// <summary>
    /// Gives values to entries of a dictionary; they come in and go out as "code:value" pairs
    /// joined by '|'. Entries left empty are dropped.
    /// </summary>
    public class EditDictValueList : Form
    {
        private DataGridView dgvValues;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewTextBoxColumn colValue;
        private Panel panBot;
        private Button btnOk;
        private Button btnCancel;

        public EditDictValueList()
        {
            InitializeComponent();
        }

        public void Init(string code, recArrayCODE dict, bool bEdit)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (string part in (code ?? string.Empty).Split('|'))
            {
                string[] cv = part.Split(':');
                // A part without ':' is skipped, for "a:1:2" only "1" is kept, and a code given
                // twice keeps its last value.
                if (cv.Length > 1) values[cv[0]] = cv[1];
            }
            dgvValues.Rows.Clear();
            foreach (recRecordCODE rec in dict.Records)
            {
                string val;
                // A code absent from the string leaves val null, which shows as an empty cell.
                values.TryGetValue(rec.Code, out val);
                int row = dgvValues.Rows.Add(rec.Value, val);
                dgvValues.Rows[row].Tag = rec.Code;
            }
            colValue.ReadOnly = !bEdit;
            btnOk.Enabled = bEdit;
        }

        public string GetValueCode()
        {
            List<string> pairs = new List<string>();
            foreach (DataGridViewRow row in dgvValues.Rows)
            {
                // Convert.ToString turns a null cell into an empty string, so blank or
                // whitespace-only rows drop out; rows tagged A with " 5 " and B left empty give
                // "A:5".
                string val = Convert.ToString(row.Cells[1].Value).Trim();
                if (val != string.Empty) pairs.Add(row.Tag + ":" + val);
            }
            return string.Join("|", pairs.ToArray());
        }

        private void InitializeComponent()
        {
            this.dgvValues = new System.Windows.Forms.DataGridView();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panBot = new System.Windows.Forms.Panel();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvValues)).BeginInit();
            this.panBot.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvValues
            // 
            this.dgvValues.AllowUserToAddRows = false;
            this.dgvValues.AllowUserToDeleteRows = false;
            this.dgvValues.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colName, this.colValue });
            this.dgvValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvValues.Name = "dgvValues";
            this.dgvValues.RowHeadersVisible = false;
            this.dgvValues.TabIndex = 0;
            this.colName.HeaderText = "Наименование";
            this.colName.ReadOnly = true;
            this.colName.Width = 280;
            this.colValue.HeaderText = "Значение";
            this.colValue.Width = 130;
            // 
            // panBot
            // 
            this.panBot.Controls.Add(this.btnOk);
            this.panBot.Controls.Add(this.btnCancel);
            this.panBot.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBot.Name = "panBot";
            this.panBot.Size = new System.Drawing.Size(434, 38);
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(256, 7);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 25);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(344, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Отмена";
            // 
            // EditDictValueList
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(434, 360);
            this.Controls.Add(this.dgvValues);
            this.Controls.Add(this.panBot);
            this.MinimizeBox = false;
            this.Name = "EditDictValueList";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Значения характеристик";
            ((System.ComponentModel.ISupportInitialize)(this.dgvValues)).EndInit();
            this.panBot.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
