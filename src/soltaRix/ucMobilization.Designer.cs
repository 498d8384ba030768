namespace soltaRix
{
    partial class ucMobilization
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ucEndDate = new alvaVel.ucLabel();
            this.ucStartDate = new alvaVel.ucLabel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.ucAddress = new alvaVel.ucLabel();
            this.ucO = new alvaVel.ucLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ucEmail = new alvaVel.ucLabel();
            this.ucI = new alvaVel.ucLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ucTelephone = new alvaVel.ucLabel();
            this.ucF = new alvaVel.ucLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lstStrax = new alvaVel.ucTextGrid();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.panel6);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel1.Location = new System.Drawing.Point(3, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(856, 100);
            this.panel1.TabIndex = 1;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.ucEndDate);
            this.panel4.Controls.Add(this.ucStartDate);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 72);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(856, 24);
            this.panel4.TabIndex = 8;
            // 
            // ucEndDate
            // 
            this.ucEndDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucEndDate.Location = new System.Drawing.Point(348, 0);
            this.ucEndDate.Margin = new System.Windows.Forms.Padding(0);
            this.ucEndDate.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucEndDate.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucEndDate.Name = "ucEndDate";
            this.ucEndDate.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucEndDate.Size = new System.Drawing.Size(508, 24);
            this.ucEndDate.TabIndex = 2;
            this.ucEndDate.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucEndDate.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucEndDate.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucEndDate.ucTextLabel = "Окончание";
            this.ucEndDate.ucTextValue = "Подпись";
            this.ucEndDate.ucWidthLabel = 110;
            // 
            // ucStartDate
            // 
            this.ucStartDate.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucStartDate.Location = new System.Drawing.Point(0, 0);
            this.ucStartDate.Margin = new System.Windows.Forms.Padding(0);
            this.ucStartDate.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucStartDate.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucStartDate.Name = "ucStartDate";
            this.ucStartDate.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucStartDate.Size = new System.Drawing.Size(348, 24);
            this.ucStartDate.TabIndex = 1;
            this.ucStartDate.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucStartDate.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucStartDate.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucStartDate.ucTextLabel = "Начало";
            this.ucStartDate.ucTextValue = "Подпись";
            this.ucStartDate.ucWidthLabel = 120;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.ucAddress);
            this.panel6.Controls.Add(this.ucO);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 48);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(856, 24);
            this.panel6.TabIndex = 4;
            // 
            // ucAddress
            // 
            this.ucAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucAddress.Location = new System.Drawing.Point(348, 0);
            this.ucAddress.Margin = new System.Windows.Forms.Padding(0);
            this.ucAddress.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucAddress.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucAddress.Name = "ucAddress";
            this.ucAddress.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucAddress.Size = new System.Drawing.Size(508, 24);
            this.ucAddress.TabIndex = 1;
            this.ucAddress.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucAddress.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucAddress.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucAddress.ucTextLabel = "Адрес";
            this.ucAddress.ucTextValue = "Подпись";
            this.ucAddress.ucWidthLabel = 110;
            // 
            // ucO
            // 
            this.ucO.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucO.Location = new System.Drawing.Point(0, 0);
            this.ucO.Margin = new System.Windows.Forms.Padding(0);
            this.ucO.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucO.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucO.Name = "ucO";
            this.ucO.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucO.Size = new System.Drawing.Size(348, 24);
            this.ucO.TabIndex = 1;
            this.ucO.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucO.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucO.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucO.ucTextLabel = "Отчество";
            this.ucO.ucTextValue = "Подпись";
            this.ucO.ucWidthLabel = 120;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.ucEmail);
            this.panel3.Controls.Add(this.ucI);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 24);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(856, 24);
            this.panel3.TabIndex = 1;
            // 
            // ucEmail
            // 
            this.ucEmail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucEmail.Location = new System.Drawing.Point(348, 0);
            this.ucEmail.Margin = new System.Windows.Forms.Padding(0);
            this.ucEmail.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucEmail.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucEmail.Name = "ucEmail";
            this.ucEmail.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucEmail.Size = new System.Drawing.Size(508, 24);
            this.ucEmail.TabIndex = 1;
            this.ucEmail.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucEmail.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucEmail.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucEmail.ucTextLabel = "Эл. почта";
            this.ucEmail.ucTextValue = "Подпись";
            this.ucEmail.ucWidthLabel = 110;
            // 
            // ucI
            // 
            this.ucI.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucI.Location = new System.Drawing.Point(0, 0);
            this.ucI.Margin = new System.Windows.Forms.Padding(0);
            this.ucI.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucI.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucI.Name = "ucI";
            this.ucI.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucI.Size = new System.Drawing.Size(348, 24);
            this.ucI.TabIndex = 1;
            this.ucI.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucI.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucI.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucI.ucTextLabel = "Имя";
            this.ucI.ucTextValue = "Подпись";
            this.ucI.ucWidthLabel = 120;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ucTelephone);
            this.panel2.Controls.Add(this.ucF);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(856, 24);
            this.panel2.TabIndex = 0;
            // 
            // ucTelephone
            // 
            this.ucTelephone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTelephone.Location = new System.Drawing.Point(348, 0);
            this.ucTelephone.Margin = new System.Windows.Forms.Padding(0);
            this.ucTelephone.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucTelephone.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucTelephone.Name = "ucTelephone";
            this.ucTelephone.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucTelephone.Size = new System.Drawing.Size(508, 24);
            this.ucTelephone.TabIndex = 1;
            this.ucTelephone.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucTelephone.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucTelephone.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucTelephone.ucTextLabel = "Телефон";
            this.ucTelephone.ucTextValue = "Подпись";
            this.ucTelephone.ucWidthLabel = 110;
            // 
            // ucF
            // 
            this.ucF.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucF.Location = new System.Drawing.Point(0, 0);
            this.ucF.Margin = new System.Windows.Forms.Padding(0);
            this.ucF.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucF.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucF.Name = "ucF";
            this.ucF.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucF.Size = new System.Drawing.Size(348, 24);
            this.ucF.TabIndex = 0;
            this.ucF.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucF.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucF.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucF.ucTextLabel = "Фамилия";
            this.ucF.ucTextValue = "Подпись";
            this.ucF.ucWidthLabel = 120;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox1.Location = new System.Drawing.Point(0, 367);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(862, 119);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Информация о мобилизации";
            // 
            // lstStrax
            // 
            this.lstStrax.Current = null;
            this.lstStrax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstStrax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lstStrax.Location = new System.Drawing.Point(0, 0);
            this.lstStrax.Name = "lstStrax";
            this.lstStrax.Size = new System.Drawing.Size(862, 367);
            this.lstStrax.TabIndex = 0;
            this.lstStrax.ucDblClickSelect = false;
            this.lstStrax.ucDockMenu = System.Windows.Forms.DockStyle.Right;
            this.lstStrax.ucViewButton = false;
            this.lstStrax.ucViewHeader = true;
            this.lstStrax.ucViewMenu = true;
            this.lstStrax.SprChangedEvent += new xmlControl.gkoSprChangedEvent(this.lstStrax_SprChangedEvent);
            this.lstStrax.SprActionEvent += new xmlControl.gkoSprActionEvent(this.lstStrax_SprActionEvent);
            // 
            // ucMobilization
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lstStrax);
            this.Controls.Add(this.groupBox1);
            this.Name = "ucMobilization";
            this.Size = new System.Drawing.Size(862, 486);
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private alvaVel.ucLabel ucTelephone;
        private alvaVel.ucLabel ucF;
        private System.Windows.Forms.Panel panel3;
        private alvaVel.ucLabel ucI;
        private alvaVel.ucLabel ucEmail;
        private System.Windows.Forms.Panel panel6;
        private alvaVel.ucLabel ucO;
        private alvaVel.ucLabel ucAddress;
        private System.Windows.Forms.GroupBox groupBox1;
        private alvaVel.ucTextGrid lstStrax;
        private System.Windows.Forms.Panel panel4;
        private alvaVel.ucLabel ucStartDate;
        private alvaVel.ucLabel ucEndDate;
    }
}
