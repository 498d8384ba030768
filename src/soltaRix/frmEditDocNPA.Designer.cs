namespace soltaRix
{
    partial class frmEditDocNPA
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
            panel3 = new System.Windows.Forms.Panel();
            button2 = new System.Windows.Forms.Button();
            button1 = new System.Windows.Forms.Button();
            panel1 = new System.Windows.Forms.Panel();
            ucRekIn = new alvaVel.ucText();
            ucDateIn = new alvaVel.ucText();
            ucDesc = new alvaVel.ucTextMemo();
            ucDocName = new alvaVel.ucText();
            ucDocUse = new euControl.ucTextSpr();
            panel2 = new System.Windows.Forms.Panel();
            ucCheckStatus = new euControl.ucTextSpr();
            ucDateUse = new alvaVel.ucText();
            panel3.SuspendLayout();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            SuspendLayout();
            // 
            // panel3
            // 
            panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel3.Controls.Add(button2);
            panel3.Controls.Add(button1);
            panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel3.Location = new System.Drawing.Point(0, 260);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(572, 32);
            panel3.TabIndex = 100;
            // 
            // button2
            // 
            button2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            button2.Location = new System.Drawing.Point(411, 4);
            button2.Name = "button2";
            button2.Size = new System.Drawing.Size(75, 23);
            button2.TabIndex = 9;
            button2.Text = "Отмена";
            button2.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            button1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            button1.Enabled = false;
            button1.Location = new System.Drawing.Point(492, 4);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(75, 23);
            button1.TabIndex = 8;
            button1.Text = "Сохранить";
            button1.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            panel1.Controls.Add(ucRekIn);
            panel1.Controls.Add(ucDateIn);
            panel1.Dock = System.Windows.Forms.DockStyle.Top;
            panel1.Location = new System.Drawing.Point(0, 48);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(572, 25);
            panel1.TabIndex = 3;
            // 
            // ucRekIn
            // 
            ucRekIn.Dock = System.Windows.Forms.DockStyle.Fill;
            ucRekIn.Location = new System.Drawing.Point(0, 0);
            ucRekIn.MaximumSize = new System.Drawing.Size(2000, 24);
            ucRekIn.MinimumSize = new System.Drawing.Size(150, 24);
            ucRekIn.Name = "ucRekIn";
            ucRekIn.ParentControl = null;
            ucRekIn.Size = new System.Drawing.Size(350, 24);
            ucRekIn.TabIndex = 2;
            ucRekIn.ucChanged = false;
            ucRekIn.ucCheckOK = true;
            ucRekIn.ucClearButton = false;
            ucRekIn.ucDataType = xmlControl.euDataType.dtText;
            ucRekIn.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            ucRekIn.ucDoubleValue = 0D;
            ucRekIn.ucIntValue = 0;
            ucRekIn.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ucRekIn.ucMask = "";
            ucRekIn.ucNullable = false;
            ucRekIn.ucOK = false;
            ucRekIn.ucPassMask = false;
            ucRekIn.ucReadOnly = false;
            ucRekIn.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            ucRekIn.ucTextLabel = "Номер документа";
            ucRekIn.ucTextValue = "";
            ucRekIn.ucValOK = true;
            ucRekIn.ucWidthLabel = 150;
            ucRekIn.TextChangedEvent += ucI_TextChangedEvent;
            // 
            // ucDateIn
            // 
            ucDateIn.Dock = System.Windows.Forms.DockStyle.Right;
            ucDateIn.Location = new System.Drawing.Point(350, 0);
            ucDateIn.MaximumSize = new System.Drawing.Size(2000, 24);
            ucDateIn.MinimumSize = new System.Drawing.Size(150, 24);
            ucDateIn.Name = "ucDateIn";
            ucDateIn.ParentControl = null;
            ucDateIn.Size = new System.Drawing.Size(222, 24);
            ucDateIn.TabIndex = 4;
            ucDateIn.ucChanged = false;
            ucDateIn.ucCheckOK = true;
            ucDateIn.ucClearButton = false;
            ucDateIn.ucDataType = xmlControl.euDataType.dtDate;
            ucDateIn.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            ucDateIn.ucDoubleValue = 0D;
            ucDateIn.ucIntValue = 0;
            ucDateIn.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ucDateIn.ucMask = "";
            ucDateIn.ucNullable = false;
            ucDateIn.ucOK = false;
            ucDateIn.ucPassMask = false;
            ucDateIn.ucReadOnly = false;
            ucDateIn.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            ucDateIn.ucTextLabel = "Дата документа";
            ucDateIn.ucTextValue = "";
            ucDateIn.ucValOK = true;
            ucDateIn.ucWidthLabel = 100;
            ucDateIn.TextChangedEvent += ucI_TextChangedEvent;
            // 
            // ucDesc
            // 
            ucDesc.Dock = System.Windows.Forms.DockStyle.Top;
            ucDesc.Location = new System.Drawing.Point(0, 98);
            ucDesc.MaximumSize = new System.Drawing.Size(2000, 100);
            ucDesc.MinimumSize = new System.Drawing.Size(150, 24);
            ucDesc.Name = "ucDesc";
            ucDesc.ParentControl = null;
            ucDesc.Size = new System.Drawing.Size(572, 100);
            ucDesc.TabIndex = 20;
            ucDesc.ucChanged = true;
            ucDesc.ucCheckOK = true;
            ucDesc.ucDataType = xmlControl.euDataType.dtText;
            ucDesc.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            ucDesc.ucDoubleValue = 0D;
            ucDesc.ucIntValue = 0;
            ucDesc.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ucDesc.ucNullable = true;
            ucDesc.ucOK = false;
            ucDesc.ucPassMask = false;
            ucDesc.ucReadOnly = false;
            ucDesc.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            ucDesc.ucTextLabel = "Примечание";
            ucDesc.ucTextValue = "";
            ucDesc.ucWidthLabel = 150;
            ucDesc.TextChangedEvent += ucDesc_TextChangedEvent;
            // 
            // ucDocName
            // 
            ucDocName.Dock = System.Windows.Forms.DockStyle.Top;
            ucDocName.Location = new System.Drawing.Point(0, 24);
            ucDocName.MaximumSize = new System.Drawing.Size(2000, 24);
            ucDocName.MinimumSize = new System.Drawing.Size(150, 24);
            ucDocName.Name = "ucDocName";
            ucDocName.ParentControl = null;
            ucDocName.Size = new System.Drawing.Size(572, 24);
            ucDocName.TabIndex = 2;
            ucDocName.ucChanged = true;
            ucDocName.ucCheckOK = true;
            ucDocName.ucClearButton = false;
            ucDocName.ucDataType = xmlControl.euDataType.dtText;
            ucDocName.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            ucDocName.ucDoubleValue = 0D;
            ucDocName.ucIntValue = 0;
            ucDocName.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ucDocName.ucMask = "";
            ucDocName.ucNullable = false;
            ucDocName.ucOK = false;
            ucDocName.ucPassMask = false;
            ucDocName.ucReadOnly = false;
            ucDocName.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            ucDocName.ucTextLabel = "Наименование документа";
            ucDocName.ucTextValue = "";
            ucDocName.ucValOK = true;
            ucDocName.ucWidthLabel = 150;
            ucDocName.TextChangedEvent += ucI_TextChangedEvent;
            // 
            // ucDocUse
            // 
            ucDocUse.Dock = System.Windows.Forms.DockStyle.Top;
            ucDocUse.Location = new System.Drawing.Point(0, 0);
            ucDocUse.MaximumSize = new System.Drawing.Size(2000, 24);
            ucDocUse.MinimumSize = new System.Drawing.Size(150, 24);
            ucDocUse.Name = "ucDocUse";
            ucDocUse.Size = new System.Drawing.Size(572, 24);
            ucDocUse.TabIndex = 1;
            ucDocUse.ucBtnEnabled = true;
            ucDocUse.ucChanged = false;
            ucDocUse.ucNullable = false;
            ucDocUse.ucOK = false;
            ucDocUse.ucReadOnly = true;
            ucDocUse.ucTextLabel = "Тип документа";
            ucDocUse.ucTextOnly = false;
            ucDocUse.ucTextValue = "";
            ucDocUse.ucValue = -1;
            ucDocUse.ucWidthLabel = 150;
            ucDocUse.TextSprChangedEvent += ucDocUse_TextSprChangedEvent;
            ucDocUse.TextSprClearEvent += ucDocUse_TextSprClearEvent;
            // 
            // panel2
            // 
            panel2.Controls.Add(ucCheckStatus);
            panel2.Controls.Add(ucDateUse);
            panel2.Dock = System.Windows.Forms.DockStyle.Top;
            panel2.Location = new System.Drawing.Point(0, 73);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(572, 25);
            panel2.TabIndex = 9;
            // 
            // ucCheckStatus
            // 
            ucCheckStatus.Dock = System.Windows.Forms.DockStyle.Top;
            ucCheckStatus.Location = new System.Drawing.Point(0, 0);
            ucCheckStatus.MaximumSize = new System.Drawing.Size(2000, 24);
            ucCheckStatus.MinimumSize = new System.Drawing.Size(150, 24);
            ucCheckStatus.Name = "ucCheckStatus";
            ucCheckStatus.Size = new System.Drawing.Size(350, 24);
            ucCheckStatus.TabIndex = 5;
            ucCheckStatus.ucBtnEnabled = true;
            ucCheckStatus.ucChanged = false;
            ucCheckStatus.ucNullable = false;
            ucCheckStatus.ucOK = false;
            ucCheckStatus.ucReadOnly = true;
            ucCheckStatus.ucTextLabel = "Статус документа";
            ucCheckStatus.ucTextOnly = false;
            ucCheckStatus.ucTextValue = "";
            ucCheckStatus.ucValue = -1;
            ucCheckStatus.ucWidthLabel = 150;
            ucCheckStatus.TextSprChangedEvent += ucCheckStatus_TextSprChangedEvent;
            ucCheckStatus.TextSprClearEvent += ucDocUse_TextSprClearEvent;
            // 
            // ucDateUse
            // 
            ucDateUse.Dock = System.Windows.Forms.DockStyle.Right;
            ucDateUse.Location = new System.Drawing.Point(350, 0);
            ucDateUse.MaximumSize = new System.Drawing.Size(2000, 24);
            ucDateUse.MinimumSize = new System.Drawing.Size(150, 24);
            ucDateUse.Name = "ucDateUse";
            ucDateUse.ParentControl = null;
            ucDateUse.Size = new System.Drawing.Size(222, 24);
            ucDateUse.TabIndex = 6;
            ucDateUse.ucChanged = false;
            ucDateUse.ucCheckOK = true;
            ucDateUse.ucClearButton = false;
            ucDateUse.ucDataType = xmlControl.euDataType.dtDate;
            ucDateUse.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            ucDateUse.ucDoubleValue = 0D;
            ucDateUse.ucIntValue = 0;
            ucDateUse.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ucDateUse.ucMask = "";
            ucDateUse.ucNullable = false;
            ucDateUse.ucOK = false;
            ucDateUse.ucPassMask = false;
            ucDateUse.ucReadOnly = false;
            ucDateUse.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            ucDateUse.ucTextLabel = "Дата вступления";
            ucDateUse.ucTextValue = "";
            ucDateUse.ucValOK = true;
            ucDateUse.ucWidthLabel = 100;
            ucDateUse.TextChangedEvent += ucI_TextChangedEvent;
            // 
            // frmEditDocNPA
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(572, 292);
            Controls.Add(ucDesc);
            Controls.Add(panel2);
            Controls.Add(panel1);
            Controls.Add(panel3);
            Controls.Add(ucDocName);
            Controls.Add(ucDocUse);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            KeyPreview = true;
            Name = "frmEditDocNPA";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Сведения о документе";
            KeyDown += frmEditDoc_KeyDown;
            panel3.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private alvaVel.ucTextMemo ucDesc;
        private alvaVel.ucText ucRekIn;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel panel1;
        private alvaVel.ucText ucDateIn;
        private euControl.ucTextSpr ucDocUse;
        private alvaVel.ucText ucDocName;
        private System.Windows.Forms.Panel panel2;
        private euControl.ucTextSpr ucCheckStatus;
        private alvaVel.ucText ucDateUse;
    }
}
