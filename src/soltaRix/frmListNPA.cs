/*
 * Hosts one list control that fills the whole client area and relays its work to it. InitData
 * enables the control and then passes it a flag, the Load handler calls SetSelection on the
 * control's list, and Current reads that list's current record. Escape closes the form even from a
 * focused child, because key preview is on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace soltaRix
{
	/// <summary>
	/// Summary description for frmListNPA.
	/// </summary>
	public class frmListNPA : System.Windows.Forms.Form
	{
		public ucDocNPA ucCompanyStrax1;
		private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Конструктор
        /// </summary>
        /// 
		public frmListNPA()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// SetEnable(true) runs before the load on each call, in that order.
        /// </summary>
        public void InitData(bool sro)
        {
            ucCompanyStrax1.SetEnable(true);
            ucCompanyStrax1.InitData(sro);
        }

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.ucCompanyStrax1 = new ucDocNPA();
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
            // frmListNPA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1021, 667);
            this.Controls.Add(this.ucCompanyStrax1);
            this.KeyPreview = true;
            this.Name = "frmListNPA";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "НПА";
            this.Load += new System.EventHandler(this.frmListCompanyStrax_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmListCompany_KeyDown);
            this.ResumeLayout(false);

		}
		#endregion

        
        private void frmListCompanyStrax_Load(object sender, EventArgs e)
        {
            ucCompanyStrax1.lstStrax.SetSelection();
        }

        public alvaVel.recRecord Current
        {
            get { return ucCompanyStrax1.lstStrax.Current; }
        }

        /// <summary>
        /// With key preview on, the form sees Escape before the hosted control does.
        /// </summary>
        private void frmListCompany_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close(); 
        }

	}
}
