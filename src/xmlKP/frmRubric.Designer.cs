namespace xmlKP
{
    partial class frmRubric
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.btnOk = new System.Windows.Forms.Button();
            this.panelDoc = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cbSigned = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.usListGraf1 = new kiCommonType.usListGraf();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(435, 4);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // panelDoc
            // 
            this.panelDoc.AutoScroll = true;
            this.panelDoc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDoc.Location = new System.Drawing.Point(0, 21);
            this.panelDoc.Name = "panelDoc";
            this.panelDoc.Size = new System.Drawing.Size(594, 409);
            this.panelDoc.TabIndex = 4;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cbSigned);
            this.panel2.Controls.Add(this.button1);
            this.panel2.Controls.Add(this.btnOk);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 430);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(594, 30);
            this.panel2.TabIndex = 5;
            // 
            // cbSigned
            // 
            this.cbSigned.AutoSize = true;
            this.cbSigned.Checked = true;
            this.cbSigned.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbSigned.Location = new System.Drawing.Point(12, 6);
            this.cbSigned.Name = "cbSigned";
            this.cbSigned.Size = new System.Drawing.Size(132, 17);
            this.cbSigned.TabIndex = 5;
            this.cbSigned.Text = "Подписать XML ЭЦП";
            this.cbSigned.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button1.Location = new System.Drawing.Point(516, 4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 4;
            this.button1.Text = "Отмена";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // usListGraf1
            // 
            this.usListGraf1.Dock = System.Windows.Forms.DockStyle.Top;
            this.usListGraf1.Location = new System.Drawing.Point(0, 0);
            this.usListGraf1.Name = "usListGraf1";
            this.usListGraf1.Padding = new System.Windows.Forms.Padding(7, 0, 3, 0);
            this.usListGraf1.Size = new System.Drawing.Size(594, 21);
            this.usListGraf1.TabIndex = 7;
            // 
            // frmRubric
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 460);
            this.Controls.Add(this.panelDoc);
            this.Controls.Add(this.usListGraf1);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "frmRubric";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Заявление";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmRubric_FormClosing);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnOk;
        private System.Collections.Generic.List<kiCommonType.usListDocMulti> lstDoc;
        private System.Windows.Forms.Panel panelDoc;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button button1;
        public kiCommonType.ALLFileInfoItem _file = null;
        public System.Windows.Forms.CheckBox cbSigned;
        public kiCommonType.usListGraf usListGraf1;
    }
}
