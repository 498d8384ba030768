/*
 * Hosts one ucCompany control docked to fill the window, passes id-based loading calls to it and
 * exposes the record currently selected in its list. On load it sets that list's selection, and
 * Escape closes the window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using alvaVel;

namespace soltaRix
{
    public class frmListCompany : Form
    {
        public ucCompany ucCompanyStrax1;
        private System.ComponentModel.IContainer components = null;

        public frmListCompany()
        {
            InitializeComponent();

        }
        public void InitData(long id)
        {
            ucCompanyStrax1.InitData(id);
        }
        public void InitDataSmall(long id)
        {
            ucCompanyStrax1.InitDataSmall(id);
        }

        /// <summary>
        /// Read live from the embedded list, so it changes with the selection.
        /// </summary>
        public recRecord Current { get { return ucCompanyStrax1.lstStrax.Current; } }


        private void frmListCompanyStrax_Load(object sender, EventArgs e)
        {
            ucCompanyStrax1.lstStrax.SetSelection();
        }
        /// <summary>
        /// Receives keys pressed while a child control has focus only because KeyPreview is set in
        /// InitializeComponent.
        /// </summary>
        private void frmListCompany_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ucCompanyStrax1 = new soltaRix.ucCompany();
            this.SuspendLayout();
            // 
            // ucCompanyStrax1
            // 
            this.ucCompanyStrax1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucCompanyStrax1.Location = new System.Drawing.Point(0, 0);
            this.ucCompanyStrax1.Name = "ucCompanyStrax1";
            this.ucCompanyStrax1.Size = new System.Drawing.Size(1021, 667);
            this.ucCompanyStrax1.TabIndex = 0;
            // 
            // frmListCompany
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1021, 667);
            this.Controls.Add(this.ucCompanyStrax1);
            this.KeyPreview = true;
            this.Name = "frmListCompany";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Компании";
            this.Load += new System.EventHandler(this.frmListCompanyStrax_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmListCompany_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
