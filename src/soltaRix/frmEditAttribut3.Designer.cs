namespace soltaRix
{
    partial class frmEditAttribut3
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.ucData1 = new alvaVel.ucText();
            this.ucData2 = new alvaVel.ucTextMemo();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 132);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(450, 29);
            this.panel1.TabIndex = 1;
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(292, 3);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 1;
            this.button2.Text = "Отмена";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Enabled = false;
            this.button1.Location = new System.Drawing.Point(373, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "Отправить";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // ucData1
            // 
            this.ucData1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucData1.Location = new System.Drawing.Point(0, 0);
            this.ucData1.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucData1.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucData1.Name = "ucData1";
            this.ucData1.ParentControl = null;
            this.ucData1.Size = new System.Drawing.Size(450, 24);
            this.ucData1.TabIndex = 0;
            this.ucData1.ucChanged = false;
            this.ucData1.ucCheckOK = true;
            this.ucData1.ucClearButton = false;
            this.ucData1.ucDataType = xmlControl.euDataType.dtText;
            this.ucData1.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucData1.ucDoubleValue = 0D;
            this.ucData1.ucIntValue = 0;
            this.ucData1.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucData1.ucMask = "";
            this.ucData1.ucNullable = false;
            this.ucData1.ucOK = false;
            this.ucData1.ucPassMask = false;
            this.ucData1.ucReadOnly = false;
            this.ucData1.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucData1.ucTextLabel = "Подпись";
            this.ucData1.ucTextValue = "";
            this.ucData1.ucValOK = true;
            this.ucData1.ucWidthLabel = 120;
            this.ucData1.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucData_TextChangedEvent);
            // 
            // ucData2
            // 
            this.ucData2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucData2.Location = new System.Drawing.Point(0, 24);
            this.ucData2.MaximumSize = new System.Drawing.Size(2000, 150);
            this.ucData2.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucData2.Name = "ucData2";
            this.ucData2.ParentControl = null;
            this.ucData2.Size = new System.Drawing.Size(450, 100);
            this.ucData2.TabIndex = 2;
            this.ucData2.ucChanged = false;
            this.ucData2.ucCheckOK = true;
            this.ucData2.ucDataType = xmlControl.euDataType.dtText;
            this.ucData2.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucData2.ucDoubleValue = 0D;
            this.ucData2.ucIntValue = 0;
            this.ucData2.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucData2.ucNullable = false;
            this.ucData2.ucOK = false;
            this.ucData2.ucPassMask = false;
            this.ucData2.ucReadOnly = false;
            this.ucData2.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucData2.ucTextLabel = "Подпись";
            this.ucData2.ucTextValue = "";
            this.ucData2.ucWidthLabel = 120;
            this.ucData2.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucData_TextChangedEvent);
            // 
            // frmEditAttribut3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(450, 161);
            this.Controls.Add(this.ucData2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ucData1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "frmEditAttribut3";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Редактирование";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmEditAttribut_KeyDown);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        public alvaVel.ucText ucData1;
        public alvaVel.ucTextMemo ucData2;
    }
}
