using System;

namespace soltaRix
{
    partial class frmEditDocLK
    {
        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истина, если управляемый ресурс должен быть удален; иначе ложь.</param>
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
        this.panel1 = new System.Windows.Forms.Panel();
        this.ucDateIn = new alvaVel.ucText();
        this.ucNull = new alvaVel.ucText();
        this.ucDesc = new alvaVel.ucText();
        this.ucSubject = new euControl.ucTextSpr();
        this.ucReg = new alvaVel.ucText();
        this.ucRekIn = new alvaVel.ucText();
        this.ucSer = new alvaVel.ucText();
        this.ucDocName = new euControl.ucTextSpr();
        this.ucFile1 = new ucFile();
        this.panel3.SuspendLayout();
        this.panel1.SuspendLayout();
        this.SuspendLayout();
        // 
        // panel3
        // 
        this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panel3.Controls.Add(this.button2);
        this.panel3.Controls.Add(this.button1);
        this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.panel3.Location = new System.Drawing.Point(0, 325);
        this.panel3.Name = "panel3";
        this.panel3.Size = new System.Drawing.Size(572, 32);
        this.panel3.TabIndex = 12;
        // 
        // button2
        // 
        this.button2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.button2.Location = new System.Drawing.Point(411, 4);
        this.button2.Name = "button2";
        this.button2.Size = new System.Drawing.Size(75, 23);
        this.button2.TabIndex = 9;
        this.button2.Text = "Отмена";
        this.button2.UseVisualStyleBackColor = true;
        // 
        // button1
        // 
        this.button1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.button1.Enabled = false;
        this.button1.Location = new System.Drawing.Point(492, 4);
        this.button1.Name = "button1";
        this.button1.Size = new System.Drawing.Size(75, 23);
        this.button1.TabIndex = 8;
        this.button1.Text = "Сохранить";
        this.button1.UseVisualStyleBackColor = true;
        // 
        // panel1
        // 
        this.panel1.Controls.Add(this.ucDateIn);
        this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
        this.panel1.Location = new System.Drawing.Point(0, 96);
        this.panel1.Name = "panel1";
        this.panel1.Size = new System.Drawing.Size(572, 25);
        this.panel1.TabIndex = 4;
        // 
        // ucDateIn
        // 
        this.ucDateIn.Dock = System.Windows.Forms.DockStyle.Left;
        this.ucDateIn.Location = new System.Drawing.Point(0, 0);
        this.ucDateIn.MaximumSize = new System.Drawing.Size(2000, 24);
        this.ucDateIn.MinimumSize = new System.Drawing.Size(150, 24);
        this.ucDateIn.Name = "ucDateIn";
        this.ucDateIn.ParentControl = null;
        this.ucDateIn.Size = new System.Drawing.Size(283, 24);
        this.ucDateIn.TabIndex = 5;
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
        this.ucDateIn.ucTextLabel = "Дата документа";
        this.ucDateIn.ucTextValue = "";
        this.ucDateIn.ucValOK = true;
        this.ucDateIn.ucWidthLabel = 150;
        this.ucDateIn.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
        // 
        // ucNull
        // 
        this.ucNull.Dock = System.Windows.Forms.DockStyle.Top;
        this.ucNull.Location = new System.Drawing.Point(0, 169);
        this.ucNull.MaximumSize = new System.Drawing.Size(2000, 24);
        this.ucNull.MinimumSize = new System.Drawing.Size(150, 24);
        this.ucNull.Name = "ucNull";
        this.ucNull.ParentControl = null;
        this.ucNull.Size = new System.Drawing.Size(572, 24);
        this.ucNull.TabIndex = 8;
        this.ucNull.ucChanged = false;
        this.ucNull.ucCheckOK = true;
        this.ucNull.ucClearButton = false;
        this.ucNull.ucDataType = xmlControl.euDataType.dtDate;
        this.ucNull.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
        this.ucNull.ucDoubleValue = 0D;
        this.ucNull.ucIntValue = 0;
        this.ucNull.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.ucNull.ucMask = "";
        this.ucNull.ucNullable = true;
        this.ucNull.ucOK = false;
        this.ucNull.ucPassMask = false;
        this.ucNull.ucReadOnly = false;
        this.ucNull.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.ucNull.ucTextLabel = "Аннулировано";
        this.ucNull.ucTextValue = "";
        this.ucNull.ucValOK = true;
        this.ucNull.ucWidthLabel = 150;
        this.ucNull.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
        // 
        // ucDesc
        // 
        this.ucDesc.Dock = System.Windows.Forms.DockStyle.Top;
        this.ucDesc.Location = new System.Drawing.Point(0, 145);
        this.ucDesc.MaximumSize = new System.Drawing.Size(2000, 24);
        this.ucDesc.MinimumSize = new System.Drawing.Size(150, 24);
        this.ucDesc.Name = "ucDesc";
        this.ucDesc.ParentControl = null;
        this.ucDesc.Size = new System.Drawing.Size(572, 24);
        this.ucDesc.TabIndex = 7;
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
        this.ucDesc.ucWidthLabel = 150;
        this.ucDesc.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
        // 
        // ucSubject
        // 
        this.ucSubject.Dock = System.Windows.Forms.DockStyle.Top;
        this.ucSubject.Location = new System.Drawing.Point(0, 121);
        this.ucSubject.MaximumSize = new System.Drawing.Size(2000, 24);
        this.ucSubject.MinimumSize = new System.Drawing.Size(150, 24);
        this.ucSubject.Name = "ucSubject";
        this.ucSubject.Size = new System.Drawing.Size(572, 24);
        this.ucSubject.TabIndex = 6;
        this.ucSubject.ucBtnEnabled = true;
        this.ucSubject.ucChanged = false;
        this.ucSubject.ucNullable = false;
        this.ucSubject.ucOK = false;
        this.ucSubject.ucReadOnly = true;
        this.ucSubject.ucTextLabel = "Доверенность на";
        this.ucSubject.ucTextOnly = false;
        this.ucSubject.ucTextValue = "";
        this.ucSubject.ucValue = ((long)(-1));
        this.ucSubject.ucWidthLabel = 150;
        this.ucSubject.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucSubject_TextSprChangedEvent);
        this.ucSubject.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.ucSubject_TextSprClearEvent);
        // 
        // ucReg
        // 
        this.ucReg.Dock = System.Windows.Forms.DockStyle.Top;
        this.ucReg.Location = new System.Drawing.Point(0, 72);
        this.ucReg.MaximumSize = new System.Drawing.Size(2000, 24);
        this.ucReg.MinimumSize = new System.Drawing.Size(150, 24);
        this.ucReg.Name = "ucReg";
        this.ucReg.ParentControl = null;
        this.ucReg.Size = new System.Drawing.Size(572, 24);
        this.ucReg.TabIndex = 3;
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
        this.ucReg.ucWidthLabel = 150;
        this.ucReg.Visible = false;
        this.ucReg.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
        // 
        // ucRekIn
        // 
        this.ucRekIn.Dock = System.Windows.Forms.DockStyle.Top;
        this.ucRekIn.Location = new System.Drawing.Point(0, 48);
        this.ucRekIn.MaximumSize = new System.Drawing.Size(2000, 24);
        this.ucRekIn.MinimumSize = new System.Drawing.Size(150, 24);
        this.ucRekIn.Name = "ucRekIn";
        this.ucRekIn.ParentControl = null;
        this.ucRekIn.Size = new System.Drawing.Size(572, 24);
        this.ucRekIn.TabIndex = 2;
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
        this.ucRekIn.ucTextLabel = "Номер документа";
        this.ucRekIn.ucTextValue = "";
        this.ucRekIn.ucValOK = true;
        this.ucRekIn.ucWidthLabel = 150;
        this.ucRekIn.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
        // 
        // ucSer
        // 
        this.ucSer.Dock = System.Windows.Forms.DockStyle.Top;
        this.ucSer.Location = new System.Drawing.Point(0, 24);
        this.ucSer.MaximumSize = new System.Drawing.Size(2000, 24);
        this.ucSer.MinimumSize = new System.Drawing.Size(150, 24);
        this.ucSer.Name = "ucSer";
        this.ucSer.ParentControl = null;
        this.ucSer.Size = new System.Drawing.Size(572, 24);
        this.ucSer.TabIndex = 1;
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
        this.ucSer.ucWidthLabel = 150;
        this.ucSer.Visible = false;
        this.ucSer.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
        // 
        // ucDocName
        // 
        this.ucDocName.Dock = System.Windows.Forms.DockStyle.Top;
        this.ucDocName.Location = new System.Drawing.Point(0, 0);
        this.ucDocName.MaximumSize = new System.Drawing.Size(2000, 24);
        this.ucDocName.MinimumSize = new System.Drawing.Size(150, 24);
        this.ucDocName.Name = "ucDocName";
        this.ucDocName.Size = new System.Drawing.Size(572, 24);
        this.ucDocName.TabIndex = 0;
        this.ucDocName.ucBtnEnabled = true;
        this.ucDocName.ucChanged = false;
        this.ucDocName.ucNullable = false;
        this.ucDocName.ucOK = false;
        this.ucDocName.ucReadOnly = true;
        this.ucDocName.ucTextLabel = "Наименование документа";
        this.ucDocName.ucTextOnly = false;
        this.ucDocName.ucTextValue = "";
        this.ucDocName.ucValue = ((long)(-1));
        this.ucDocName.ucWidthLabel = 150;
        this.ucDocName.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucDocName_TextChangedEvent);
        this.ucDocName.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucDocName_TextSprChangedEvent);
        // 
        // ucFile1
        // 
        this.ucFile1.Dock = System.Windows.Forms.DockStyle.Right;
        this.ucFile1.Location = new System.Drawing.Point(379, 193);
        this.ucFile1.MaximumSize = new System.Drawing.Size(2000, 24);
        this.ucFile1.MinimumSize = new System.Drawing.Size(150, 24);
        this.ucFile1.Name = "ucFile1";
        this.ucFile1.Size = new System.Drawing.Size(193, 24);
        this.ucFile1.TabIndex = 13;
        this.ucFile1.ucTextLabel = "Файлы образа";
        this.ucFile1.ucWidthLabel = 83;
        // 
        // frmEditDocLK
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(572, 357);
        this.Controls.Add(this.ucFile1);
        this.Controls.Add(this.ucNull);
        this.Controls.Add(this.ucDesc);
        this.Controls.Add(this.ucSubject);
        this.Controls.Add(this.panel1);
        this.Controls.Add(this.panel3);
        this.Controls.Add(this.ucReg);
        this.Controls.Add(this.ucRekIn);
        this.Controls.Add(this.ucSer);
        this.Controls.Add(this.ucDocName);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.KeyPreview = true;
        this.Name = "frmEditDocLK";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Сведения о документе";
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmEditDoc_KeyDown);
        this.panel3.ResumeLayout(false);
        this.panel1.ResumeLayout(false);
        this.ResumeLayout(false);

        }

        #endregion

        private alvaVel.ucText ucDesc;
        private alvaVel.ucText ucRekIn;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel panel1;
        private alvaVel.ucText ucDateIn;
        private euControl.ucTextSpr ucDocName;
        private euControl.ucTextSpr ucSubject;
        private alvaVel.ucText ucNull;
        private alvaVel.ucText ucSer;
        private alvaVel.ucText ucReg;
        private ucFile ucFile1;
    }
}
