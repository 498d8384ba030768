namespace soltaRix
{
    partial class stVznos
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.gbBox = new System.Windows.Forms.GroupBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.tsPlan = new System.Windows.Forms.ToolStrip();
            this.tsmiEditInfo = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.ucSumPay = new alvaVel.ucText();
            this.ucDatePay = new alvaVel.ucText();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ucCompany = new alvaVel.ucText();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ucSumPP = new alvaVel.ucText();
            this.ucDatePP = new alvaVel.ucText();
            this.ucNumPP = new alvaVel.ucText();
            this.panel1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.gbBox.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tsPlan.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(948, 345);
            this.panel1.TabIndex = 3;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.gbBox);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(948, 345);
            this.panel5.TabIndex = 0;
            // 
            // gbBox
            // 
            this.gbBox.AutoSize = true;
            this.gbBox.Controls.Add(this.panel4);
            this.gbBox.Controls.Add(this.panel2);
            this.gbBox.Controls.Add(this.panel3);
            this.gbBox.Controls.Add(this.tsPlan);
            this.gbBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gbBox.Location = new System.Drawing.Point(0, 0);
            this.gbBox.Name = "gbBox";
            this.gbBox.Size = new System.Drawing.Size(948, 345);
            this.gbBox.TabIndex = 5;
            this.gbBox.TabStop = false;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.ucSumPay);
            this.panel4.Controls.Add(this.ucDatePay);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel4.Location = new System.Drawing.Point(3, 64);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(906, 24);
            this.panel4.TabIndex = 9;
            // 
            // tsPlan
            // 
            this.tsPlan.AutoSize = false;
            this.tsPlan.Dock = System.Windows.Forms.DockStyle.Right;
            this.tsPlan.GripMargin = new System.Windows.Forms.Padding(0);
            this.tsPlan.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsPlan.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiEditInfo,
            this.toolStripButton2,
            this.toolStripSeparator17,
            this.toolStripButton1});
            this.tsPlan.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.tsPlan.Location = new System.Drawing.Point(909, 16);
            this.tsPlan.Name = "tsPlan";
            this.tsPlan.Size = new System.Drawing.Size(36, 326);
            this.tsPlan.TabIndex = 7;
            this.tsPlan.Text = "toolStrip1";
            // 
            // tsmiEditInfo
            // 
            this.tsmiEditInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsmiEditInfo.Image = global::soltaRix.Properties.Resources.edit;
            this.tsmiEditInfo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsmiEditInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsmiEditInfo.Name = "tsmiEditInfo";
            this.tsmiEditInfo.Size = new System.Drawing.Size(34, 20);
            this.tsmiEditInfo.Text = "Добавить/Изменить";
            this.tsmiEditInfo.Click += new System.EventHandler(this.tsmiEditInfo_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = global::soltaRix.Properties.Resources.remove;
            this.toolStripButton2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(34, 20);
            this.toolStripButton2.Text = "Удалить";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(34, 6);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::soltaRix.Properties.Resources.open;
            this.toolStripButton1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(34, 20);
            this.toolStripButton1.Text = "Сформировать счет";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // ucSumPay
            // 
            this.ucSumPay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSumPay.Location = new System.Drawing.Point(217, 0);
            this.ucSumPay.Margin = new System.Windows.Forms.Padding(0);
            this.ucSumPay.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucSumPay.MinimumSize = new System.Drawing.Size(117, 24);
            this.ucSumPay.Name = "ucSumPay";
            this.ucSumPay.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucSumPay.ParentControl = null;
            this.ucSumPay.Size = new System.Drawing.Size(689, 24);
            this.ucSumPay.TabIndex = 2;
            this.ucSumPay.ucChanged = true;
            this.ucSumPay.ucCheckOK = true;
            this.ucSumPay.ucClearButton = false;
            this.ucSumPay.ucDataType = xmlControl.euDataType.dtDouble;
            this.ucSumPay.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucSumPay.ucDoubleValue = 0;
            this.ucSumPay.ucIntValue = 0;
            this.ucSumPay.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucSumPay.ucMask = "";
            this.ucSumPay.ucNullable = true;
            this.ucSumPay.ucOK = true;
            this.ucSumPay.ucPassMask = false;
            this.ucSumPay.ucReadOnly = false;
            this.ucSumPay.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucSumPay.ucTextLabel = "Сумма оплаты";
            this.ucSumPay.ucTextValue = "";
            this.ucSumPay.ucWidthLabel = 90;
            // 
            // ucDatePay
            // 
            this.ucDatePay.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucDatePay.Location = new System.Drawing.Point(0, 0);
            this.ucDatePay.Margin = new System.Windows.Forms.Padding(0);
            this.ucDatePay.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucDatePay.MinimumSize = new System.Drawing.Size(117, 24);
            this.ucDatePay.Name = "ucDatePay";
            this.ucDatePay.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucDatePay.ParentControl = null;
            this.ucDatePay.Size = new System.Drawing.Size(217, 24);
            this.ucDatePay.TabIndex = 1;
            this.ucDatePay.ucChanged = true;
            this.ucDatePay.ucCheckOK = true;
            this.ucDatePay.ucClearButton = false;
            this.ucDatePay.ucDataType = xmlControl.euDataType.dtDate;
            this.ucDatePay.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucDatePay.ucDoubleValue = 0;
            this.ucDatePay.ucIntValue = 0;
            this.ucDatePay.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDatePay.ucMask = "";
            this.ucDatePay.ucNullable = true;
            this.ucDatePay.ucOK = true;
            this.ucDatePay.ucPassMask = false;
            this.ucDatePay.ucReadOnly = false;
            this.ucDatePay.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDatePay.ucTextLabel = "Дата оплаты";
            this.ucDatePay.ucTextValue = "";
            this.ucDatePay.ucWidthLabel = 80;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ucCompany);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel2.Location = new System.Drawing.Point(3, 40);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(906, 24);
            this.panel2.TabIndex = 8;
            // 
            // ucCompany
            // 
            this.ucCompany.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucCompany.Location = new System.Drawing.Point(0, 0);
            this.ucCompany.Margin = new System.Windows.Forms.Padding(0);
            this.ucCompany.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucCompany.MinimumSize = new System.Drawing.Size(117, 24);
            this.ucCompany.Name = "ucCompany";
            this.ucCompany.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucCompany.ParentControl = null;
            this.ucCompany.Size = new System.Drawing.Size(906, 24);
            this.ucCompany.TabIndex = 0;
            this.ucCompany.ucChanged = true;
            this.ucCompany.ucCheckOK = true;
            this.ucCompany.ucClearButton = false;
            this.ucCompany.ucDataType = xmlControl.euDataType.dtText;
            this.ucCompany.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucCompany.ucDoubleValue = 0;
            this.ucCompany.ucIntValue = 0;
            this.ucCompany.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucCompany.ucMask = "";
            this.ucCompany.ucNullable = true;
            this.ucCompany.ucOK = true;
            this.ucCompany.ucPassMask = false;
            this.ucCompany.ucReadOnly = false;
            this.ucCompany.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucCompany.ucTextLabel = "Плательщик";
            this.ucCompany.ucTextValue = "";
            this.ucCompany.ucWidthLabel = 80;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.ucSumPP);
            this.panel3.Controls.Add(this.ucDatePP);
            this.panel3.Controls.Add(this.ucNumPP);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel3.Location = new System.Drawing.Point(3, 16);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(906, 24);
            this.panel3.TabIndex = 1;
            // 
            // ucSumPP
            // 
            this.ucSumPP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSumPP.Location = new System.Drawing.Point(417, 0);
            this.ucSumPP.Margin = new System.Windows.Forms.Padding(0);
            this.ucSumPP.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucSumPP.MinimumSize = new System.Drawing.Size(117, 24);
            this.ucSumPP.Name = "ucSumPP";
            this.ucSumPP.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucSumPP.ParentControl = null;
            this.ucSumPP.Size = new System.Drawing.Size(489, 24);
            this.ucSumPP.TabIndex = 2;
            this.ucSumPP.ucChanged = true;
            this.ucSumPP.ucCheckOK = true;
            this.ucSumPP.ucClearButton = false;
            this.ucSumPP.ucDataType = xmlControl.euDataType.dtDouble;
            this.ucSumPP.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucSumPP.ucDoubleValue = 0;
            this.ucSumPP.ucIntValue = 0;
            this.ucSumPP.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucSumPP.ucMask = "";
            this.ucSumPP.ucNullable = true;
            this.ucSumPP.ucOK = true;
            this.ucSumPP.ucPassMask = false;
            this.ucSumPP.ucReadOnly = false;
            this.ucSumPP.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucSumPP.ucTextLabel = "Сумма счета";
            this.ucSumPP.ucTextValue = "";
            this.ucSumPP.ucWidthLabel = 90;
            // 
            // ucDatePP
            // 
            this.ucDatePP.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucDatePP.Location = new System.Drawing.Point(217, 0);
            this.ucDatePP.Margin = new System.Windows.Forms.Padding(0);
            this.ucDatePP.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucDatePP.MinimumSize = new System.Drawing.Size(117, 24);
            this.ucDatePP.Name = "ucDatePP";
            this.ucDatePP.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucDatePP.ParentControl = null;
            this.ucDatePP.Size = new System.Drawing.Size(200, 24);
            this.ucDatePP.TabIndex = 1;
            this.ucDatePP.ucChanged = true;
            this.ucDatePP.ucCheckOK = true;
            this.ucDatePP.ucClearButton = false;
            this.ucDatePP.ucDataType = xmlControl.euDataType.dtDate;
            this.ucDatePP.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucDatePP.ucDoubleValue = 0;
            this.ucDatePP.ucIntValue = 0;
            this.ucDatePP.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDatePP.ucMask = "";
            this.ucDatePP.ucNullable = true;
            this.ucDatePP.ucOK = true;
            this.ucDatePP.ucPassMask = false;
            this.ucDatePP.ucReadOnly = false;
            this.ucDatePP.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDatePP.ucTextLabel = "Дата счета";
            this.ucDatePP.ucTextValue = "";
            this.ucDatePP.ucWidthLabel = 90;
            this.ucDatePP.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucE0_date_in_TextChangedEvent);
            // 
            // ucNumPP
            // 
            this.ucNumPP.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucNumPP.Location = new System.Drawing.Point(0, 0);
            this.ucNumPP.Margin = new System.Windows.Forms.Padding(0);
            this.ucNumPP.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucNumPP.MinimumSize = new System.Drawing.Size(117, 24);
            this.ucNumPP.Name = "ucNumPP";
            this.ucNumPP.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucNumPP.ParentControl = null;
            this.ucNumPP.Size = new System.Drawing.Size(217, 24);
            this.ucNumPP.TabIndex = 0;
            this.ucNumPP.ucChanged = true;
            this.ucNumPP.ucCheckOK = true;
            this.ucNumPP.ucClearButton = false;
            this.ucNumPP.ucDataType = xmlControl.euDataType.dtText;
            this.ucNumPP.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucNumPP.ucDoubleValue = 0;
            this.ucNumPP.ucIntValue = 0;
            this.ucNumPP.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucNumPP.ucMask = "";
            this.ucNumPP.ucNullable = true;
            this.ucNumPP.ucOK = true;
            this.ucNumPP.ucPassMask = false;
            this.ucNumPP.ucReadOnly = false;
            this.ucNumPP.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNumPP.ucTextLabel = "Номер счета";
            this.ucNumPP.ucTextValue = "";
            this.ucNumPP.ucWidthLabel = 80;
            this.ucNumPP.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucE0_date_in_TextChangedEvent);
            // 
            // stVznos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "stVznos";
            this.Size = new System.Drawing.Size(948, 345);
            this.panel1.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.gbBox.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.tsPlan.ResumeLayout(false);
            this.tsPlan.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox gbBox;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel3;
        private alvaVel.ucText ucDatePP;
        private alvaVel.ucText ucNumPP;
        public System.Windows.Forms.ToolStrip tsPlan;
        private System.Windows.Forms.ToolStripButton tsmiEditInfo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private alvaVel.ucText ucSumPP;
        private System.Windows.Forms.Panel panel4;
        private alvaVel.ucText ucSumPay;
        private alvaVel.ucText ucDatePay;
        private System.Windows.Forms.Panel panel2;
        private alvaVel.ucText ucCompany;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        

    }
}
