namespace garveRo
{
    partial class _formGeom
    {

        ////////////////////////////////////////////////////
        // Д И З А Й Н    В Н Е Ш Н Е Г О    В И Д А     //
        ////////////////////////////////////////////////////
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent(kiCommonType.ALLObjectInfoItem[] DrawObject)
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_formGeom));
            this.mapControl = new _ctrlMap(DrawObject);
            this.SuspendLayout();
            this.mapControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mapControl.Location = new System.Drawing.Point(0, 0);
            this.mapControl.Name = "mapControl";
            this.mapControl.Size = new System.Drawing.Size(686, 712);
            this.mapControl.TabIndex = 0;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(686, 712);
            this.Controls.Add(this.mapControl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "fMapView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Height = 700;
            this.Width = 650;
            this.Text = "Графика";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Form_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fMapView_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fMapView_FormClosing);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
