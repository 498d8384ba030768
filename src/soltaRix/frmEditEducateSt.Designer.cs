namespace soltaRix
{
    partial class frmEditEducateSt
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
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel3 = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.ucDateDiplom = new alvaVel.ucText();
            this.ucDiplom = new alvaVel.ucText();
            this.ucKval = new alvaVel.ucText();
            this.ucSpec = new alvaVel.ucText();
            this.ucNumSpec = new alvaVel.ucText();
            this.ucNum = new alvaVel.ucText();
            this.ucVidEdu = new euControl.ucTextSpr();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.button2);
            this.panel3.Controls.Add(this.button1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 259);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(695, 32);
            this.panel3.TabIndex = 6;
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
            // ucDateDiplom
            // 
            this.ucDateDiplom.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDateDiplom.Location = new System.Drawing.Point(0, 144);
            this.ucDateDiplom.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDateDiplom.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucDateDiplom.Name = "ucDateDiplom";
            this.ucDateDiplom.ParentControl = null;
            this.ucDateDiplom.Size = new System.Drawing.Size(695, 24);
            this.ucDateDiplom.TabIndex = 5;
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
            this.ucDateDiplom.ucTextLabel = "Дата выдачи диплома";
            this.ucDateDiplom.ucTextValue = "";
            this.ucDateDiplom.ucWidthLabel = 160;
            this.ucDateDiplom.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucDiplom
            // 
            this.ucDiplom.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDiplom.Location = new System.Drawing.Point(0, 120);
            this.ucDiplom.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDiplom.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucDiplom.Name = "ucDiplom";
            this.ucDiplom.ParentControl = null;
            this.ucDiplom.Size = new System.Drawing.Size(695, 24);
            this.ucDiplom.TabIndex = 4;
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
            this.ucDiplom.ucTextLabel = "Номер диплома";
            this.ucDiplom.ucTextValue = "";
            this.ucDiplom.ucWidthLabel = 160;
            this.ucDiplom.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucKval
            // 
            this.ucKval.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucKval.Location = new System.Drawing.Point(0, 96);
            this.ucKval.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucKval.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucKval.Name = "ucKval";
            this.ucKval.ParentControl = null;
            this.ucKval.Size = new System.Drawing.Size(695, 24);
            this.ucKval.TabIndex = 3;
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
            this.ucKval.ucWidthLabel = 160;
            this.ucKval.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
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
            this.ucSpec.TabIndex = 2;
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
            this.ucSpec.ucWidthLabel = 160;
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
            this.ucNumSpec.TabIndex = 7;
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
            this.ucNumSpec.ucWidthLabel = 160;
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
            this.ucNum.ucWidthLabel = 160;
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
            this.ucVidEdu.ucChanged = false;
            this.ucVidEdu.ucNullable = false;
            this.ucVidEdu.ucOK = false;
            this.ucVidEdu.ucReadOnly = true;
            this.ucVidEdu.ucTextLabel = "Вид образования";
            this.ucVidEdu.ucTextOnly = false;
            this.ucVidEdu.ucTextValue = "";
            this.ucVidEdu.ucValue = ((long)(-1));
            this.ucVidEdu.ucWidthLabel = 160;
            this.ucVidEdu.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucVidEdu_TextChangedEvent);
            this.ucVidEdu.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucVidEdu_TextSprChangedEvent);
            // 
            // frmEditEducateSt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(695, 291);
            this.Controls.Add(this.ucDateDiplom);
            this.Controls.Add(this.ucDiplom);
            this.Controls.Add(this.ucKval);
            this.Controls.Add(this.ucSpec);
            this.Controls.Add(this.ucNumSpec);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.ucNum);
            this.Controls.Add(this.ucVidEdu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "frmEditEducateSt";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Сведения об образовании";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmEditEducate_KeyDown);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
     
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
    }
}
