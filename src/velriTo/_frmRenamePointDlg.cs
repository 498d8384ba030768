/*
 * Asks how points are to be renumbered; the caller reads NumPoint, FirstPoint and RoundClock after
 * OK. The number box allows 1 to 100000 and starts at 1. With numberOnly the mode controls are
 * hidden but keep their defaults, so FirstPoint and RoundClock both read true.
 */
using System;
using System.Windows.Forms;

namespace velriTo
{
    /// <summary>
    /// Asks how to renumber points: from NumPoint, either starting at the selected point
    /// (FirstPoint, clockwise when RoundClock) or straight through to the end. Built with true it
    /// asks only for the first number.
    /// </summary>
    public class _frmRenamePointDlg : Form
    {
        private Label lbNum;
        private NumericUpDown nudNum;
        private RadioButton rbFirst;
        private RadioButton rbToEnd;
        private CheckBox cbRoundClock;
        private Button btnOk;
        private Button btnCancel;

        public _frmRenamePointDlg()
        {
            InitializeComponent();
        }

        public _frmRenamePointDlg(bool numberOnly) : this()
        {
            rbFirst.Visible = rbToEnd.Visible = cbRoundClock.Visible = !numberOnly;
        }

        public int NumPoint { get { return (int)nudNum.Value; } }

        public bool FirstPoint { get { return rbFirst.Checked; } }

        public bool RoundClock { get { return cbRoundClock.Checked; } }

        private void rbFirst_CheckedChanged(object sender, EventArgs e)
        {
            // Clockwise order applies only when numbering from the selected point, so the box is
            // disabled while through numbering is chosen.
            cbRoundClock.Enabled = rbFirst.Checked;
        }

        private void InitializeComponent()
        {
            this.lbNum = new System.Windows.Forms.Label();
            this.nudNum = new System.Windows.Forms.NumericUpDown();
            this.rbFirst = new System.Windows.Forms.RadioButton();
            this.rbToEnd = new System.Windows.Forms.RadioButton();
            this.cbRoundClock = new System.Windows.Forms.CheckBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudNum)).BeginInit();
            this.SuspendLayout();
            // 
            // lbNum
            // 
            this.lbNum.Location = new System.Drawing.Point(12, 16);
            this.lbNum.Name = "lbNum";
            this.lbNum.Size = new System.Drawing.Size(150, 18);
            this.lbNum.Text = "Начальный номер:";
            // 
            // nudNum
            // 
            this.nudNum.Location = new System.Drawing.Point(168, 14);
            this.nudNum.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.nudNum.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudNum.Name = "nudNum";
            this.nudNum.Size = new System.Drawing.Size(80, 20);
            this.nudNum.TabIndex = 0;
            this.nudNum.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // rbFirst
            // 
            this.rbFirst.Checked = true;
            this.rbFirst.Location = new System.Drawing.Point(12, 44);
            this.rbFirst.Name = "rbFirst";
            this.rbFirst.Size = new System.Drawing.Size(260, 20);
            this.rbFirst.TabIndex = 1;
            this.rbFirst.TabStop = true;
            this.rbFirst.Text = "Начиная с выбранной точки контура";
            this.rbFirst.CheckedChanged += new System.EventHandler(this.rbFirst_CheckedChanged);
            // 
            // cbRoundClock
            // 
            this.cbRoundClock.Checked = true;
            this.cbRoundClock.Location = new System.Drawing.Point(30, 66);
            this.cbRoundClock.Name = "cbRoundClock";
            this.cbRoundClock.Size = new System.Drawing.Size(240, 20);
            this.cbRoundClock.TabIndex = 2;
            this.cbRoundClock.Text = "По часовой стрелке";
            // 
            // rbToEnd
            // 
            this.rbToEnd.Location = new System.Drawing.Point(12, 90);
            this.rbToEnd.Name = "rbToEnd";
            this.rbToEnd.Size = new System.Drawing.Size(260, 20);
            this.rbToEnd.TabIndex = 3;
            this.rbToEnd.Text = "Сквозная нумерация";
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(106, 120);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 25);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(192, 120);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 25);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Отмена";
            // 
            // _frmRenamePointDlg
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(284, 157);
            this.Controls.Add(this.lbNum);
            this.Controls.Add(this.nudNum);
            this.Controls.Add(this.rbFirst);
            this.Controls.Add(this.cbRoundClock);
            this.Controls.Add(this.rbToEnd);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_frmRenamePointDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Нумерация точек";
            ((System.ComponentModel.ISupportInitialize)(this.nudNum)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
