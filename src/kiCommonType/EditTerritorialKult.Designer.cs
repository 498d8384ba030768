namespace kiCommonType
{
    partial class EditTerritorialKult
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
            this.lbUse = new System.Windows.Forms.Label();
            this.tbUse = new System.Windows.Forms.TextBox();
            this.lbTypeUse = new System.Windows.Forms.Label();
            this.tbTypeUse = new System.Windows.Forms.TextBox();
            this.lbUseCode = new System.Windows.Forms.Label();
            this.cbUseCode = new System.Windows.Forms.ComboBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbUse
            // 
            this.lbUse.AutoSize = true;
            this.lbUse.Location = new System.Drawing.Point(12, 15);
            this.lbUse.Name = "lbUse";
            this.lbUse.TabIndex = 0;
            this.lbUse.Text = "Наименование:";
            // 
            // tbUse
            // 
            this.tbUse.Location = new System.Drawing.Point(150, 12);
            this.tbUse.Name = "tbUse";
            this.tbUse.Size = new System.Drawing.Size(398, 20);
            this.tbUse.TabIndex = 1;
            // 
            // lbTypeUse
            // 
            this.lbTypeUse.AutoSize = true;
            this.lbTypeUse.Location = new System.Drawing.Point(12, 41);
            this.lbTypeUse.Name = "lbTypeUse";
            this.lbTypeUse.TabIndex = 2;
            this.lbTypeUse.Text = "Кадастровый номер:";
            // 
            // tbTypeUse
            // 
            this.tbTypeUse.Location = new System.Drawing.Point(150, 38);
            this.tbTypeUse.Name = "tbTypeUse";
            this.tbTypeUse.Size = new System.Drawing.Size(398, 20);
            this.tbTypeUse.TabIndex = 3;
            // 
            // lbUseCode
            // 
            this.lbUseCode.AutoSize = true;
            this.lbUseCode.Location = new System.Drawing.Point(12, 67);
            this.lbUseCode.Name = "lbUseCode";
            this.lbUseCode.TabIndex = 4;
            this.lbUseCode.Text = "Категория:";
            // 
            // cbUseCode
            // 
            this.cbUseCode.Location = new System.Drawing.Point(150, 64);
            this.cbUseCode.Name = "cbUseCode";
            this.cbUseCode.Size = new System.Drawing.Size(398, 21);
            this.cbUseCode.TabIndex = 5;
            this.cbUseCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(386, 97);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(467, 97);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // EditTerritorialKult
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(560, 132);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.cbUseCode);
            this.Controls.Add(this.lbUseCode);
            this.Controls.Add(this.tbTypeUse);
            this.Controls.Add(this.lbTypeUse);
            this.Controls.Add(this.tbUse);
            this.Controls.Add(this.lbUse);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditTerritorialKult";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Объект культурного наследия";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbUse;
        private System.Windows.Forms.TextBox tbUse;
        private System.Windows.Forms.Label lbTypeUse;
        private System.Windows.Forms.TextBox tbTypeUse;
        private System.Windows.Forms.Label lbUseCode;
        private System.Windows.Forms.ComboBox cbUseCode;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
