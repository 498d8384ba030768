using aldeLia;
namespace kiCommonType
{
    partial class SelSredIzmDlg
    {
        private System.ComponentModel.IContainer components = null;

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
            this.refSredIzm = new refSredIzm();
            this.SuspendLayout();
            // 
            // refSredIzm
            // 
            this.refSredIzm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.refSredIzm.FilterIndex = 0;
            this.refSredIzm.Location = new System.Drawing.Point(0, 0);
            this.refSredIzm.Name = "refSredIzm";
            this.refSredIzm.Size = new System.Drawing.Size(572, 256);
            this.refSredIzm.TabIndex = 0;
            this.refSredIzm.RefEvent += new ZUDRefControlEventHandler(this.refSredIzm_RefEvent);
            // 
            // SelSredIzmDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(572, 256);
            this.Controls.Add(this.refSredIzm);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelSredIzmDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Выбор средства измерения";
            this.ResumeLayout(false);
        }

        private refSredIzm refSredIzm;
    }
}
