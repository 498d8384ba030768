/*
 * A captioned multi-line text field that checks its own value and reports edits made by the user.
 * A user edit flows from the text box's ModifiedChanged event through CheckData, which turns the
 * caption red when a required value is blank. It then goes to the TextChangedEvent subscribers and
 * finally to the IDataParent held in ParentControl. That parent can poll the explicit IDataChange
 * members for the changed and valid state. Setting the value, ucNullable or ucCheckOK re-checks
 * the value at once without touching ucChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using xmlControl;

namespace alvaVel
{
    /// <summary>
    /// Caption with a multi-line text box; the typed values read like those of ucText.
    /// </summary>
    public class ucTextMemo : UserControl, IDataChange
    {
        /// <summary>
        /// When true, blank text passes CheckData.
        /// </summary>
        private bool _ucNullable = false;
        /// <summary>
        /// Validity stored at the last user edit; GetOK recomputes it instead of reading this.
        /// </summary>
        private bool _ucOK = false;
        /// <summary>
        /// When false, CheckData accepts every value, blank or not.
        /// </summary>
        private bool _checkOK = true;
        /// <summary>
        /// Only the edit handler and the ucChanged setter change this flag.
        /// </summary>
        private bool _ucChanged = false;
        /// <summary>
        /// Only stored and returned here; the typed accessors below parse the text whatever this
        /// holds.
        /// </summary>
        private euDataType _dataType = euDataType.dtText;
        private IDataParent _parentControl = null;

        private Label lbText;
        private TextBox tbText;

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
            set { tbText.Text = value; CheckData(); }
        }
        public bool ucReadOnly
        {
            get { return tbText.ReadOnly; }
            set { tbText.ReadOnly = value; }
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
        public bool ucCheckOK
        {
            get { return _checkOK; }
            set { _checkOK = value; CheckData(); }
        }
        public bool ucChanged
        {
            get { return _ucChanged; }
            set { _ucChanged = value; }
        }
        public bool ucPassMask
        {
            // Masking counts as on only while the mask character is exactly '*'; '\0' turns
            // masking off.
            get { return tbText.PasswordChar == '*'; }
            set { tbText.PasswordChar = value ? '*' : '\0'; }
        }
        public ContentAlignment ucLabelAlign
        {
            get { return lbText.TextAlign; }
            set { lbText.TextAlign = value; }
        }
        public Font ucTextFont
        {
            get { return tbText.Font; }
            set { tbText.Font = value; }
        }
        public euDataType ucDataType
        {
            get { return _dataType; }
            set { _dataType = value; }
        }
        public int ucIntValue
        {
            // Blank or unparsable text reads as int.MinValue, and writing int.MinValue empties the
            // box, so that value round-trips as "no value". Example: "12a" reads int.MinValue.
            get { int v; return int.TryParse(tbText.Text, out v) ? v : int.MinValue; }
            set { tbText.Text = value == int.MinValue ? string.Empty : value.ToString(); }
        }
        public double ucDoubleValue
        {
            // Same convention with double.MinValue; parsing uses the current culture, so whether
            // "1,5" or "1.5" parses depends on system settings.
            get { double v; return double.TryParse(tbText.Text, out v) ? v : double.MinValue; }
            set { tbText.Text = value == double.MinValue ? string.Empty : value.ToString(); }
        }
        public DateTime ucDateValue
        {
            get
            {
                DateTime t;
                // A failed parse leaves t at DateTime.MinValue, which the floor on the next line
                // raises to the floor date, so blank text reads as that date.
                DateTime.TryParse(tbText.Text, out t);
                return t <= new DateTime(1901, 1, 1) ? new DateTime(1901, 1, 1) : t;
            }
            // Dates at or before the floor write an empty box; later ones are written as
            // day.month.year with two-digit day and month.
            set { tbText.Text = value <= new DateTime(1901, 1, 1) ? string.Empty : value.ToString("dd.MM.yyyy"); }
        }
        public IDataParent ParentControl
        {
            get { return _parentControl; }
            set { _parentControl = value; }
        }

        public event gkoTextChangedEvent TextChangedEvent;
        /// <summary>
        /// Subscribers get the changed flag and the validity computed just before the call.
        /// </summary>
        protected virtual void OnTextChangedEvent(object sender, bool chahged, bool ok)
        {
            if (TextChangedEvent != null) TextChangedEvent(sender, chahged, ok);
        }

        public ucTextMemo()
        {
            lbText = new Label();
            tbText = new TextBox();
            SuspendLayout();
            lbText.Dock = DockStyle.Left;
            lbText.Size = new Size(83, 60);
            lbText.Text = "Подпись";
            lbText.TextAlign = ContentAlignment.TopLeft;
            tbText.Dock = DockStyle.Fill;
            tbText.Multiline = true;
            tbText.ScrollBars = ScrollBars.Vertical;
            // The TextBox sets Modified for user input, so reacting to ModifiedChanged rather than
            // TextChanged leaves text assigned in code unreported.
            tbText.ModifiedChanged += new EventHandler(tbText_ModifiedChanged);
            // The Fill box is added before the Left-docked caption, so the caption takes its strip
            // first and the box fills the rest.
            Controls.Add(tbText);
            Controls.Add(lbText);
            MinimumSize = new Size(150, 24);
            Size = new Size(350, 60);
            ResumeLayout(false);
        }

        private bool CheckData()
        {
            // Example: with checking on, not nullable and text "   ", Trim gives length 0, so ok
            // is false and the caption turns red.
            bool ok = !_checkOK || _ucNullable || tbText.Text.Trim().Length > 0;
            lbText.ForeColor = ok ? SystemColors.ControlText : Color.Red;
            return ok;
        }

        /// <summary>
        /// Recomputes validity and recolours the caption, whereas ucOK only returns the value
        /// stored at the last edit.
        /// </summary>
        public bool GetOK()
        {
            return CheckData();
        }

        private void tbText_ModifiedChanged(object sender, EventArgs e)
        {
            _ucChanged = false;
            if (tbText.Modified)
            {
                _ucOK = CheckData();
                // ModifiedChanged fires only when the flag changes, so resetting it here lets the
                // next keystroke raise the event again.
                tbText.Modified = false;
                _ucChanged = true;
            }
            // Subscribers are told first and the parent afterwards, and both are notified even
            // when Modified was false.
            OnTextChangedEvent(this, _ucChanged, _ucOK);
            if (_parentControl != null)
                _parentControl.IsDataChanged();
        }

        bool IDataChange.IsDataChanged()
        {
            return _ucChanged;
        }
        bool IDataChange.IsDataValid()
        {
            return GetOK();
        }
        /// <summary>
        /// A parent finds its own children by comparing references.
        /// </summary>
        bool IDataChange.isParent(IDataParent parent)
        {
            return ParentControl == parent;
        }
    }
}
