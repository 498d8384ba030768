namespace velriTo
{
    partial class _ctrlParcelParts
    {
        /// <summary> 
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        SourceGrid.Cells.Button btnPoints;
        SourceGrid.Cells.Button btnSegments;

        SourceGrid.Cells.Controllers.Button cbtnPoints;
        SourceGrid.Cells.Controllers.Button cbtnSegments;

        aldeLia.ZUDPropGrid pgParts;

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
			this.pgParts = new aldeLia.ZUDPropGrid();



			this.SuspendLayout();

			this.pgParts.AutoHeight = false;

			this.pgParts.DataRowsCount = 0;
			this.pgParts.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pgParts.Location = new System.Drawing.Point(0, 0);
			this.pgParts.MultiSelect = true;
			this.pgParts.Name = "pgParts";
			this.pgParts.Size = new System.Drawing.Size(500, 205);
			this.pgParts.TabIndex = 0;

			this.pgParts.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.pgParts.TitleColor = System.Drawing.SystemColors.ControlText;
			this.pgParts.TitleHeight = 24;
			this.pgParts.TitleText = "Сведения о частях, обременениях и объектах недвижимости";
            this.pgParts.PropEvent += new kiCommonType.ZUDPropControlEventHandler(this.pgParts_PropEvent);

			// 
			// ObjectParts
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pgParts);
			this.Name = "ObjectParts";
			this.Size = new System.Drawing.Size(500, 205);
			this.ResumeLayout(false);
        }

        #endregion   
    }
}
