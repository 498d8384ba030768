namespace soltaRix
{
    partial class frmListDocUpdate
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ucCompanyStrax1 = new ucDocUpdate();
            this.SuspendLayout();
            // 
            // ucCompanyStrax1
            // 
            this.ucCompanyStrax1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucCompanyStrax1.Location = new System.Drawing.Point(0, 0);
            this.ucCompanyStrax1.Name = "ucCompanyStrax1";
            this.ucCompanyStrax1.Size = new System.Drawing.Size(786, 405);
            this.ucCompanyStrax1.TabIndex = 0;
            // 
            // frmListDocUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(786, 405);
            this.Controls.Add(this.ucCompanyStrax1);
            this.KeyPreview = true;
            this.Name = "frmListDocUpdate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Новые документы";
            this.Load += new System.EventHandler(this.frmListCompanyStrax_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmListCompany_KeyDown);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
