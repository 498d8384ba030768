namespace soltaRix
{
    partial class ucWork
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
            this.ucDesc = new alvaVel.ucLabel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ucEndDate = new alvaVel.ucLabel();
            this.ucStartDate = new alvaVel.ucLabel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.ucFaks = new alvaVel.ucLabel();
            this.ucTelefon = new alvaVel.ucLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ucAdres = new alvaVel.ucLabel();
            this.ucDolg = new alvaVel.ucLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ucName = new alvaVel.ucLabel();
            this.ucType = new alvaVel.ucLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lstStrax = new alvaVel.ucTextGrid();
            this.ucStopDate = new alvaVel.ucLabel();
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
            this.panel1.Controls.Add(this.ucDesc);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.panel6);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel1.Location = new System.Drawing.Point(3, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(856, 122);
            this.panel1.TabIndex = 1;
            // 
            // ucDesc
            // 
            this.ucDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDesc.Location = new System.Drawing.Point(0, 96);
            this.ucDesc.Margin = new System.Windows.Forms.Padding(0);
            this.ucDesc.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDesc.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucDesc.Name = "ucDesc";
            this.ucDesc.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucDesc.Size = new System.Drawing.Size(856, 24);
            this.ucDesc.TabIndex = 7;
            this.ucDesc.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucDesc.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDesc.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDesc.ucTextLabel = "Примечание";
            this.ucDesc.ucTextValue = "Подпись";
            this.ucDesc.ucWidthLabel = 120;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.ucStopDate);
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
            this.ucEndDate.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucEndDate.Location = new System.Drawing.Point(255, 0);
            this.ucEndDate.Margin = new System.Windows.Forms.Padding(0);
            this.ucEndDate.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucEndDate.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucEndDate.Name = "ucEndDate";
            this.ucEndDate.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucEndDate.Size = new System.Drawing.Size(255, 24);
            this.ucEndDate.TabIndex = 2;
            this.ucEndDate.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucEndDate.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucEndDate.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucEndDate.ucTextLabel = "Дата окончания ТД";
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
            this.ucStartDate.Size = new System.Drawing.Size(255, 24);
            this.ucStartDate.TabIndex = 1;
            this.ucStartDate.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucStartDate.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucStartDate.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucStartDate.ucTextLabel = "Дата заключения ТД";
            this.ucStartDate.ucTextValue = "Подпись";
            this.ucStartDate.ucWidthLabel = 120;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.ucFaks);
            this.panel6.Controls.Add(this.ucTelefon);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 48);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(856, 24);
            this.panel6.TabIndex = 4;
            // 
            // ucFaks
            // 
            this.ucFaks.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucFaks.Location = new System.Drawing.Point(255, 0);
            this.ucFaks.Margin = new System.Windows.Forms.Padding(0);
            this.ucFaks.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucFaks.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucFaks.Name = "ucFaks";
            this.ucFaks.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucFaks.Size = new System.Drawing.Size(255, 24);
            this.ucFaks.TabIndex = 1;
            this.ucFaks.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucFaks.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucFaks.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucFaks.ucTextLabel = "Факс";
            this.ucFaks.ucTextValue = "Подпись";
            this.ucFaks.ucWidthLabel = 110;
            // 
            // ucTelefon
            // 
            this.ucTelefon.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucTelefon.Location = new System.Drawing.Point(0, 0);
            this.ucTelefon.Margin = new System.Windows.Forms.Padding(0);
            this.ucTelefon.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucTelefon.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucTelefon.Name = "ucTelefon";
            this.ucTelefon.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucTelefon.Size = new System.Drawing.Size(255, 24);
            this.ucTelefon.TabIndex = 1;
            this.ucTelefon.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucTelefon.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucTelefon.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucTelefon.ucTextLabel = "Телефон";
            this.ucTelefon.ucTextValue = "Подпись";
            this.ucTelefon.ucWidthLabel = 120;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.ucAdres);
            this.panel3.Controls.Add(this.ucDolg);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 24);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(856, 24);
            this.panel3.TabIndex = 1;
            // 
            // ucAdres
            // 
            this.ucAdres.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucAdres.Location = new System.Drawing.Point(255, 0);
            this.ucAdres.Margin = new System.Windows.Forms.Padding(0);
            this.ucAdres.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucAdres.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucAdres.Name = "ucAdres";
            this.ucAdres.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucAdres.Size = new System.Drawing.Size(601, 24);
            this.ucAdres.TabIndex = 1;
            this.ucAdres.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucAdres.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucAdres.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucAdres.ucTextLabel = "Адрес";
            this.ucAdres.ucTextValue = "Подпись";
            this.ucAdres.ucWidthLabel = 110;
            // 
            // ucDolg
            // 
            this.ucDolg.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucDolg.Location = new System.Drawing.Point(0, 0);
            this.ucDolg.Margin = new System.Windows.Forms.Padding(0);
            this.ucDolg.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDolg.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucDolg.Name = "ucDolg";
            this.ucDolg.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucDolg.Size = new System.Drawing.Size(255, 24);
            this.ucDolg.TabIndex = 1;
            this.ucDolg.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucDolg.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDolg.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDolg.ucTextLabel = "Должность";
            this.ucDolg.ucTextValue = "Подпись";
            this.ucDolg.ucWidthLabel = 120;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ucName);
            this.panel2.Controls.Add(this.ucType);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(856, 24);
            this.panel2.TabIndex = 0;
            // 
            // ucName
            // 
            this.ucName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucName.Location = new System.Drawing.Point(255, 0);
            this.ucName.Margin = new System.Windows.Forms.Padding(0);
            this.ucName.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucName.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucName.Name = "ucName";
            this.ucName.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucName.Size = new System.Drawing.Size(601, 24);
            this.ucName.TabIndex = 1;
            this.ucName.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucName.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucName.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucName.ucTextLabel = "Компания";
            this.ucName.ucTextValue = "Подпись";
            this.ucName.ucWidthLabel = 110;
            // 
            // ucType
            // 
            this.ucType.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucType.Location = new System.Drawing.Point(0, 0);
            this.ucType.Margin = new System.Windows.Forms.Padding(0);
            this.ucType.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucType.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucType.Name = "ucType";
            this.ucType.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucType.Size = new System.Drawing.Size(255, 24);
            this.ucType.TabIndex = 0;
            this.ucType.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucType.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucType.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucType.ucTextLabel = "Тип";
            this.ucType.ucTextValue = "Подпись";
            this.ucType.ucWidthLabel = 120;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox1.Location = new System.Drawing.Point(0, 345);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(862, 141);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Информация о месте работы";
            // 
            // lstStrax
            // 
            this.lstStrax.Current = null;
            this.lstStrax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstStrax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lstStrax.Location = new System.Drawing.Point(0, 0);
            this.lstStrax.Name = "lstStrax";
            this.lstStrax.Size = new System.Drawing.Size(862, 345);
            this.lstStrax.TabIndex = 0;
            this.lstStrax.ucDblClickSelect = false;
            this.lstStrax.ucDockMenu = System.Windows.Forms.DockStyle.Right;
            this.lstStrax.ucViewButton = false;
            this.lstStrax.ucViewHeader = true;
            this.lstStrax.ucViewMenu = true;
            this.lstStrax.SprChangedEvent += new xmlControl.gkoSprChangedEvent(this.lstStrax_SprChangedEvent);
            this.lstStrax.SprActionEvent += new xmlControl.gkoSprActionEvent(this.lstStrax_SprActionEvent);
            // 
            // ucStopDate
            // 
            this.ucStopDate.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucStopDate.Location = new System.Drawing.Point(510, 0);
            this.ucStopDate.Margin = new System.Windows.Forms.Padding(0);
            this.ucStopDate.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucStopDate.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucStopDate.Name = "ucStopDate";
            this.ucStopDate.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucStopDate.Size = new System.Drawing.Size(225, 24);
            this.ucStopDate.TabIndex = 3;
            this.ucStopDate.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucStopDate.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucStopDate.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucStopDate.ucTextLabel = "Дата прекращения КД";
            this.ucStopDate.ucTextValue = "Подпись";
            this.ucStopDate.ucWidthLabel = 130;
            // 
            // ucWork
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lstStrax);
            this.Controls.Add(this.groupBox1);
            this.Name = "ucWork";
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

        private alvaVel.ucTextGrid lstStrax;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private alvaVel.ucLabel ucName;
        private alvaVel.ucLabel ucType;
        private System.Windows.Forms.Panel panel3;
        private alvaVel.ucLabel ucDolg;
        private alvaVel.ucLabel ucAdres;
        private System.Windows.Forms.Panel panel6;
        private alvaVel.ucLabel ucTelefon;
        private alvaVel.ucLabel ucFaks;
        private System.Windows.Forms.GroupBox groupBox1;
        private alvaVel.ucLabel ucDesc;
        private System.Windows.Forms.Panel panel4;
        private alvaVel.ucLabel ucStartDate;
        private alvaVel.ucLabel ucEndDate;
        private alvaVel.ucLabel ucStopDate;
    }
}
