namespace kiCommonType
{
    partial class EditPositionInObject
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

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.plChecked = new System.Windows.Forms.Panel();
            this.rbLevels = new System.Windows.Forms.RadioButton();
            this.rbPosition = new System.Windows.Forms.RadioButton();
            this.ucGridFile = new alvaVel.ucTextGridCODE();
            this.ucNumOnPlan = new alvaVel.ucText();
            this.ucNumStorey = new alvaVel.ucText();
            this.ucTypeStorey = new alvaVel.ucTextSprCODE();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cbBN = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.plChecked.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 275);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(461, 27);
            this.panel1.TabIndex = 3;
            // 
            // button1
            // 
            this.button1.Dock = System.Windows.Forms.DockStyle.Right;
            this.button1.Location = new System.Drawing.Point(311, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 27);
            this.button1.TabIndex = 0;
            this.button1.Text = "Сохранить";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Dock = System.Windows.Forms.DockStyle.Right;
            this.button2.Location = new System.Drawing.Point(386, 0);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 27);
            this.button2.TabIndex = 1;
            this.button2.Text = "Закрыть";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // plChecked
            // 
            this.plChecked.AutoSize = true;
            this.plChecked.Controls.Add(this.rbLevels);
            this.plChecked.Controls.Add(this.rbPosition);
            this.plChecked.Dock = System.Windows.Forms.DockStyle.Top;
            this.plChecked.Location = new System.Drawing.Point(0, 0);
            this.plChecked.Name = "plChecked";
            this.plChecked.Padding = new System.Windows.Forms.Padding(3);
            this.plChecked.Size = new System.Drawing.Size(461, 40);
            this.plChecked.TabIndex = 4;
            // 
            // rbLevels
            // 
            this.rbLevels.AutoSize = true;
            this.rbLevels.Dock = System.Windows.Forms.DockStyle.Top;
            this.rbLevels.Location = new System.Drawing.Point(3, 20);
            this.rbLevels.Name = "rbLevels";
            this.rbLevels.Size = new System.Drawing.Size(455, 17);
            this.rbLevels.TabIndex = 1;
            this.rbLevels.TabStop = true;
            this.rbLevels.Text = "Расположение в пределах объекта недвижимости, имеющего этажи";
            this.rbLevels.UseVisualStyleBackColor = true;
            // 
            // rbPosition
            // 
            this.rbPosition.AutoSize = true;
            this.rbPosition.Dock = System.Windows.Forms.DockStyle.Top;
            this.rbPosition.Location = new System.Drawing.Point(3, 3);
            this.rbPosition.Name = "rbPosition";
            this.rbPosition.Size = new System.Drawing.Size(455, 17);
            this.rbPosition.TabIndex = 0;
            this.rbPosition.TabStop = true;
            this.rbPosition.Text = "Расположение в пределах объекта недвижимости, не имеющего этажи";
            this.rbPosition.UseVisualStyleBackColor = true;
            this.rbPosition.CheckedChanged += new System.EventHandler(this.rbPosition_CheckedChanged);
            // 
            // ucGridFile
            // 
            this.ucGridFile.Current = null;
            this.ucGridFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucGridFile.Location = new System.Drawing.Point(0, 112);
            this.ucGridFile.Name = "ucGridFile";
            this.ucGridFile.Size = new System.Drawing.Size(461, 163);
            this.ucGridFile.TabIndex = 5;
            this.ucGridFile.ucDblClickSelect = false;
            this.ucGridFile.ucDockMenu = System.Windows.Forms.DockStyle.Right;
            this.ucGridFile.ucViewButton = false;
            this.ucGridFile.ucViewFilter = false;
            this.ucGridFile.ucViewHeader = true;
            this.ucGridFile.ucViewMenu = true;
            this.ucGridFile.SprActionEvent += new xmlControl.gkoSprActionEvent(this.ucGridFile_SprActionEvent);
            // 
            // ucNumOnPlan
            //
            this.ucNumOnPlan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucNumOnPlan.Location = new System.Drawing.Point(0, 0);
            this.ucNumOnPlan.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucNumOnPlan.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucNumOnPlan.Name = "ucNumOnPlan";
            this.ucNumOnPlan.ParentControl = null;
            this.ucNumOnPlan.Size = new System.Drawing.Size(418, 24);
            this.ucNumOnPlan.TabIndex = 2;
            this.ucNumOnPlan.ucChanged = false;
            this.ucNumOnPlan.ucCheckOK = true;
            this.ucNumOnPlan.ucClearButton = false;
            this.ucNumOnPlan.ucDataType = xmlControl.euDataType.dtText;
            this.ucNumOnPlan.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucNumOnPlan.ucDoubleValue = double.MinValue;
            this.ucNumOnPlan.ucImageView = false;
            this.ucNumOnPlan.ucIntValue = int.MinValue;
            this.ucNumOnPlan.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucNumOnPlan.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNumOnPlan.ucMask = "";
            this.ucNumOnPlan.ucNullable = false;
            this.ucNumOnPlan.ucOK = false;
            this.ucNumOnPlan.ucPassMask = false;
            this.ucNumOnPlan.ucProcentValue = int.MinValue;
            this.ucNumOnPlan.ucReadOnly = false;
            this.ucNumOnPlan.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNumOnPlan.ucTextLabel = "Номер на плане";
            this.ucNumOnPlan.ucTextValue = "";
            this.ucNumOnPlan.ucWidthLabel = 90;
            this.ucNumOnPlan.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucTypeStorey_TextChangedEvent);
            // 
            // ucNumStorey
            // 
            this.ucNumStorey.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucNumStorey.Location = new System.Drawing.Point(0, 64);
            this.ucNumStorey.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucNumStorey.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucNumStorey.Name = "ucNumStorey";
            this.ucNumStorey.ParentControl = null;
            this.ucNumStorey.Size = new System.Drawing.Size(461, 24);
            this.ucNumStorey.TabIndex = 1;
            this.ucNumStorey.ucChanged = false;
            this.ucNumStorey.ucCheckOK = true;
            this.ucNumStorey.ucClearButton = false;
            this.ucNumStorey.ucDataType = xmlControl.euDataType.dtText;
            this.ucNumStorey.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucNumStorey.ucDoubleValue = double.MinValue;
            this.ucNumStorey.ucImageView = false;
            this.ucNumStorey.ucIntValue = int.MinValue;
            this.ucNumStorey.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucNumStorey.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNumStorey.ucMask = "";
            this.ucNumStorey.ucNullable = false;
            this.ucNumStorey.ucOK = false;
            this.ucNumStorey.ucPassMask = false;
            this.ucNumStorey.ucProcentValue = int.MinValue;
            this.ucNumStorey.ucReadOnly = false;
            this.ucNumStorey.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNumStorey.ucTextLabel = "Номер этажа";
            this.ucNumStorey.ucTextValue = "";
            this.ucNumStorey.ucWidthLabel = 90;
            this.ucNumStorey.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucTypeStorey_TextChangedEvent);
            // 
            // ucTypeStorey
            // 
            this.ucTypeStorey.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucTypeStorey.Location = new System.Drawing.Point(0, 40);
            this.ucTypeStorey.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucTypeStorey.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucTypeStorey.Name = "ucTypeStorey";
            this.ucTypeStorey.Size = new System.Drawing.Size(461, 24);
            this.ucTypeStorey.TabIndex = 0;
            this.ucTypeStorey.ucChanged = false;
            this.ucTypeStorey.ucClearVisible = false;
            this.ucTypeStorey.ucCODE = "";
            this.ucTypeStorey.ucDOC = "";
            this.ucTypeStorey.ucDOCId = -1;
            this.ucTypeStorey.ucDocVisible = false;
            this.ucTypeStorey.ucEnableEdit = false;
            this.ucTypeStorey.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucTypeStorey.ucNullable = false;
            this.ucTypeStorey.ucOK = false;
            this.ucTypeStorey.ucReadOnly = false;
            this.ucTypeStorey.ucTextLabel = "Тип этажа";
            this.ucTypeStorey.ucTextName = "";
            this.ucTypeStorey.ucTextOnly = false;
            this.ucTypeStorey.ucTextShort = "";
            this.ucTypeStorey.ucTextValue = "";
            this.ucTypeStorey.ucToolTipClear = "Очистить значение";
            this.ucTypeStorey.ucToolTipDoc = "Документ";
            this.ucTypeStorey.ucToolTipSelect = "Выбор из справочника";
            this.ucTypeStorey.ucWidthLabel = 90;
            this.ucTypeStorey.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucTypeStorey_TextChangedEvent);
            this.ucTypeStorey.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucTypeStorey_TextSprCODEChangedEvent);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ucNumOnPlan);
            this.panel2.Controls.Add(this.cbBN);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 88);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(461, 24);
            this.panel2.TabIndex = 6;
            // 
            // cbBN
            // 
            this.cbBN.AutoSize = true;
            this.cbBN.Dock = System.Windows.Forms.DockStyle.Right;
            this.cbBN.Location = new System.Drawing.Point(418, 0);
            this.cbBN.Name = "cbBN";
            this.cbBN.Size = new System.Drawing.Size(43, 24);
            this.cbBN.TabIndex = 3;
            this.cbBN.Text = "б/н";
            this.cbBN.UseVisualStyleBackColor = true;
            this.cbBN.CheckedChanged += new System.EventHandler(this.cbBN_CheckedChanged);
            // 
            // EditPositionInObject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(461, 302);
            this.Controls.Add(this.ucGridFile);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ucNumStorey);
            this.Controls.Add(this.ucTypeStorey);
            this.Controls.Add(this.plChecked);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "EditPositionInObject";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Редактирование";
            this.panel1.ResumeLayout(false);
            this.plChecked.ResumeLayout(false);
            this.plChecked.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        public alvaVel.ucTextSprCODE ucTypeStorey;
        public alvaVel.ucText ucNumStorey;
        public alvaVel.ucText ucNumOnPlan;
        private System.Windows.Forms.Panel plChecked;
        private System.Windows.Forms.RadioButton rbLevels;
        private System.Windows.Forms.RadioButton rbPosition;
        private alvaVel.ucTextGridCODE ucGridFile;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.CheckBox cbBN;
    }
}
