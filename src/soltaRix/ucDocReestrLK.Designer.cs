namespace soltaRix
{
    partial class ucDocReestrLK
    {
        /// <summary> 
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.ucDescription = new alvaVel.ucTextMemo();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ucName = new alvaVel.ucLabel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ucFile1 = new soltaRix.ucFileWeb();
            this.panel7 = new System.Windows.Forms.Panel();
            this.ucFilter = new alvaVel.ucText();
            this.button1 = new System.Windows.Forms.Button();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.lstStrax = new alvaVel.ucTextGridLK();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(234)))), ((int)(((byte)(239)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.ucDescription);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel1.Location = new System.Drawing.Point(5, 326);
            this.panel1.MinimumSize = new System.Drawing.Size(2, 130);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(5);
            this.panel1.Size = new System.Drawing.Size(632, 159);
            this.panel1.TabIndex = 1;
            // 
            // ucDescription
            // 
            this.ucDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDescription.Location = new System.Drawing.Point(5, 53);
            this.ucDescription.MaximumSize = new System.Drawing.Size(2000, 1500);
            this.ucDescription.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucDescription.Name = "ucDescription";
            this.ucDescription.ParentControl = null;
            this.ucDescription.Size = new System.Drawing.Size(620, 99);
            this.ucDescription.TabIndex = 3;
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
            this.ucDescription.ucTextLabel = "Примечание";
            this.ucDescription.ucTextValue = "";
            this.ucDescription.ucWidthLabel = 108;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ucName);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(5, 29);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(620, 24);
            this.panel2.TabIndex = 0;
            // 
            // ucName
            // 
            this.ucName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucName.Location = new System.Drawing.Point(0, 0);
            this.ucName.Margin = new System.Windows.Forms.Padding(0);
            this.ucName.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucName.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucName.Name = "ucName";
            this.ucName.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucName.Size = new System.Drawing.Size(620, 24);
            this.ucName.TabIndex = 0;
            this.ucName.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucName.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucName.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucName.ucTextLabel = "Наименование";
            this.ucName.ucTextValue = "Наименование";
            this.ucName.ucWidthLabel = 110;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.ucFile1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(5, 5);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(620, 24);
            this.panel4.TabIndex = 2;
            // 
            // ucFile1
            // 
            this.ucFile1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucFile1.Location = new System.Drawing.Point(0, 0);
            this.ucFile1.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucFile1.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucFile1.Name = "ucFile1";
            this.ucFile1.Size = new System.Drawing.Size(620, 24);
            this.ucFile1.TabIndex = 5;
            this.ucFile1.ucTextLabel = "Файлы образа";
            this.ucFile1.ucWidthLabel = 83;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.ucFilter);
            this.panel7.Controls.Add(this.button1);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(5, 5);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(632, 26);
            this.panel7.TabIndex = 6;
            // 
            // ucFilter
            // 
            this.ucFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucFilter.Location = new System.Drawing.Point(0, 0);
            this.ucFilter.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucFilter.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucFilter.Name = "ucFilter";
            this.ucFilter.ParentControl = null;
            this.ucFilter.Size = new System.Drawing.Size(604, 24);
            this.ucFilter.TabIndex = 5;
            this.ucFilter.ucChanged = false;
            this.ucFilter.ucCheckOK = true;
            this.ucFilter.ucClearButton = false;
            this.ucFilter.ucDataType = xmlControl.euDataType.dtText;
            this.ucFilter.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucFilter.ucDoubleValue = -1.7976931348623157E+308D;
            this.ucFilter.ucImageView = false;
            this.ucFilter.ucIntValue = -2147483648;
            this.ucFilter.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucFilter.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucFilter.ucMask = "";
            this.ucFilter.ucNullable = true;
            this.ucFilter.ucOK = false;
            this.ucFilter.ucPassMask = false;
            this.ucFilter.ucProcentValue = -2147483648;
            this.ucFilter.ucReadOnly = false;
            this.ucFilter.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucFilter.ucTextLabel = "Фильтр";
            this.ucFilter.ucTextValue = "";
            this.ucFilter.ucWidthLabel = 83;
            this.ucFilter.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucFilter_TextChangedEvent);
            this.ucFilter.TextKeyEnterEvent += new xmlControl.gkoTextKeyEnterEvent(this.ucFilter_TextKeyEnterEvent);
            // 
            // button1
            // 
            this.button1.Dock = System.Windows.Forms.DockStyle.Right;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Image = global::soltaRix.Properties.Resources.zoom;
            this.button1.Location = new System.Drawing.Point(604, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(28, 26);
            this.button1.TabIndex = 6;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(5, 321);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(632, 5);
            this.splitter1.TabIndex = 7;
            this.splitter1.TabStop = false;
            // 
            // lstStrax
            // 
            this.lstStrax.Current = null;
            this.lstStrax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstStrax.Location = new System.Drawing.Point(5, 31);
            this.lstStrax.MinimumSize = new System.Drawing.Size(0, 100);
            this.lstStrax.Name = "lstStrax";
            this.lstStrax.Size = new System.Drawing.Size(632, 290);
            this.lstStrax.TabIndex = 0;
            this.lstStrax.ucDblClickSelect = false;
            this.lstStrax.ucDockMenu = System.Windows.Forms.DockStyle.Right;
            this.lstStrax.ucViewButton = false;
            this.lstStrax.ucViewHeader = true;
            this.lstStrax.ucViewMenu = true;
            this.lstStrax.SprActionEvent += new xmlControl.gkoSprActionEvent(this.lstStrax_SprActionEvent);
            this.lstStrax.SprChangedEvent += new xmlControl.gkoSprChangedEvent(this.lstStrax_SprChangedEvent);
            this.lstStrax.SprSortedEvent += new xmlControl.gkoSprSortedEvent(this.lstStrax_SprSortedEvent);
            // 
            // ucDocReestrLK
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lstStrax);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.panel1);
            this.Name = "ucDocReestrLK";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(642, 490);
            this.Load += new System.EventHandler(this.ucDocReestrLK_Load);
            this.VisibleChanged += new System.EventHandler(this.ucDocReestrLK_VisibleChanged);
            this.Resize += new System.EventHandler(this.ucDocReestrLK_Resize);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private alvaVel.ucLabel ucName;
        private System.Windows.Forms.Panel panel4;
        private ucFileWeb ucFile1;
        public alvaVel.ucTextGridLK lstStrax;
        private alvaVel.ucText ucFilter;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Button button1;
        private alvaVel.ucTextMemo ucDescription;
        private System.Windows.Forms.Splitter splitter1;
    }
}
