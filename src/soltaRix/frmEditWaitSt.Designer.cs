namespace soltaRix
{
    partial class frmEditWaitSt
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
            this.ucOsn = new alvaVel.ucText();
            this.ucDate_Prot = new alvaVel.ucText();
            this.ucNum_Prot = new alvaVel.ucText();
            this.ucSrok = new alvaVel.ucText();
            this.ucDate = new alvaVel.ucText();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.button2);
            this.panel3.Controls.Add(this.button1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 160);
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
            // ucOsn
            // 
            this.ucOsn.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucOsn.Location = new System.Drawing.Point(0, 96);
            this.ucOsn.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucOsn.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucOsn.Name = "ucOsn";
            this.ucOsn.ParentControl = null;
            this.ucOsn.Size = new System.Drawing.Size(695, 24);
            this.ucOsn.TabIndex = 4;
            this.ucOsn.ucChanged = false;
            this.ucOsn.ucCheckOK = true;
            this.ucOsn.ucClearButton = false;
            this.ucOsn.ucDataType = xmlControl.euDataType.dtText;
            this.ucOsn.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucOsn.ucDoubleValue = 0F;
            this.ucOsn.ucIntValue = 0;
            this.ucOsn.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucOsn.ucMask = "";
            this.ucOsn.ucNullable = true;
            this.ucOsn.ucOK = false;
            this.ucOsn.ucPassMask = false;
            this.ucOsn.ucReadOnly = false;
            this.ucOsn.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucOsn.ucTextLabel = "Основание";
            this.ucOsn.ucTextValue = "";
            this.ucOsn.ucWidthLabel = 160;
            this.ucOsn.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucDate_Prot
            // 
            this.ucDate_Prot.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDate_Prot.Location = new System.Drawing.Point(0, 72);
            this.ucDate_Prot.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDate_Prot.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucDate_Prot.Name = "ucDate_Prot";
            this.ucDate_Prot.ParentControl = null;
            this.ucDate_Prot.Size = new System.Drawing.Size(695, 24);
            this.ucDate_Prot.TabIndex = 3;
            this.ucDate_Prot.ucChanged = false;
            this.ucDate_Prot.ucCheckOK = true;
            this.ucDate_Prot.ucClearButton = false;
            this.ucDate_Prot.ucDataType = xmlControl.euDataType.dtDate;
            this.ucDate_Prot.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucDate_Prot.ucDoubleValue = 0F;
            this.ucDate_Prot.ucIntValue = 0;
            this.ucDate_Prot.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDate_Prot.ucMask = "";
            this.ucDate_Prot.ucNullable = true;
            this.ucDate_Prot.ucOK = false;
            this.ucDate_Prot.ucPassMask = false;
            this.ucDate_Prot.ucReadOnly = false;
            this.ucDate_Prot.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDate_Prot.ucTextLabel = "Дата протокола";
            this.ucDate_Prot.ucTextValue = "";
            this.ucDate_Prot.ucWidthLabel = 160;
            this.ucDate_Prot.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucNum_Prot
            // 
            this.ucNum_Prot.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucNum_Prot.Location = new System.Drawing.Point(0, 48);
            this.ucNum_Prot.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucNum_Prot.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucNum_Prot.Name = "ucNum_Prot";
            this.ucNum_Prot.ParentControl = null;
            this.ucNum_Prot.Size = new System.Drawing.Size(695, 24);
            this.ucNum_Prot.TabIndex = 2;
            this.ucNum_Prot.ucChanged = false;
            this.ucNum_Prot.ucCheckOK = true;
            this.ucNum_Prot.ucClearButton = false;
            this.ucNum_Prot.ucDataType = xmlControl.euDataType.dtText;
            this.ucNum_Prot.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucNum_Prot.ucDoubleValue = 0F;
            this.ucNum_Prot.ucIntValue = 0;
            this.ucNum_Prot.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucNum_Prot.ucMask = "";
            this.ucNum_Prot.ucNullable = true;
            this.ucNum_Prot.ucOK = false;
            this.ucNum_Prot.ucPassMask = false;
            this.ucNum_Prot.ucReadOnly = false;
            this.ucNum_Prot.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNum_Prot.ucTextLabel = "Номер протокола";
            this.ucNum_Prot.ucTextValue = "";
            this.ucNum_Prot.ucWidthLabel = 160;
            this.ucNum_Prot.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucSrok
            // 
            this.ucSrok.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucSrok.Location = new System.Drawing.Point(0, 24);
            this.ucSrok.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucSrok.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucSrok.Name = "ucSrok";
            this.ucSrok.ParentControl = null;
            this.ucSrok.Size = new System.Drawing.Size(695, 24);
            this.ucSrok.TabIndex = 7;
            this.ucSrok.ucChanged = false;
            this.ucSrok.ucCheckOK = true;
            this.ucSrok.ucClearButton = false;
            this.ucSrok.ucDataType = xmlControl.euDataType.dtText;
            this.ucSrok.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucSrok.ucDoubleValue = 0F;
            this.ucSrok.ucIntValue = 0;
            this.ucSrok.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucSrok.ucMask = "";
            this.ucSrok.ucNullable = true;
            this.ucSrok.ucOK = false;
            this.ucSrok.ucPassMask = false;
            this.ucSrok.ucReadOnly = false;
            this.ucSrok.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucSrok.ucTextLabel = "Срок";
            this.ucSrok.ucTextValue = "";
            this.ucSrok.ucWidthLabel = 160;
            this.ucSrok.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucDate
            // 
            this.ucDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDate.Location = new System.Drawing.Point(0, 0);
            this.ucDate.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDate.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucDate.Name = "ucDate";
            this.ucDate.ParentControl = null;
            this.ucDate.Size = new System.Drawing.Size(695, 24);
            this.ucDate.TabIndex = 1;
            this.ucDate.ucChanged = false;
            this.ucDate.ucCheckOK = true;
            this.ucDate.ucClearButton = false;
            this.ucDate.ucDataType = xmlControl.euDataType.dtDate;
            this.ucDate.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucDate.ucDoubleValue = 0F;
            this.ucDate.ucIntValue = 0;
            this.ucDate.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDate.ucMask = "";
            this.ucDate.ucNullable = true;
            this.ucDate.ucOK = false;
            this.ucDate.ucPassMask = false;
            this.ucDate.ucReadOnly = false;
            this.ucDate.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDate.ucTextLabel = "Дата";
            this.ucDate.ucTextValue = "";
            this.ucDate.ucWidthLabel = 160;
            this.ucDate.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // frmEditWaitSt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(695, 192);
            this.Controls.Add(this.ucOsn);
            this.Controls.Add(this.ucDate_Prot);
            this.Controls.Add(this.ucNum_Prot);
            this.Controls.Add(this.ucSrok);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.ucDate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "frmEditWaitSt";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Сведения о приостановке";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmEditEducate_KeyDown);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private alvaVel.ucText ucDate;
        private alvaVel.ucText ucNum_Prot;
        private alvaVel.ucText ucOsn;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private alvaVel.ucText ucDate_Prot;
        private alvaVel.ucText ucSrok;
    }
}
