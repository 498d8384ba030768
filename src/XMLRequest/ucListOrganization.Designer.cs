namespace XMLRequest
{
    partial class ucListOrganization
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
            this.ucText1 = new alvaVel.ucText();
            this.SuspendLayout();
            // 
            // lstStrax
            // 
            this.lstStrax.Current = null;
            this.lstStrax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstStrax.Location = new System.Drawing.Point(0, 24);
            this.lstStrax.Name = "lstStrax";
            this.lstStrax.Size = new System.Drawing.Size(523, 299);
            this.lstStrax.TabIndex = 0;
            this.lstStrax.ucDblClickSelect = true;
            this.lstStrax.ucDockMenu = System.Windows.Forms.DockStyle.Right;
            this.lstStrax.ucViewButton = true;
            this.lstStrax.ucViewHeader = true;
            this.lstStrax.ucViewMenu = true;
            this.lstStrax.SprActionEvent += new xmlControl.gkoSprActionEvent(this.lstStrax_SprActionEvent);
            // 
            // ucText1
            // 
            this.ucText1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucText1.Location = new System.Drawing.Point(0, 0);
            this.ucText1.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucText1.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucText1.Name = "ucText1";
            this.ucText1.ParentControl = null;
            this.ucText1.Size = new System.Drawing.Size(523, 24);
            this.ucText1.TabIndex = 2;
            this.ucText1.ucChanged = false;
            this.ucText1.ucCheckOK = true;
            this.ucText1.ucClearButton = false;
            this.ucText1.ucDataType = xmlControl.euDataType.dtText;
            this.ucText1.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucText1.ucDoubleValue = ((double)(0));
            this.ucText1.ucIntValue = 0;
            this.ucText1.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucText1.ucMask = "";
            this.ucText1.ucNullable = true;
            this.ucText1.ucOK = false;
            this.ucText1.ucPassMask = false;
            this.ucText1.ucReadOnly = false;
            this.ucText1.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucText1.ucTextLabel = "Фильтр";
            this.ucText1.ucTextValue = "";
            this.ucText1.ucWidthLabel = 83;
            this.ucText1.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucText1_TextChangedEvent);
            // 
            // ucListOrganization
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lstStrax);
            this.Controls.Add(this.ucText1);
            this.Name = "ucListOrganization";
            this.Size = new System.Drawing.Size(523, 323);
            this.ResumeLayout(false);
        }

        #endregion

        public alvaVel.ucTextGrid lstStrax;
        private alvaVel.ucText ucText1;
    }
}
