namespace soltaRix
{
    partial class ucContactPersonLK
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
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.ucPassPlace = new alvaVel.ucLabel();
            this.ucPassPlaceBird = new alvaVel.ucLabel();
            this.ucPassDateBird = new alvaVel.ucLabel();
            this.ucPassCode = new alvaVel.ucLabel();
            this.ucPassOrg = new alvaVel.ucLabel();
            this.ucPassDayOut = new alvaVel.ucLabel();
            this.ucPassSerNum = new alvaVel.ucLabel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.ucContEmail2 = new alvaVel.ucLabel();
            this.ucContEmail1 = new alvaVel.ucLabel();
            this.ucContTel3 = new alvaVel.ucLabel();
            this.ucContTel2 = new alvaVel.ucLabel();
            this.ucContTel1 = new alvaVel.ucLabel();
            this.ucContSNILS = new alvaVel.ucLabel();
            this.ucContINN = new alvaVel.ucLabel();
            this.ucTextAdres1 = new alvaVel.ucTextAdresViewLK();
            this.panel2.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 60);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(690, 5);
            this.panel4.TabIndex = 4;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel7);
            this.panel2.Controls.Add(this.panel6);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 65);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(690, 179);
            this.panel2.TabIndex = 5;
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.FromArgb(224, 234, 239);
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel7.Controls.Add(this.ucPassPlace);
            this.panel7.Controls.Add(this.ucPassPlaceBird);
            this.panel7.Controls.Add(this.ucPassDateBird);
            this.panel7.Controls.Add(this.ucPassCode);
            this.panel7.Controls.Add(this.ucPassOrg);
            this.panel7.Controls.Add(this.ucPassDayOut);
            this.panel7.Controls.Add(this.ucPassSerNum);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(289, 0);
            this.panel7.Name = "panel7";
            this.panel7.Padding = new System.Windows.Forms.Padding(5);
            this.panel7.Size = new System.Drawing.Size(401, 179);
            this.panel7.TabIndex = 6;
            // 
            // ucPassPlace
            // 
            this.ucPassPlace.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucPassPlace.Location = new System.Drawing.Point(5, 149);
            this.ucPassPlace.Margin = new System.Windows.Forms.Padding(0);
            this.ucPassPlace.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucPassPlace.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucPassPlace.Name = "ucPassPlace";
            this.ucPassPlace.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucPassPlace.Size = new System.Drawing.Size(389, 24);
            this.ucPassPlace.TabIndex = 7;
            this.ucPassPlace.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucPassPlace.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucPassPlace.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucPassPlace.ucTextLabel = "Прописка";
            this.ucPassPlace.ucTextValue = "Подпись";
            this.ucPassPlace.ucWidthLabel = 114;
            // 
            // ucPassPlaceBird
            // 
            this.ucPassPlaceBird.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucPassPlaceBird.Location = new System.Drawing.Point(5, 125);
            this.ucPassPlaceBird.Margin = new System.Windows.Forms.Padding(0);
            this.ucPassPlaceBird.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucPassPlaceBird.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucPassPlaceBird.Name = "ucPassPlaceBird";
            this.ucPassPlaceBird.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucPassPlaceBird.Size = new System.Drawing.Size(389, 24);
            this.ucPassPlaceBird.TabIndex = 6;
            this.ucPassPlaceBird.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucPassPlaceBird.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucPassPlaceBird.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucPassPlaceBird.ucTextLabel = "Место рождения";
            this.ucPassPlaceBird.ucTextValue = "Подпись";
            this.ucPassPlaceBird.ucWidthLabel = 114;
            // 
            // ucPassDateBird
            // 
            this.ucPassDateBird.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucPassDateBird.Location = new System.Drawing.Point(5, 101);
            this.ucPassDateBird.Margin = new System.Windows.Forms.Padding(0);
            this.ucPassDateBird.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucPassDateBird.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucPassDateBird.Name = "ucPassDateBird";
            this.ucPassDateBird.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucPassDateBird.Size = new System.Drawing.Size(389, 24);
            this.ucPassDateBird.TabIndex = 5;
            this.ucPassDateBird.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucPassDateBird.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucPassDateBird.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucPassDateBird.ucTextLabel = "Год рождения";
            this.ucPassDateBird.ucTextValue = "Подпись";
            this.ucPassDateBird.ucWidthLabel = 114;
            // 
            // ucPassCode
            // 
            this.ucPassCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucPassCode.Location = new System.Drawing.Point(5, 77);
            this.ucPassCode.Margin = new System.Windows.Forms.Padding(0);
            this.ucPassCode.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucPassCode.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucPassCode.Name = "ucPassCode";
            this.ucPassCode.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucPassCode.Size = new System.Drawing.Size(389, 24);
            this.ucPassCode.TabIndex = 4;
            this.ucPassCode.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucPassCode.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucPassCode.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucPassCode.ucTextLabel = "Код подразделения";
            this.ucPassCode.ucTextValue = "Подпись";
            this.ucPassCode.ucWidthLabel = 114;
            // 
            // ucPassOrg
            // 
            this.ucPassOrg.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucPassOrg.Location = new System.Drawing.Point(5, 53);
            this.ucPassOrg.Margin = new System.Windows.Forms.Padding(0);
            this.ucPassOrg.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucPassOrg.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucPassOrg.Name = "ucPassOrg";
            this.ucPassOrg.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucPassOrg.Size = new System.Drawing.Size(389, 24);
            this.ucPassOrg.TabIndex = 3;
            this.ucPassOrg.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucPassOrg.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucPassOrg.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucPassOrg.ucTextLabel = "Кем выдан";
            this.ucPassOrg.ucTextValue = "Подпись";
            this.ucPassOrg.ucWidthLabel = 114;
            // 
            // ucPassDayOut
            // 
            this.ucPassDayOut.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucPassDayOut.Location = new System.Drawing.Point(5, 29);
            this.ucPassDayOut.Margin = new System.Windows.Forms.Padding(0);
            this.ucPassDayOut.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucPassDayOut.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucPassDayOut.Name = "ucPassDayOut";
            this.ucPassDayOut.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucPassDayOut.Size = new System.Drawing.Size(389, 24);
            this.ucPassDayOut.TabIndex = 2;
            this.ucPassDayOut.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucPassDayOut.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucPassDayOut.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucPassDayOut.ucTextLabel = "Дата выдачи";
            this.ucPassDayOut.ucTextValue = "Подпись";
            this.ucPassDayOut.ucWidthLabel = 114;
            // 
            // ucPassSerNum
            // 
            this.ucPassSerNum.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucPassSerNum.Location = new System.Drawing.Point(5, 5);
            this.ucPassSerNum.Margin = new System.Windows.Forms.Padding(0);
            this.ucPassSerNum.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucPassSerNum.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucPassSerNum.Name = "ucPassSerNum";
            this.ucPassSerNum.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucPassSerNum.Size = new System.Drawing.Size(389, 24);
            this.ucPassSerNum.TabIndex = 1;
            this.ucPassSerNum.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucPassSerNum.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucPassSerNum.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucPassSerNum.ucTextLabel = "Серия, номер";
            this.ucPassSerNum.ucTextValue = "Подпись";
            this.ucPassSerNum.ucWidthLabel = 114;
            // 
            // panel6
            // 
            this.panel6.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel6.Location = new System.Drawing.Point(284, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(5, 179);
            this.panel6.TabIndex = 5;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(224, 234, 239);
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.ucContEmail2);
            this.panel5.Controls.Add(this.ucContEmail1);
            this.panel5.Controls.Add(this.ucContTel3);
            this.panel5.Controls.Add(this.ucContTel2);
            this.panel5.Controls.Add(this.ucContTel1);
            this.panel5.Controls.Add(this.ucContSNILS);
            this.panel5.Controls.Add(this.ucContINN);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Padding = new System.Windows.Forms.Padding(5);
            this.panel5.Size = new System.Drawing.Size(284, 179);
            this.panel5.TabIndex = 0;
            // 
            // ucContEmail2
            // 
            this.ucContEmail2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucContEmail2.Location = new System.Drawing.Point(5, 149);
            this.ucContEmail2.Margin = new System.Windows.Forms.Padding(0);
            this.ucContEmail2.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucContEmail2.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucContEmail2.Name = "ucContEmail2";
            this.ucContEmail2.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucContEmail2.Size = new System.Drawing.Size(272, 24);
            this.ucContEmail2.TabIndex = 6;
            this.ucContEmail2.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucContEmail2.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucContEmail2.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucContEmail2.ucTextLabel = "E-Mail";
            this.ucContEmail2.ucTextValue = "Подпись";
            this.ucContEmail2.ucWidthLabel = 90;
            // 
            // ucContEmail1
            // 
            this.ucContEmail1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucContEmail1.Location = new System.Drawing.Point(5, 125);
            this.ucContEmail1.Margin = new System.Windows.Forms.Padding(0);
            this.ucContEmail1.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucContEmail1.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucContEmail1.Name = "ucContEmail1";
            this.ucContEmail1.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucContEmail1.Size = new System.Drawing.Size(272, 24);
            this.ucContEmail1.TabIndex = 5;
            this.ucContEmail1.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucContEmail1.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucContEmail1.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucContEmail1.ucTextLabel = "E-Mail";
            this.ucContEmail1.ucTextValue = "Подпись";
            this.ucContEmail1.ucWidthLabel = 90;
            // 
            // ucContTel3
            // 
            this.ucContTel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucContTel3.Location = new System.Drawing.Point(5, 101);
            this.ucContTel3.Margin = new System.Windows.Forms.Padding(0);
            this.ucContTel3.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucContTel3.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucContTel3.Name = "ucContTel3";
            this.ucContTel3.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucContTel3.Size = new System.Drawing.Size(272, 24);
            this.ucContTel3.TabIndex = 4;
            this.ucContTel3.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucContTel3.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucContTel3.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucContTel3.ucTextLabel = "Телефон";
            this.ucContTel3.ucTextValue = "Подпись";
            this.ucContTel3.ucWidthLabel = 90;
            // 
            // ucContTel2
            // 
            this.ucContTel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucContTel2.Location = new System.Drawing.Point(5, 77);
            this.ucContTel2.Margin = new System.Windows.Forms.Padding(0);
            this.ucContTel2.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucContTel2.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucContTel2.Name = "ucContTel2";
            this.ucContTel2.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucContTel2.Size = new System.Drawing.Size(272, 24);
            this.ucContTel2.TabIndex = 3;
            this.ucContTel2.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucContTel2.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucContTel2.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucContTel2.ucTextLabel = "Телефон";
            this.ucContTel2.ucTextValue = "Подпись";
            this.ucContTel2.ucWidthLabel = 90;
            // 
            // ucContTel1
            // 
            this.ucContTel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucContTel1.Location = new System.Drawing.Point(5, 53);
            this.ucContTel1.Margin = new System.Windows.Forms.Padding(0);
            this.ucContTel1.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucContTel1.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucContTel1.Name = "ucContTel1";
            this.ucContTel1.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucContTel1.Size = new System.Drawing.Size(272, 24);
            this.ucContTel1.TabIndex = 2;
            this.ucContTel1.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucContTel1.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucContTel1.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucContTel1.ucTextLabel = "Телефон";
            this.ucContTel1.ucTextValue = "Подпись";
            this.ucContTel1.ucWidthLabel = 90;
            // 
            // ucContSNILS
            // 
            this.ucContSNILS.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucContSNILS.Location = new System.Drawing.Point(5, 29);
            this.ucContSNILS.Margin = new System.Windows.Forms.Padding(0);
            this.ucContSNILS.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucContSNILS.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucContSNILS.Name = "ucContSNILS";
            this.ucContSNILS.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucContSNILS.Size = new System.Drawing.Size(272, 24);
            this.ucContSNILS.TabIndex = 1;
            this.ucContSNILS.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucContSNILS.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucContSNILS.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucContSNILS.ucTextLabel = "СНИЛС";
            this.ucContSNILS.ucTextValue = "Подпись";
            this.ucContSNILS.ucWidthLabel = 90;
            // 
            // ucContINN
            // 
            this.ucContINN.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucContINN.Location = new System.Drawing.Point(5, 5);
            this.ucContINN.Margin = new System.Windows.Forms.Padding(0);
            this.ucContINN.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucContINN.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucContINN.Name = "ucContINN";
            this.ucContINN.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucContINN.Size = new System.Drawing.Size(272, 24);
            this.ucContINN.TabIndex = 0;
            this.ucContINN.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucContINN.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucContINN.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucContINN.ucTextLabel = "ИНН";
            this.ucContINN.ucTextValue = "Подпись";
            this.ucContINN.ucWidthLabel = 90;
            // 
            // ucTextAdres1
            // 
            this.ucTextAdres1.AutoSize = true;
            this.ucTextAdres1.BackColor = System.Drawing.Color.FromArgb(224, 234, 239);
            this.ucTextAdres1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucTextAdres1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucTextAdres1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucTextAdres1.Location = new System.Drawing.Point(0, 0);
            this.ucTextAdres1.Name = "ucTextAdres1";
            this.ucTextAdres1.Padding = new System.Windows.Forms.Padding(5);
            this.ucTextAdres1.Size = new System.Drawing.Size(690, 60);
            this.ucTextAdres1.TabIndex = 0;
            this.ucTextAdres1.TextAdrChangedEvent += new xmlControl.gkoTextAdrChangedEvent(this.ucTextAdres1_TextAdrChangedEvent);
            // 
            // ucContactPersonLK
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.ucTextAdres1);
            this.Name = "ucContactPersonLK";
            this.Size = new System.Drawing.Size(690, 244);
            this.panel2.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private alvaVel.ucTextAdresViewLK ucTextAdres1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel5;
        private alvaVel.ucLabel ucContINN;
        private alvaVel.ucLabel ucPassPlace;
        private alvaVel.ucLabel ucPassPlaceBird;
        private alvaVel.ucLabel ucPassDateBird;
        private alvaVel.ucLabel ucPassCode;
        private alvaVel.ucLabel ucPassOrg;
        private alvaVel.ucLabel ucPassDayOut;
        private alvaVel.ucLabel ucPassSerNum;
        private alvaVel.ucLabel ucContEmail2;
        private alvaVel.ucLabel ucContEmail1;
        private alvaVel.ucLabel ucContTel3;
        private alvaVel.ucLabel ucContTel2;
        private alvaVel.ucLabel ucContTel1;
        private alvaVel.ucLabel ucContSNILS;
    }
}
