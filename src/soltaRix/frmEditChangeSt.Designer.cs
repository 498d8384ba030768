namespace soltaRix
{
    partial class frmEditChangeSt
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
            this.ucDate_Prot = new alvaVel.ucText();
            this.ucNum_Prot = new alvaVel.ucText();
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
            this.panel3.Size = new System.Drawing.Size(611, 32);
            this.panel3.TabIndex = 6;
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(450, 4);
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
            this.button1.Location = new System.Drawing.Point(531, 4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 7;
            this.button1.Text = "Сохранить";
            this.button1.UseVisualStyleBackColor = true;
          
            // 
            // ucDate_Prot
            // 
            this.ucDate_Prot.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDate_Prot.Location = new System.Drawing.Point(0, 24);
            this.ucDate_Prot.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDate_Prot.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucDate_Prot.Name = "ucDate_Prot";
            this.ucDate_Prot.ParentControl = null;
            this.ucDate_Prot.Size = new System.Drawing.Size(611, 24);
            this.ucDate_Prot.TabIndex = 3;
            this.ucDate_Prot.ucChanged = false;
            this.ucDate_Prot.ucCheckOK = true;
            this.ucDate_Prot.ucClearButton = false;
            this.ucDate_Prot.ucDataType = xmlControl.euDataType.dtDate;
            this.ucDate_Prot.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucDate_Prot.ucDoubleValue = 0;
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
            this.ucDate_Prot.ucWidthLabel = 120;
            this.ucDate_Prot.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucNum_Prot
            // 
            this.ucNum_Prot.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucNum_Prot.Location = new System.Drawing.Point(0, 0);
            this.ucNum_Prot.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucNum_Prot.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucNum_Prot.Name = "ucNum_Prot";
            this.ucNum_Prot.ParentControl = null;
            this.ucNum_Prot.Size = new System.Drawing.Size(611, 24);
            this.ucNum_Prot.TabIndex = 2;
            this.ucNum_Prot.ucChanged = false;
            this.ucNum_Prot.ucCheckOK = true;
            this.ucNum_Prot.ucClearButton = false;
            this.ucNum_Prot.ucDataType = xmlControl.euDataType.dtText;
            this.ucNum_Prot.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucNum_Prot.ucDoubleValue = 0;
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
            this.ucNum_Prot.ucWidthLabel = 120;
            this.ucNum_Prot.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // frmEditChangeSt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(611, 192);
            this.Controls.Add(this.ucDate_Prot);
            this.Controls.Add(this.ucNum_Prot);
            this.Controls.Add(this.panel3);
 
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "frmEditChangeSt";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Сведения об изменении программы";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmEditEducate_KeyDown);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private alvaVel.ucText ucNum_Prot;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private alvaVel.ucText ucDate_Prot;
    }
}
