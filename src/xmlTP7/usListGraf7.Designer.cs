namespace xmlTP7
{
    partial class usListGraf7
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
            this.cbUse = new System.Windows.Forms.CheckBox();
            this.tbLink = new System.Windows.Forms.TextBox();
            this.btnFile = new System.Windows.Forms.Button();
            this.openFile = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // cbUse
            // 
            this.cbUse.Checked = true;
            this.cbUse.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbUse.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbUse.Location = new System.Drawing.Point(0, 0);
            this.cbUse.Name = "cbUse";
            this.cbUse.Size = new System.Drawing.Size(201, 21);
            this.cbUse.TabIndex = 2;
            this.cbUse.Text = "Схема геодезических построений";
            this.cbUse.UseVisualStyleBackColor = true;
            this.cbUse.CheckedChanged += new System.EventHandler(this.cbUse_CheckedChanged);
            // 
            // tbLink
            // 
            this.tbLink.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbLink.Location = new System.Drawing.Point(201, 0);
            this.tbLink.Name = "tbLink";
            this.tbLink.ReadOnly = true;
            this.tbLink.Size = new System.Drawing.Size(216, 20);
            this.tbLink.TabIndex = 3;
            // 
            // btnFile
            // 
            this.btnFile.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnFile.Location = new System.Drawing.Point(417, 0);
            this.btnFile.Name = "btnFile";
            this.btnFile.Size = new System.Drawing.Size(47, 21);
            this.btnFile.TabIndex = 4;
            this.btnFile.Text = "Образ";
            this.btnFile.UseVisualStyleBackColor = true;
            this.btnFile.Click += new System.EventHandler(this.btnFile_Click);
            // 
            // openFile
            // 
            this.openFile.Filter = "PDF|*.pdf|Image|*.jpg;*.tif|All files|*.*";
            // 
            // usListGraf7
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbLink);
            this.Controls.Add(this.btnFile);
            this.Controls.Add(this.cbUse);
            this.Name = "usListGraf6";
            this.Size = new System.Drawing.Size(464, 21);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnFile;
        private System.Windows.Forms.OpenFileDialog openFile;
        public System.Windows.Forms.CheckBox cbUse;
        public System.Windows.Forms.TextBox tbLink;
    }
}
