namespace soltaRix
{
    partial class frmEditSro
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
            this.rbOff = new System.Windows.Forms.RadioButton();
            this.rbMine = new System.Windows.Forms.RadioButton();
            this.rbActive = new System.Windows.Forms.RadioButton();
            this.rbNoActive = new System.Windows.Forms.RadioButton();
            this.ucMailSro = new alvaVel.ucText();
            this.ucEmail = new alvaVel.ucText();
            this.ucTelefon = new alvaVel.ucText();
            this.ucAdres = new alvaVel.ucText();
            this.ucContact = new alvaVel.ucText();
            this.ucOwner = new alvaVel.ucText();
            this.ucName = new alvaVel.ucText();
            this.ucPassword = new alvaVel.ucText();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.button2);
            this.panel3.Controls.Add(this.button1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 230);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(927, 32);
            this.panel3.TabIndex = 10;
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(766, 4);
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
            this.button1.Location = new System.Drawing.Point(847, 4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 11;
            this.button1.Text = "Сохранить";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // rbOff
            // 
            this.rbOff.AutoSize = true;
            this.rbOff.Location = new System.Drawing.Point(151, 207);
            this.rbOff.Name = "rbOff";
            this.rbOff.Size = new System.Drawing.Size(83, 17);
            this.rbOff.TabIndex = 12;
            this.rbOff.TabStop = true;
            this.rbOff.Text = "Выключено";
            this.rbOff.UseVisualStyleBackColor = true;
            this.rbOff.CheckedChanged += new System.EventHandler(this.rbNoActive_CheckedChanged);
            // 
            // rbMine
            // 
            this.rbMine.AutoSize = true;
            this.rbMine.Location = new System.Drawing.Point(253, 207);
            this.rbMine.Name = "rbMine";
            this.rbMine.Size = new System.Drawing.Size(50, 17);
            this.rbMine.TabIndex = 13;
            this.rbMine.TabStop = true;
            this.rbMine.Text = "Свои";
            this.rbMine.UseVisualStyleBackColor = true;
            this.rbMine.CheckedChanged += new System.EventHandler(this.rbNoActive_CheckedChanged);
            // 
            // rbActive
            // 
            this.rbActive.AutoSize = true;
            this.rbActive.Location = new System.Drawing.Point(333, 207);
            this.rbActive.Name = "rbActive";
            this.rbActive.Size = new System.Drawing.Size(73, 17);
            this.rbActive.TabIndex = 14;
            this.rbActive.TabStop = true;
            this.rbActive.Text = "Активное";
            this.rbActive.UseVisualStyleBackColor = true;
            this.rbActive.CheckedChanged += new System.EventHandler(this.rbNoActive_CheckedChanged);
            // 
            // rbNoActive
            // 
            this.rbNoActive.AutoSize = true;
            this.rbNoActive.Location = new System.Drawing.Point(431, 207);
            this.rbNoActive.Name = "rbNoActive";
            this.rbNoActive.Size = new System.Drawing.Size(86, 17);
            this.rbNoActive.TabIndex = 15;
            this.rbNoActive.TabStop = true;
            this.rbNoActive.Text = "Неактивное";
            this.rbNoActive.UseVisualStyleBackColor = true;
            this.rbNoActive.CheckedChanged += new System.EventHandler(this.rbNoActive_CheckedChanged);
            // 
            // ucMailSro
            // 
            this.ucMailSro.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucMailSro.Location = new System.Drawing.Point(0, 144);
            this.ucMailSro.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucMailSro.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucMailSro.Name = "ucMailSro";
            this.ucMailSro.ParentControl = null;
            this.ucMailSro.Size = new System.Drawing.Size(927, 24);
            this.ucMailSro.TabIndex = 11;
            this.ucMailSro.ucChanged = false;
            this.ucMailSro.ucCheckOK = true;
            this.ucMailSro.ucClearButton = false;
            this.ucMailSro.ucDataType = xmlControl.euDataType.dtText;
            this.ucMailSro.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucMailSro.ucDoubleValue = 0D;
            this.ucMailSro.ucIntValue = 0;
            this.ucMailSro.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucMailSro.ucMask = "";
            this.ucMailSro.ucNullable = false;
            this.ucMailSro.ucOK = false;
            this.ucMailSro.ucPassMask = false;
            this.ucMailSro.ucReadOnly = false;
            this.ucMailSro.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucMailSro.ucTextLabel = "Почта для рассылки";
            this.ucMailSro.ucTextValue = "";
            this.ucMailSro.ucValOK = true;
            this.ucMailSro.ucWidthLabel = 150;
            this.ucMailSro.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucEmail
            // 
            this.ucEmail.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucEmail.Location = new System.Drawing.Point(0, 120);
            this.ucEmail.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucEmail.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucEmail.Name = "ucEmail";
            this.ucEmail.ParentControl = null;
            this.ucEmail.Size = new System.Drawing.Size(927, 24);
            this.ucEmail.TabIndex = 6;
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
            this.ucEmail.ucTextLabel = "Электронная почта";
            this.ucEmail.ucTextValue = "";
            this.ucEmail.ucValOK = true;
            this.ucEmail.ucWidthLabel = 150;
            this.ucEmail.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucTelefon
            // 
            this.ucTelefon.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucTelefon.Location = new System.Drawing.Point(0, 96);
            this.ucTelefon.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucTelefon.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucTelefon.Name = "ucTelefon";
            this.ucTelefon.ParentControl = null;
            this.ucTelefon.Size = new System.Drawing.Size(927, 24);
            this.ucTelefon.TabIndex = 5;
            this.ucTelefon.ucChanged = false;
            this.ucTelefon.ucCheckOK = true;
            this.ucTelefon.ucClearButton = false;
            this.ucTelefon.ucDataType = xmlControl.euDataType.dtText;
            this.ucTelefon.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucTelefon.ucDoubleValue = 0D;
            this.ucTelefon.ucIntValue = 0;
            this.ucTelefon.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucTelefon.ucMask = "";
            this.ucTelefon.ucNullable = true;
            this.ucTelefon.ucOK = false;
            this.ucTelefon.ucPassMask = false;
            this.ucTelefon.ucReadOnly = false;
            this.ucTelefon.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucTelefon.ucTextLabel = "Телефон";
            this.ucTelefon.ucTextValue = "";
            this.ucTelefon.ucValOK = true;
            this.ucTelefon.ucWidthLabel = 150;
            this.ucTelefon.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucAdres
            // 
            this.ucAdres.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucAdres.Location = new System.Drawing.Point(0, 72);
            this.ucAdres.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucAdres.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucAdres.Name = "ucAdres";
            this.ucAdres.ParentControl = null;
            this.ucAdres.Size = new System.Drawing.Size(927, 24);
            this.ucAdres.TabIndex = 4;
            this.ucAdres.ucChanged = false;
            this.ucAdres.ucCheckOK = true;
            this.ucAdres.ucClearButton = false;
            this.ucAdres.ucDataType = xmlControl.euDataType.dtText;
            this.ucAdres.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucAdres.ucDoubleValue = 0D;
            this.ucAdres.ucIntValue = 0;
            this.ucAdres.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucAdres.ucMask = "";
            this.ucAdres.ucNullable = true;
            this.ucAdres.ucOK = false;
            this.ucAdres.ucPassMask = false;
            this.ucAdres.ucReadOnly = false;
            this.ucAdres.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucAdres.ucTextLabel = "Адрес";
            this.ucAdres.ucTextValue = "";
            this.ucAdres.ucValOK = true;
            this.ucAdres.ucWidthLabel = 150;
            this.ucAdres.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucContact
            // 
            this.ucContact.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucContact.Location = new System.Drawing.Point(0, 48);
            this.ucContact.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucContact.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucContact.Name = "ucContact";
            this.ucContact.ParentControl = null;
            this.ucContact.Size = new System.Drawing.Size(927, 24);
            this.ucContact.TabIndex = 3;
            this.ucContact.ucChanged = false;
            this.ucContact.ucCheckOK = true;
            this.ucContact.ucClearButton = false;
            this.ucContact.ucDataType = xmlControl.euDataType.dtText;
            this.ucContact.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucContact.ucDoubleValue = 0D;
            this.ucContact.ucIntValue = 0;
            this.ucContact.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucContact.ucMask = "";
            this.ucContact.ucNullable = true;
            this.ucContact.ucOK = false;
            this.ucContact.ucPassMask = false;
            this.ucContact.ucReadOnly = false;
            this.ucContact.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucContact.ucTextLabel = "Контактное лицо";
            this.ucContact.ucTextValue = "";
            this.ucContact.ucValOK = true;
            this.ucContact.ucWidthLabel = 150;
            this.ucContact.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucOwner
            // 
            this.ucOwner.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucOwner.Location = new System.Drawing.Point(0, 24);
            this.ucOwner.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucOwner.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucOwner.Name = "ucOwner";
            this.ucOwner.ParentControl = null;
            this.ucOwner.Size = new System.Drawing.Size(927, 24);
            this.ucOwner.TabIndex = 2;
            this.ucOwner.ucChanged = false;
            this.ucOwner.ucCheckOK = true;
            this.ucOwner.ucClearButton = false;
            this.ucOwner.ucDataType = xmlControl.euDataType.dtText;
            this.ucOwner.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucOwner.ucDoubleValue = 0D;
            this.ucOwner.ucIntValue = 0;
            this.ucOwner.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucOwner.ucMask = "";
            this.ucOwner.ucNullable = false;
            this.ucOwner.ucOK = false;
            this.ucOwner.ucPassMask = false;
            this.ucOwner.ucReadOnly = false;
            this.ucOwner.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucOwner.ucTextLabel = "Номер СРО";
            this.ucOwner.ucTextValue = "";
            this.ucOwner.ucValOK = true;
            this.ucOwner.ucWidthLabel = 150;
            this.ucOwner.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucName
            // 
            this.ucName.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucName.Location = new System.Drawing.Point(0, 0);
            this.ucName.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucName.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucName.Name = "ucName";
            this.ucName.ParentControl = null;
            this.ucName.Size = new System.Drawing.Size(927, 24);
            this.ucName.TabIndex = 1;
            this.ucName.ucChanged = false;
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
            this.ucName.ucTextLabel = "Наименование";
            this.ucName.ucTextValue = "";
            this.ucName.ucValOK = true;
            this.ucName.ucWidthLabel = 150;
            this.ucName.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucPassword
            // 
            this.ucPassword.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucPassword.Location = new System.Drawing.Point(0, 168);
            this.ucPassword.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucPassword.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucPassword.Name = "ucPassword";
            this.ucPassword.ParentControl = null;
            this.ucPassword.Size = new System.Drawing.Size(927, 24);
            this.ucPassword.TabIndex = 16;
            this.ucPassword.ucChanged = false;
            this.ucPassword.ucCheckOK = true;
            this.ucPassword.ucClearButton = false;
            this.ucPassword.ucDataType = xmlControl.euDataType.dtText;
            this.ucPassword.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucPassword.ucDoubleValue = 0D;
            this.ucPassword.ucIntValue = 0;
            this.ucPassword.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucPassword.ucMask = "";
            this.ucPassword.ucNullable = false;
            this.ucPassword.ucOK = false;
            this.ucPassword.ucPassMask = false;
            this.ucPassword.ucReadOnly = false;
            this.ucPassword.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucPassword.ucTextLabel = "Пароль";
            this.ucPassword.ucTextValue = "";
            this.ucPassword.ucValOK = true;
            this.ucPassword.ucWidthLabel = 150;
            this.ucPassword.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // frmEditSro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(927, 262);
            this.Controls.Add(this.ucPassword);
            this.Controls.Add(this.rbNoActive);
            this.Controls.Add(this.rbActive);
            this.Controls.Add(this.rbMine);
            this.Controls.Add(this.rbOff);
            this.Controls.Add(this.ucMailSro);
            this.Controls.Add(this.ucEmail);
            this.Controls.Add(this.ucTelefon);
            this.Controls.Add(this.ucAdres);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.ucContact);
            this.Controls.Add(this.ucOwner);
            this.Controls.Add(this.ucName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "frmEditSro";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "СРО";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmEditCompany_KeyDown);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private alvaVel.ucText ucName;
        private alvaVel.ucText ucOwner;
        private alvaVel.ucText ucAdres;
        private alvaVel.ucText ucTelefon;
        private alvaVel.ucText ucEmail;
        private alvaVel.ucText ucContact;
        private alvaVel.ucText ucMailSro;
        private System.Windows.Forms.RadioButton rbOff;
        private System.Windows.Forms.RadioButton rbMine;
        private System.Windows.Forms.RadioButton rbActive;
        private System.Windows.Forms.RadioButton rbNoActive;
        private alvaVel.ucText ucPassword;
    }
}
