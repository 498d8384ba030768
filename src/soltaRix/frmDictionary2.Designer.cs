namespace soltaRix
{
    partial class frmDictionary2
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
            this.ucSpr = new alvaVel.ucTextGrid();
            this.ucFilter = new alvaVel.ucText();
            this.SuspendLayout();
            // 
            // ucSpr
            // 
            this.ucSpr.Current = null;
            this.ucSpr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSpr.Location = new System.Drawing.Point(0, 24);
            this.ucSpr.Name = "ucSpr";
            this.ucSpr.Size = new System.Drawing.Size(421, 435);
            this.ucSpr.TabIndex = 0;
            this.ucSpr.ucDblClickSelect = true;
            this.ucSpr.ucDockMenu = System.Windows.Forms.DockStyle.Right;
            this.ucSpr.ucViewButton = true;
            this.ucSpr.ucViewHeader = true;
            this.ucSpr.ucViewMenu = true;
            this.ucSpr.SprActionEvent += new xmlControl.gkoSprActionEvent(this.ucSpr_SprActionEvent);
            // 
            // ucFilter
            // 
            this.ucFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucFilter.Location = new System.Drawing.Point(0, 0);
            this.ucFilter.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucFilter.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucFilter.Name = "ucFilter";
            this.ucFilter.ParentControl = null;
            this.ucFilter.Size = new System.Drawing.Size(421, 24);
            this.ucFilter.TabIndex = 1;
            this.ucFilter.ucChanged = false;
            this.ucFilter.ucCheckOK = true;
            this.ucFilter.ucClearButton = false;
            this.ucFilter.ucDataType = xmlControl.euDataType.dtText;
            this.ucFilter.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucFilter.ucDoubleValue = 0D;
            this.ucFilter.ucIntValue = 0;
            this.ucFilter.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucFilter.ucMask = "";
            this.ucFilter.ucNullable = true;
            this.ucFilter.ucOK = false;
            this.ucFilter.ucPassMask = false;
            this.ucFilter.ucReadOnly = false;
            this.ucFilter.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucFilter.ucTextLabel = "Фильтр";
            this.ucFilter.ucTextValue = "";
            this.ucFilter.ucWidthLabel = 83;
            this.ucFilter.Visible = false;
            this.ucFilter.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucFilter_TextChangedEvent);
            // 
            // frmDictionary2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(421, 459);
            this.Controls.Add(this.ucSpr);
            this.Controls.Add(this.ucFilter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.KeyPreview = true;
            this.Name = "frmDictionary";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmSprGrid";
            this.Load += new System.EventHandler(this.frmSprGrid_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDictionary_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
