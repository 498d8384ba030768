/*
 * Dialog for choosing a layer's label font. LabelFont seeds and reads back the sample label's
 * font, and the Font button changes that font through a FontDialog. OK and Cancel close the form
 * with the matching DialogResult.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace garveRo
{
    /// <summary>
    /// Шрифт подписей слоя.
    /// </summary>
    public class _formEditLayer : Form
    {
        private Label lblSample;
        private Button btnFont;
        private Button btnOk;
        private Button btnCancel;
        private FontDialog fontDlg;
        private IContainer components = null;

        public _formEditLayer()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The font lives only in the sample label, so after Cancel this still returns any font
        /// picked in the meantime; callers must check the DialogResult.
        /// </summary>
        public Font LabelFont
        {
            get { return this.lblSample.Font; }
            set { this.lblSample.Font = value; }
        }

        /// <summary>
        /// Seeds the font dialog with the current sample font so the user edits it rather than a
        /// default; on Cancel the sample keeps its font.
        /// </summary>
        private void btnFont_Click(object sender, EventArgs e)
        {
            this.fontDlg.Font = this.lblSample.Font;
            if (this.fontDlg.ShowDialog() == DialogResult.OK)
                this.lblSample.Font = this.fontDlg.Font;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblSample = new Label();
            this.btnFont = new Button();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.fontDlg = new FontDialog();
            this.SuspendLayout();
            this.lblSample.BorderStyle = BorderStyle.FixedSingle;
            this.lblSample.Location = new Point(12, 12);
            this.lblSample.Name = "lblSample";
            this.lblSample.Size = new Size(180, 40);
            this.lblSample.Text = "АаБбВв 123";
            this.lblSample.TextAlign = ContentAlignment.MiddleCenter;
            this.btnFont.Location = new Point(198, 12);
            this.btnFont.Name = "btnFont";
            this.btnFont.Size = new Size(75, 23);
            this.btnFont.TabIndex = 0;
            this.btnFont.Text = "Шрифт...";
            this.btnFont.UseVisualStyleBackColor = true;
            this.btnFont.Click += new EventHandler(this.btnFont_Click);
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new Point(117, 62);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "ОК";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(198, 62);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(285, 97);
            this.Controls.Add(this.lblSample);
            this.Controls.Add(this.btnFont);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "FormEditLayer";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Подписи слоя";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
