using aldeLia;
namespace kiCommonType
{
    partial class SelLandUseDlg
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
            this.refRIClass = new refLandUse();
            this.SuspendLayout();
            // 
            // refRIClass
            // 
            this.refRIClass.ColumnName = "Разрешенное использование";
            this.refRIClass.Dock = System.Windows.Forms.DockStyle.Fill;
            this.refRIClass.Location = new System.Drawing.Point(0, 0);
            this.refRIClass.Name = "refRIClass";
            this.refRIClass.Size = new System.Drawing.Size(447, 256);
            this.refRIClass.TabIndex = 0;
            this.refRIClass.RefEvent += new ZUDRefEditEventHandler(this.refDocTypeClass_RefEvent);
            // 
            // SelLandUseDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(447, 256);
            this.Controls.Add(this.refRIClass);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelRIDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Выбор разрешенного использования";
            this.ResumeLayout(false);
        }

        private refLandUse refRIClass;
    }
}
