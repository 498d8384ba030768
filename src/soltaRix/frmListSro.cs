/*
 * Hosts a docked ucSro list in a dialog. The caller calls InitData before showing the form, and
 * the Load handler then calls SetSelection on the list. After the dialog closes, Current returns
 * the list's current record, and Escape closes the form because KeyPreview routes keys to it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using alvaVel;

namespace soltaRix
{
    public class frmListSro : Form
    {
        public ucSro ucCompanyStrax1;
        private System.ComponentModel.IContainer components = null;

        public frmListSro()
        {
            InitializeComponent();
        }

        public recRecord Current {
            get {
                return ucCompanyStrax1.lstStrax.Current;
            }
        }

        /// <summary>
        /// Passes id and dblselect straight through to the user control; frmListSroUser passes true
        /// when it opens this form as a picker.
        /// </summary>
        public void InitData(long id, bool dblselect) {
            ucCompanyStrax1.InitData(id, dblselect);
        }

        private void frmListCompanyStrax_Load(object sender, EventArgs e) {
            ucCompanyStrax1.lstStrax.SetSelection();
        }

        private void frmListCompany_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ucCompanyStrax1 = new ucSro();
            this.SuspendLayout();
            // 
            // ucCompanyStrax1
            // 
            this.ucCompanyStrax1.Dock = DockStyle.Fill;
            this.ucCompanyStrax1.Location = new Point(0, 0);
            this.ucCompanyStrax1.Name = "ucCompanyStrax1";
            this.ucCompanyStrax1.Size = new Size(1021, 667);
            this.ucCompanyStrax1.TabIndex = 0;
            // 
            // frmListSro
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1021, 667);
            this.Controls.Add(this.ucCompanyStrax1);
            this.KeyPreview = true;
            this.Name = "frmListSro";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Список СРО";
            this.Load += new EventHandler(this.frmListCompanyStrax_Load);
            this.KeyDown += new KeyEventHandler(this.frmListCompany_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
