namespace velriTo
{
    partial class refDocumentVSmeg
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
            this.gbAll = new System.Windows.Forms.GroupBox();
            this.pnAll = new System.Windows.Forms.Panel();
            this.ucLevels = new aldeLia.ZUDPropGrid();
            this.gbAll.SuspendLayout();
            this.pnAll.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbAll
            // 
            this.gbAll.Controls.Add(this.pnAll);
            this.gbAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gbAll.Location = new System.Drawing.Point(0, 0);
            this.gbAll.Name = "gbAll";
            this.gbAll.Size = new System.Drawing.Size(562, 240);
            this.gbAll.TabIndex = 3;
            this.gbAll.TabStop = false;
            this.gbAll.Text = "Расположение в пределах объекта недвижимости, имеющего или не имеющего этажи";
            // 
            // pnAll
            // 
            this.pnAll.Controls.Add(this.ucLevels);
            this.pnAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnAll.Location = new System.Drawing.Point(3, 16);
            this.pnAll.Name = "pnAll";
            this.pnAll.Size = new System.Drawing.Size(556, 221);
            this.pnAll.TabIndex = 3;
            // 
            // ucLevels
            // 
            this.ucLevels.AutoHeight = false;
            this.ucLevels.AutoSizeRow = true;
            this.ucLevels.DataRowsCount = 0;
            this.ucLevels.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucLevels.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucLevels.Location = new System.Drawing.Point(0, 0);
            this.ucLevels.Name = "ucLevels";
            this.ucLevels.MultiSelect = true;
            this.ucLevels.Size = new System.Drawing.Size(556, 221);
            this.ucLevels.TabIndex = 0;
            this.ucLevels.TitleColor = System.Drawing.SystemColors.ControlText;
            this.ucLevels.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucLevels.TitleHeight = 16;
            this.ucLevels.TitleText = "";
            this.ucLevels.PropEvent += new kiCommonType.ZUDPropControlEventHandler(this.ucLevels_PropEvent);
            this.ucLevels.DoubleClick += new System.EventHandler(this.ucLevels_DoubleClick);
            // 
            // refDocumentVSmeg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbAll);
            this.Name = "refPositionInObject";
            this.Size = new System.Drawing.Size(562, 240);
            this.gbAll.ResumeLayout(false);
            this.pnAll.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbAll;
        private System.Windows.Forms.Panel pnAll;
        private aldeLia.ZUDPropGrid ucLevels;




    }
}
