namespace soltaRix
{
    partial class frmEditEducate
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
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.cbUsePP = new System.Windows.Forms.CheckBox();
            this.ucDateDiplom = new alvaVel.ucText();
            this.ucDiplom = new alvaVel.ucText();
            this.ucKval = new alvaVel.ucText();
            this.ucNumNewSpec = new alvaVel.ucText();
            this.ucSpec = new alvaVel.ucText();
            this.ucNumSpec = new alvaVel.ucText();
            this.ucNum = new alvaVel.ucText();
            this.ucVidEdu = new euControl.ucTextSpr();
            this.ucSer = new alvaVel.ucText();
            this.ucReg = new alvaVel.ucText();
            this.ucVolume = new alvaVel.ucText();
            this.ucProgrammPK = new euControl.ucTextSpr();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.button3);
            this.panel3.Controls.Add(this.button2);
            this.panel3.Controls.Add(this.button1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 335);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(695, 32);
            this.panel3.TabIndex = 11;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(3, 3);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(226, 23);
            this.button3.TabIndex = 9;
            this.button3.Text = "Проверить соответствие специальности";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(534, 4);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 8;
            this.button2.Text = "Отмена";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Enabled = false;
            this.button1.Location = new System.Drawing.Point(615, 4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 7;
            this.button1.Text = "Сохранить";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // cbUsePP
            // 
            this.cbUsePP.AutoSize = true;
            this.cbUsePP.Location = new System.Drawing.Point(182, 294);
            this.cbUsePP.Name = "cbUsePP";
            this.cbUsePP.Size = new System.Drawing.Size(139, 17);
            this.cbUsePP.TabIndex = 10;
            this.cbUsePP.Text = "Использовать для ПП";
            this.cbUsePP.UseVisualStyleBackColor = true;
            this.cbUsePP.CheckedChanged += new System.EventHandler(this.cbUsePP_CheckedChanged);
            // 
            // ucDateDiplom
            // 
            this.ucDateDiplom.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDateDiplom.Location = new System.Drawing.Point(0, 216);
            this.ucDateDiplom.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDateDiplom.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucDateDiplom.Name = "ucDateDiplom";
            this.ucDateDiplom.ParentControl = null;
            this.ucDateDiplom.Size = new System.Drawing.Size(695, 24);
            this.ucDateDiplom.TabIndex = 9;
            this.ucDateDiplom.ucChanged = false;
            this.ucDateDiplom.ucCheckOK = true;
            this.ucDateDiplom.ucClearButton = false;
            this.ucDateDiplom.ucDataType = xmlControl.euDataType.dtDate;
            this.ucDateDiplom.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucDateDiplom.ucDoubleValue = 0D;
            this.ucDateDiplom.ucIntValue = 0;
            this.ucDateDiplom.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDateDiplom.ucMask = "";
            this.ucDateDiplom.ucNullable = true;
            this.ucDateDiplom.ucOK = false;
            this.ucDateDiplom.ucPassMask = false;
            this.ucDateDiplom.ucReadOnly = false;
            this.ucDateDiplom.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDateDiplom.ucTextLabel = "Дата выдачи документа";
            this.ucDateDiplom.ucTextValue = "";
            this.ucDateDiplom.ucValOK = true;
            this.ucDateDiplom.ucWidthLabel = 180;
            this.ucDateDiplom.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucDiplom
            // 
            this.ucDiplom.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDiplom.Location = new System.Drawing.Point(0, 168);
            this.ucDiplom.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDiplom.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucDiplom.Name = "ucDiplom";
            this.ucDiplom.ParentControl = null;
            this.ucDiplom.Size = new System.Drawing.Size(695, 24);
            this.ucDiplom.TabIndex = 7;
            this.ucDiplom.ucChanged = false;
            this.ucDiplom.ucCheckOK = true;
            this.ucDiplom.ucClearButton = false;
            this.ucDiplom.ucDataType = xmlControl.euDataType.dtText;
            this.ucDiplom.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucDiplom.ucDoubleValue = 0D;
            this.ucDiplom.ucIntValue = 0;
            this.ucDiplom.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDiplom.ucMask = "";
            this.ucDiplom.ucNullable = true;
            this.ucDiplom.ucOK = false;
            this.ucDiplom.ucPassMask = false;
            this.ucDiplom.ucReadOnly = false;
            this.ucDiplom.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDiplom.ucTextLabel = "Номер документа";
            this.ucDiplom.ucTextValue = "";
            this.ucDiplom.ucValOK = true;
            this.ucDiplom.ucWidthLabel = 180;
            this.ucDiplom.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucKval
            // 
            this.ucKval.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucKval.Location = new System.Drawing.Point(0, 120);
            this.ucKval.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucKval.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucKval.Name = "ucKval";
            this.ucKval.ParentControl = null;
            this.ucKval.Size = new System.Drawing.Size(695, 24);
            this.ucKval.TabIndex = 5;
            this.ucKval.ucChanged = false;
            this.ucKval.ucCheckOK = true;
            this.ucKval.ucClearButton = false;
            this.ucKval.ucDataType = xmlControl.euDataType.dtText;
            this.ucKval.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucKval.ucDoubleValue = 0D;
            this.ucKval.ucIntValue = 0;
            this.ucKval.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucKval.ucMask = "";
            this.ucKval.ucNullable = true;
            this.ucKval.ucOK = false;
            this.ucKval.ucPassMask = false;
            this.ucKval.ucReadOnly = false;
            this.ucKval.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucKval.ucTextLabel = "Квалификация";
            this.ucKval.ucTextValue = "";
            this.ucKval.ucValOK = true;
            this.ucKval.ucWidthLabel = 180;
            this.ucKval.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucNumNewSpec
            // 
            this.ucNumNewSpec.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucNumNewSpec.Location = new System.Drawing.Point(0, 96);
            this.ucNumNewSpec.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucNumNewSpec.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucNumNewSpec.Name = "ucNumNewSpec";
            this.ucNumNewSpec.ParentControl = null;
            this.ucNumNewSpec.Size = new System.Drawing.Size(695, 24);
            this.ucNumNewSpec.TabIndex = 4;
            this.ucNumNewSpec.ucChanged = false;
            this.ucNumNewSpec.ucCheckOK = true;
            this.ucNumNewSpec.ucClearButton = false;
            this.ucNumNewSpec.ucDataType = xmlControl.euDataType.dtText;
            this.ucNumNewSpec.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucNumNewSpec.ucDoubleValue = 0D;
            this.ucNumNewSpec.ucIntValue = 0;
            this.ucNumNewSpec.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucNumNewSpec.ucMask = "";
            this.ucNumNewSpec.ucNullable = false;
            this.ucNumNewSpec.ucOK = false;
            this.ucNumNewSpec.ucPassMask = false;
            this.ucNumNewSpec.ucReadOnly = true;
            this.ucNumNewSpec.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNumNewSpec.ucTextLabel = "Соответствие специальности";
            this.ucNumNewSpec.ucTextValue = "";
            this.ucNumNewSpec.ucValOK = true;
            this.ucNumNewSpec.ucWidthLabel = 180;
            // 
            // ucSpec
            // 
            this.ucSpec.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucSpec.Location = new System.Drawing.Point(0, 72);
            this.ucSpec.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucSpec.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucSpec.Name = "ucSpec";
            this.ucSpec.ParentControl = null;
            this.ucSpec.Size = new System.Drawing.Size(695, 24);
            this.ucSpec.TabIndex = 3;
            this.ucSpec.ucChanged = false;
            this.ucSpec.ucCheckOK = true;
            this.ucSpec.ucClearButton = false;
            this.ucSpec.ucDataType = xmlControl.euDataType.dtText;
            this.ucSpec.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucSpec.ucDoubleValue = 0D;
            this.ucSpec.ucIntValue = 0;
            this.ucSpec.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucSpec.ucMask = "";
            this.ucSpec.ucNullable = true;
            this.ucSpec.ucOK = false;
            this.ucSpec.ucPassMask = false;
            this.ucSpec.ucReadOnly = false;
            this.ucSpec.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucSpec.ucTextLabel = "Специальность";
            this.ucSpec.ucTextValue = "";
            this.ucSpec.ucValOK = true;
            this.ucSpec.ucWidthLabel = 180;
            this.ucSpec.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucSpec_TextChangedEvent);
            // 
            // ucNumSpec
            // 
            this.ucNumSpec.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucNumSpec.Location = new System.Drawing.Point(0, 48);
            this.ucNumSpec.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucNumSpec.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucNumSpec.Name = "ucNumSpec";
            this.ucNumSpec.ParentControl = null;
            this.ucNumSpec.Size = new System.Drawing.Size(695, 24);
            this.ucNumSpec.TabIndex = 2;
            this.ucNumSpec.ucChanged = false;
            this.ucNumSpec.ucCheckOK = true;
            this.ucNumSpec.ucClearButton = false;
            this.ucNumSpec.ucDataType = xmlControl.euDataType.dtText;
            this.ucNumSpec.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucNumSpec.ucDoubleValue = 0D;
            this.ucNumSpec.ucIntValue = 0;
            this.ucNumSpec.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucNumSpec.ucMask = "";
            this.ucNumSpec.ucNullable = true;
            this.ucNumSpec.ucOK = false;
            this.ucNumSpec.ucPassMask = false;
            this.ucNumSpec.ucReadOnly = false;
            this.ucNumSpec.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNumSpec.ucTextLabel = "Номер специальности";
            this.ucNumSpec.ucTextValue = "";
            this.ucNumSpec.ucValOK = true;
            this.ucNumSpec.ucWidthLabel = 180;
            // 
            // ucNum
            // 
            this.ucNum.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucNum.Location = new System.Drawing.Point(0, 24);
            this.ucNum.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucNum.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucNum.Name = "ucNum";
            this.ucNum.ParentControl = null;
            this.ucNum.Size = new System.Drawing.Size(695, 24);
            this.ucNum.TabIndex = 1;
            this.ucNum.ucChanged = false;
            this.ucNum.ucCheckOK = true;
            this.ucNum.ucClearButton = false;
            this.ucNum.ucDataType = xmlControl.euDataType.dtText;
            this.ucNum.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucNum.ucDoubleValue = 0D;
            this.ucNum.ucIntValue = 0;
            this.ucNum.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucNum.ucMask = "";
            this.ucNum.ucNullable = true;
            this.ucNum.ucOK = false;
            this.ucNum.ucPassMask = false;
            this.ucNum.ucReadOnly = false;
            this.ucNum.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNum.ucTextLabel = "Учебное заведение";
            this.ucNum.ucTextValue = "";
            this.ucNum.ucValOK = true;
            this.ucNum.ucWidthLabel = 180;
            this.ucNum.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucVidEdu
            // 
            this.ucVidEdu.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucVidEdu.Location = new System.Drawing.Point(0, 0);
            this.ucVidEdu.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucVidEdu.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucVidEdu.Name = "ucVidEdu";
            this.ucVidEdu.Size = new System.Drawing.Size(695, 24);
            this.ucVidEdu.TabIndex = 0;
            this.ucVidEdu.ucBtnEnabled = true;
            this.ucVidEdu.ucChanged = false;
            this.ucVidEdu.ucNullable = false;
            this.ucVidEdu.ucOK = false;
            this.ucVidEdu.ucReadOnly = true;
            this.ucVidEdu.ucTextLabel = "Вид образования";
            this.ucVidEdu.ucTextOnly = false;
            this.ucVidEdu.ucTextValue = "";
            this.ucVidEdu.ucValue = ((long)(-1));
            this.ucVidEdu.ucWidthLabel = 180;
            this.ucVidEdu.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucVidEdu_TextChangedEvent);
            this.ucVidEdu.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucVidEdu_TextSprChangedEvent);
            // 
            // ucSer
            // 
            this.ucSer.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucSer.Location = new System.Drawing.Point(0, 144);
            this.ucSer.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucSer.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucSer.Name = "ucSer";
            this.ucSer.ParentControl = null;
            this.ucSer.Size = new System.Drawing.Size(695, 24);
            this.ucSer.TabIndex = 6;
            this.ucSer.ucChanged = false;
            this.ucSer.ucCheckOK = true;
            this.ucSer.ucClearButton = false;
            this.ucSer.ucDataType = xmlControl.euDataType.dtText;
            this.ucSer.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucSer.ucDoubleValue = 0D;
            this.ucSer.ucIntValue = 0;
            this.ucSer.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucSer.ucMask = "";
            this.ucSer.ucNullable = true;
            this.ucSer.ucOK = false;
            this.ucSer.ucPassMask = false;
            this.ucSer.ucReadOnly = false;
            this.ucSer.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucSer.ucTextLabel = "Серия документа";
            this.ucSer.ucTextValue = "";
            this.ucSer.ucValOK = true;
            this.ucSer.ucWidthLabel = 180;
            this.ucSer.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucReg
            // 
            this.ucReg.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucReg.Location = new System.Drawing.Point(0, 192);
            this.ucReg.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucReg.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucReg.Name = "ucReg";
            this.ucReg.ParentControl = null;
            this.ucReg.Size = new System.Drawing.Size(695, 24);
            this.ucReg.TabIndex = 8;
            this.ucReg.ucChanged = false;
            this.ucReg.ucCheckOK = true;
            this.ucReg.ucClearButton = false;
            this.ucReg.ucDataType = xmlControl.euDataType.dtText;
            this.ucReg.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucReg.ucDoubleValue = 0D;
            this.ucReg.ucIntValue = 0;
            this.ucReg.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucReg.ucMask = "";
            this.ucReg.ucNullable = true;
            this.ucReg.ucOK = false;
            this.ucReg.ucPassMask = false;
            this.ucReg.ucReadOnly = false;
            this.ucReg.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucReg.ucTextLabel = "Регистрационный номер";
            this.ucReg.ucTextValue = "";
            this.ucReg.ucValOK = true;
            this.ucReg.ucWidthLabel = 180;
            this.ucReg.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucVolume
            // 
            this.ucVolume.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucVolume.Location = new System.Drawing.Point(0, 240);
            this.ucVolume.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucVolume.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucVolume.Name = "ucVolume";
            this.ucVolume.ParentControl = null;
            this.ucVolume.Size = new System.Drawing.Size(695, 24);
            this.ucVolume.TabIndex = 12;
            this.ucVolume.ucChanged = true;
            this.ucVolume.ucCheckOK = true;
            this.ucVolume.ucClearButton = false;
            this.ucVolume.ucDataType = xmlControl.euDataType.dtInt;
            this.ucVolume.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucVolume.ucDoubleValue = 0D;
            this.ucVolume.ucIntValue = 0;
            this.ucVolume.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucVolume.ucMask = "";
            this.ucVolume.ucNullable = true;
            this.ucVolume.ucOK = true;
            this.ucVolume.ucPassMask = false;
            this.ucVolume.ucReadOnly = false;
            this.ucVolume.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucVolume.ucTextLabel = "Объем, час";
            this.ucVolume.ucTextValue = "";
            this.ucVolume.ucValOK = true;
            this.ucVolume.ucWidthLabel = 180;
            this.ucVolume.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucProgrammPK
            // 
            this.ucProgrammPK.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucProgrammPK.Location = new System.Drawing.Point(0, 264);
            this.ucProgrammPK.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucProgrammPK.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucProgrammPK.Name = "ucProgrammPK";
            this.ucProgrammPK.Size = new System.Drawing.Size(695, 24);
            this.ucProgrammPK.TabIndex = 13;
            this.ucProgrammPK.ucBtnEnabled = true;
            this.ucProgrammPK.ucChanged = false;
            this.ucProgrammPK.ucNullable = true;
            this.ucProgrammPK.ucOK = false;
            this.ucProgrammPK.ucReadOnly = true;
            this.ucProgrammPK.ucTextLabel = "Образовательная программа ПК";
            this.ucProgrammPK.ucTextOnly = false;
            this.ucProgrammPK.ucTextValue = "";
            this.ucProgrammPK.ucValue = ((long)(-1));
            this.ucProgrammPK.ucWidthLabel = 180;
            this.ucProgrammPK.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucTextSpr1_TextChangedEvent);
            this.ucProgrammPK.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucTextSpr1_TextSprChangedEvent);
            // 
            // frmEditEducate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(695, 367);
            this.Controls.Add(this.ucProgrammPK);
            this.Controls.Add(this.ucVolume);
            this.Controls.Add(this.ucDateDiplom);
            this.Controls.Add(this.ucReg);
            this.Controls.Add(this.ucDiplom);
            this.Controls.Add(this.ucSer);
            this.Controls.Add(this.cbUsePP);
            this.Controls.Add(this.ucKval);
            this.Controls.Add(this.ucNumNewSpec);
            this.Controls.Add(this.ucSpec);
            this.Controls.Add(this.ucNumSpec);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.ucNum);
            this.Controls.Add(this.ucVidEdu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "frmEditEducate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Сведения об образовании";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmEditEducate_KeyDown);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private alvaVel.ucText ucNum;
        private alvaVel.ucText ucSpec;
        private alvaVel.ucText ucDiplom;
        private alvaVel.ucText ucDateDiplom;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private euControl.ucTextSpr ucVidEdu;
        private alvaVel.ucText ucKval;
        private alvaVel.ucText ucNumSpec;
        private alvaVel.ucText ucNumNewSpec;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.CheckBox cbUsePP;
        private alvaVel.ucText ucSer;
        private alvaVel.ucText ucReg;
        private alvaVel.ucText ucVolume;
        private euControl.ucTextSpr ucProgrammPK;
    }
}
