namespace velriTo
{
    partial class _ctrlObjectAdress
    {
        /// <summary> 
        /// Требуется переменная конструктора.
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
            this.components = new System.ComponentModel.Container();
            this.ttRollback = new System.Windows.Forms.ToolTip(this.components);
            this.ttNext = new System.Windows.Forms.ToolTip(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.pgDostupCad = new aldeLia.ZUDPropGrid();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ttRollback
            // 
            this.ttRollback.AutoPopDelay = 2000;
            this.ttRollback.InitialDelay = 500;
            this.ttRollback.ReshowDelay = 100;
            // 
            // ttNext
            // 
            this.ttNext.AutoPopDelay = 2000;
            this.ttNext.InitialDelay = 500;
            this.ttNext.ReshowDelay = 100;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pgDostupCad);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(3);
            this.panel2.Size = new System.Drawing.Size(500, 484);
            this.panel2.TabIndex = 8;
            // 
            // pgDostupCad
            // 
            this.pgDostupCad.AutoHeight = false;
            this.pgDostupCad.AutoSizeRow = true;
            this.pgDostupCad.DataRowsCount = 0;
            this.pgDostupCad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgDostupCad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pgDostupCad.Location = new System.Drawing.Point(3, 3);
            this.pgDostupCad.MinimumSize = new System.Drawing.Size(0, 85);
            this.pgDostupCad.MultiSelect = true;
            this.pgDostupCad.Name = "pgDostupCad";
            this.pgDostupCad.Size = new System.Drawing.Size(494, 478);
            this.pgDostupCad.TabIndex = 10;
            this.pgDostupCad.TitleColor = System.Drawing.SystemColors.ControlText;
            this.pgDostupCad.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pgDostupCad.TitleHeight = 18;
            this.pgDostupCad.TitleText = "";
            this.pgDostupCad.PropEvent += new kiCommonType.ZUDPropControlEventHandler(this.pgDostupCad_PropEvent);
            // 
            // _ctrlObjectAdress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.panel2);
            this.Name = "_ctrlObjectAdress";
            this.Size = new System.Drawing.Size(500, 484);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolTip ttRollback;
        private System.Windows.Forms.ToolTip ttNext;
        private System.Windows.Forms.Panel panel2;
        public aldeLia.ZUDPropGrid pgDostupCad;

    }
}
