namespace alvaVel
{
    partial class ucTextAdres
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ucAdrKorp = new alvaVel.ucText();
            this.ucAdrHome = new alvaVel.ucText();
            this.ucAdrSB = new alvaVel.ucTextComboBox();
            this.ucAdrFO = new alvaVel.ucTextComboBox();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ucAdrSB);
            this.panel1.Controls.Add(this.ucAdrFO);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(715, 24);
            this.panel1.TabIndex = 5;
            // 
            // panel3
            // 
            this.panel3.AutoSize = true;
            this.panel3.Controls.Add(this.ucAdrHome);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 24);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(715, 24);
            this.panel3.TabIndex = 7;
            // 
            // ucAdrKorp
            // 
            this.ucAdrKorp.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucAdrKorp.Location = new System.Drawing.Point(0, 48);
            this.ucAdrKorp.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucAdrKorp.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucAdrKorp.Name = "ucAdrKorp";
            this.ucAdrKorp.ParentControl = null;
            this.ucAdrKorp.Size = new System.Drawing.Size(715, 24);
            this.ucAdrKorp.TabIndex = 8;
            this.ucAdrKorp.ucChanged = false;
            this.ucAdrKorp.ucCheckOK = true;
            this.ucAdrKorp.ucDataType = xmlControl.euDataType.dtText;
            this.ucAdrKorp.ucDoubleValue = 0D;
            this.ucAdrKorp.ucIntValue = 0;
            this.ucAdrKorp.ucMask = "";
            this.ucAdrKorp.ucNullable = false;
            this.ucAdrKorp.ucOK = false;
            this.ucAdrKorp.ucPassMask = false;
            this.ucAdrKorp.ucTextLabel = "Адрес для корреспонденции";
            this.ucAdrKorp.ucTextValue = "";
            this.ucAdrKorp.ucWidthLabel = 160;
            this.ucAdrKorp.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucAdrKorp_TextChangedEvent);
            // 
            // ucAdrHome
            // 
            this.ucAdrHome.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucAdrHome.Location = new System.Drawing.Point(0, 0);
            this.ucAdrHome.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucAdrHome.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucAdrHome.Name = "ucAdrHome";
            this.ucAdrHome.ParentControl = null;
            this.ucAdrHome.Size = new System.Drawing.Size(715, 24);
            this.ucAdrHome.TabIndex = 1;
            this.ucAdrHome.ucChanged = false;
            this.ucAdrHome.ucCheckOK = true;
            this.ucAdrHome.ucDataType = xmlControl.euDataType.dtText;
            this.ucAdrHome.ucDoubleValue = 0D;
            this.ucAdrHome.ucIntValue = 0;
            this.ucAdrHome.ucMask = "";
            this.ucAdrHome.ucNullable = false;
            this.ucAdrHome.ucOK = false;
            this.ucAdrHome.ucPassMask = false;
            this.ucAdrHome.ucTextLabel = "Адрес домашний";
            this.ucAdrHome.ucTextValue = "";
            this.ucAdrHome.ucWidthLabel = 160;
            this.ucAdrHome.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucAdrKorp_TextChangedEvent);
            // 
            // ucAdrSB
            // 
            this.ucAdrSB.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucAdrSB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ucAdrSB.Items = null;
            this.ucAdrSB.Location = new System.Drawing.Point(352, 0);
            this.ucAdrSB.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucAdrSB.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucAdrSB.Name = "ucAdrSB";
            this.ucAdrSB.PathKLADR = "";
            this.ucAdrSB.Size = new System.Drawing.Size(268, 24);
            this.ucAdrSB.TabIndex = 2;
            this.ucAdrSB.ucChanged = false;
            this.ucAdrSB.ucNullable = false;
            this.ucAdrSB.ucOK = false;
            this.ucAdrSB.ucTextLabel = "Субъект РФ";
            this.ucAdrSB.ucTextOnly = false;
            this.ucAdrSB.ucTextValue = "";
            this.ucAdrSB.ucValue = -1L;
            this.ucAdrSB.ucWidthLabel = 70;
            this.ucAdrSB.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucAdrKorp_TextChangedEvent);
            // 
            // ucAdrFO
            // 
            this.ucAdrFO.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucAdrFO.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ucAdrFO.Items = null;
            this.ucAdrFO.Location = new System.Drawing.Point(0, 0);
            this.ucAdrFO.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucAdrFO.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucAdrFO.Name = "ucAdrFO";
            this.ucAdrFO.PathKLADR = "";
            this.ucAdrFO.Size = new System.Drawing.Size(352, 24);
            this.ucAdrFO.TabIndex = 1;
            this.ucAdrFO.ucChanged = false;
            this.ucAdrFO.ucNullable = false;
            this.ucAdrFO.ucOK = false;
            this.ucAdrFO.ucTextLabel = "Федеральный округ";
            this.ucAdrFO.ucTextOnly = false;
            this.ucAdrFO.ucTextValue = "";
            this.ucAdrFO.ucValue = -1L;
            this.ucAdrFO.ucWidthLabel = 160;
            this.ucAdrFO.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucAdrFO_TextSprChangedEvent);
            this.ucAdrFO.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucAdrFO_TextChangedEvent);
            // 
            // ucTextAdres
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.ucAdrKorp);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Name = "ucTextAdres";
            this.Size = new System.Drawing.Size(715, 72);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        public ucTextComboBox ucAdrSB;
        public ucTextComboBox ucAdrFO;
        public ucText ucAdrHome;
        public ucText ucAdrKorp;
    }
}
