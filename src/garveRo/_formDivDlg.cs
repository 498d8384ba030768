/*
 * Dialog for choosing how the map image is cut: A4 sheets, A3 sheets or not at all, with A4
 * preselected; OK closes it with DialogResult.OK.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace garveRo
{
    /// <summary>
    /// Формат листов, на которые режется картинка карты.
    /// </summary>
    public class _formDivDlg : Form
    {
        /// <summary>
        /// Callers read Checked on these public buttons after the dialog closes; because they share
        /// one parent, only one can be checked.
        /// </summary>
        public RadioButton rbA4;
        public RadioButton rbA3;
        public RadioButton rbNo;
        private Button btnOk;
        private IContainer components = null;

        public _formDivDlg()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.rbA4 = new RadioButton();
            this.rbA3 = new RadioButton();
            this.rbNo = new RadioButton();
            this.btnOk = new Button();
            this.SuspendLayout();
            this.rbA4.Checked = true;
            this.rbA4.Location = new System.Drawing.Point(12, 12);
            this.rbA4.Name = "rbA4";
            this.rbA4.Size = new System.Drawing.Size(160, 17);
            this.rbA4.TabIndex = 0;
            this.rbA4.TabStop = true;
            this.rbA4.Text = "Листы А4";
            this.rbA3.Location = new System.Drawing.Point(12, 35);
            this.rbA3.Name = "rbA3";
            this.rbA3.Size = new System.Drawing.Size(160, 17);
            this.rbA3.TabIndex = 1;
            this.rbA3.Text = "Листы А3";
            this.rbNo.Location = new System.Drawing.Point(12, 58);
            this.rbNo.Name = "rbNo";
            this.rbNo.Size = new System.Drawing.Size(160, 17);
            this.rbNo.TabIndex = 2;
            this.rbNo.Text = "Не разрезать";
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(97, 84);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "ОК";
            this.btnOk.UseVisualStyleBackColor = true;
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(184, 116);
            this.Controls.Add(this.rbA4);
            this.Controls.Add(this.rbA3);
            this.Controls.Add(this.rbNo);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "FormDiv";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Разрезка карты";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
