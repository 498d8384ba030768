using System;

namespace euControl
{
    partial class ucText
    {
        /// <summary>
        /// Обязательная переменная конструктора.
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
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbText = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tbText = new System.Windows.Forms.MaskedTextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbText
            // 
            this.lbText.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbText.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.lbText.Location = new System.Drawing.Point(0, 0);
            this.lbText.Name = "lbText";
            this.lbText.Size = new System.Drawing.Size(83, 24);
            this.lbText.TabIndex = 1;
            this.lbText.Text = "Подпись";
            this.lbText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.tbText);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(83, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(2);
            this.panel1.Size = new System.Drawing.Size(226, 24);
            this.panel1.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.SystemColors.Window;
            this.panel2.BackgroundImage = global::euControl.Properties.Resources.cl_gray;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel2.Location = new System.Drawing.Point(201, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(21, 18);
            this.panel2.TabIndex = 1;
            this.toolTip1.SetToolTip(this.panel2, "Очистить");
            this.panel2.Visible = false;
            this.panel2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel2_MouseClick);
            this.panel2.MouseEnter += new System.EventHandler(this.panel2_MouseEnter);
            this.panel2.MouseLeave += new System.EventHandler(this.panel2_MouseLeave);
            // 
            // tbText
            // 
            this.tbText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbText.Location = new System.Drawing.Point(2, 2);
            this.tbText.Name = "tbText";
            this.tbText.Size = new System.Drawing.Size(222, 20);
            this.tbText.TabIndex = 0;
            this.tbText.ValidatingType = typeof(System.DateTime);
            this.tbText.MaskChanged += new System.EventHandler(this.tbText_MaskChanged);
            this.tbText.MaskInputRejected += new System.Windows.Forms.MaskInputRejectedEventHandler(this.tbText_MaskInputRejected);
            this.tbText.TextChanged += new System.EventHandler(this.tbText_TextChanged);
            this.tbText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbText_KeyDown);
            // 
            // ucText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lbText);
            this.MaximumSize = new System.Drawing.Size(2000, 24);
            this.MinimumSize = new System.Drawing.Size(150, 24);
            this.Name = "ucText";
            this.Size = new System.Drawing.Size(309, 24);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbText;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.MaskedTextBox tbText;

        /// <summary>
        /// Специфические свойства контрола 
        /// </summary>
        public int ucWidthLabel
        {
            get { return lbText.Width; }
            set { lbText.Width=value; }
        }
        public string ucMask
        {
            get { return tbText.Mask; }
            set { tbText.Mask=value; }
        }
        public string ucTextLabel
        {
            get { return lbText.Text; }
            set { lbText.Text=value; }
        }
        public string ucTextValue
        {
            get { return tbText.Text; }
            set { tbText.Text=value; CheckData(); }
        }
        public bool ucReadOnly
        {
            get { return tbText.ReadOnly; }
            set { tbText.ReadOnly = value; }
        }
        private bool _ucNullable = false;
        public bool ucNullable
        {
            get { return _ucNullable; }
            set { _ucNullable = value; }
        }
        private bool _ucOK = false;
        public bool ucOK
        {
            get { return _ucOK; }
            set { _ucOK = value; }
        }
        public System.Drawing.ContentAlignment ucLabelAlign
        {
            get { return lbText.TextAlign; }
            set { lbText.TextAlign = value; }
        }
        public System.Drawing.Font ucTextFont
        {
            get { return tbText.Font; }
            set { tbText.Font = value; }
        }
        private bool _checkOK = true;
        public bool ucCheckOK
        {
            get { return _checkOK; }
            set { _checkOK = value; CheckData(); }
        }
        private bool _valOK = true;
        public bool ucValOK
        {
            get { return _valOK; }
            set { _valOK = value; CheckData(); }
        }
        private bool _ucChanged = false;
        public bool ucChanged
        {
            get { return _ucChanged; }
            set { _ucChanged=value; }
        }
        private bool _passmask = false;
        public bool ucPassMask
        {
            get { return _passmask; }
            set 
            { 
                _passmask = value;
                if ( _passmask== true)
                    tbText.PasswordChar = '*';
                else
                    tbText.PasswordChar = '\0';
            }
        }
        public bool ucClearButton
        {
            get { return this.panel2.Visible; }
            set { panel2.Visible = value; }
        }

        private euDataType _dataType = euDataType.dtText;
        public euDataType ucDataType
        {
            get { return _dataType; }
            set { _dataType = value; }
        }
        public int ucIntValue
        {
            get 
            {
                if (_dataType == euDataType.dtInt & tbText.Text != string.Empty) 
                    return Convert.ToInt32(ucTextValue);
                else 
                    return 0;
            }
            set { if (_dataType == euDataType.dtInt) tbText.Text = value.ToString(); CheckData(); }
        }
        public double ucDoubleValue
        {
            get 
            {
                if (_dataType == euDataType.dtDouble & tbText.Text != string.Empty)
                    return Convert.ToDouble(tbText.Text);
                else
                    return 0;
            }
            set 
            {
                if (_dataType == euDataType.dtDouble)
                {
                    if (value != Double.MinValue)
                        tbText.Text = value.ToString();
                    else
                        tbText.Text = string.Empty;
                    CheckData();
                }
            }
        }
        public DateTime ucDateValue
        {
            get 
            {
                DateTime value;
                DateTime.TryParse(tbText.Text, out value);
                if (value <= Convert.ToDateTime("01.01.1901"))
                    return Convert.ToDateTime("01.01.1901");
                else
                    return value;
            }
            set 
            { 
                SetDateTime(value);
                CheckData();
            }
        }

        private void SetDateTime(DateTime value)
        {
            if (value<=Convert.ToDateTime("01.01.1901"))
                tbText.Text = "";
            else
                tbText.Text = value.ToString("dd.MM.yyyy");
        }

        public event gkoTextChangedEvent TextChangedEvent;
        public event gkoTextChangedEvent TextEnterEvent;
        protected virtual void OnTextChangedEvent(object sender, bool chahged, bool ok)
        {
            if (TextChangedEvent != null)
                TextChangedEvent(sender, chahged, ok);
        }
        protected virtual void OnTextEnterEvent(object sender, bool chahged, bool ok)
        {
            if (TextEnterEvent != null)
                TextEnterEvent(sender, chahged, ok);
        }
        private IDataParent _parentControl = null;
        public IDataParent ParentControl
        {
            get { return _parentControl; }
            set { _parentControl = value; }
        }
        bool IDataChange.IsDataChanged()
        {
            return _ucChanged;
        }
        bool IDataChange.IsDataValid()
        {
            return GetOK();
        }

        bool IDataChange.isParent(IDataParent parent)
        {
            if (ParentControl == parent)
                return true;
            else
                return false;
        }
    }
}
