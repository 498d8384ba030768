namespace soltaRix
{
    partial class frmEditDocReestr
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.ucSpeek = new alvaVel.ucText();
            this.ucDate = new alvaVel.ucText();
            this.ucDesc = new alvaVel.ucTextMemo();
            this.ucName = new alvaVel.ucText();
            this.ucType = new euControl.ucTextSpr();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.button2);
            this.panel3.Controls.Add(this.button1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 427);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(572, 32);
            this.panel3.TabIndex = 7;
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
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
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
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
            this.panel1.Controls.Add(this.ucDate);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 48);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(572, 25);
            this.panel1.TabIndex = 3;
            // 
            // ucSpeek
            // 
            this.ucSpeek.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSpeek.Location = new System.Drawing.Point(0, 0);
            this.ucSpeek.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucSpeek.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucSpeek.Name = "ucSpeek";
            this.ucSpeek.ParentControl = null;
            this.ucSpeek.Size = new System.Drawing.Size(572, 24);
            this.ucSpeek.TabIndex = 2;
            this.ucSpeek.ucChanged = false;
            this.ucSpeek.ucCheckOK = true;
            this.ucSpeek.ucClearButton = false;
            this.ucSpeek.ucDataType = xmlControl.euDataType.dtText;
            this.ucSpeek.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucSpeek.ucDoubleValue = 0D;
            this.ucSpeek.ucIntValue = 0;
            this.ucSpeek.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucSpeek.ucMask = "";
            this.ucSpeek.ucNullable = false;
            this.ucSpeek.ucOK = false;
            this.ucSpeek.ucPassMask = false;
            this.ucSpeek.ucReadOnly = false;
            this.ucSpeek.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucSpeek.ucTextLabel = "Спикер";
            this.ucSpeek.ucTextValue = "";
            this.ucSpeek.ucValOK = true;
            this.ucSpeek.ucWidthLabel = 150;
            this.ucSpeek.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucDate
            // 
            this.ucDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDate.Location = new System.Drawing.Point(0, 0);
            this.ucDate.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDate.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucDate.Name = "ucDate";
            this.ucDate.ParentControl = null;
            this.ucDate.Size = new System.Drawing.Size(572, 24);
            this.ucDate.TabIndex = 4;
            this.ucDate.ucChanged = false;
            this.ucDate.ucCheckOK = true;
            this.ucDate.ucClearButton = false;
            this.ucDate.ucDataType = xmlControl.euDataType.dtDate;
            this.ucDate.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucDate.ucDoubleValue = 0D;
            this.ucDate.ucIntValue = 0;
            this.ucDate.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDate.ucMask = "";
            this.ucDate.ucNullable = false;
            this.ucDate.ucOK = false;
            this.ucDate.ucPassMask = false;
            this.ucDate.ucReadOnly = false;
            this.ucDate.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDate.ucTextLabel = "Дата документа";
            this.ucDate.ucTextValue = "";
            this.ucDate.ucValOK = true;
            this.ucDate.ucWidthLabel = 150;
            this.ucDate.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucDesc
            // 
            this.ucDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDesc.Location = new System.Drawing.Point(0, 98);
            this.ucDesc.MaximumSize = new System.Drawing.Size(2000, 10000);
            this.ucDesc.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucDesc.Name = "ucDesc";
            this.ucDesc.ParentControl = null;
            this.ucDesc.Size = new System.Drawing.Size(572, 329);
            this.ucDesc.TabIndex = 6;
            this.ucDesc.ucChanged = true;
            this.ucDesc.ucCheckOK = true;
            this.ucDesc.ucDataType = xmlControl.euDataType.dtText;
            this.ucDesc.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucDesc.ucDoubleValue = 0D;
            this.ucDesc.ucIntValue = 0;
            this.ucDesc.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDesc.ucNullable = true;
            this.ucDesc.ucOK = false;
            this.ucDesc.ucPassMask = false;
            this.ucDesc.ucReadOnly = false;
            this.ucDesc.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDesc.ucTextLabel = "Примечание";
            this.ucDesc.ucTextValue = "";
            this.ucDesc.ucWidthLabel = 150;
            this.ucDesc.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucDesc_TextChangedEvent);
            // 
            // ucName
            // 
            this.ucName.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucName.Location = new System.Drawing.Point(0, 24);
            this.ucName.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucName.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucName.Name = "ucName";
            this.ucName.ParentControl = null;
            this.ucName.Size = new System.Drawing.Size(572, 24);
            this.ucName.TabIndex = 8;
            this.ucName.ucChanged = true;
            this.ucName.ucCheckOK = true;
            this.ucName.ucClearButton = false;
            this.ucName.ucDataType = xmlControl.euDataType.dtText;
            this.ucName.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucName.ucDoubleValue = 0D;
            this.ucName.ucIntValue = 0;
            this.ucName.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucName.ucMask = "";
            this.ucName.ucNullable = false;
            this.ucName.ucOK = false;
            this.ucName.ucPassMask = false;
            this.ucName.ucReadOnly = false;
            this.ucName.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucName.ucTextLabel = "Наименование документа";
            this.ucName.ucTextValue = "";
            this.ucName.ucValOK = true;
            this.ucName.ucWidthLabel = 150;
            this.ucName.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucType
            // 
            this.ucType.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucType.Location = new System.Drawing.Point(0, 0);
            this.ucType.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucType.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucType.Name = "ucType";
            this.ucType.Size = new System.Drawing.Size(572, 24);
            this.ucType.TabIndex = 1;
            this.ucType.ucBtnEnabled = true;
            this.ucType.ucChanged = false;
            this.ucType.ucNullable = false;
            this.ucType.ucOK = false;
            this.ucType.ucReadOnly = true;
            this.ucType.ucTextLabel = "Тип документа";
            this.ucType.ucTextOnly = false;
            this.ucType.ucTextValue = "";
            this.ucType.ucValue = ((long)(-1));
            this.ucType.ucWidthLabel = 150;
            this.ucType.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucDocUse_TextSprChangedEvent);
            this.ucType.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.ucDocUse_TextSprClearEvent);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ucSpeek);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 73);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(572, 25);
            this.panel2.TabIndex = 9;
            // 
            // frmEditDocReestr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(572, 459);
            this.Controls.Add(this.ucDesc);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.ucName);
            this.Controls.Add(this.ucType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "frmEditDocReestr";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Сведения о документе";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmEditDoc_KeyDown);
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private alvaVel.ucTextMemo ucDesc;
        private alvaVel.ucText ucSpeek;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel panel1;
        private alvaVel.ucText ucDate;
        private euControl.ucTextSpr ucType;
        private alvaVel.ucText ucName;
        private System.Windows.Forms.Panel panel2;
    }
}
