namespace soltaRix
{
    partial class frmListReestrDoc
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.ucCompanyStrax1 = new ucDocReestr();
            this.SuspendLayout();
            // 
            // ucCompanyStrax1
            // 
            this.ucCompanyStrax1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucCompanyStrax1.Location = new System.Drawing.Point(0, 0);
            this.ucCompanyStrax1.Name = "ucCompanyStrax1";
            this.ucCompanyStrax1.Size = new System.Drawing.Size(1021, 667);
            this.ucCompanyStrax1.TabIndex = 0;
            // 
            // frmListReestrDoc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1021, 667);
            this.Controls.Add(this.ucCompanyStrax1);
            this.KeyPreview = true;
            this.Name = "frmListReestrDoc";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ресурсы";
            this.Load += new System.EventHandler(this.frmListCompanyStrax_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmListCompany_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion

        public ucDocReestr ucCompanyStrax1;
    }
}
