namespace kiCommonType
{
    partial class usListDocMulti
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
            this.lbTitle = new System.Windows.Forms.Label();
            this.cbUse = new System.Windows.Forms.CheckBox();
            this.tbLink = new System.Windows.Forms.TextBox();
            this.btnFile = new System.Windows.Forms.Button();
            this.numPage = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.openFile = new System.Windows.Forms.OpenFileDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnTypeDoc = new System.Windows.Forms.Button();
            this.tbRecType = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.numPage)).BeginInit();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.AutoSize = true;
            this.lbTitle.Location = new System.Drawing.Point(3, 4);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(27, 13);
            this.lbTitle.TabIndex = 1;
            this.lbTitle.Text = "Title";
            // 
            // cbUse
            // 
            this.cbUse.AutoSize = true;
            this.cbUse.Checked = true;
            this.cbUse.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbUse.Location = new System.Drawing.Point(6, 47);
            this.cbUse.Name = "cbUse";
            this.cbUse.Size = new System.Drawing.Size(82, 17);
            this.cbUse.TabIndex = 2;
            this.cbUse.Text = "Выгружать";
            this.cbUse.UseVisualStyleBackColor = true;
            // 
            // tbLink
            // 
            this.tbLink.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbLink.Location = new System.Drawing.Point(253, 43);
            this.tbLink.Name = "tbLink";
            this.tbLink.ReadOnly = true;
            this.tbLink.Size = new System.Drawing.Size(155, 20);
            this.tbLink.TabIndex = 3;
            // 
            // btnFile
            // 
            this.btnFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFile.Location = new System.Drawing.Point(408, 43);
            this.btnFile.Name = "btnFile";
            this.btnFile.Size = new System.Drawing.Size(53, 23);
            this.btnFile.TabIndex = 4;
            this.btnFile.Text = "Образ";
            this.btnFile.UseVisualStyleBackColor = true;
            this.btnFile.Click += new System.EventHandler(this.btnFile_Click);
            // 
            // numPage
            // 
            this.numPage.Location = new System.Drawing.Point(191, 44);
            this.numPage.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numPage.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numPage.Name = "numPage";
            this.numPage.Size = new System.Drawing.Size(56, 20);
            this.numPage.TabIndex = 5;
            this.numPage.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(106, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Кол-во листов";
            // 
            // openFile
            // 
            this.openFile.Filter = "PDF |*.pdf|Image|*.jpg;*.tif";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(464, 1);
            this.panel1.TabIndex = 7;
            // 
            // btnTypeDoc
            // 
            this.btnTypeDoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTypeDoc.Location = new System.Drawing.Point(408, 18);
            this.btnTypeDoc.Name = "btnTypeDoc";
            this.btnTypeDoc.Size = new System.Drawing.Size(53, 23);
            this.btnTypeDoc.TabIndex = 8;
            this.btnTypeDoc.Text = "Выбор";
            this.btnTypeDoc.UseVisualStyleBackColor = true;
            this.btnTypeDoc.Click += new System.EventHandler(this.btnTypeDoc_Click);
            // 
            // tbRecType
            // 
            this.tbRecType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbRecType.Location = new System.Drawing.Point(6, 20);
            this.tbRecType.Name = "tbRecType";
            this.tbRecType.ReadOnly = true;
            this.tbRecType.Size = new System.Drawing.Size(402, 20);
            this.tbRecType.TabIndex = 9;
            // 
            // usListDocMulti
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbRecType);
            this.Controls.Add(this.btnTypeDoc);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numPage);
            this.Controls.Add(this.btnFile);
            this.Controls.Add(this.tbLink);
            this.Controls.Add(this.cbUse);
            this.Controls.Add(this.lbTitle);
            this.Name = "usListDocMulti";
            this.Size = new System.Drawing.Size(464, 69);
            ((System.ComponentModel.ISupportInitialize)(this.numPage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.CheckBox cbUse;
        private System.Windows.Forms.TextBox tbLink;
        private System.Windows.Forms.Button btnFile;
        private System.Windows.Forms.NumericUpDown numPage;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.OpenFileDialog openFile;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnTypeDoc;
        private System.Windows.Forms.TextBox tbRecType;
    }
}
