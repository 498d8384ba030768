namespace kiCommonType
{
    partial class EditSredIzm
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
            this.lbName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lbSertificate = new System.Windows.Forms.Label();
            this.tbSertificate = new System.Windows.Forms.TextBox();
            this.lbNumber = new System.Windows.Forms.Label();
            this.tbNumber = new System.Windows.Forms.TextBox();
            this.lbDuration = new System.Windows.Forms.Label();
            this.tbDuration = new System.Windows.Forms.TextBox();
            this.lbSvidetelstvo = new System.Windows.Forms.Label();
            this.tbSvidetelstvo = new System.Windows.Forms.TextBox();
            this.lbNotUse = new System.Windows.Forms.Label();
            this.chNotUse = new System.Windows.Forms.CheckBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbName
            // 
            this.lbName.AutoSize = true;
            this.lbName.Location = new System.Drawing.Point(12, 15);
            this.lbName.Name = "lbName";
            this.lbName.TabIndex = 0;
            this.lbName.Text = "Наименование:";
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(150, 12);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(258, 20);
            this.tbName.TabIndex = 1;
            // 
            // lbSertificate
            // 
            this.lbSertificate.AutoSize = true;
            this.lbSertificate.Location = new System.Drawing.Point(12, 41);
            this.lbSertificate.Name = "lbSertificate";
            this.lbSertificate.TabIndex = 2;
            this.lbSertificate.Text = "Серийный номер:";
            // 
            // tbSertificate
            // 
            this.tbSertificate.Location = new System.Drawing.Point(150, 38);
            this.tbSertificate.Name = "tbSertificate";
            this.tbSertificate.Size = new System.Drawing.Size(258, 20);
            this.tbSertificate.TabIndex = 3;
            // 
            // lbNumber
            // 
            this.lbNumber.AutoSize = true;
            this.lbNumber.Location = new System.Drawing.Point(12, 67);
            this.lbNumber.Name = "lbNumber";
            this.lbNumber.TabIndex = 4;
            this.lbNumber.Text = "Номер в реестре:";
            // 
            // tbNumber
            // 
            this.tbNumber.Location = new System.Drawing.Point(150, 64);
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.Size = new System.Drawing.Size(258, 20);
            this.tbNumber.TabIndex = 5;
            // 
            // lbDuration
            // 
            this.lbDuration.AutoSize = true;
            this.lbDuration.Location = new System.Drawing.Point(12, 93);
            this.lbDuration.Name = "lbDuration";
            this.lbDuration.TabIndex = 6;
            this.lbDuration.Text = "Срок действия:";
            // 
            // tbDuration
            // 
            this.tbDuration.Location = new System.Drawing.Point(150, 90);
            this.tbDuration.Name = "tbDuration";
            this.tbDuration.Size = new System.Drawing.Size(258, 20);
            this.tbDuration.TabIndex = 7;
            // 
            // lbSvidetelstvo
            // 
            this.lbSvidetelstvo.AutoSize = true;
            this.lbSvidetelstvo.Location = new System.Drawing.Point(12, 119);
            this.lbSvidetelstvo.Name = "lbSvidetelstvo";
            this.lbSvidetelstvo.TabIndex = 8;
            this.lbSvidetelstvo.Text = "Свидетельство о поверке:";
            // 
            // tbSvidetelstvo
            // 
            this.tbSvidetelstvo.Location = new System.Drawing.Point(150, 116);
            this.tbSvidetelstvo.Name = "tbSvidetelstvo";
            this.tbSvidetelstvo.Size = new System.Drawing.Size(258, 20);
            this.tbSvidetelstvo.TabIndex = 9;
            // 
            // lbNotUse
            // 
            this.lbNotUse.AutoSize = true;
            this.lbNotUse.Location = new System.Drawing.Point(12, 145);
            this.lbNotUse.Name = "lbNotUse";
            this.lbNotUse.TabIndex = 10;
            this.lbNotUse.Text = "Архивный:";
            // 
            // chNotUse
            // 
            this.chNotUse.Location = new System.Drawing.Point(150, 142);
            this.chNotUse.Name = "chNotUse";
            this.chNotUse.Size = new System.Drawing.Size(258, 20);
            this.chNotUse.TabIndex = 11;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(246, 174);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 12;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(327, 174);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // EditSredIzm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(420, 209);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.chNotUse);
            this.Controls.Add(this.lbNotUse);
            this.Controls.Add(this.tbSvidetelstvo);
            this.Controls.Add(this.lbSvidetelstvo);
            this.Controls.Add(this.tbDuration);
            this.Controls.Add(this.lbDuration);
            this.Controls.Add(this.tbNumber);
            this.Controls.Add(this.lbNumber);
            this.Controls.Add(this.tbSertificate);
            this.Controls.Add(this.lbSertificate);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.lbName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditSredIzm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Средство измерения";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label lbSertificate;
        private System.Windows.Forms.TextBox tbSertificate;
        private System.Windows.Forms.Label lbNumber;
        private System.Windows.Forms.TextBox tbNumber;
        private System.Windows.Forms.Label lbDuration;
        private System.Windows.Forms.TextBox tbDuration;
        private System.Windows.Forms.Label lbSvidetelstvo;
        private System.Windows.Forms.TextBox tbSvidetelstvo;
        private System.Windows.Forms.Label lbNotUse;
        private System.Windows.Forms.CheckBox chNotUse;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
