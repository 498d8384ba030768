namespace soltaRix
{
    partial class frmEditCheck
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel3 = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ucDateIn = new alvaVel.ucText();
            this.ucDateBegin = new alvaVel.ucText();
            this.rbWait = new System.Windows.Forms.RadioButton();
            this.rbNoCheck = new System.Windows.Forms.RadioButton();
            this.rbCheck = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rbNoPlan = new System.Windows.Forms.RadioButton();
            this.rbPlan = new System.Windows.Forms.RadioButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.ucMera = new alvaVel.ucTextMemo();
            this.ucDesc = new alvaVel.ucText();
            this.ucDateDoc = new alvaVel.ucText();
            this.ucRekIn = new alvaVel.ucText();
            this.ucName = new alvaVel.ucText();
            this.ucJalob = new euControl.ucTextSpr();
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
            this.panel3.Location = new System.Drawing.Point(0, 317);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(949, 32);
            this.panel3.TabIndex = 10;
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(788, 4);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 12;
            this.button2.Text = "Отмена";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Enabled = false;
            this.button1.Location = new System.Drawing.Point(869, 4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 11;
            this.button1.Text = "Сохранить";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ucDateIn);
            this.panel1.Controls.Add(this.ucDateBegin);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 97);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(949, 26);
            this.panel1.TabIndex = 5;
            // 
            // ucDateIn
            // 
            this.ucDateIn.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucDateIn.Location = new System.Drawing.Point(283, 0);
            this.ucDateIn.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDateIn.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucDateIn.Name = "ucDateIn";
            this.ucDateIn.ParentControl = null;
            this.ucDateIn.Size = new System.Drawing.Size(283, 24);
            this.ucDateIn.TabIndex = 12;
            this.ucDateIn.ucChanged = false;
            this.ucDateIn.ucCheckOK = true;
            this.ucDateIn.ucClearButton = false;
            this.ucDateIn.ucDataType = xmlControl.euDataType.dtDate;
            this.ucDateIn.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucDateIn.ucDoubleValue = 0D;
            this.ucDateIn.ucIntValue = 0;
            this.ucDateIn.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDateIn.ucMask = "";
            this.ucDateIn.ucNullable = true;
            this.ucDateIn.ucOK = false;
            this.ucDateIn.ucPassMask = false;
            this.ucDateIn.ucReadOnly = false;
            this.ucDateIn.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDateIn.ucTextLabel = "Дата окончания проверки";
            this.ucDateIn.ucTextValue = "";
            this.ucDateIn.ucValOK = true;
            this.ucDateIn.ucWidthLabel = 150;
            this.ucDateIn.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucDateBegin
            // 
            this.ucDateBegin.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucDateBegin.Location = new System.Drawing.Point(0, 0);
            this.ucDateBegin.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDateBegin.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucDateBegin.Name = "ucDateBegin";
            this.ucDateBegin.ParentControl = null;
            this.ucDateBegin.Size = new System.Drawing.Size(283, 24);
            this.ucDateBegin.TabIndex = 11;
            this.ucDateBegin.ucChanged = false;
            this.ucDateBegin.ucCheckOK = true;
            this.ucDateBegin.ucClearButton = false;
            this.ucDateBegin.ucDataType = xmlControl.euDataType.dtDate;
            this.ucDateBegin.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucDateBegin.ucDoubleValue = 0D;
            this.ucDateBegin.ucIntValue = 0;
            this.ucDateBegin.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDateBegin.ucMask = "";
            this.ucDateBegin.ucNullable = true;
            this.ucDateBegin.ucOK = false;
            this.ucDateBegin.ucPassMask = false;
            this.ucDateBegin.ucReadOnly = false;
            this.ucDateBegin.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDateBegin.ucTextLabel = "Дата начала проверки";
            this.ucDateBegin.ucTextValue = "";
            this.ucDateBegin.ucValOK = true;
            this.ucDateBegin.ucWidthLabel = 160;
            this.ucDateBegin.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // rbWait
            // 
            this.rbWait.AutoSize = true;
            this.rbWait.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbWait.Location = new System.Drawing.Point(329, 0);
            this.rbWait.Name = "rbWait";
            this.rbWait.Size = new System.Drawing.Size(83, 28);
            this.rbWait.TabIndex = 9;
            this.rbWait.TabStop = true;
            this.rbWait.Text = "В процессе";
            this.rbWait.UseVisualStyleBackColor = true;
            this.rbWait.CheckedChanged += new System.EventHandler(this.rbPlan_CheckedChanged);
            // 
            // rbNoCheck
            // 
            this.rbNoCheck.AutoSize = true;
            this.rbNoCheck.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbNoCheck.Location = new System.Drawing.Point(239, 0);
            this.rbNoCheck.Name = "rbNoCheck";
            this.rbNoCheck.Size = new System.Drawing.Size(90, 28);
            this.rbNoCheck.TabIndex = 8;
            this.rbNoCheck.TabStop = true;
            this.rbNoCheck.Text = "Не пройдена";
            this.rbNoCheck.UseVisualStyleBackColor = true;
            this.rbNoCheck.CheckedChanged += new System.EventHandler(this.rbPlan_CheckedChanged);
            // 
            // rbCheck
            // 
            this.rbCheck.AutoSize = true;
            this.rbCheck.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbCheck.Location = new System.Drawing.Point(164, 0);
            this.rbCheck.Name = "rbCheck";
            this.rbCheck.Size = new System.Drawing.Size(75, 28);
            this.rbCheck.TabIndex = 7;
            this.rbCheck.TabStop = true;
            this.rbCheck.Text = "Пройдена";
            this.rbCheck.UseVisualStyleBackColor = true;
            this.rbCheck.CheckedChanged += new System.EventHandler(this.rbPlan_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rbNoPlan);
            this.panel2.Controls.Add(this.rbPlan);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(949, 25);
            this.panel2.TabIndex = 0;
            // 
            // rbNoPlan
            // 
            this.rbNoPlan.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbNoPlan.Location = new System.Drawing.Point(75, 0);
            this.rbNoPlan.Name = "rbNoPlan";
            this.rbNoPlan.Size = new System.Drawing.Size(126, 25);
            this.rbNoPlan.TabIndex = 2;
            this.rbNoPlan.TabStop = true;
            this.rbNoPlan.Text = "Внеплановая";
            this.rbNoPlan.UseVisualStyleBackColor = true;
            this.rbNoPlan.CheckedChanged += new System.EventHandler(this.rbPlan_CheckedChanged);
            // 
            // rbPlan
            // 
            this.rbPlan.AutoSize = true;
            this.rbPlan.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbPlan.Location = new System.Drawing.Point(0, 0);
            this.rbPlan.Name = "rbPlan";
            this.rbPlan.Size = new System.Drawing.Size(75, 25);
            this.rbPlan.TabIndex = 1;
            this.rbPlan.TabStop = true;
            this.rbPlan.Text = "Плановая";
            this.rbPlan.UseVisualStyleBackColor = true;
            this.rbPlan.CheckedChanged += new System.EventHandler(this.rbPlan_CheckedChanged);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.rbWait);
            this.panel4.Controls.Add(this.rbNoCheck);
            this.panel4.Controls.Add(this.rbCheck);
            this.panel4.Controls.Add(this.panel5);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 147);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(949, 28);
            this.panel4.TabIndex = 7;
            // 
            // panel5
            // 
            this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(164, 28);
            this.panel5.TabIndex = 10;
            // 
            // ucMera
            // 
            this.ucMera.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucMera.Location = new System.Drawing.Point(0, 199);
            this.ucMera.MaximumSize = new System.Drawing.Size(2000, 150);
            this.ucMera.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucMera.Name = "ucMera";
            this.ucMera.ParentControl = null;
            this.ucMera.Size = new System.Drawing.Size(949, 117);
            this.ucMera.TabIndex = 12;
            this.ucMera.ucChanged = false;
            this.ucMera.ucCheckOK = true;
            this.ucMera.ucDataType = xmlControl.euDataType.dtText;
            this.ucMera.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucMera.ucDoubleValue = 0D;
            this.ucMera.ucIntValue = 0;
            this.ucMera.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucMera.ucNullable = true;
            this.ucMera.ucOK = false;
            this.ucMera.ucPassMask = false;
            this.ucMera.ucReadOnly = false;
            this.ucMera.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucMera.ucTextLabel = "Выявленные нарушения";
            this.ucMera.ucTextValue = "";
            this.ucMera.ucWidthLabel = 160;
            this.ucMera.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucDesc
            // 
            this.ucDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDesc.Location = new System.Drawing.Point(0, 175);
            this.ucDesc.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDesc.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucDesc.Name = "ucDesc";
            this.ucDesc.ParentControl = null;
            this.ucDesc.Size = new System.Drawing.Size(949, 24);
            this.ucDesc.TabIndex = 9;
            this.ucDesc.ucChanged = true;
            this.ucDesc.ucCheckOK = true;
            this.ucDesc.ucClearButton = false;
            this.ucDesc.ucDataType = xmlControl.euDataType.dtText;
            this.ucDesc.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucDesc.ucDoubleValue = 0D;
            this.ucDesc.ucIntValue = 0;
            this.ucDesc.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDesc.ucMask = "";
            this.ucDesc.ucNullable = true;
            this.ucDesc.ucOK = false;
            this.ucDesc.ucPassMask = false;
            this.ucDesc.ucReadOnly = false;
            this.ucDesc.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDesc.ucTextLabel = "Примечание";
            this.ucDesc.ucTextValue = "";
            this.ucDesc.ucValOK = true;
            this.ucDesc.ucWidthLabel = 160;
            this.ucDesc.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucDateDoc
            // 
            this.ucDateDoc.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDateDoc.Location = new System.Drawing.Point(0, 123);
            this.ucDateDoc.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDateDoc.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucDateDoc.Name = "ucDateDoc";
            this.ucDateDoc.ParentControl = null;
            this.ucDateDoc.Size = new System.Drawing.Size(949, 24);
            this.ucDateDoc.TabIndex = 6;
            this.ucDateDoc.ucChanged = false;
            this.ucDateDoc.ucCheckOK = true;
            this.ucDateDoc.ucClearButton = false;
            this.ucDateDoc.ucDataType = xmlControl.euDataType.dtDate;
            this.ucDateDoc.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucDateDoc.ucDoubleValue = 0D;
            this.ucDateDoc.ucIntValue = 0;
            this.ucDateDoc.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDateDoc.ucMask = "";
            this.ucDateDoc.ucNullable = true;
            this.ucDateDoc.ucOK = false;
            this.ucDateDoc.ucPassMask = false;
            this.ucDateDoc.ucReadOnly = false;
            this.ucDateDoc.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDateDoc.ucTextLabel = "Дата предоставления док-тов";
            this.ucDateDoc.ucTextValue = "";
            this.ucDateDoc.ucValOK = true;
            this.ucDateDoc.ucWidthLabel = 160;
            this.ucDateDoc.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucRekIn
            // 
            this.ucRekIn.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucRekIn.Location = new System.Drawing.Point(0, 73);
            this.ucRekIn.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucRekIn.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucRekIn.Name = "ucRekIn";
            this.ucRekIn.ParentControl = null;
            this.ucRekIn.Size = new System.Drawing.Size(949, 24);
            this.ucRekIn.TabIndex = 4;
            this.ucRekIn.ucChanged = false;
            this.ucRekIn.ucCheckOK = true;
            this.ucRekIn.ucClearButton = false;
            this.ucRekIn.ucDataType = xmlControl.euDataType.dtText;
            this.ucRekIn.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucRekIn.ucDoubleValue = 0D;
            this.ucRekIn.ucIntValue = 0;
            this.ucRekIn.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucRekIn.ucMask = "";
            this.ucRekIn.ucNullable = true;
            this.ucRekIn.ucOK = false;
            this.ucRekIn.ucPassMask = false;
            this.ucRekIn.ucReadOnly = false;
            this.ucRekIn.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucRekIn.ucTextLabel = "Проверяющий";
            this.ucRekIn.ucTextValue = "";
            this.ucRekIn.ucValOK = true;
            this.ucRekIn.ucWidthLabel = 160;
            this.ucRekIn.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucName
            // 
            this.ucName.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucName.Location = new System.Drawing.Point(0, 49);
            this.ucName.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucName.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucName.Name = "ucName";
            this.ucName.ParentControl = null;
            this.ucName.Size = new System.Drawing.Size(949, 24);
            this.ucName.TabIndex = 2;
            this.ucName.ucChanged = true;
            this.ucName.ucCheckOK = true;
            this.ucName.ucClearButton = false;
            this.ucName.ucDataType = xmlControl.euDataType.dtText;
            this.ucName.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucName.ucDoubleValue = 0D;
            this.ucName.ucIntValue = 0;
            this.ucName.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucName.ucMask = "";
            this.ucName.ucNullable = true;
            this.ucName.ucOK = false;
            this.ucName.ucPassMask = false;
            this.ucName.ucReadOnly = false;
            this.ucName.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucName.ucTextLabel = "Основание";
            this.ucName.ucTextValue = "";
            this.ucName.ucValOK = true;
            this.ucName.ucWidthLabel = 160;
            this.ucName.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucJalob
            // 
            this.ucJalob.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucJalob.Location = new System.Drawing.Point(0, 25);
            this.ucJalob.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucJalob.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucJalob.Name = "ucJalob";
            this.ucJalob.Size = new System.Drawing.Size(949, 24);
            this.ucJalob.TabIndex = 1;
            this.ucJalob.ucBtnEnabled = true;
            this.ucJalob.ucChanged = false;
            this.ucJalob.ucNullable = true;
            this.ucJalob.ucOK = false;
            this.ucJalob.ucReadOnly = true;
            this.ucJalob.ucTextLabel = "Жалоба";
            this.ucJalob.ucTextOnly = false;
            this.ucJalob.ucTextValue = "";
            this.ucJalob.ucValue = ((long)(-1));
            this.ucJalob.ucWidthLabel = 160;
            this.ucJalob.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucJalob_TextSprChangedEvent);
            this.ucJalob.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.ucJalob_TextSprClearEvent);
            // 
            // frmEditCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(949, 349);
            this.Controls.Add(this.ucMera);
            this.Controls.Add(this.ucDesc);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.ucDateDoc);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ucRekIn);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.ucName);
            this.Controls.Add(this.ucJalob);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "frmEditCheck";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Сведения о проверке";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmEditCheck_KeyDown);
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);
        }

        private alvaVel.ucText ucDesc;
        private alvaVel.ucText ucRekIn;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel panel1;
        private alvaVel.ucText ucDateIn;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton rbNoPlan;
        private System.Windows.Forms.RadioButton rbPlan;
        private alvaVel.ucText ucName;
        private System.Windows.Forms.RadioButton rbNoCheck;
        private System.Windows.Forms.RadioButton rbCheck;
        private System.Windows.Forms.RadioButton rbWait;
        private euControl.ucTextSpr ucJalob;
        private alvaVel.ucText ucDateBegin;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private alvaVel.ucTextMemo ucMera;
        private alvaVel.ucText ucDateDoc;
    }
}
