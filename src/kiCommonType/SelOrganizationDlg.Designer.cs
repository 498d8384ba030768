using aldeLia;
namespace kiCommonType
{
    partial class SelOrganizationDlg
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelOrganizationDlg));
            this.refOrg = new refOrganization();
            this.SuspendLayout();
            // 
            // refOrg
            // 
            this.refOrg.ColumnName = "Наименование организации";
            this.refOrg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.refOrg.Location = new System.Drawing.Point(0, 0);
            this.refOrg.Name = "refOrg";
            this.refOrg.Size = new System.Drawing.Size(452, 286);
            this.refOrg.TabIndex = 0;
            this.refOrg.RefEvent += new ZUDRefEditEventHandler(this.refOrg_RefEvent);
            // 
            // SelOrganizationDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(452, 286);
            this.Controls.Add(this.refOrg);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SelOrgDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Выбор названия организации";
            this.ResumeLayout(false);
        }

        private refOrganization refOrg;
    }
}
