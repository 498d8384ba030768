namespace soltaRix
{
    partial class frmEditSubjectSmall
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
            this.ucO = new alvaVel.ucText();
            this.ucI = new alvaVel.ucText();
            this.ucF = new alvaVel.ucText();
            this.ucSNILS = new alvaVel.ucText();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.button2);
            this.panel3.Controls.Add(this.button1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 181);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(418, 32);
            this.panel3.TabIndex = 13;
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(257, 4);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 15;
            this.button2.Text = "Отмена";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Enabled = false;
            this.button1.Location = new System.Drawing.Point(338, 4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 14;
            this.button1.Text = "Сохранить";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // ucO
            // 
            this.ucO.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucO.Location = new System.Drawing.Point(0, 48);
            this.ucO.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucO.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucO.Name = "ucO";
            this.ucO.ParentControl = null;
            this.ucO.Size = new System.Drawing.Size(418, 24);
            this.ucO.TabIndex = 4;
            this.ucO.ucChanged = false;
            this.ucO.ucCheckOK = true;
            this.ucO.ucClearButton = false;
            this.ucO.ucDataType = xmlControl.euDataType.dtText;
            this.ucO.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucO.ucDoubleValue = 0D;
            this.ucO.ucIntValue = 0;
            this.ucO.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucO.ucMask = "";
            this.ucO.ucNullable = false;
            this.ucO.ucOK = false;
            this.ucO.ucPassMask = false;
            this.ucO.ucReadOnly = false;
            this.ucO.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucO.ucTextLabel = "Отчество";
            this.ucO.ucTextValue = "";
            this.ucO.ucWidthLabel = 60;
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
            this.ucI.Size = new System.Drawing.Size(418, 24);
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
            this.ucI.ucNullable = false;
            this.ucI.ucOK = false;
            this.ucI.ucPassMask = false;
            this.ucI.ucReadOnly = false;
            this.ucI.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucI.ucTextLabel = "Имя";
            this.ucI.ucTextValue = "";
            this.ucI.ucWidthLabel = 60;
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
            this.ucF.Size = new System.Drawing.Size(418, 24);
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
            this.ucF.ucNullable = false;
            this.ucF.ucOK = false;
            this.ucF.ucPassMask = false;
            this.ucF.ucReadOnly = false;
            this.ucF.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucF.ucTextLabel = "Фамилия";
            this.ucF.ucTextValue = "";
            this.ucF.ucWidthLabel = 60;
            this.ucF.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucSNILS
            // 
            this.ucSNILS.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucSNILS.Location = new System.Drawing.Point(0, 72);
            this.ucSNILS.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucSNILS.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucSNILS.Name = "ucSNILS";
            this.ucSNILS.ParentControl = null;
            this.ucSNILS.Size = new System.Drawing.Size(418, 24);
            this.ucSNILS.TabIndex = 14;
            this.ucSNILS.ucChanged = false;
            this.ucSNILS.ucCheckOK = true;
            this.ucSNILS.ucClearButton = false;
            this.ucSNILS.ucDataType = xmlControl.euDataType.dtSNILS;
            this.ucSNILS.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucSNILS.ucDoubleValue = 0D;
            this.ucSNILS.ucIntValue = 0;
            this.ucSNILS.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucSNILS.ucMask = "";
            this.ucSNILS.ucNullable = false;
            this.ucSNILS.ucOK = false;
            this.ucSNILS.ucPassMask = false;
            this.ucSNILS.ucReadOnly = false;
            this.ucSNILS.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucSNILS.ucTextLabel = "СНИЛС";
            this.ucSNILS.ucTextValue = "";
            this.ucSNILS.ucWidthLabel = 60;
            this.ucSNILS.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // frmEditSubjectSmall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(418, 213);
            this.Controls.Add(this.ucSNILS);
            this.Controls.Add(this.ucO);
            this.Controls.Add(this.ucI);
            this.Controls.Add(this.ucF);
            this.Controls.Add(this.panel3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "frmEditSubjectSmall";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Редактирование";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmEditSubject_KeyDown);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private alvaVel.ucText ucO;
        private alvaVel.ucText ucI;
        private alvaVel.ucText ucF;
        private alvaVel.ucText ucSNILS;
    }
}
