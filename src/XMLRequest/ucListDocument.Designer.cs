namespace XMLRequest
{
    partial class ucListDocument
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

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.lstStrax = new alvaVel.ucTextGrid();
            this.SuspendLayout();
            // 
            // lstStrax
            // 
            this.lstStrax.Current = null;
            this.lstStrax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstStrax.Location = new System.Drawing.Point(0, 0);
            this.lstStrax.Name = "lstStrax";
            this.lstStrax.Size = new System.Drawing.Size(523, 323);
            this.lstStrax.TabIndex = 0;
            this.lstStrax.ucDblClickSelect = true;
            this.lstStrax.ucDockMenu = System.Windows.Forms.DockStyle.Right;
            this.lstStrax.ucViewButton = true;
            this.lstStrax.ucViewHeader = true;
            this.lstStrax.ucViewMenu = true;
            this.lstStrax.SprActionEvent += new xmlControl.gkoSprActionEvent(this.lstStrax_SprActionEvent);
            // 
            // ucListPerson
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lstStrax);
            this.Name = "ucListPerson";
            this.Size = new System.Drawing.Size(523, 323);
            this.ResumeLayout(false);
        }

        #endregion

        public alvaVel.ucTextGrid lstStrax;
    }
}
