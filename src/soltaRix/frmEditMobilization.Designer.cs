namespace soltaRix
{
    partial class frmEditMobilization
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
            this.panel3 = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.ucEndDate = new alvaVel.ucText();
            this.ucStartDate = new alvaVel.ucText();
            this.ucAddress = new alvaVel.ucText();
            this.ucEmail = new alvaVel.ucText();
            this.ucTelephone = new alvaVel.ucText();
            this.ucO = new alvaVel.ucText();
            this.ucI = new alvaVel.ucText();
            this.ucF = new alvaVel.ucText();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.button2);
            this.panel3.Controls.Add(this.button1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 283);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(695, 32);
            this.panel3.TabIndex = 50;
            // 
            // button2
            // 
            this.button2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(534, 4);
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
            this.button1.Location = new System.Drawing.Point(615, 4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 8;
            this.button1.Text = "Сохранить";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // ucEndDate
            // 
            this.ucEndDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucEndDate.Location = new System.Drawing.Point(0, 168);
            this.ucEndDate.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucEndDate.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucEndDate.Name = "ucEndDate";
            this.ucEndDate.ParentControl = null;
            this.ucEndDate.Size = new System.Drawing.Size(695, 24);
            this.ucEndDate.TabIndex = 14;
            this.ucEndDate.ucChanged = false;
            this.ucEndDate.ucCheckOK = true;
            this.ucEndDate.ucClearButton = false;
            this.ucEndDate.ucDataType = xmlControl.euDataType.dtDate;
            this.ucEndDate.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucEndDate.ucDoubleValue = 0D;
            this.ucEndDate.ucIntValue = 0;
            this.ucEndDate.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucEndDate.ucMask = "";
            this.ucEndDate.ucNullable = true;
            this.ucEndDate.ucOK = false;
            this.ucEndDate.ucPassMask = false;
            this.ucEndDate.ucReadOnly = false;
            this.ucEndDate.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucEndDate.ucTextLabel = "Окончание";
            this.ucEndDate.ucTextValue = "";
            this.ucEndDate.ucValOK = true;
            this.ucEndDate.ucWidthLabel = 120;
            this.ucEndDate.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucStartDate
            // 
            this.ucStartDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucStartDate.Location = new System.Drawing.Point(0, 144);
            this.ucStartDate.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucStartDate.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucStartDate.Name = "ucStartDate";
            this.ucStartDate.ParentControl = null;
            this.ucStartDate.Size = new System.Drawing.Size(695, 24);
            this.ucStartDate.TabIndex = 13;
            this.ucStartDate.ucChanged = false;
            this.ucStartDate.ucCheckOK = true;
            this.ucStartDate.ucClearButton = false;
            this.ucStartDate.ucDataType = xmlControl.euDataType.dtDate;
            this.ucStartDate.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucStartDate.ucDoubleValue = 0D;
            this.ucStartDate.ucIntValue = 0;
            this.ucStartDate.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucStartDate.ucMask = "";
            this.ucStartDate.ucNullable = true;
            this.ucStartDate.ucOK = false;
            this.ucStartDate.ucPassMask = false;
            this.ucStartDate.ucReadOnly = false;
            this.ucStartDate.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucStartDate.ucTextLabel = "Начало";
            this.ucStartDate.ucTextValue = "";
            this.ucStartDate.ucValOK = true;
            this.ucStartDate.ucWidthLabel = 120;
            this.ucStartDate.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucAddress
            // 
            this.ucAddress.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucAddress.Location = new System.Drawing.Point(0, 120);
            this.ucAddress.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucAddress.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucAddress.Name = "ucAddress";
            this.ucAddress.ParentControl = null;
            this.ucAddress.Size = new System.Drawing.Size(695, 24);
            this.ucAddress.TabIndex = 12;
            this.ucAddress.ucChanged = false;
            this.ucAddress.ucCheckOK = true;
            this.ucAddress.ucClearButton = false;
            this.ucAddress.ucDataType = xmlControl.euDataType.dtText;
            this.ucAddress.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucAddress.ucDoubleValue = 0D;
            this.ucAddress.ucIntValue = 0;
            this.ucAddress.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucAddress.ucMask = "";
            this.ucAddress.ucNullable = true;
            this.ucAddress.ucOK = false;
            this.ucAddress.ucPassMask = false;
            this.ucAddress.ucReadOnly = false;
            this.ucAddress.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucAddress.ucTextLabel = "Адрес";
            this.ucAddress.ucTextValue = "";
            this.ucAddress.ucValOK = true;
            this.ucAddress.ucWidthLabel = 120;
            this.ucAddress.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucEmail
            // 
            this.ucEmail.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucEmail.Location = new System.Drawing.Point(0, 96);
            this.ucEmail.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucEmail.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucEmail.Name = "ucEmail";
            this.ucEmail.ParentControl = null;
            this.ucEmail.Size = new System.Drawing.Size(695, 24);
            this.ucEmail.TabIndex = 11;
            this.ucEmail.ucChanged = false;
            this.ucEmail.ucCheckOK = true;
            this.ucEmail.ucClearButton = false;
            this.ucEmail.ucDataType = xmlControl.euDataType.dtText;
            this.ucEmail.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucEmail.ucDoubleValue = 0D;
            this.ucEmail.ucIntValue = 0;
            this.ucEmail.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucEmail.ucMask = "";
            this.ucEmail.ucNullable = true;
            this.ucEmail.ucOK = false;
            this.ucEmail.ucPassMask = false;
            this.ucEmail.ucReadOnly = false;
            this.ucEmail.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucEmail.ucTextLabel = "Эл. почта";
            this.ucEmail.ucTextValue = "";
            this.ucEmail.ucValOK = true;
            this.ucEmail.ucWidthLabel = 120;
            this.ucEmail.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucTelephone
            // 
            this.ucTelephone.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucTelephone.Location = new System.Drawing.Point(0, 72);
            this.ucTelephone.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucTelephone.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucTelephone.Name = "ucTelephone";
            this.ucTelephone.ParentControl = null;
            this.ucTelephone.Size = new System.Drawing.Size(695, 24);
            this.ucTelephone.TabIndex = 10;
            this.ucTelephone.ucChanged = false;
            this.ucTelephone.ucCheckOK = true;
            this.ucTelephone.ucClearButton = false;
            this.ucTelephone.ucDataType = xmlControl.euDataType.dtTelefon;
            this.ucTelephone.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucTelephone.ucDoubleValue = 0D;
            this.ucTelephone.ucIntValue = 0;
            this.ucTelephone.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucTelephone.ucMask = "";
            this.ucTelephone.ucNullable = true;
            this.ucTelephone.ucOK = false;
            this.ucTelephone.ucPassMask = false;
            this.ucTelephone.ucReadOnly = false;
            this.ucTelephone.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucTelephone.ucTextLabel = "Телефон";
            this.ucTelephone.ucTextValue = "";
            this.ucTelephone.ucValOK = true;
            this.ucTelephone.ucWidthLabel = 120;
            this.ucTelephone.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucO
            // 
            this.ucO.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucO.Location = new System.Drawing.Point(0, 48);
            this.ucO.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucO.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucO.Name = "ucO";
            this.ucO.ParentControl = null;
            this.ucO.Size = new System.Drawing.Size(695, 24);
            this.ucO.TabIndex = 9;
            this.ucO.ucChanged = false;
            this.ucO.ucCheckOK = true;
            this.ucO.ucClearButton = false;
            this.ucO.ucDataType = xmlControl.euDataType.dtText;
            this.ucO.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucO.ucDoubleValue = 0D;
            this.ucO.ucIntValue = 0;
            this.ucO.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucO.ucMask = "";
            this.ucO.ucNullable = true;
            this.ucO.ucOK = false;
            this.ucO.ucPassMask = false;
            this.ucO.ucReadOnly = false;
            this.ucO.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucO.ucTextLabel = "Отчество";
            this.ucO.ucTextValue = "";
            this.ucO.ucValOK = true;
            this.ucO.ucWidthLabel = 120;
            this.ucO.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucI
            // 
            this.ucI.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucI.Location = new System.Drawing.Point(0, 24);
            this.ucI.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucI.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucI.Name = "ucI";
            this.ucI.ParentControl = null;
            this.ucI.Size = new System.Drawing.Size(695, 24);
            this.ucI.TabIndex = 3;
            this.ucI.ucChanged = false;
            this.ucI.ucCheckOK = true;
            this.ucI.ucClearButton = false;
            this.ucI.ucDataType = xmlControl.euDataType.dtText;
            this.ucI.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucI.ucDoubleValue = 0D;
            this.ucI.ucIntValue = 0;
            this.ucI.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucI.ucMask = "";
            this.ucI.ucNullable = true;
            this.ucI.ucOK = false;
            this.ucI.ucPassMask = false;
            this.ucI.ucReadOnly = false;
            this.ucI.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucI.ucTextLabel = "Имя";
            this.ucI.ucTextValue = "";
            this.ucI.ucValOK = true;
            this.ucI.ucWidthLabel = 120;
            this.ucI.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucF
            // 
            this.ucF.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucF.Location = new System.Drawing.Point(0, 0);
            this.ucF.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucF.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucF.Name = "ucF";
            this.ucF.ParentControl = null;
            this.ucF.Size = new System.Drawing.Size(695, 24);
            this.ucF.TabIndex = 2;
            this.ucF.ucChanged = false;
            this.ucF.ucCheckOK = true;
            this.ucF.ucClearButton = false;
            this.ucF.ucDataType = xmlControl.euDataType.dtText;
            this.ucF.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucF.ucDoubleValue = 0D;
            this.ucF.ucIntValue = 0;
            this.ucF.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucF.ucMask = "";
            this.ucF.ucNullable = true;
            this.ucF.ucOK = false;
            this.ucF.ucPassMask = false;
            this.ucF.ucReadOnly = false;
            this.ucF.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucF.ucTextLabel = "Фамилия";
            this.ucF.ucTextValue = "";
            this.ucF.ucValOK = true;
            this.ucF.ucWidthLabel = 120;
            this.ucF.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // frmEditMobilization
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(695, 315);
            this.Controls.Add(this.ucEndDate);
            this.Controls.Add(this.ucStartDate);
            this.Controls.Add(this.ucAddress);
            this.Controls.Add(this.ucEmail);
            this.Controls.Add(this.ucTelephone);
            this.Controls.Add(this.ucO);
            this.Controls.Add(this.ucI);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.ucF);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "frmEditMobilization";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Сведения о мобилизации";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmEditWork_KeyDown);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private alvaVel.ucText ucF;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private alvaVel.ucText ucStartDate;
        private alvaVel.ucText ucEndDate;
        private alvaVel.ucText ucI;
        private alvaVel.ucText ucO;
        private alvaVel.ucText ucTelephone;
        private alvaVel.ucText ucEmail;
        private alvaVel.ucText ucAddress;
    }
}
