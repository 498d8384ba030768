namespace soltaRix
{
    partial class ucCheckLK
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
            this.ucDescription = new alvaVel.ucTextMemo();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ucCheckRes = new alvaVel.ucLabel();
            this.ucFileRes = new soltaRix.ucFileLK();
            this.panel5 = new System.Windows.Forms.Panel();
            this.ucCheckUser = new alvaVel.ucLabel();
            this.ucCheckDate = new alvaVel.ucLabel();
            this.ucFileCheck = new soltaRix.ucFileLK();
            this.panel7 = new System.Windows.Forms.Panel();
            this.ucOtherCheck = new alvaVel.ucLabel();
            this.ucFileOsnov = new soltaRix.ucFileLK();
            this.panel6 = new System.Windows.Forms.Panel();
            this.ucTypeCheck = new alvaVel.ucLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lstStrax = new alvaVel.ucTextGridLK();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(234)))), ((int)(((byte)(239)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Controls.Add(this.panel7);
            this.panel1.Controls.Add(this.panel6);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel1.Location = new System.Drawing.Point(0, 310);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(5);
            this.panel1.Size = new System.Drawing.Size(786, 162);
            this.panel1.TabIndex = 1;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.ucDescription);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(5, 101);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(774, 54);
            this.panel4.TabIndex = 2;
            // 
            // ucDescription
            // 
            this.ucDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDescription.Location = new System.Drawing.Point(0, 0);
            this.ucDescription.MaximumSize = new System.Drawing.Size(2000, 150);
            this.ucDescription.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucDescription.Name = "ucDescription";
            this.ucDescription.ParentControl = null;
            this.ucDescription.Size = new System.Drawing.Size(774, 54);
            this.ucDescription.TabIndex = 1;
            this.ucDescription.ucChanged = false;
            this.ucDescription.ucCheckOK = true;
            this.ucDescription.ucDataType = xmlControl.euDataType.dtText;
            this.ucDescription.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucDescription.ucDoubleValue = ((double)(0));
            this.ucDescription.ucIntValue = 0;
            this.ucDescription.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDescription.ucNullable = true;
            this.ucDescription.ucOK = false;
            this.ucDescription.ucPassMask = false;
            this.ucDescription.ucReadOnly = true;
            this.ucDescription.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDescription.ucTextLabel = "Примечание";
            this.ucDescription.ucTextValue = "";
            this.ucDescription.ucWidthLabel = 108;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ucCheckRes);
            this.panel2.Controls.Add(this.ucFileRes);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(5, 77);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(774, 24);
            this.panel2.TabIndex = 0;
            // 
            // ucCheckRes
            // 
            this.ucCheckRes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucCheckRes.Location = new System.Drawing.Point(0, 0);
            this.ucCheckRes.Margin = new System.Windows.Forms.Padding(0);
            this.ucCheckRes.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucCheckRes.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucCheckRes.Name = "ucCheckRes";
            this.ucCheckRes.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucCheckRes.Size = new System.Drawing.Size(581, 24);
            this.ucCheckRes.TabIndex = 0;
            this.ucCheckRes.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucCheckRes.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucCheckRes.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucCheckRes.ucTextLabel = "Результат проверки";
            this.ucCheckRes.ucTextValue = "";
            this.ucCheckRes.ucWidthLabel = 110;
            // 
            // ucFileRes
            // 
            this.ucFileRes.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucFileRes.Location = new System.Drawing.Point(581, 0);
            this.ucFileRes.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucFileRes.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucFileRes.Name = "ucFileRes";
            this.ucFileRes.Size = new System.Drawing.Size(193, 24);
            this.ucFileRes.TabIndex = 5;
            this.ucFileRes.ucTextLabel = "Фалы образа";
            this.ucFileRes.ucWidthLabel = 83;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.ucCheckUser);
            this.panel5.Controls.Add(this.ucCheckDate);
            this.panel5.Controls.Add(this.ucFileCheck);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(5, 53);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(774, 24);
            this.panel5.TabIndex = 3;
            // 
            // ucCheckUser
            // 
            this.ucCheckUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucCheckUser.Location = new System.Drawing.Point(0, 0);
            this.ucCheckUser.Margin = new System.Windows.Forms.Padding(0);
            this.ucCheckUser.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucCheckUser.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucCheckUser.Name = "ucCheckUser";
            this.ucCheckUser.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucCheckUser.Size = new System.Drawing.Size(388, 24);
            this.ucCheckUser.TabIndex = 0;
            this.ucCheckUser.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucCheckUser.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucCheckUser.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucCheckUser.ucTextLabel = "Проверяющий";
            this.ucCheckUser.ucTextValue = "Подпись";
            this.ucCheckUser.ucWidthLabel = 110;
            // 
            // ucCheckDate
            // 
            this.ucCheckDate.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucCheckDate.Location = new System.Drawing.Point(388, 0);
            this.ucCheckDate.Margin = new System.Windows.Forms.Padding(0);
            this.ucCheckDate.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucCheckDate.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucCheckDate.Name = "ucCheckDate";
            this.ucCheckDate.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucCheckDate.Size = new System.Drawing.Size(193, 24);
            this.ucCheckDate.TabIndex = 1;
            this.ucCheckDate.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucCheckDate.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucCheckDate.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucCheckDate.ucTextLabel = "Дата проверки";
            this.ucCheckDate.ucTextValue = "Подпись";
            this.ucCheckDate.ucWidthLabel = 100;
            // 
            // ucFileCheck
            // 
            this.ucFileCheck.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucFileCheck.Location = new System.Drawing.Point(581, 0);
            this.ucFileCheck.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucFileCheck.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucFileCheck.Name = "ucFileCheck";
            this.ucFileCheck.Size = new System.Drawing.Size(193, 24);
            this.ucFileCheck.TabIndex = 7;
            this.ucFileCheck.ucTextLabel = "Документы для проверки";
            this.ucFileCheck.ucWidthLabel = 250;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.ucOtherCheck);
            this.panel7.Controls.Add(this.ucFileOsnov);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(5, 29);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(774, 24);
            this.panel7.TabIndex = 6;
            // 
            // ucOtherCheck
            // 
            this.ucOtherCheck.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucOtherCheck.Location = new System.Drawing.Point(0, 0);
            this.ucOtherCheck.Margin = new System.Windows.Forms.Padding(0);
            this.ucOtherCheck.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucOtherCheck.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucOtherCheck.Name = "ucOtherCheck";
            this.ucOtherCheck.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucOtherCheck.Size = new System.Drawing.Size(581, 24);
            this.ucOtherCheck.TabIndex = 2;
            this.ucOtherCheck.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucOtherCheck.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucOtherCheck.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucOtherCheck.ucTextLabel = "Основание";
            this.ucOtherCheck.ucTextValue = "";
            this.ucOtherCheck.ucWidthLabel = 110;
            // 
            // ucFileOsnov
            // 
            this.ucFileOsnov.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucFileOsnov.Location = new System.Drawing.Point(581, 0);
            this.ucFileOsnov.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucFileOsnov.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucFileOsnov.Name = "ucFileOsnov";
            this.ucFileOsnov.Size = new System.Drawing.Size(193, 24);
            this.ucFileOsnov.TabIndex = 6;
            this.ucFileOsnov.ucTextLabel = "Фалы образа";
            this.ucFileOsnov.ucWidthLabel = 83;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.ucTypeCheck);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(5, 5);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(774, 24);
            this.panel6.TabIndex = 5;
            // 
            // ucTypeCheck
            // 
            this.ucTypeCheck.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTypeCheck.Location = new System.Drawing.Point(0, 0);
            this.ucTypeCheck.Margin = new System.Windows.Forms.Padding(0);
            this.ucTypeCheck.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucTypeCheck.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucTypeCheck.Name = "ucTypeCheck";
            this.ucTypeCheck.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucTypeCheck.Size = new System.Drawing.Size(774, 24);
            this.ucTypeCheck.TabIndex = 1;
            this.ucTypeCheck.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucTypeCheck.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucTypeCheck.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucTypeCheck.ucTextLabel = "Тип проверки";
            this.ucTypeCheck.ucTextValue = "";
            this.ucTypeCheck.ucWidthLabel = 110;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 305);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(786, 5);
            this.panel3.TabIndex = 5;
            // 
            // lstStrax
            // 
            this.lstStrax.Current = null;
            this.lstStrax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstStrax.Location = new System.Drawing.Point(0, 0);
            this.lstStrax.Name = "lstStrax";
            this.lstStrax.Size = new System.Drawing.Size(786, 305);
            this.lstStrax.TabIndex = 0;
            this.lstStrax.ucDblClickSelect = false;
            this.lstStrax.ucDockMenu = System.Windows.Forms.DockStyle.Right;
            this.lstStrax.ucViewButton = false;
            this.lstStrax.ucViewHeader = true;
            this.lstStrax.ucViewMenu = false;
            this.lstStrax.SprChangedEvent += new xmlControl.gkoSprChangedEvent(this.lstStrax_SprChangedEvent);
            this.lstStrax.SprActionEvent += new xmlControl.gkoSprActionEvent(this.lstStrax_SprActionEvent);
            // 
            // ucCheckLK
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lstStrax);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Name = "ucCheckLK";
            this.Size = new System.Drawing.Size(786, 472);
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private alvaVel.ucTextGridLK lstStrax;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private alvaVel.ucLabel ucCheckRes;
        private System.Windows.Forms.Panel panel5;
        private alvaVel.ucLabel ucCheckDate;
        private alvaVel.ucLabel ucCheckUser;
        private soltaRix.ucFileLK ucFileRes;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel7;
        private alvaVel.ucLabel ucOtherCheck;
        private soltaRix.ucFileLK ucFileOsnov;
        private alvaVel.ucLabel ucTypeCheck;
        private soltaRix.ucFileLK ucFileCheck;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private alvaVel.ucTextMemo ucDescription;
    }
}
