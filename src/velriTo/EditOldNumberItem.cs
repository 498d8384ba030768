/*
 * Fills a drop-down with the records of dictOldNumberCode for the given mode, then Init loads a
 * number, kind code, date and body into the fields and hides all but the number unless bFull is
 * set. The val* properties read the fields back, giving DateTime.MinValue for an unchecked date
 * and an empty string when no kind is chosen. OK closes the dialog only after the number passes
 * its format check and is not blank.
 */
using System;
using System.Windows.Forms;
using alvaVel;
using kiCommonType;
using xmlControl;

namespace velriTo
{
    /// <summary>
    /// Edits one number of an object: the number in the format given to Init, and with the full
    /// form also its kind (dictOldNumberCode of the set given to the constructor), date and the
    /// body that gave it. The val* properties hold the result after OK.
    /// </summary>
    public class EditOldNumberItem : Form
    {
        private dictOldNumberCode dictCode;
        private ucText ucNumber;
        private Label lbCode;
        private ComboBox cbCode;
        private Label lbDate;
        private DateTimePicker dtpDate;
        private Label lbOrgan;
        private TextBox tbOrgan;
        private Button btnOk;
        private Button btnCancel;

        public EditOldNumberItem(int mode)
        {
            InitializeComponent();
            dictCode = new dictOldNumberCode(mode);
            foreach (recRecordCODE rec in dictCode.Records) cbCode.Items.Add(rec);
        }

        /// <summary>
        /// bFull shows the kind, date and body; bReadOnly shows the number without letting it
        /// change.
        /// </summary>
        public void Init(string number, string code, DateTime date, string organ, bool bFull, bool bReadOnly, euDataType dataType)
        {
            ucNumber.ucDataType = dataType;
            ucNumber.ucNullable = false;
            ucNumber.ucTextValue = number;
            ucNumber.ucReadOnly = bReadOnly;
            // Resetting to -1 first means a code matching no record leaves nothing selected; if
            // codes repeat, the last match wins.
            cbCode.SelectedIndex = -1;
            for (int i = 0; i < cbCode.Items.Count; i++)
                if (((recRecordCODE)cbCode.Items[i]).Code == code) cbCode.SelectedIndex = i;
            // DateTime.MinValue means no date: the box is unchecked and the picker keeps its
            // current value.
            dtpDate.Checked = date != DateTime.MinValue;
            if (dtpDate.Checked) dtpDate.Value = date;
            tbOrgan.Text = organ;
            lbCode.Visible = cbCode.Visible = lbDate.Visible = dtpDate.Visible = lbOrgan.Visible = tbOrgan.Visible = bFull;
            btnOk.Enabled = !bReadOnly;
        }

        public string valNumber { get { return ucNumber.ucTextValue; } }

        public string valCode { get { return cbCode.SelectedItem != null ? ((recRecordCODE)cbCode.SelectedItem).Code : string.Empty; } }

        /// <summary>
        /// .Date drops any time of day the picker carries.
        /// </summary>
        public DateTime valDate { get { return dtpDate.Checked ? dtpDate.Value.Date : DateTime.MinValue; } }

        public string valOrgan { get { return tbOrgan.Text; } }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!ucNumber.GetOK() || ucNumber.ucTextValue.Trim() == string.Empty)
            {
                MessageBox.Show("Номер указан неверно.", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Setting DialogResult closes the modal dialog; btnOk has no DialogResult of its own,
            // so a failed check keeps it open.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.ucNumber = new alvaVel.ucText();
            this.lbCode = new System.Windows.Forms.Label();
            this.cbCode = new System.Windows.Forms.ComboBox();
            this.lbDate = new System.Windows.Forms.Label();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.lbOrgan = new System.Windows.Forms.Label();
            this.tbOrgan = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ucNumber
            // 
            this.ucNumber.Location = new System.Drawing.Point(12, 12);
            this.ucNumber.Name = "ucNumber";
            this.ucNumber.Size = new System.Drawing.Size(400, 24);
            this.ucNumber.TabIndex = 0;
            this.ucNumber.ucTextLabel = "Номер";
            this.ucNumber.ucWidthLabel = 120;
            // 
            // lbCode
            // 
            this.lbCode.Location = new System.Drawing.Point(12, 46);
            this.lbCode.Name = "lbCode";
            this.lbCode.Size = new System.Drawing.Size(120, 18);
            this.lbCode.Text = "Вид номера";
            // 
            // cbCode
            // 
            this.cbCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCode.Location = new System.Drawing.Point(132, 42);
            this.cbCode.Name = "cbCode";
            this.cbCode.Size = new System.Drawing.Size(280, 21);
            this.cbCode.TabIndex = 1;
            // 
            // lbDate
            // 
            this.lbDate.Location = new System.Drawing.Point(12, 74);
            this.lbDate.Name = "lbDate";
            this.lbDate.Size = new System.Drawing.Size(120, 18);
            this.lbDate.Text = "Дата присвоения";
            // 
            // dtpDate
            // 
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDate.Location = new System.Drawing.Point(132, 70);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.ShowCheckBox = true;
            this.dtpDate.Size = new System.Drawing.Size(120, 20);
            this.dtpDate.TabIndex = 2;
            // 
            // lbOrgan
            // 
            this.lbOrgan.Location = new System.Drawing.Point(12, 102);
            this.lbOrgan.Name = "lbOrgan";
            this.lbOrgan.Size = new System.Drawing.Size(120, 18);
            this.lbOrgan.Text = "Кем присвоен";
            // 
            // tbOrgan
            // 
            this.tbOrgan.Location = new System.Drawing.Point(132, 98);
            this.tbOrgan.Name = "tbOrgan";
            this.tbOrgan.Size = new System.Drawing.Size(280, 20);
            this.tbOrgan.TabIndex = 3;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(246, 132);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 25);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(332, 132);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 25);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Отмена";
            // 
            // EditOldNumberItem
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(424, 169);
            this.Controls.Add(this.ucNumber);
            this.Controls.Add(this.lbCode);
            this.Controls.Add(this.cbCode);
            this.Controls.Add(this.lbDate);
            this.Controls.Add(this.dtpDate);
            this.Controls.Add(this.lbOrgan);
            this.Controls.Add(this.tbOrgan);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditOldNumberItem";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Номер";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
