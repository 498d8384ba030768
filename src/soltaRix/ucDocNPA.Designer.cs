namespace soltaRix
{
    partial class ucDocNPA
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.ucDescription = new alvaVel.ucLabelMemo();
            this.panel5 = new System.Windows.Forms.Panel();
            this.ucStatus = new alvaVel.ucLabel();
            this.ucDateUse = new alvaVel.ucLabel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ucRekIn = new alvaVel.ucLabel();
            this.ucDateIN = new alvaVel.ucLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ucTypeName = new alvaVel.ucLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ucTypeUse = new alvaVel.ucLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lstStrax = new alvaVel.ucTextGrid();
            this.ucFilter = new alvaVel.ucText();
            this.ucFile1 = new ucFile();
            this.panel1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ucDescription);
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel1.Location = new System.Drawing.Point(3, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(636, 159);
            this.panel1.TabIndex = 1;
            // 
            // ucDescription
            // 
            this.ucDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDescription.Location = new System.Drawing.Point(0, 96);
            this.ucDescription.Margin = new System.Windows.Forms.Padding(0);
            this.ucDescription.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucDescription.Name = "ucDescription";
            this.ucDescription.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucDescription.Size = new System.Drawing.Size(636, 63);
            this.ucDescription.TabIndex = 4;
            this.ucDescription.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucDescription.ucTextLabel = "Примечание";
            this.ucDescription.ucTextValue = "Подпись";
            this.ucDescription.ucWidthLabel = 110;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.ucStatus);
            this.panel5.Controls.Add(this.ucDateUse);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 72);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(636, 24);
            this.panel5.TabIndex = 5;
            // 
            // ucStatus
            // 
            this.ucStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucStatus.Location = new System.Drawing.Point(0, 0);
            this.ucStatus.Margin = new System.Windows.Forms.Padding(0);
            this.ucStatus.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucStatus.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucStatus.Name = "ucStatus";
            this.ucStatus.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucStatus.Size = new System.Drawing.Size(419, 24);
            this.ucStatus.TabIndex = 0;
            this.ucStatus.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucStatus.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucStatus.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucStatus.ucTextLabel = "Статус документа";
            this.ucStatus.ucTextValue = "Подпись";
            this.ucStatus.ucWidthLabel = 110;
            // 
            // ucDateUse
            // 
            this.ucDateUse.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucDateUse.Location = new System.Drawing.Point(419, 0);
            this.ucDateUse.Margin = new System.Windows.Forms.Padding(0);
            this.ucDateUse.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDateUse.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucDateUse.Name = "ucDateUse";
            this.ucDateUse.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucDateUse.Size = new System.Drawing.Size(217, 24);
            this.ucDateUse.TabIndex = 1;
            this.ucDateUse.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucDateUse.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDateUse.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDateUse.ucTextLabel = "Дата вступления";
            this.ucDateUse.ucTextValue = "Подпись";
            this.ucDateUse.ucWidthLabel = 100;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.ucRekIn);
            this.panel4.Controls.Add(this.ucDateIN);
            this.panel4.Controls.Add(this.ucFile1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 48);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(636, 24);
            this.panel4.TabIndex = 2;
            // 
            // ucRekIn
            // 
            this.ucRekIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucRekIn.Location = new System.Drawing.Point(0, 0);
            this.ucRekIn.Margin = new System.Windows.Forms.Padding(0);
            this.ucRekIn.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucRekIn.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucRekIn.Name = "ucRekIn";
            this.ucRekIn.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucRekIn.Size = new System.Drawing.Size(226, 24);
            this.ucRekIn.TabIndex = 0;
            this.ucRekIn.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucRekIn.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucRekIn.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucRekIn.ucTextLabel = "Номер";
            this.ucRekIn.ucTextValue = "Подпись";
            this.ucRekIn.ucWidthLabel = 110;
            // 
            // ucDateIN
            // 
            this.ucDateIN.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucDateIN.Location = new System.Drawing.Point(226, 0);
            this.ucDateIN.Margin = new System.Windows.Forms.Padding(0);
            this.ucDateIN.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDateIN.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucDateIN.Name = "ucDateIN";
            this.ucDateIN.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucDateIN.Size = new System.Drawing.Size(193, 24);
            this.ucDateIN.TabIndex = 1;
            this.ucDateIN.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucDateIN.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDateIN.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDateIN.ucTextLabel = "Дата";
            this.ucDateIN.ucTextValue = "Подпись";
            this.ucDateIN.ucWidthLabel = 100;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ucTypeName);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 24);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(636, 24);
            this.panel2.TabIndex = 0;
            // 
            // ucTypeName
            // 
            this.ucTypeName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTypeName.Location = new System.Drawing.Point(0, 0);
            this.ucTypeName.Margin = new System.Windows.Forms.Padding(0);
            this.ucTypeName.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucTypeName.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucTypeName.Name = "ucTypeName";
            this.ucTypeName.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucTypeName.Size = new System.Drawing.Size(636, 24);
            this.ucTypeName.TabIndex = 0;
            this.ucTypeName.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucTypeName.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucTypeName.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucTypeName.ucTextLabel = "Наименование";
            this.ucTypeName.ucTextValue = "Наименование";
            this.ucTypeName.ucWidthLabel = 110;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.ucTypeUse);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(636, 24);
            this.panel3.TabIndex = 1;
            // 
            // ucTypeUse
            // 
            this.ucTypeUse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTypeUse.Location = new System.Drawing.Point(0, 0);
            this.ucTypeUse.Margin = new System.Windows.Forms.Padding(0);
            this.ucTypeUse.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucTypeUse.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucTypeUse.Name = "ucTypeUse";
            this.ucTypeUse.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucTypeUse.Size = new System.Drawing.Size(636, 24);
            this.ucTypeUse.TabIndex = 0;
            this.ucTypeUse.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucTypeUse.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucTypeUse.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucTypeUse.ucTextLabel = "Тип НПА";
            this.ucTypeUse.ucTextValue = "Подпись";
            this.ucTypeUse.ucWidthLabel = 110;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox1.Location = new System.Drawing.Point(0, 176);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(642, 178);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Информация о документе";
            // 
            // lstStrax
            // 
            this.lstStrax.Current = null;
            this.lstStrax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstStrax.Location = new System.Drawing.Point(0, 24);
            this.lstStrax.Name = "lstStrax";
            this.lstStrax.Size = new System.Drawing.Size(642, 152);
            this.lstStrax.TabIndex = 0;
            this.lstStrax.ucDblClickSelect = false;
            this.lstStrax.ucDockMenu = System.Windows.Forms.DockStyle.Right;
            this.lstStrax.ucViewButton = false;
            this.lstStrax.ucViewHeader = true;
            this.lstStrax.ucViewMenu = true;
            this.lstStrax.SprChangedEvent += new xmlControl.gkoSprChangedEvent(this.lstStrax_SprChangedEvent);
            this.lstStrax.SprActionEvent += new xmlControl.gkoSprActionEvent(this.lstStrax_SprActionEvent);
            this.lstStrax.SprSortedEvent += new xmlControl.gkoSprSortedEvent(this.lstStrax_SprSortedEvent);
            // 
            // ucFilter
            // 
            this.ucFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucFilter.Location = new System.Drawing.Point(0, 0);
            this.ucFilter.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucFilter.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucFilter.Name = "ucFilter";
            this.ucFilter.ParentControl = null;
            this.ucFilter.Size = new System.Drawing.Size(642, 24);
            this.ucFilter.TabIndex = 3;
            this.ucFilter.ucChanged = false;
            this.ucFilter.ucCheckOK = true;
            this.ucFilter.ucClearButton = false;
            this.ucFilter.ucDataType = xmlControl.euDataType.dtText;
            this.ucFilter.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucFilter.ucDoubleValue = 0D;
            this.ucFilter.ucIntValue = 0;
            this.ucFilter.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucFilter.ucMask = "";
            this.ucFilter.ucNullable = true;
            this.ucFilter.ucOK = false;
            this.ucFilter.ucPassMask = false;
            this.ucFilter.ucReadOnly = false;
            this.ucFilter.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucFilter.ucTextLabel = "Фильтр";
            this.ucFilter.ucTextValue = "";
            this.ucFilter.ucValOK = true;
            this.ucFilter.ucWidthLabel = 83;
            this.ucFilter.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucFilter_TextChangedEvent);
            // 
            // ucFile1
            // 
            this.ucFile1.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucFile1.Location = new System.Drawing.Point(419, 0);
            this.ucFile1.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucFile1.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucFile1.Name = "ucFile1";
            this.ucFile1.Size = new System.Drawing.Size(217, 24);
            this.ucFile1.TabIndex = 5;
            this.ucFile1.ucTextLabel = "Файлы образа";
            this.ucFile1.ucWidthLabel = 83;
            // 
            // ucDocNPA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lstStrax);
            this.Controls.Add(this.ucFilter);
            this.Controls.Add(this.groupBox1);
            this.Name = "ucDocNPA";
            this.Size = new System.Drawing.Size(642, 354);
            this.panel1.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private alvaVel.ucLabel ucTypeName;
        private System.Windows.Forms.Panel panel3;
        private alvaVel.ucLabel ucTypeUse;
        private System.Windows.Forms.Panel panel4;
        private alvaVel.ucLabel ucDateIN;
        private alvaVel.ucLabel ucRekIn;
        private alvaVel.ucLabelMemo ucDescription;
        private System.Windows.Forms.GroupBox groupBox1;
        private ucFile ucFile1;
        public alvaVel.ucTextGrid lstStrax;
        private System.Windows.Forms.Panel panel5;
        private alvaVel.ucLabel ucStatus;
        private alvaVel.ucLabel ucDateUse;
        private alvaVel.ucText ucFilter;
    }
}
