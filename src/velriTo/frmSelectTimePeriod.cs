/*
 * Modal dialog that collects a date range from two pickers. The constructor seeds the pickers, and
 * btnOk_Click accepts the range only when the end day is not before the start day. The properties
 * then return the start at midnight and the end at the last second of its day.
 */
using System;
using System.Windows.Forms;

namespace velriTo
{
    /// <summary>
    /// Asks for a period of dates; dateBegin and dateEnd hold it after OK (the end day counts
    /// whole).
    /// </summary>
    public class frmSelectTimePeriod : Form
    {
        private Label lbBegin;
        private Label lbEnd;
        private DateTimePicker dtpBegin;
        private DateTimePicker dtpEnd;
        private Button btnOk;
        private Button btnCancel;

        public frmSelectTimePeriod(DateTime begin, DateTime end)
        {
            InitializeComponent();
            DateTime today = DateTime.Today;
            // A value at or beyond either picker limit, such as DateTime.MinValue, falls back to
            // today, because assigning it to Value would throw.
            dtpBegin.Value = begin > dtpBegin.MinDate && begin < dtpBegin.MaxDate ? begin : today;
            dtpEnd.Value = end > dtpEnd.MinDate && end < dtpEnd.MaxDate ? end.Date : today;
        }

        public DateTime dateBegin
        {
            get { return dtpBegin.Value.Date; }
        }

        public DateTime dateEnd
        {
            // Picking the 5th as the end gives the 5th at 23:59:59.
            get { return dtpEnd.Value.Date.AddDays(1).AddSeconds(-1); }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (dtpEnd.Value.Date < dtpBegin.Value.Date)
            {
                MessageBox.Show("Дата окончания периода раньше даты начала.", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lbBegin = new System.Windows.Forms.Label();
            this.lbEnd = new System.Windows.Forms.Label();
            this.dtpBegin = new System.Windows.Forms.DateTimePicker();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbBegin
            // 
            this.lbBegin.Location = new System.Drawing.Point(12, 16);
            this.lbBegin.Name = "lbBegin";
            this.lbBegin.Size = new System.Drawing.Size(30, 18);
            this.lbBegin.Text = "с";
            // 
            // dtpBegin
            // 
            this.dtpBegin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBegin.Location = new System.Drawing.Point(44, 12);
            this.dtpBegin.Name = "dtpBegin";
            this.dtpBegin.Size = new System.Drawing.Size(100, 20);
            this.dtpBegin.TabIndex = 0;
            // 
            // lbEnd
            // 
            this.lbEnd.Location = new System.Drawing.Point(154, 16);
            this.lbEnd.Name = "lbEnd";
            this.lbEnd.Size = new System.Drawing.Size(30, 18);
            this.lbEnd.Text = "по";
            // 
            // dtpEnd
            // 
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpEnd.Location = new System.Drawing.Point(186, 12);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(100, 20);
            this.dtpEnd.TabIndex = 1;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(120, 48);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 25);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(206, 48);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 25);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Отмена";
            // 
            // frmSelectTimePeriod
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(300, 85);
            this.Controls.Add(this.lbBegin);
            this.Controls.Add(this.dtpBegin);
            this.Controls.Add(this.lbEnd);
            this.Controls.Add(this.dtpEnd);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectTimePeriod";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Период";
            this.ResumeLayout(false);
        }
    }
}
