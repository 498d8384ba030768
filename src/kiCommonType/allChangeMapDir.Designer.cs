namespace kiCommonType
{
    partial class allChangeMapDir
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
            this.lbOld = new System.Windows.Forms.Label();
            this.tbOld = new System.Windows.Forms.TextBox();
            this.lbNew = new System.Windows.Forms.Label();
            this.tbNew = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbOld
            // 
            this.lbOld.AutoSize = true;
            this.lbOld.Location = new System.Drawing.Point(12, 15);
            this.lbOld.Name = "lbOld";
            this.lbOld.Size = new System.Drawing.Size(85, 13);
            this.lbOld.TabIndex = 0;
            this.lbOld.Text = "Заменить путь:";
            // 
            // tbOld
            // 
            this.tbOld.Location = new System.Drawing.Point(110, 12);
            this.tbOld.Name = "tbOld";
            this.tbOld.Size = new System.Drawing.Size(300, 20);
            this.tbOld.TabIndex = 1;
            // 
            // lbNew
            // 
            this.lbNew.AutoSize = true;
            this.lbNew.Location = new System.Drawing.Point(12, 41);
            this.lbNew.Name = "lbNew";
            this.lbNew.Size = new System.Drawing.Size(58, 13);
            this.lbNew.TabIndex = 2;
            this.lbNew.Text = "Новый путь:";
            // 
            // tbNew
            // 
            this.tbNew.Location = new System.Drawing.Point(110, 38);
            this.tbNew.Name = "tbNew";
            this.tbNew.Size = new System.Drawing.Size(300, 20);
            this.tbNew.TabIndex = 3;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(254, 70);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(335, 70);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // allChangeMapDir
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(422, 105);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tbNew);
            this.Controls.Add(this.lbNew);
            this.Controls.Add(this.tbOld);
            this.Controls.Add(this.lbOld);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "allChangeMapDir";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Замена пути к картам";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbOld;
        private System.Windows.Forms.TextBox tbOld;
        private System.Windows.Forms.Label lbNew;
        private System.Windows.Forms.TextBox tbNew;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
