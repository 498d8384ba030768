namespace velriTo
{
    partial class _ctrlParcelSubject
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnDel = new System.Windows.Forms.Button();
            this.pgEZP = new aldeLia.ZUDPropGrid();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnDel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(1);
            this.panel1.Size = new System.Drawing.Size(500, 25);
            this.panel1.TabIndex = 1;
            // 
            // btnDel
            // 
            this.btnDel.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnDel.Location = new System.Drawing.Point(1, 1);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(158, 23);
            this.btnDel.TabIndex = 0;
            this.btnDel.Text = "Множественное удаление";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // pgEZP
            // 
            this.pgEZP.AutoHeight = false;
            this.pgEZP.AutoSizeRow = true;
            this.pgEZP.DataRowsCount = 0;
            this.pgEZP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgEZP.Location = new System.Drawing.Point(0, 25);
            this.pgEZP.MultiSelect = true;
            this.pgEZP.Name = "pgEZP";
            this.pgEZP.Size = new System.Drawing.Size(500, 87);
            this.pgEZP.TabIndex = 0;
            this.pgEZP.TitleColor = System.Drawing.SystemColors.ControlText;
            this.pgEZP.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pgEZP.TitleHeight = 16;
            this.pgEZP.TitleText = "Сведения о правообладателях";
            this.pgEZP.PropEvent += new kiCommonType.ZUDPropControlEventHandler(this.pgEZP_PropEvent);
            // 
            // _ctrlParcelSubject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pgEZP);
            this.Controls.Add(this.panel1);
            this.Name = "_ctrlParcelSubject";
            this.Size = new System.Drawing.Size(500, 112);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private aldeLia.ZUDPropGrid pgEZP;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnDel;
    }
}
