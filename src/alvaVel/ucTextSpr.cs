/*
 * A captioned field bound to a dictionary entry; it keeps the entry's id in _sprID (-1 when unset)
 * alongside its display text. The select button raises TextSprChangedEvent so the host can pick an
 * entry and write ucValue and ucTextValue; CheckData then validates and TextChangedEvent reports
 * the change. The clear button resets the id, optionally empties the text, and raises
 * TextChangedEvent and then TextSprClearEvent. In text-only mode, set by SetButton(false), the
 * user can type, and any nonblank text counts as a value with id 0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using xmlControl;

namespace alvaVel
{
    /// <summary>
    /// Caption, text and buttons for a value picked from a dictionary by its id; the host fills
    /// ucValue and ucTextValue in its TextSprChangedEvent handler.
    /// </summary>
    public class ucTextSpr : UserControl
    {
        private bool _ucNullable = false;
        private bool _ucOK = false;
        private bool _ucChanged = false;
        /// <summary>
        /// When set, nonblank text assigned through ucTextValue sets the id to 0.
        /// </summary>
        private bool _ucTextOnly = false;
        private bool _ucReadOnly = false;
        /// <summary>
        /// Also read by CheckData: typed text makes a required field valid only while this is true.
        /// </summary>
        private bool _ucEnableEdit = false;
        private bool _ucTextEmpty = true;
        private long _sprID = -1;

        public int ucWidthLabel
        {
            get { return lbText.Width; }
            set { lbText.Width = value; }
        }
        public string ucTextLabel
        {
            get { return lbText.Text; }
            set { lbText.Text = value; }
        }
        public string ucTextValue
        {
            get { return tbText.Text; }
            // In edit mode the assignment also fires tbText_TextChanged, which marks the control
            // changed; afterwards SetNullId may set the id to 0.
            set { tbText.Text = value; SetNullId(); }
        }
        /// <summary>
        /// Reads -1 when nothing is linked.
        /// </summary>
        public long ucValue
        {
            get { return _sprID; }
            // Any id from 0 up counts as linked for validation.
            set { _sprID = value; CheckData(); }
        }
        public bool ucNullable
        {
            get { return _ucNullable; }
            set { _ucNullable = value; CheckData(); }
        }
        public bool ucOK
        {
            get { return _ucOK; }
            set { _ucOK = value; }
        }
        public bool ucChanged
        {
            get { return _ucChanged; }
            set { _ucChanged = value; }
        }
        public bool ucTextOnly
        {
            get { return _ucTextOnly; }
            set { _ucTextOnly = value; }
        }
        public virtual bool ucReadOnly
        {
            get { return _ucReadOnly; }
            // Disables only the button strip; whether the text box is editable follows
            // ucEnableEdit.
            set { _ucReadOnly = value; tsPlan.Enabled = !_ucReadOnly; }
        }
        public bool ucEnableEdit
        {
            get { return _ucEnableEdit; }
            // The text box starts read-only, so typing is possible only after this is set to true.
            set { _ucEnableEdit = value; tbText.ReadOnly = !_ucEnableEdit; }
        }
        /// <summary>
        /// Clearing the value empties the text too.
        /// </summary>
        public bool ucTextEmpty
        {
            get { return _ucTextEmpty; }
            set { _ucTextEmpty = value; }
        }
        public bool ucClearVisible
        {
            get { return btnClear.Visible; }
            set { btnClear.Visible = value; }
        }
        public bool ucSelectVisible
        {
            get { return btnSelect.Visible; }
            set { btnSelect.Visible = value; }
        }
        public bool ucBtnEnabled
        {
            get { return btnSelect.Enabled; }
            // Both buttons share one enabled flag; the getter reads the select button's state.
            set { btnSelect.Enabled = btnClear.Enabled = value; }
        }

        /// <summary>
        /// true: the value is picked with the buttons; false: no buttons, the text is typed.
        /// </summary>
        public void SetButton(bool button)
        {
            ucSelectVisible = ucClearVisible = button;
            // Using the property setters here also flips the text box's ReadOnly state.
            ucEnableEdit = ucTextOnly = !button;
        }

        public event gkoTextChangedEvent TextChangedEvent;
        public event gkoTextSprChangedEvent TextSprChangedEvent;
        public event gkoTextSprClearEvent TextSprClearEvent;
        protected virtual void OnTextChangedEvent(object sender, bool chahged, bool ok)
        {
            if (TextChangedEvent != null) TextChangedEvent(sender, chahged, ok);
        }
        protected virtual void OnTextSprChangedEvent(object sender, long id, string text)
        {
            if (TextSprChangedEvent != null) TextSprChangedEvent(sender, id, text);
        }
        protected virtual void OnTextSprClearEvent(object sender)
        {
            if (TextSprClearEvent != null) TextSprClearEvent(sender);
        }

        protected TextBox tbText;
        private Label lbText;
        private ToolStrip tsPlan;
        private ToolStripButton btnClear;
        private ToolStripButton btnSelect;
        private Panel panel1;

        public ucTextSpr()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adding the Fill panel first, then the Right-docked buttons and the Left-docked caption,
        /// makes the caption and buttons take their edges before the panel fills the middle. The
        /// 24-pixel maximum height keeps the control a single row.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbText = new TextBox();
            this.lbText = new Label();
            this.tsPlan = new ToolStrip();
            this.btnClear = new ToolStripButton();
            this.btnSelect = new ToolStripButton();
            this.panel1 = new Panel();
            this.tsPlan.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            this.tbText.BorderStyle = BorderStyle.FixedSingle;
            this.tbText.Dock = DockStyle.Fill;
            this.tbText.Margin = new Padding(0);
            this.tbText.Name = "tbText";
            this.tbText.ReadOnly = true;
            this.tbText.TabIndex = 0;
            this.tbText.TextChanged += new EventHandler(this.tbText_TextChanged);
            this.lbText.Dock = DockStyle.Left;
            this.lbText.Name = "lbText";
            this.lbText.Size = new Size(83, 24);
            this.lbText.Text = "Подпись";
            this.lbText.TextAlign = ContentAlignment.MiddleLeft;
            this.tsPlan.Dock = DockStyle.Right;
            this.tsPlan.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsPlan.GripMargin = new Padding(0);
            this.tsPlan.GripStyle = ToolStripGripStyle.Hidden;
            this.tsPlan.Items.AddRange(new ToolStripItem[] { this.btnClear, this.btnSelect });
            this.tsPlan.Name = "tsPlan";
            this.btnClear.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnClear.Image = Properties.Resources.DeleteBit;
            this.btnClear.Name = "btnClear";
            this.btnClear.Text = "Очистить значение";
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            this.btnSelect.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnSelect.Image = Properties.Resources.RefSelBit;
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Text = "Выбор";
            this.btnSelect.Click += new EventHandler(this.btnSelect_Click);
            this.panel1.Controls.Add(this.tbText);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tsPlan);
            this.Controls.Add(this.lbText);
            this.MaximumSize = new Size(2000, 24);
            this.MinimumSize = new Size(150, 24);
            this.Name = "ucTextSpr";
            this.Size = new Size(350, 24);
            this.tsPlan.ResumeLayout(false);
            this.tsPlan.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// A required field is valid with a linked id, or with typed text while editing is on.
        /// </summary>
        private bool CheckData()
        {
            // Example: not nullable, id -1, editing on and text "x" makes the field valid; with
            // editing off the same text leaves it invalid and the caption red.
            bool ok = _ucNullable || _sprID > -1 || (_ucEnableEdit && tbText.Text.Trim() != String.Empty);
            lbText.ForeColor = ok ? SystemColors.ControlText : Color.Red;
            return ok;
        }

        public bool GetOK()
        {
            return CheckData();
        }

        private void SetNullId()
        {
            // Example: after SetButton(false), assigning "abc" sets the id to 0, which passes
            // CheckData; blank text leaves the id as it was.
            if (_ucTextOnly && tbText.Text.Trim().Length > 0)
                ucValue = 0;
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // The id is reset before the check, so a required field turns red unless editing is on
            // and text remains.
            _sprID = -1;
            if (_ucTextEmpty)
                tbText.Text = String.Empty;
            _ucOK = CheckData();
            _ucChanged = true;
            OnTextChangedEvent(this, _ucChanged, _ucOK);
            // The clear event comes after the change report, so its handlers see the id already at
            // -1.
            OnTextSprClearEvent(this);
        }

        /// <summary>
        /// The host's handler runs first, so the id and text it sets are validated and reported.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            // The handler receives the current id and text, so it can start from the present
            // choice.
            OnTextSprChangedEvent(this, _sprID, tbText.Text);
            _ucOK = CheckData();
            _ucChanged = true;
            OnTextChangedEvent(this, _ucChanged, _ucOK);
        }

        private void tbText_TextChanged(object sender, EventArgs e)
        {
            // While the box is read-only, text comes from the buttons, which report changes
            // themselves, so only typed text is handled here.
            if (!tbText.ReadOnly)
            {
                _ucOK = CheckData();
                _ucChanged = true;
                OnTextChangedEvent(this, _ucChanged, _ucOK);
            }
        }
    }
}
