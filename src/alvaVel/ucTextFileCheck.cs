/*
 * Holds a read-only path, a check box acting as the caption, and clear and pick buttons, with
 * _sprID as the link state: -1 means nothing is linked, and 0 or more counts as linked. Picking a
 * file fills the path, sets _sprID to 0 and ticks the box, while clearing resets both the path and
 * the id. Every user action ends in Changed, which reruns CheckData, marks the control changed and
 * raises TextChangedEvent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using xmlControl;

namespace alvaVel
{
    /// <summary>
    /// A file path with a tick box in place of the caption (ucSelect): the path is picked with the
    /// select button, in the manner of ucTextFileSpr.
    /// </summary>
    public class ucTextFileCheck : UserControl
    {
        private bool _ucNullable = false;
        private bool _ucOK = false;
        private bool _ucChanged = false;
        private bool _ucTextOnly = false;
        /// <summary>
        /// Starts at -1, so a required field stays invalid until a file is picked or ucValue is
        /// set.
        /// </summary>
        private long _sprID = -1;

        public int ucWidthLabel
        {
            get { return chSelect.Width; }
            set { chSelect.Width = value; }
        }
        public string ucTextLabel
        {
            get { return chSelect.Text; }
            set { chSelect.Text = value; }
        }
        public bool ucSelect
        {
            get { return chSelect.Checked; }
            set { chSelect.Checked = value; }
        }
        public string ucTextValue
        {
            get { return tbText.Text; }
            set { tbText.Text = value; SetNullId(); }
        }
        /// <summary>
        /// Reads -1 when no file is linked.
        /// </summary>
        public long ucValue
        {
            get { return _sprID; }
            set { _sprID = value; CheckData(); }
        }
        public bool ucNullable
        {
            get { return _ucNullable; }
            set { _ucNullable = value; }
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

        public event gkoTextChangedEvent TextChangedEvent;

        protected virtual void OnTextChangedEvent(object sender, bool chahged, bool ok)
        {
            if (TextChangedEvent != null) TextChangedEvent(sender, chahged, ok);
        }

        private TextBox tbText;
        private CheckBox chSelect;
        private ToolStrip tsPlan;
        private ToolStripButton btnClear;
        private ToolStripButton btnSelect;
        private Panel panel1;

        public ucTextFileCheck()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.tbText = new TextBox();
            this.chSelect = new CheckBox();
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
            this.chSelect.Dock = DockStyle.Left;
            this.chSelect.Name = "chSelect";
            this.chSelect.Size = new Size(83, 24);
            this.chSelect.TabIndex = 1;
            this.chSelect.Text = "Подпись";
            this.chSelect.CheckedChanged += new EventHandler(this.chSelect_CheckedChanged);
            this.tsPlan.Dock = DockStyle.Right;
            this.tsPlan.GripMargin = new Padding(0);
            this.tsPlan.GripStyle = ToolStripGripStyle.Hidden;
            this.tsPlan.Items.AddRange(new ToolStripItem[] { this.btnClear, this.btnSelect });
            this.tsPlan.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsPlan.Name = "tsPlan";
            this.tsPlan.TabIndex = 4;
            this.btnClear.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnClear.Image = Properties.Resources.close;
            this.btnClear.Name = "btnClear";
            this.btnClear.Text = "Очистить значение";
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            this.btnSelect.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnSelect.Image = Properties.Resources.open;
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Text = "Выбор";
            this.btnSelect.Click += new EventHandler(this.btnSelect_Click);
            this.panel1.Controls.Add(this.tbText);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(2);
            this.panel1.TabIndex = 5;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tsPlan);
            this.Controls.Add(this.chSelect);
            this.MaximumSize = new Size(2000, 24);
            this.MinimumSize = new Size(150, 24);
            this.Name = "ucTextFileCheck";
            this.Size = new Size(350, 24);
            this.tsPlan.ResumeLayout(false);
            this.tsPlan.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// A required field is valid only with a linked file; an invalid one turns the caption red.
        /// </summary>
        private bool CheckData()
        {
            bool ok = _ucNullable || _sprID > -1;
            chSelect.ForeColor = ok ? SystemColors.ControlText : Color.Red;
            return ok;
        }

        public bool GetOK()
        {
            return CheckData();
        }

        private void SetNullId()
        {
            // In text-only mode, any non-blank text counts as a link. For example, setting "a.tab"
            // stores 0 through ucValue, and the field becomes valid. Blank text leaves the id as
            // it was.
            if (_ucTextOnly && tbText.Text.Trim().Length > 0)
                ucValue = 0;
        }

        private void Changed()
        {
            _ucOK = CheckData();
            _ucChanged = true;
            OnTextChangedEvent(this, _ucChanged, _ucOK);
        }

        private void chSelect_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking or unticking counts as an edit, even though validity ignores the box.
            Changed();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // The id is reset before Changed, so the re-check sees the field as empty and turns a
            // required caption red.
            _sprID = -1;
            tbText.Text = string.Empty;
            Changed();
        }

        /// <summary>
        /// Picks the MapInfo layer (.tab) the graphics go to; picking a file ticks the box.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Слой MapInfo (*.tab)|*.tab|Все файлы (*.*)|*.*";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                tbText.Text = dlg.FileName;
                // _sprID is set before the box is ticked because ticking can run Changed at once,
                // and that check must already see the file as linked.
                _sprID = 0;
                chSelect.Checked = true;
                Changed();
            }
        }
    }
}
