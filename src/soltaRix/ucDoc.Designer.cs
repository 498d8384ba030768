namespace soltaRix
{
    partial class ucDoc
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
            this.panel4 = new System.Windows.Forms.Panel();
            this.ucRekIn = new alvaVel.ucLabel();
            this.ucDateIN = new alvaVel.ucLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ucTypeName = new alvaVel.ucLabel();
            this.ucFile1 = new soltaRix.ucFile();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lstStrax = new alvaVel.ucTextGrid();
            this.ucNull = new alvaVel.ucLabel();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ucDescription);
            this.panel1.Controls.Add(this.ucNull);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.panel2);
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
            this.ucDescription.Location = new System.Drawing.Point(0, 48);
            this.ucDescription.Margin = new System.Windows.Forms.Padding(0);
            this.ucDescription.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucDescription.Name = "ucDescription";
            this.ucDescription.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucDescription.Size = new System.Drawing.Size(636, 87);
            this.ucDescription.TabIndex = 4;
            this.ucDescription.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucDescription.ucTextLabel = "Примечание";
            this.ucDescription.ucTextValue = "Подпись";
            this.ucDescription.ucWidthLabel = 110;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.ucRekIn);
            this.panel4.Controls.Add(this.ucDateIN);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 24);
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
            this.ucRekIn.Size = new System.Drawing.Size(443, 24);
            this.ucRekIn.TabIndex = 0;
            this.ucRekIn.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucRekIn.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucRekIn.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucRekIn.ucTextLabel = "Серия, номер";
            this.ucRekIn.ucTextValue = "Подпись";
            this.ucRekIn.ucWidthLabel = 110;
            // 
            // ucDateIN
            // 
            this.ucDateIN.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucDateIN.Location = new System.Drawing.Point(443, 0);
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
            this.panel2.Controls.Add(this.ucFile1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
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
            this.ucTypeName.Size = new System.Drawing.Size(443, 24);
            this.ucTypeName.TabIndex = 0;
            this.ucTypeName.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucTypeName.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucTypeName.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucTypeName.ucTextLabel = "Наименование";
            this.ucTypeName.ucTextValue = "Наименование";
            this.ucTypeName.ucWidthLabel = 110;
            // 
            // ucFile1
            // 
            this.ucFile1.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucFile1.Location = new System.Drawing.Point(443, 0);
            this.ucFile1.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucFile1.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucFile1.Name = "ucFile1";
            this.ucFile1.Size = new System.Drawing.Size(193, 24);
            this.ucFile1.TabIndex = 5;
            this.ucFile1.ucTextLabel = "Файлы образа";
            this.ucFile1.ucWidthLabel = 83;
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
            this.lstStrax.Location = new System.Drawing.Point(0, 0);
            this.lstStrax.Name = "lstStrax";
            this.lstStrax.Size = new System.Drawing.Size(642, 176);
            this.lstStrax.TabIndex = 0;
            this.lstStrax.ucDblClickSelect = false;
            this.lstStrax.ucDockMenu = System.Windows.Forms.DockStyle.Right;
            this.lstStrax.ucViewButton = false;
            this.lstStrax.ucViewHeader = true;
            this.lstStrax.ucViewMenu = true;
            this.lstStrax.SprChangedEvent += new xmlControl.gkoSprChangedEvent(this.lstStrax_SprChangedEvent);
            this.lstStrax.SprActionEvent += new xmlControl.gkoSprActionEvent(this.lstStrax_SprActionEvent);
            // 
            // ucNull
            // 
            this.ucNull.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucNull.Location = new System.Drawing.Point(0, 135);
            this.ucNull.Margin = new System.Windows.Forms.Padding(0);
            this.ucNull.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucNull.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucNull.Name = "ucNull";
            this.ucNull.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucNull.Size = new System.Drawing.Size(636, 24);
            this.ucNull.TabIndex = 5;
            this.ucNull.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucNull.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucNull.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNull.ucTextLabel = "Аннулировано";
            this.ucNull.ucTextValue = "";
            this.ucNull.ucWidthLabel = 110;
            // 
            // ucDoc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lstStrax);
            this.Controls.Add(this.groupBox1);
            this.Name = "ucDoc";
            this.Size = new System.Drawing.Size(642, 354);
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private alvaVel.ucTextGrid lstStrax;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private alvaVel.ucLabel ucTypeName;
        private System.Windows.Forms.Panel panel4;
        private alvaVel.ucLabel ucDateIN;
        private alvaVel.ucLabel ucRekIn;
        private alvaVel.ucLabelMemo ucDescription;
        private System.Windows.Forms.GroupBox groupBox1;
        private ucFile ucFile1;
        private alvaVel.ucLabel ucNull;
    }
}
