/*
 * Shows every record of a code dictionary as a checkbox, pre-ticking those whose Code is among the
 * '|'-separated codes given to Init. GetValueCode returns the ticked codes once the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using alvaVel;
using xmlControl;

namespace velriTo
{
    /// <summary>
    /// Ticks several entries of a dictionary; the codes come in and go out joined by '|'.
    /// </summary>
    public class EditDictList : Form
    {
        private CheckedListBox clbValues;
        private Panel panBot;
        private Button btnOk;
        private Button btnCancel;

        public EditDictList()
        {
            InitializeComponent();
        }

        public void Init(string code, recArrayCODE dict, bool bEdit)
        {
            List<string> codes = new List<string>((code ?? string.Empty).Split('|'));
            clbValues.Items.Clear();
            foreach (recRecordCODE rec in dict.Records)
                clbValues.Items.Add(rec, codes.Contains(rec.Code));
            // With bEdit false, both the list and OK are disabled, leaving Cancel as the only way
            // to close the dialog.
            clbValues.Enabled = btnOk.Enabled = bEdit;
        }

        public string GetValueCode()
        {
            List<string> codes = new List<string>();
            foreach (recRecordCODE rec in clbValues.CheckedItems) codes.Add(rec.Code);
            // Codes come out in dictionary order, not in the order they were passed to Init.
            return string.Join("|", codes.ToArray());
        }

        private void InitializeComponent()
        {
            this.clbValues = new System.Windows.Forms.CheckedListBox();
            this.panBot = new System.Windows.Forms.Panel();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panBot.SuspendLayout();
            this.SuspendLayout();
            // 
            // clbValues
            // 
            this.clbValues.CheckOnClick = true;
            this.clbValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbValues.Name = "clbValues";
            this.clbValues.TabIndex = 0;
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
            // EditDictList
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(434, 360);
            this.Controls.Add(this.clbValues);
            this.Controls.Add(this.panBot);
            this.MinimizeBox = false;
            this.Name = "EditDictList";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Выбор значений";
            this.panBot.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
