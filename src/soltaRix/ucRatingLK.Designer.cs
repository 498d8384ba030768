namespace soltaRix
{
    partial class ucRatingLK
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
            this.ucDescription = new alvaVel.ucTextMemo();
            this.ucAdres = new alvaVel.ucTextMemo();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ucKn = new alvaVel.ucLabel();
            this.ucFileRes = new ucFile();
            this.ucDateRating = new alvaVel.ucLabel();
            this.ucValue = new alvaVel.ucLabel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ucSender = new alvaVel.ucLabel();
            this.ucStatus = new alvaVel.ucLabel();
            this.ucRekIn = new alvaVel.ucLabel();
            this.ucDateIN = new alvaVel.ucLabel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lstStrax = new alvaVel.ucTextGridLK();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lbRating = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(234)))), ((int)(((byte)(239)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.ucDescription);
            this.panel1.Controls.Add(this.ucAdres);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel1.Location = new System.Drawing.Point(0, 259);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(5);
            this.panel1.Size = new System.Drawing.Size(770, 186);
            this.panel1.TabIndex = 1;
            // 
            // ucDescription
            // 
            this.ucDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDescription.Location = new System.Drawing.Point(5, 100);
            this.ucDescription.MaximumSize = new System.Drawing.Size(2000, 1500);
            this.ucDescription.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucDescription.Name = "ucDescription";
            this.ucDescription.ParentControl = null;
            this.ucDescription.Size = new System.Drawing.Size(758, 79);
            this.ucDescription.TabIndex = 6;
            this.ucDescription.ucChanged = false;
            this.ucDescription.ucCheckOK = true;
            this.ucDescription.ucDataType = xmlControl.euDataType.dtText;
            this.ucDescription.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucDescription.ucDoubleValue = 0D;
            this.ucDescription.ucIntValue = 0;
            this.ucDescription.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDescription.ucNullable = true;
            this.ucDescription.ucOK = false;
            this.ucDescription.ucPassMask = false;
            this.ucDescription.ucReadOnly = true;
            this.ucDescription.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDescription.ucTextLabel = "Описание";
            this.ucDescription.ucTextValue = "";
            this.ucDescription.ucWidthLabel = 88;
            // 
            // ucAdres
            // 
            this.ucAdres.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucAdres.Location = new System.Drawing.Point(5, 53);
            this.ucAdres.MaximumSize = new System.Drawing.Size(2000, 150);
            this.ucAdres.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucAdres.Name = "ucAdres";
            this.ucAdres.ParentControl = null;
            this.ucAdres.Size = new System.Drawing.Size(758, 47);
            this.ucAdres.TabIndex = 7;
            this.ucAdres.ucChanged = false;
            this.ucAdres.ucCheckOK = true;
            this.ucAdres.ucDataType = xmlControl.euDataType.dtText;
            this.ucAdres.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucAdres.ucDoubleValue = 0D;
            this.ucAdres.ucIntValue = 0;
            this.ucAdres.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucAdres.ucNullable = true;
            this.ucAdres.ucOK = false;
            this.ucAdres.ucPassMask = false;
            this.ucAdres.ucReadOnly = true;
            this.ucAdres.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucAdres.ucTextLabel = "Адрес объекта";
            this.ucAdres.ucTextValue = "";
            this.ucAdres.ucWidthLabel = 88;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ucKn);
            this.panel2.Controls.Add(this.ucFileRes);
            this.panel2.Controls.Add(this.ucDateRating);
            this.panel2.Controls.Add(this.ucValue);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(5, 29);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(758, 24);
            this.panel2.TabIndex = 0;
            // 
            // ucKn
            // 
            this.ucKn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucKn.Location = new System.Drawing.Point(359, 0);
            this.ucKn.Margin = new System.Windows.Forms.Padding(0);
            this.ucKn.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucKn.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucKn.Name = "ucKn";
            this.ucKn.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucKn.Size = new System.Drawing.Size(208, 24);
            this.ucKn.TabIndex = 0;
            this.ucKn.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucKn.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucKn.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucKn.ucTextLabel = "КН";
            this.ucKn.ucTextValue = "Наименование";
            this.ucKn.ucWidthLabel = 80;
            // 
            // ucFileRes
            // 
            this.ucFileRes.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucFileRes.Location = new System.Drawing.Point(567, 0);
            this.ucFileRes.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucFileRes.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucFileRes.Name = "ucFileRes";
            this.ucFileRes.Size = new System.Drawing.Size(191, 24);
            this.ucFileRes.TabIndex = 7;
            this.ucFileRes.ucTextLabel = "Скан чека";
            this.ucFileRes.ucWidthLabel = 80;
            // 
            // ucDateRating
            // 
            this.ucDateRating.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucDateRating.Location = new System.Drawing.Point(169, 0);
            this.ucDateRating.Margin = new System.Windows.Forms.Padding(0);
            this.ucDateRating.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDateRating.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucDateRating.Name = "ucDateRating";
            this.ucDateRating.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucDateRating.Size = new System.Drawing.Size(190, 24);
            this.ucDateRating.TabIndex = 4;
            this.ucDateRating.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucDateRating.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDateRating.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDateRating.ucTextLabel = "Дата отзыва";
            this.ucDateRating.ucTextValue = "";
            this.ucDateRating.ucWidthLabel = 95;
            // 
            // ucValue
            // 
            this.ucValue.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucValue.Location = new System.Drawing.Point(0, 0);
            this.ucValue.Margin = new System.Windows.Forms.Padding(0);
            this.ucValue.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucValue.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucValue.Name = "ucValue";
            this.ucValue.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucValue.Size = new System.Drawing.Size(169, 24);
            this.ucValue.TabIndex = 3;
            this.ucValue.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucValue.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucValue.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucValue.ucTextLabel = "Оценка";
            this.ucValue.ucTextValue = "Подпись";
            this.ucValue.ucWidthLabel = 90;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.ucSender);
            this.panel4.Controls.Add(this.ucStatus);
            this.panel4.Controls.Add(this.ucRekIn);
            this.panel4.Controls.Add(this.ucDateIN);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(5, 5);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(758, 24);
            this.panel4.TabIndex = 2;
            // 
            // ucSender
            // 
            this.ucSender.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSender.Location = new System.Drawing.Point(359, 0);
            this.ucSender.Margin = new System.Windows.Forms.Padding(0);
            this.ucSender.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucSender.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucSender.Name = "ucSender";
            this.ucSender.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucSender.Size = new System.Drawing.Size(208, 24);
            this.ucSender.TabIndex = 3;
            this.ucSender.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucSender.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucSender.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucSender.ucTextLabel = "Отправитель";
            this.ucSender.ucTextValue = "Подпись";
            this.ucSender.ucWidthLabel = 80;
            // 
            // ucStatus
            // 
            this.ucStatus.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucStatus.Location = new System.Drawing.Point(567, 0);
            this.ucStatus.Margin = new System.Windows.Forms.Padding(0);
            this.ucStatus.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucStatus.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucStatus.Name = "ucStatus";
            this.ucStatus.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucStatus.Size = new System.Drawing.Size(191, 24);
            this.ucStatus.TabIndex = 2;
            this.ucStatus.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucStatus.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucStatus.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucStatus.ucTextLabel = "Статус";
            this.ucStatus.ucTextValue = "Подпись";
            this.ucStatus.ucWidthLabel = 50;
            // 
            // ucRekIn
            // 
            this.ucRekIn.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucRekIn.Location = new System.Drawing.Point(169, 0);
            this.ucRekIn.Margin = new System.Windows.Forms.Padding(0);
            this.ucRekIn.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucRekIn.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucRekIn.Name = "ucRekIn";
            this.ucRekIn.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucRekIn.Size = new System.Drawing.Size(190, 24);
            this.ucRekIn.TabIndex = 0;
            this.ucRekIn.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucRekIn.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucRekIn.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucRekIn.ucTextLabel = "Номер договора";
            this.ucRekIn.ucTextValue = "Подпись";
            this.ucRekIn.ucWidthLabel = 95;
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
            this.ucDateIN.Size = new System.Drawing.Size(169, 24);
            this.ucDateIN.TabIndex = 1;
            this.ucDateIN.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucDateIN.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDateIN.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDateIN.ucTextLabel = "Дата договора";
            this.ucDateIN.ucTextValue = "";
            this.ucDateIN.ucWidthLabel = 90;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.White;
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6.Location = new System.Drawing.Point(0, 254);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(770, 5);
            this.panel6.TabIndex = 3;
            // 
            // lstStrax
            // 
            this.lstStrax.Current = null;
            this.lstStrax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstStrax.Location = new System.Drawing.Point(0, 23);
            this.lstStrax.Name = "lstStrax";
            this.lstStrax.Size = new System.Drawing.Size(770, 231);
            this.lstStrax.TabIndex = 0;
            this.lstStrax.ucDblClickSelect = true;
            this.lstStrax.ucDockMenu = System.Windows.Forms.DockStyle.Right;
            this.lstStrax.ucViewButton = false;
            this.lstStrax.ucViewHeader = true;
            this.lstStrax.ucViewMenu = true;
            this.lstStrax.SprChangedEvent += new xmlControl.gkoSprChangedEvent(this.lstStrax_SprChangedEvent);
            this.lstStrax.SprActionEvent += new xmlControl.gkoSprActionEvent(this.lstStrax_SprActionEvent);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lbRating);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(770, 23);
            this.panel3.TabIndex = 4;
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
            // ucRatingLK
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lstStrax);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel1);
            this.Name = "ucRatingLK";
            this.Size = new System.Drawing.Size(770, 445);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private alvaVel.ucTextGridLK lstStrax;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private alvaVel.ucLabel ucKn;
        private System.Windows.Forms.Panel panel4;
        private alvaVel.ucLabel ucDateIN;
        private alvaVel.ucLabel ucRekIn;
        private System.Windows.Forms.Panel panel6;
        private alvaVel.ucTextMemo ucDescription;
        private alvaVel.ucTextMemo ucAdres;
        private alvaVel.ucLabel ucSender;
        private alvaVel.ucLabel ucStatus;
        private alvaVel.ucLabel ucValue;
        private alvaVel.ucLabel ucDateRating;
        private ucFile ucFileRes;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lbRating;
        private System.Windows.Forms.Label label1;
    }
}
