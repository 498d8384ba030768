/*
 * Shows a ucSroUser list driven by the record chosen in the ucListSro field docked above it.
 * Picking in that field opens frmListSro as a modal picker seeded with the field's current value.
 * On OK, the field takes the chosen record's Id and first Value, and the list reloads for that Id.
 * Clearing the field reloads the list with -1, and Escape closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using alvaVel;

namespace soltaRix
{
    public class frmListSroUser : Form
    {
        public ucSroUser ucCompanyStrax1;
        private ucTextSpr ucListSro;
        private System.ComponentModel.IContainer components = null;

        public frmListSroUser()
        {
            InitializeComponent();
        }

        public recRecord Current {
            get {
                return ucCompanyStrax1.lstStrax.Current;
            }
        }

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

        private void ucTextSpr1_TextSprChangedEvent(object sender, long id, string text) {
            frmListSro f = new frmListSro();
            f.InitData(ucListSro.ucValue, true);
            // Only an OK result changes anything; any other result leaves the field and the list
            // as they were.
            if (f.ShowDialog() == DialogResult.OK) {
                ucListSro.ucValue = f.Current.Id;
                // Value[0] supplies the text the field displays next to its stored Id.
                ucListSro.ucTextValue = f.Current.Value[0];
                ucCompanyStrax1.InitData(f.Current.Id, false);
            }
 
        }

        private void ucListSro_TextSprClearEvent(object sender) {
            // -1 is also the value the field starts with in InitializeComponent, so field and list
            // agree after a clear.
            ucCompanyStrax1.InitData(-1, false);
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
            this.ucCompanyStrax1 = new ucSroUser();
            this.ucListSro = new ucTextSpr();
            this.SuspendLayout();
            // 
            // ucCompanyStrax1
            // 
            this.ucCompanyStrax1.Dock = DockStyle.Fill;
            this.ucCompanyStrax1.Location = new Point(0, 24);
            this.ucCompanyStrax1.Name = "ucCompanyStrax1";
            this.ucCompanyStrax1.Size = new Size(1021, 643);
            this.ucCompanyStrax1.TabIndex = 0;
            // 
            // ucListSro
            // 
            this.ucListSro.Dock = DockStyle.Top;
            this.ucListSro.Location = new Point(0, 0);
            this.ucListSro.MaximumSize = new Size(2000, 24);
            this.ucListSro.MinimumSize = new Size(150, 24);
            this.ucListSro.Name = "ucListSro";
            this.ucListSro.Size = new Size(1021, 24);
            this.ucListSro.TabIndex = 1;
            this.ucListSro.ucBtnEnabled = true;
            this.ucListSro.ucChanged = false;
            this.ucListSro.ucNullable = true;
            this.ucListSro.ucOK = false;
            this.ucListSro.ucReadOnly = false;
            this.ucListSro.ucTextLabel = "СРО";
            this.ucListSro.ucTextOnly = false;
            this.ucListSro.ucTextValue = "";
            this.ucListSro.ucValue = -1;
            this.ucListSro.ucWidthLabel = 83;
            this.ucListSro.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucTextSpr1_TextSprChangedEvent);
            this.ucListSro.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.ucListSro_TextSprClearEvent);
            // 
            // frmListSroUser
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1021, 667);
            this.Controls.Add(this.ucCompanyStrax1);
            this.Controls.Add(this.ucListSro);
            this.KeyPreview = true;
            this.Name = "frmListSroUser";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Список членов СРО";
            this.Load += new EventHandler(this.frmListCompanyStrax_Load);
            this.KeyDown += new KeyEventHandler(this.frmListCompany_KeyDown);
            this.ResumeLayout(false);
        }

    }
}
