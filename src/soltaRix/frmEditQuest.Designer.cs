namespace soltaRix
{
    partial class frmEditQuest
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
            this.panel3 = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.ucVShort = new alvaVel.ucText();
            this.ucVFull = new alvaVel.ucText();
            this.ucNoShort = new alvaVel.ucText();
            this.ucNoFull = new alvaVel.ucText();
            this.ucYesShort = new alvaVel.ucText();
            this.ucYesFull = new alvaVel.ucText();
            this.ucStatus = new alvaVel.ucLabel();
            this.ucName = new alvaVel.ucTextMemo();
            this.ucNum = new alvaVel.ucText();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.button2);
            this.panel3.Controls.Add(this.button1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 336);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(655, 32);
            this.panel3.TabIndex = 100;
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(494, 4);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 7;
            this.button2.Text = "Отмена";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Enabled = false;
            this.button1.Location = new System.Drawing.Point(575, 4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 6;
            this.button1.Text = "Сохранить";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // ucVShort
            // 
            this.ucVShort.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucVShort.Location = new System.Drawing.Point(355, 0);
            this.ucVShort.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucVShort.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucVShort.Name = "ucVShort";
            this.ucVShort.ParentControl = null;
            this.ucVShort.Size = new System.Drawing.Size(300, 24);
            this.ucVShort.TabIndex = 14;
            this.ucVShort.ucChanged = true;
            this.ucVShort.ucCheckOK = true;
            this.ucVShort.ucClearButton = false;
            this.ucVShort.ucDataType = xmlControl.euDataType.dtText;
            this.ucVShort.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucVShort.ucDoubleValue = 0;
            this.ucVShort.ucIntValue = 0;
            this.ucVShort.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucVShort.ucMask = "";
            this.ucVShort.ucNullable = false;
            this.ucVShort.ucOK = false;
            this.ucVShort.ucPassMask = false;
            this.ucVShort.ucReadOnly = false;
            this.ucVShort.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucVShort.ucTextLabel = "короткий";
            this.ucVShort.ucTextValue = "";
            this.ucVShort.ucValOK = true;
            this.ucVShort.ucWidthLabel = 60;
            this.ucVShort.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucVFull
            // 
            this.ucVFull.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucVFull.Location = new System.Drawing.Point(0, 0);
            this.ucVFull.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucVFull.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucVFull.Name = "ucVFull";
            this.ucVFull.ParentControl = null;
            this.ucVFull.Size = new System.Drawing.Size(355, 24);
            this.ucVFull.TabIndex = 13;
            this.ucVFull.ucChanged = true;
            this.ucVFull.ucCheckOK = true;
            this.ucVFull.ucClearButton = false;
            this.ucVFull.ucDataType = xmlControl.euDataType.dtText;
            this.ucVFull.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucVFull.ucDoubleValue = 0;
            this.ucVFull.ucIntValue = 0;
            this.ucVFull.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucVFull.ucMask = "";
            this.ucVFull.ucNullable = false;
            this.ucVFull.ucOK = false;
            this.ucVFull.ucPassMask = false;
            this.ucVFull.ucReadOnly = false;
            this.ucVFull.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucVFull.ucTextLabel = "Вариант 3 полный";
            this.ucVFull.ucTextValue = "";
            this.ucVFull.ucValOK = true;
            this.ucVFull.ucWidthLabel = 100;
            this.ucVFull.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucNoShort
            // 
            this.ucNoShort.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucNoShort.Location = new System.Drawing.Point(355, 0);
            this.ucNoShort.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucNoShort.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucNoShort.Name = "ucNoShort";
            this.ucNoShort.ParentControl = null;
            this.ucNoShort.Size = new System.Drawing.Size(300, 24);
            this.ucNoShort.TabIndex = 12;
            this.ucNoShort.ucChanged = true;
            this.ucNoShort.ucCheckOK = true;
            this.ucNoShort.ucClearButton = false;
            this.ucNoShort.ucDataType = xmlControl.euDataType.dtText;
            this.ucNoShort.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucNoShort.ucDoubleValue = 0;
            this.ucNoShort.ucIntValue = 0;
            this.ucNoShort.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucNoShort.ucMask = "";
            this.ucNoShort.ucNullable = false;
            this.ucNoShort.ucOK = false;
            this.ucNoShort.ucPassMask = false;
            this.ucNoShort.ucReadOnly = false;
            this.ucNoShort.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNoShort.ucTextLabel = "короткий";
            this.ucNoShort.ucTextValue = "";
            this.ucNoShort.ucValOK = true;
            this.ucNoShort.ucWidthLabel = 60;
            this.ucNoShort.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucNoFull
            // 
            this.ucNoFull.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucNoFull.Location = new System.Drawing.Point(0, 0);
            this.ucNoFull.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucNoFull.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucNoFull.Name = "ucNoFull";
            this.ucNoFull.ParentControl = null;
            this.ucNoFull.Size = new System.Drawing.Size(355, 24);
            this.ucNoFull.TabIndex = 11;
            this.ucNoFull.ucChanged = true;
            this.ucNoFull.ucCheckOK = true;
            this.ucNoFull.ucClearButton = false;
            this.ucNoFull.ucDataType = xmlControl.euDataType.dtText;
            this.ucNoFull.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucNoFull.ucDoubleValue = 0;
            this.ucNoFull.ucIntValue = 0;
            this.ucNoFull.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucNoFull.ucMask = "";
            this.ucNoFull.ucNullable = false;
            this.ucNoFull.ucOK = false;
            this.ucNoFull.ucPassMask = false;
            this.ucNoFull.ucReadOnly = false;
            this.ucNoFull.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNoFull.ucTextLabel = "Вариант 2 полный";
            this.ucNoFull.ucTextValue = "";
            this.ucNoFull.ucValOK = true;
            this.ucNoFull.ucWidthLabel = 100;
            this.ucNoFull.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucYesShort
            // 
            this.ucYesShort.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucYesShort.Location = new System.Drawing.Point(355, 0);
            this.ucYesShort.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucYesShort.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucYesShort.Name = "ucYesShort";
            this.ucYesShort.ParentControl = null;
            this.ucYesShort.Size = new System.Drawing.Size(300, 24);
            this.ucYesShort.TabIndex = 10;
            this.ucYesShort.ucChanged = true;
            this.ucYesShort.ucCheckOK = true;
            this.ucYesShort.ucClearButton = false;
            this.ucYesShort.ucDataType = xmlControl.euDataType.dtText;
            this.ucYesShort.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucYesShort.ucDoubleValue = 0;
            this.ucYesShort.ucIntValue = 0;
            this.ucYesShort.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucYesShort.ucMask = "";
            this.ucYesShort.ucNullable = false;
            this.ucYesShort.ucOK = false;
            this.ucYesShort.ucPassMask = false;
            this.ucYesShort.ucReadOnly = false;
            this.ucYesShort.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucYesShort.ucTextLabel = "короткий";
            this.ucYesShort.ucTextValue = "";
            this.ucYesShort.ucValOK = true;
            this.ucYesShort.ucWidthLabel = 60;
            this.ucYesShort.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucYesFull
            // 
            this.ucYesFull.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucYesFull.Location = new System.Drawing.Point(0, 0);
            this.ucYesFull.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucYesFull.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucYesFull.Name = "ucYesFull";
            this.ucYesFull.ParentControl = null;
            this.ucYesFull.Size = new System.Drawing.Size(355, 24);
            this.ucYesFull.TabIndex = 9;
            this.ucYesFull.ucChanged = true;
            this.ucYesFull.ucCheckOK = true;
            this.ucYesFull.ucClearButton = false;
            this.ucYesFull.ucDataType = xmlControl.euDataType.dtText;
            this.ucYesFull.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucYesFull.ucDoubleValue = 0;
            this.ucYesFull.ucIntValue = 0;
            this.ucYesFull.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucYesFull.ucMask = "";
            this.ucYesFull.ucNullable = false;
            this.ucYesFull.ucOK = false;
            this.ucYesFull.ucPassMask = false;
            this.ucYesFull.ucReadOnly = false;
            this.ucYesFull.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucYesFull.ucTextLabel = "Вариант 1 полный";
            this.ucYesFull.ucTextValue = "";
            this.ucYesFull.ucValOK = true;
            this.ucYesFull.ucWidthLabel = 100;
            this.ucYesFull.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucStatus
            // 
            this.ucStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucStatus.Location = new System.Drawing.Point(0, 174);
            this.ucStatus.Margin = new System.Windows.Forms.Padding(0);
            this.ucStatus.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucStatus.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucStatus.Name = "ucStatus";
            this.ucStatus.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucStatus.Size = new System.Drawing.Size(655, 24);
            this.ucStatus.TabIndex = 3;
            this.ucStatus.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucStatus.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucStatus.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucStatus.ucTextLabel = "Статус вопроса";
            this.ucStatus.ucTextValue = "Подпись";
            this.ucStatus.ucWidthLabel = 102;
            // 
            // ucName
            // 
            this.ucName.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucName.Location = new System.Drawing.Point(0, 24);
            this.ucName.MaximumSize = new System.Drawing.Size(2000, 150);
            this.ucName.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucName.Name = "ucName";
            this.ucName.ParentControl = null;
            this.ucName.Size = new System.Drawing.Size(655, 150);
            this.ucName.TabIndex = 2;
            this.ucName.ucChanged = false;
            this.ucName.ucCheckOK = true;
            this.ucName.ucDataType = xmlControl.euDataType.dtText;
            this.ucName.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucName.ucDoubleValue = 0;
            this.ucName.ucIntValue = 0;
            this.ucName.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucName.ucNullable = false;
            this.ucName.ucOK = false;
            this.ucName.ucPassMask = false;
            this.ucName.ucReadOnly = false;
            this.ucName.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucName.ucTextLabel = "Вопрос";
            this.ucName.ucTextValue = "";
            this.ucName.ucWidthLabel = 100;
            this.ucName.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucNum
            // 
            this.ucNum.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucNum.Location = new System.Drawing.Point(0, 0);
            this.ucNum.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucNum.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucNum.Name = "ucNum";
            this.ucNum.ParentControl = null;
            this.ucNum.Size = new System.Drawing.Size(655, 24);
            this.ucNum.TabIndex = 1;
            this.ucNum.ucChanged = true;
            this.ucNum.ucCheckOK = true;
            this.ucNum.ucClearButton = false;
            this.ucNum.ucDataType = xmlControl.euDataType.dtInt;
            this.ucNum.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucNum.ucDoubleValue = 0;
            this.ucNum.ucIntValue = 0;
            this.ucNum.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucNum.ucMask = "";
            this.ucNum.ucNullable = false;
            this.ucNum.ucOK = false;
            this.ucNum.ucPassMask = false;
            this.ucNum.ucReadOnly = false;
            this.ucNum.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNum.ucTextLabel = "Номер";
            this.ucNum.ucTextValue = "";
            this.ucNum.ucValOK = true;
            this.ucNum.ucWidthLabel = 100;
            this.ucNum.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ucYesFull);
            this.panel1.Controls.Add(this.ucYesShort);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 198);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(655, 24);
            this.panel1.TabIndex = 4;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ucNoFull);
            this.panel2.Controls.Add(this.ucNoShort);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 222);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(655, 24);
            this.panel2.TabIndex = 5;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.ucVFull);
            this.panel4.Controls.Add(this.ucVShort);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 246);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(655, 24);
            this.panel4.TabIndex = 6;
            // 
            // frmEditQuest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(655, 368);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ucStatus);
            this.Controls.Add(this.ucName);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.ucNum);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "frmEditQuest";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Вопрос";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmEditOsnovanie_KeyDown);
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private alvaVel.ucText ucNum;
        private alvaVel.ucTextMemo ucName;
        private alvaVel.ucLabel ucStatus;
        private alvaVel.ucText ucYesFull;
        private alvaVel.ucText ucYesShort;
        private alvaVel.ucText ucNoShort;
        private alvaVel.ucText ucNoFull;
        private alvaVel.ucText ucVShort;
        private alvaVel.ucText ucVFull;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel4;
    }
}
