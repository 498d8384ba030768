/*
 * Modal dialog that asks for a copy count from 1 to 1000, starting at 1; Enter and Esc map to OK
 * and Cancel, and the caller reads NumCount after ShowDialog returns.
 */
using System;
using System.Windows.Forms;

namespace velriTo
{
    /// <summary>
    /// Asks how many copies of the selected object to make (NumCount).
    /// </summary>
    public class _frmCountObjectDlg : Form
    {
        private Label lbCount;
        private NumericUpDown nudCount;
        private Button btnOk;
        private Button btnCancel;

        public _frmCountObjectDlg()
        {
            InitializeComponent();
        }

        public int NumCount
        {
            get { return (int)nudCount.Value; }
        }

        private void InitializeComponent()
        {
            this.lbCount = new System.Windows.Forms.Label();
            this.nudCount = new System.Windows.Forms.NumericUpDown();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudCount)).BeginInit();
            this.SuspendLayout();
            // 
            // lbCount
            // 
            this.lbCount.Location = new System.Drawing.Point(12, 16);
            this.lbCount.Name = "lbCount";
            this.lbCount.Size = new System.Drawing.Size(150, 18);
            this.lbCount.Text = "Количество копий:";
            // 
            // nudCount
            // 
            this.nudCount.Location = new System.Drawing.Point(168, 14);
            this.nudCount.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudCount.Name = "nudCount";
            this.nudCount.Size = new System.Drawing.Size(80, 20);
            this.nudCount.TabIndex = 0;
            this.nudCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(88, 50);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 25);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(174, 50);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Отмена";
            // 
            // _frmCountObjectDlg
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(266, 87);
            this.Controls.Add(this.lbCount);
            this.Controls.Add(this.nudCount);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_frmCountObjectDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Копирование объекта";
            ((System.ComponentModel.ISupportInitialize)(this.nudCount)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
