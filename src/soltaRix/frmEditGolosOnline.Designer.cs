namespace soltaRix
{
    partial class frmEditGolosOnline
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.ucVopros1 = new soltaRix.ucQuest();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ucStatus = new alvaVel.ucLabel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ucRegText = new alvaVel.ucTextMemo();
            this.ucWaitText = new alvaVel.ucTextMemo();
            this.ucVideo = new alvaVel.ucText();
            this.ucDate = new alvaVel.ucText();
            this.ucName = new alvaVel.ucText();
            this.ucNum = new alvaVel.ucText();
            this.ucVideoWait = new alvaVel.ucText();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.button2);
            this.panel3.Controls.Add(this.button1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 612);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(758, 32);
            this.panel3.TabIndex = 100;
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(597, 4);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 7;
            this.button2.Text = "Отмена";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Enabled = false;
            this.button1.Location = new System.Drawing.Point(678, 4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 6;
            this.button1.Text = "Сохранить";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ucVopros1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 272);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(758, 340);
            this.panel1.TabIndex = 80;
            // 
            // ucVopros1
            // 
            this.ucVopros1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucVopros1.Location = new System.Drawing.Point(0, 0);
            this.ucVopros1.Name = "ucVopros1";
            this.ucVopros1.Size = new System.Drawing.Size(758, 340);
            this.ucVopros1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ucStatus);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 72);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(758, 24);
            this.panel2.TabIndex = 4;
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
            this.ucStatus.Size = new System.Drawing.Size(758, 24);
            this.ucStatus.TabIndex = 4;
            this.ucStatus.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucStatus.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucStatus.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucStatus.ucTextLabel = "Статус голосования";
            this.ucStatus.ucTextValue = "Подпись";
            this.ucStatus.ucWidthLabel = 152;
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 256);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(758, 16);
            this.panel4.TabIndex = 70;
            // 
            // ucRegText
            // 
            this.ucRegText.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucRegText.Location = new System.Drawing.Point(0, 200);
            this.ucRegText.MaximumSize = new System.Drawing.Size(2000, 150);
            this.ucRegText.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucRegText.Name = "ucRegText";
            this.ucRegText.ParentControl = null;
            this.ucRegText.Size = new System.Drawing.Size(758, 56);
            this.ucRegText.TabIndex = 8;
            this.ucRegText.ucChanged = false;
            this.ucRegText.ucCheckOK = true;
            this.ucRegText.ucDataType = xmlControl.euDataType.dtText;
            this.ucRegText.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucRegText.ucDoubleValue = 0D;
            this.ucRegText.ucIntValue = 0;
            this.ucRegText.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucRegText.ucNullable = true;
            this.ucRegText.ucOK = false;
            this.ucRegText.ucPassMask = false;
            this.ucRegText.ucReadOnly = false;
            this.ucRegText.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucRegText.ucTextLabel = "Текст регистрации";
            this.ucRegText.ucTextValue = "";
            this.ucRegText.ucWidthLabel = 150;
            this.ucRegText.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucWaitText
            // 
            this.ucWaitText.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucWaitText.Location = new System.Drawing.Point(0, 144);
            this.ucWaitText.MaximumSize = new System.Drawing.Size(2000, 150);
            this.ucWaitText.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucWaitText.Name = "ucWaitText";
            this.ucWaitText.ParentControl = null;
            this.ucWaitText.Size = new System.Drawing.Size(758, 56);
            this.ucWaitText.TabIndex = 7;
            this.ucWaitText.ucChanged = false;
            this.ucWaitText.ucCheckOK = true;
            this.ucWaitText.ucDataType = xmlControl.euDataType.dtText;
            this.ucWaitText.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucWaitText.ucDoubleValue = 0D;
            this.ucWaitText.ucIntValue = 0;
            this.ucWaitText.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucWaitText.ucNullable = true;
            this.ucWaitText.ucOK = false;
            this.ucWaitText.ucPassMask = false;
            this.ucWaitText.ucReadOnly = false;
            this.ucWaitText.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucWaitText.ucTextLabel = "Текст перед регистрацией";
            this.ucWaitText.ucTextValue = "";
            this.ucWaitText.ucWidthLabel = 150;
            this.ucWaitText.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucVideo
            // 
            this.ucVideo.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucVideo.Location = new System.Drawing.Point(0, 120);
            this.ucVideo.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucVideo.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucVideo.Name = "ucVideo";
            this.ucVideo.ParentControl = null;
            this.ucVideo.Size = new System.Drawing.Size(758, 24);
            this.ucVideo.TabIndex = 6;
            this.ucVideo.ucChanged = false;
            this.ucVideo.ucCheckOK = true;
            this.ucVideo.ucClearButton = false;
            this.ucVideo.ucDataType = xmlControl.euDataType.dtText;
            this.ucVideo.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucVideo.ucDoubleValue = 0D;
            this.ucVideo.ucIntValue = 0;
            this.ucVideo.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucVideo.ucMask = "";
            this.ucVideo.ucNullable = true;
            this.ucVideo.ucOK = false;
            this.ucVideo.ucPassMask = false;
            this.ucVideo.ucReadOnly = false;
            this.ucVideo.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucVideo.ucTextLabel = "Видео трансляции";
            this.ucVideo.ucTextValue = "";
            this.ucVideo.ucValOK = true;
            this.ucVideo.ucWidthLabel = 150;
            this.ucVideo.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucDate
            // 
            this.ucDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDate.Location = new System.Drawing.Point(0, 48);
            this.ucDate.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDate.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucDate.Name = "ucDate";
            this.ucDate.ParentControl = null;
            this.ucDate.Size = new System.Drawing.Size(758, 24);
            this.ucDate.TabIndex = 3;
            this.ucDate.ucChanged = false;
            this.ucDate.ucCheckOK = true;
            this.ucDate.ucClearButton = false;
            this.ucDate.ucDataType = xmlControl.euDataType.dtDate;
            this.ucDate.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucDate.ucDoubleValue = 0D;
            this.ucDate.ucIntValue = 0;
            this.ucDate.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDate.ucMask = "";
            this.ucDate.ucNullable = false;
            this.ucDate.ucOK = false;
            this.ucDate.ucPassMask = false;
            this.ucDate.ucReadOnly = false;
            this.ucDate.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDate.ucTextLabel = "Дата голосования";
            this.ucDate.ucTextValue = "";
            this.ucDate.ucValOK = true;
            this.ucDate.ucWidthLabel = 150;
            this.ucDate.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucName
            // 
            this.ucName.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucName.Location = new System.Drawing.Point(0, 24);
            this.ucName.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucName.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucName.Name = "ucName";
            this.ucName.ParentControl = null;
            this.ucName.Size = new System.Drawing.Size(758, 24);
            this.ucName.TabIndex = 2;
            this.ucName.ucChanged = false;
            this.ucName.ucCheckOK = true;
            this.ucName.ucClearButton = false;
            this.ucName.ucDataType = xmlControl.euDataType.dtText;
            this.ucName.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucName.ucDoubleValue = 0D;
            this.ucName.ucIntValue = 0;
            this.ucName.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucName.ucMask = "";
            this.ucName.ucNullable = false;
            this.ucName.ucOK = false;
            this.ucName.ucPassMask = false;
            this.ucName.ucReadOnly = false;
            this.ucName.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucName.ucTextLabel = "Наименование";
            this.ucName.ucTextValue = "";
            this.ucName.ucValOK = true;
            this.ucName.ucWidthLabel = 150;
            this.ucName.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucNum
            // 
            this.ucNum.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucNum.Location = new System.Drawing.Point(0, 0);
            this.ucNum.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucNum.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucNum.Name = "ucNum";
            this.ucNum.ParentControl = null;
            this.ucNum.Size = new System.Drawing.Size(758, 24);
            this.ucNum.TabIndex = 1;
            this.ucNum.ucChanged = false;
            this.ucNum.ucCheckOK = true;
            this.ucNum.ucClearButton = false;
            this.ucNum.ucDataType = xmlControl.euDataType.dtText;
            this.ucNum.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucNum.ucDoubleValue = 0D;
            this.ucNum.ucIntValue = 0;
            this.ucNum.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucNum.ucMask = "";
            this.ucNum.ucNullable = false;
            this.ucNum.ucOK = false;
            this.ucNum.ucPassMask = false;
            this.ucNum.ucReadOnly = false;
            this.ucNum.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNum.ucTextLabel = "Номер";
            this.ucNum.ucTextValue = "";
            this.ucNum.ucValOK = true;
            this.ucNum.ucWidthLabel = 150;
            this.ucNum.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // ucVideoWait
            // 
            this.ucVideoWait.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucVideoWait.Location = new System.Drawing.Point(0, 96);
            this.ucVideoWait.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucVideoWait.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucVideoWait.Name = "ucVideoWait";
            this.ucVideoWait.ParentControl = null;
            this.ucVideoWait.Size = new System.Drawing.Size(758, 24);
            this.ucVideoWait.TabIndex = 5;
            this.ucVideoWait.ucChanged = false;
            this.ucVideoWait.ucCheckOK = true;
            this.ucVideoWait.ucClearButton = false;
            this.ucVideoWait.ucDataType = xmlControl.euDataType.dtText;
            this.ucVideoWait.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucVideoWait.ucDoubleValue = 0D;
            this.ucVideoWait.ucIntValue = 0;
            this.ucVideoWait.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucVideoWait.ucMask = "";
            this.ucVideoWait.ucNullable = true;
            this.ucVideoWait.ucOK = false;
            this.ucVideoWait.ucPassMask = false;
            this.ucVideoWait.ucReadOnly = false;
            this.ucVideoWait.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucVideoWait.ucTextLabel = "Видео анонс";
            this.ucVideoWait.ucTextValue = "";
            this.ucVideoWait.ucValOK = true;
            this.ucVideoWait.ucWidthLabel = 150;
            this.ucVideoWait.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
            // 
            // frmEditGolosOnline
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(758, 644);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.ucRegText);
            this.Controls.Add(this.ucWaitText);
            this.Controls.Add(this.ucVideo);
            this.Controls.Add(this.ucVideoWait);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.ucDate);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.ucName);
            this.Controls.Add(this.ucNum);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "frmEditGolosOnline";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Голосование";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmEditOsnovanie_KeyDown);
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private alvaVel.ucText ucName;
        private alvaVel.ucText ucNum;
        private System.Windows.Forms.Panel panel1;
        private ucQuest ucVopros1;
        private alvaVel.ucText ucDate;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel4;
        private alvaVel.ucLabel ucStatus;
        private alvaVel.ucText ucVideo;
        private alvaVel.ucTextMemo ucWaitText;
        private alvaVel.ucTextMemo ucRegText;
        private alvaVel.ucText ucVideoWait;
    }
}
