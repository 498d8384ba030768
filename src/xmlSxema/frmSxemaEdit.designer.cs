namespace xmlSxema
{
    partial class frmSxemaEdit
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbZone = new System.Windows.Forms.RadioButton();
            this.rbUse = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ucName = new alvaVel.ucText();
            this.ucNum = new alvaVel.ucText();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.ucUse = new alvaVel.ucText();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbZone);
            this.groupBox1.Controls.Add(this.rbUse);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(518, 62);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Вид";
            // 
            // rbZone
            // 
            this.rbZone.AutoSize = true;
            this.rbZone.Dock = System.Windows.Forms.DockStyle.Top;
            this.rbZone.Location = new System.Drawing.Point(3, 33);
            this.rbZone.Name = "rbZone";
            this.rbZone.Size = new System.Drawing.Size(512, 17);
            this.rbZone.TabIndex = 1;
            this.rbZone.TabStop = true;
            this.rbZone.Text = "Описание территориальной зоны";
            this.rbZone.UseVisualStyleBackColor = true;
            this.rbZone.CheckedChanged += new System.EventHandler(this.rbUse_CheckedChanged);
            // 
            // rbUse
            // 
            this.rbUse.AutoSize = true;
            this.rbUse.Dock = System.Windows.Forms.DockStyle.Top;
            this.rbUse.Location = new System.Drawing.Point(3, 16);
            this.rbUse.Name = "rbUse";
            this.rbUse.Size = new System.Drawing.Size(512, 17);
            this.rbUse.TabIndex = 0;
            this.rbUse.TabStop = true;
            this.rbUse.Text = "Разрешенное использование участка";
            this.rbUse.UseVisualStyleBackColor = true;
            this.rbUse.CheckedChanged += new System.EventHandler(this.rbUse_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ucName);
            this.groupBox2.Controls.Add(this.ucNum);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 62);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(518, 76);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Территориальная зона";
            // 
            // ucName
            // 
            this.ucName.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucName.Location = new System.Drawing.Point(3, 40);
            this.ucName.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucName.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucName.Name = "ucName";
            this.ucName.ParentControl = null;
            this.ucName.Size = new System.Drawing.Size(512, 24);
            this.ucName.TabIndex = 2;
            this.ucName.ucChanged = false;
            this.ucName.ucCheckOK = true;
            this.ucName.ucClearButton = false;
            this.ucName.ucDataType = xmlControl.euDataType.dtText;
            this.ucName.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucName.ucDoubleValue = -1.7976931348623157E+308D;
            this.ucName.ucIntValue = -2147483648;
            this.ucName.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucName.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucName.ucMask = "";
            this.ucName.ucNullable = true;
            this.ucName.ucOK = false;
            this.ucName.ucPassMask = false;
            this.ucName.ucProcentValue = -2147483648;
            this.ucName.ucReadOnly = false;
            this.ucName.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucName.ucTextLabel = "Вид зоны";
            this.ucName.ucTextValue = "";
            this.ucName.ucWidthLabel = 90;
            this.ucName.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucNum_TextChangedEvent);
            // 
            // ucNum
            // 
            this.ucNum.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucNum.Location = new System.Drawing.Point(3, 16);
            this.ucNum.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucNum.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucNum.Name = "ucNum";
            this.ucNum.ParentControl = null;
            this.ucNum.Size = new System.Drawing.Size(512, 24);
            this.ucNum.TabIndex = 1;
            this.ucNum.ucChanged = false;
            this.ucNum.ucCheckOK = true;
            this.ucNum.ucClearButton = false;
            this.ucNum.ucDataType = xmlControl.euDataType.dtText;
            this.ucNum.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucNum.ucDoubleValue = -1.7976931348623157E+308D;
            this.ucNum.ucIntValue = -2147483648;
            this.ucNum.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucNum.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNum.ucMask = "";
            this.ucNum.ucNullable = true;
            this.ucNum.ucOK = false;
            this.ucNum.ucPassMask = false;
            this.ucNum.ucProcentValue = -2147483648;
            this.ucNum.ucReadOnly = false;
            this.ucNum.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNum.ucTextLabel = "Обозначение территориальной  зоны";
            this.ucNum.ucTextValue = "";
            this.ucNum.ucWidthLabel = 200;
            this.ucNum.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucNum_TextChangedEvent);
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Location = new System.Drawing.Point(431, 223);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = "Сохранить";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.ucUse);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Location = new System.Drawing.Point(0, 138);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(518, 49);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Разрешенное использование";
            // 
            // ucUse
            // 
            this.ucUse.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucUse.Location = new System.Drawing.Point(3, 16);
            this.ucUse.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucUse.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucUse.Name = "ucUse";
            this.ucUse.ParentControl = null;
            this.ucUse.Size = new System.Drawing.Size(512, 24);
            this.ucUse.TabIndex = 2;
            this.ucUse.ucChanged = false;
            this.ucUse.ucCheckOK = true;
            this.ucUse.ucClearButton = false;
            this.ucUse.ucDataType = xmlControl.euDataType.dtText;
            this.ucUse.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucUse.ucDoubleValue = -1.7976931348623157E+308D;
            this.ucUse.ucIntValue = -2147483648;
            this.ucUse.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucUse.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucUse.ucMask = "";
            this.ucUse.ucNullable = true;
            this.ucUse.ucOK = false;
            this.ucUse.ucPassMask = false;
            this.ucUse.ucProcentValue = -2147483648;
            this.ucUse.ucReadOnly = false;
            this.ucUse.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucUse.ucTextLabel = "По документам";
            this.ucUse.ucTextValue = "";
            this.ucUse.ucWidthLabel = 90;
            this.ucUse.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucNum_TextChangedEvent);
            // 
            // frmSxemaEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(518, 258);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmSxemaEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Редактирование";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSxemaEdit_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.RadioButton rbZone;
        public System.Windows.Forms.RadioButton rbUse;
        public alvaVel.ucText ucNum;
        private System.Windows.Forms.GroupBox groupBox2;
        public alvaVel.ucText ucName;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox groupBox3;
        public alvaVel.ucText ucUse;

    }
}
