/*
 * Captioned combo box that tracks whether its input is valid and whether it has changed. CheckData
 * decides validity and paints the caption red when the check fails. User typing (TextUpdate) and
 * index changes (SelectedIndexChanged) both run it, store the result in ucOK, set ucChanged and
 * raise TextChangedEvent. Index changes first raise TextSprChangedEvent with the index and text.
 * Setting ucValue or ucTextValue from code therefore raises these events too whenever the index
 * actually changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using xmlControl;

namespace alvaVel
{
    /// <summary>
    /// Caption with a drop-down list of strings; ucValue is the position of the chosen item.
    /// </summary>
    public class ucTextComboBox : UserControl
    {
        private bool _ucNullable = false;
        private bool _ucOK = false;
        private bool _ucChanged = false;
        private bool _ucTextOnly = false;
        private string _pathKLADR = "";

        private Label lbText;
        private ComboBox cbText;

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
        public string[] Items
        {
            get
            {
                // The getter returns a copy, so editing the returned array does not touch the
                // list.
                string[] items = new string[cbText.Items.Count];
                cbText.Items.CopyTo(items, 0);
                return items;
            }
            set
            {
                cbText.Items.Clear();
                if (value != null)
                    cbText.Items.AddRange(value);
            }
        }
        public ComboBoxStyle DropDownStyle
        {
            get { return cbText.DropDownStyle; }
            set { cbText.DropDownStyle = value; }
        }
        public string ucTextValue
        {
            get { return cbText.Text; }
            set
            {
                // With items A and B, "B" selects index 1. An unknown "C" in DropDownList style
                // first clears the selection to -1 and then sets the text; other styles skip the
                // clearing step and only set the text.
                int i = cbText.FindStringExact(value);
                if (i >= 0 || cbText.DropDownStyle == ComboBoxStyle.DropDownList)
                    cbText.SelectedIndex = i;
                if (i < 0)
                    cbText.Text = value;
                CheckData();
            }
        }
        public long ucValue
        {
            get { return cbText.SelectedIndex; }
            // Out-of-range values map to -1: with three items, 5 and -7 both clear the selection.
            // The long is cast to int only after the range check, so the cast cannot overflow.
            set { cbText.SelectedIndex = value >= 0 && value < cbText.Items.Count ? (int)value : -1; CheckData(); }
        }
        /// <summary>
        /// Text that is not in the list is accepted.
        /// </summary>
        public bool ucTextOnly
        {
            get { return _ucTextOnly; }
            set { _ucTextOnly = value; }
        }
        public string PathKLADR
        {
            get { return _pathKLADR; }
            set { _pathKLADR = value; }
        }
        public bool ucNullable
        {
            get { return _ucNullable; }
            // Re-checks at once so the caption colour follows the new rule.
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

        public event gkoTextChangedEvent TextChangedEvent;
        public event gkoTextSprChangedEvent TextSprChangedEvent;
        protected virtual void OnTextChangedEvent(object sender, bool chahged, bool ok)
        {
            if (TextChangedEvent != null) TextChangedEvent(sender, chahged, ok);
        }
        protected virtual void OnTextSprChangedEvent(object sender, long id, string text)
        {
            if (TextSprChangedEvent != null) TextSprChangedEvent(sender, id, text);
        }

        public ucTextComboBox()
        {
            lbText = new Label();
            cbText = new ComboBox();
            SuspendLayout();
            lbText.Dock = DockStyle.Left;
            lbText.Size = new Size(83, 24);
            lbText.Text = "Подпись";
            lbText.TextAlign = ContentAlignment.MiddleLeft;
            cbText.Dock = DockStyle.Fill;
            cbText.SelectedIndexChanged += new EventHandler(cbText_SelectedIndexChanged);
            cbText.TextUpdate += new EventHandler(cbText_TextUpdate);
            Controls.Add(cbText);
            Controls.Add(lbText);
            MaximumSize = new Size(2000, 24);
            MinimumSize = new Size(150, 24);
            Size = new Size(350, 24);
            ResumeLayout(false);
        }

        private bool CheckData()
        {
            // Valid when empty input is allowed, when an item is chosen, or when ucTextOnly is on
            // and the text is not blank. Two spaces with ucTextOnly still fail because of Trim.
            bool ok = _ucNullable || cbText.SelectedIndex >= 0 || (_ucTextOnly && cbText.Text.Trim().Length > 0);
            lbText.ForeColor = ok ? SystemColors.ControlText : Color.Red;
            return ok;
        }

        /// <summary>
        /// Recomputes the check and recolours the caption but, unlike the event handlers, does not
        /// store the result in ucOK.
        /// </summary>
        public bool GetOK()
        {
            return CheckData();
        }

        private void cbText_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnTextSprChangedEvent(this, cbText.SelectedIndex, cbText.Text);
            // Reusing the typing handler keeps ucOK, ucChanged and TextChangedEvent in step for
            // list picks as well.
            cbText_TextUpdate(sender, e);
        }

        private void cbText_TextUpdate(object sender, EventArgs e)
        {
            _ucOK = CheckData();
            _ucChanged = true;
            OnTextChangedEvent(this, _ucChanged, _ucOK);
        }
    }
}
