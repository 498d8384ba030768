namespace soltaRix
{
    partial class ucRating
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
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ucDescription = new alvaVel.ucMemoSpr();
            this.ucAdres = new alvaVel.ucMemoSpr();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ucKn = new alvaVel.ucLabel();
            this.ucDateRating = new alvaVel.ucLabel();
            this.ucFileRes = new soltaRix.ucFile();
            this.ucDateOUT = new alvaVel.ucLabel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ucSender = new alvaVel.ucLabel();
            this.ucReg = new alvaVel.ucLabel();
            this.ucRekIn = new alvaVel.ucLabel();
            this.ucDateIN = new alvaVel.ucLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.lstStrax = new alvaVel.ucTextGrid();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lbRating = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ucDescription);
            this.panel1.Controls.Add(this.ucAdres);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel1.Location = new System.Drawing.Point(3, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(913, 210);
            this.panel1.TabIndex = 1;
            // 
            // ucDescription
            // 
            this.ucDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDescription.Location = new System.Drawing.Point(0, 108);
            this.ucDescription.MaximumSize = new System.Drawing.Size(2000, 1000);
            this.ucDescription.MinimumSize = new System.Drawing.Size(150, 60);
            this.ucDescription.Name = "ucDescription";
            this.ucDescription.Size = new System.Drawing.Size(913, 102);
            this.ucDescription.TabIndex = 6;
            this.ucDescription.ucChanged = false;
            this.ucDescription.ucEnableEdit = false;
            this.ucDescription.ucNullable = true;
            this.ucDescription.ucOK = false;
            this.ucDescription.ucReadOnly = true;
            this.ucDescription.ucScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.ucDescription.ucTextLabel = "Описание";
            this.ucDescription.ucTextOnly = true;
            this.ucDescription.ucTextValue = "";
            this.ucDescription.ucValue = 2L;
            this.ucDescription.ucVisibleMenu = false;
            this.ucDescription.ucWidthLabel = 93;
            // 
            // ucAdres
            // 
            this.ucAdres.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucAdres.Location = new System.Drawing.Point(0, 48);
            this.ucAdres.MaximumSize = new System.Drawing.Size(2000, 100);
            this.ucAdres.MinimumSize = new System.Drawing.Size(150, 60);
            this.ucAdres.Name = "ucAdres";
            this.ucAdres.Size = new System.Drawing.Size(913, 60);
            this.ucAdres.TabIndex = 7;
            this.ucAdres.ucChanged = false;
            this.ucAdres.ucEnableEdit = false;
            this.ucAdres.ucNullable = true;
            this.ucAdres.ucOK = false;
            this.ucAdres.ucReadOnly = true;
            this.ucAdres.ucScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.ucAdres.ucTextLabel = "Адрес объекта";
            this.ucAdres.ucTextOnly = true;
            this.ucAdres.ucTextValue = "";
            this.ucAdres.ucValue = 2L;
            this.ucAdres.ucVisibleMenu = false;
            this.ucAdres.ucWidthLabel = 93;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ucKn);
            this.panel2.Controls.Add(this.ucDateRating);
            this.panel2.Controls.Add(this.ucFileRes);
            this.panel2.Controls.Add(this.ucDateOUT);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 24);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(913, 24);
            this.panel2.TabIndex = 0;
            // 
            // ucKn
            // 
            this.ucKn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucKn.Location = new System.Drawing.Point(429, 0);
            this.ucKn.Margin = new System.Windows.Forms.Padding(0);
            this.ucKn.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucKn.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucKn.Name = "ucKn";
            this.ucKn.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucKn.Size = new System.Drawing.Size(293, 24);
            this.ucKn.TabIndex = 0;
            this.ucKn.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucKn.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucKn.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucKn.ucTextLabel = "Кадастровый номер";
            this.ucKn.ucTextValue = "Наименование";
            this.ucKn.ucWidthLabel = 120;
            // 
            // ucDateRating
            // 
            this.ucDateRating.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucDateRating.Location = new System.Drawing.Point(189, 0);
            this.ucDateRating.Margin = new System.Windows.Forms.Padding(0);
            this.ucDateRating.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDateRating.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucDateRating.Name = "ucDateRating";
            this.ucDateRating.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucDateRating.Size = new System.Drawing.Size(240, 24);
            this.ucDateRating.TabIndex = 7;
            this.ucDateRating.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucDateRating.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDateRating.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDateRating.ucTextLabel = "Дата отзыва";
            this.ucDateRating.ucTextValue = "Подпись";
            this.ucDateRating.ucWidthLabel = 100;
            // 
            // ucFileRes
            // 
            this.ucFileRes.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucFileRes.Location = new System.Drawing.Point(722, 0);
            this.ucFileRes.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucFileRes.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucFileRes.Name = "ucFileRes";
            this.ucFileRes.Size = new System.Drawing.Size(191, 24);
            this.ucFileRes.TabIndex = 6;
            this.ucFileRes.ucTextLabel = "Скан чека";
            this.ucFileRes.ucWidthLabel = 80;
            // 
            // ucDateOUT
            // 
            this.ucDateOUT.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucDateOUT.Location = new System.Drawing.Point(0, 0);
            this.ucDateOUT.Margin = new System.Windows.Forms.Padding(0);
            this.ucDateOUT.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDateOUT.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucDateOUT.Name = "ucDateOUT";
            this.ucDateOUT.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucDateOUT.Size = new System.Drawing.Size(189, 24);
            this.ucDateOUT.TabIndex = 2;
            this.ucDateOUT.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucDateOUT.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDateOUT.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDateOUT.ucTextLabel = "Оценка";
            this.ucDateOUT.ucTextValue = "Подпись";
            this.ucDateOUT.ucWidthLabel = 95;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.ucSender);
            this.panel4.Controls.Add(this.ucReg);
            this.panel4.Controls.Add(this.ucRekIn);
            this.panel4.Controls.Add(this.ucDateIN);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(913, 24);
            this.panel4.TabIndex = 2;
            // 
            // ucSender
            // 
            this.ucSender.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSender.Location = new System.Drawing.Point(429, 0);
            this.ucSender.Margin = new System.Windows.Forms.Padding(0);
            this.ucSender.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucSender.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucSender.Name = "ucSender";
            this.ucSender.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucSender.Size = new System.Drawing.Size(293, 24);
            this.ucSender.TabIndex = 3;
            this.ucSender.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucSender.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucSender.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucSender.ucTextLabel = "Отправитель";
            this.ucSender.ucTextValue = "";
            this.ucSender.ucWidthLabel = 120;
            // 
            // ucReg
            // 
            this.ucReg.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucReg.Location = new System.Drawing.Point(722, 0);
            this.ucReg.Margin = new System.Windows.Forms.Padding(0);
            this.ucReg.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucReg.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucReg.Name = "ucReg";
            this.ucReg.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucReg.Size = new System.Drawing.Size(191, 24);
            this.ucReg.TabIndex = 2;
            this.ucReg.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucReg.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucReg.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucReg.ucTextLabel = "Статус";
            this.ucReg.ucTextValue = "";
            this.ucReg.ucWidthLabel = 80;
            // 
            // ucRekIn
            // 
            this.ucRekIn.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucRekIn.Location = new System.Drawing.Point(189, 0);
            this.ucRekIn.Margin = new System.Windows.Forms.Padding(0);
            this.ucRekIn.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucRekIn.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucRekIn.Name = "ucRekIn";
            this.ucRekIn.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucRekIn.Size = new System.Drawing.Size(240, 24);
            this.ucRekIn.TabIndex = 0;
            this.ucRekIn.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucRekIn.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucRekIn.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucRekIn.ucTextLabel = "Номер договора";
            this.ucRekIn.ucTextValue = "Подпись";
            this.ucRekIn.ucWidthLabel = 100;
            // 
            // ucDateIN
            // 
            this.ucDateIN.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucDateIN.Location = new System.Drawing.Point(0, 0);
            this.ucDateIN.Margin = new System.Windows.Forms.Padding(0);
            this.ucDateIN.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDateIN.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucDateIN.Name = "ucDateIN";
            this.ucDateIN.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucDateIN.Size = new System.Drawing.Size(189, 24);
            this.ucDateIN.TabIndex = 1;
            this.ucDateIN.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucDateIN.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDateIN.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDateIN.ucTextLabel = "Дата договора";
            this.ucDateIN.ucTextValue = "Подпись";
            this.ucDateIN.ucWidthLabel = 95;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox1.Location = new System.Drawing.Point(0, 197);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(919, 229);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Информация";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(181, 114);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem1.Tag = "0";
            this.toolStripMenuItem1.Text = "Новый";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem2.Tag = "1";
            this.toolStripMenuItem2.Text = "Учтен";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem3.Tag = "2";
            this.toolStripMenuItem3.Text = "Отклонён";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // lstStrax
            // 
            this.lstStrax.Current = null;
            this.lstStrax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstStrax.Location = new System.Drawing.Point(0, 23);
            this.lstStrax.Name = "lstStrax";
            this.lstStrax.Size = new System.Drawing.Size(919, 174);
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
            // panel3
            // 
            this.panel3.Controls.Add(this.lbRating);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(919, 23);
            this.panel3.TabIndex = 3;
            // 
            // lbRating
            // 
            this.lbRating.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbRating.Location = new System.Drawing.Point(110, 0);
            this.lbRating.Name = "lbRating";
            this.lbRating.Size = new System.Drawing.Size(110, 23);
            this.lbRating.TabIndex = 1;
            this.lbRating.Text = "0";
            this.lbRating.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "Итоговый отзыв:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem4.Tag = "3";
            this.toolStripMenuItem4.Text = "Удален";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // ucRating
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lstStrax);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.groupBox1);
            this.Name = "ucRating";
            this.Size = new System.Drawing.Size(919, 426);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private alvaVel.ucTextGrid lstStrax;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private alvaVel.ucLabel ucKn;
        private System.Windows.Forms.Panel panel4;
        private alvaVel.ucLabel ucDateIN;
        private alvaVel.ucLabel ucRekIn;
        private System.Windows.Forms.GroupBox groupBox1;
        private alvaVel.ucMemoSpr ucDescription;
        private alvaVel.ucMemoSpr ucAdres;
        private alvaVel.ucLabel ucReg;
        private alvaVel.ucLabel ucDateOUT;
        private ucFile ucFileRes;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lbRating;
        private System.Windows.Forms.Label label1;
        private alvaVel.ucLabel ucDateRating;
        private alvaVel.ucLabel ucSender;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
    }
}
