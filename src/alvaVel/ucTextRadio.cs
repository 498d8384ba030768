/*
 * A single-line input field with a radio button as its caption and an optional clear button.
 * Checking the radio makes the field required and enabled; unchecking makes it optional, empties
 * it and disables it. Every change to the text runs CheckData, which validates the text by
 * ucDataType, colours the caption and the box red or normal, and may show an error tooltip. The
 * text-change handler then stores the result in _ucOK, sets the changed flag, raises
 * TextChangedEvent and calls IsDataChanged on the IDataParent in ParentControl. Through
 * IDataChange a parent can ask whether the data changed, whether it is valid, and whether it is
 * the owner.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using xmlControl;

namespace alvaVel
{
    /// <summary>
    /// The value lives only as the text of tbText. The typed getters ucIntValue, ucDoubleValue and
    /// ucDateValue parse that text on every read, so no separate typed copy can drift from what is
    /// shown.
    /// </summary>
    public class ucTextRadio : UserControl, IDataChange
    {
        /// <summary>
        /// Hosts tbText and panel2 and fills the space to the right of the radio caption.
        /// </summary>
        private Panel panel1;
        private MaskedTextBox tbText;
        private ToolTip toolTip1;
        /// <summary>
        /// Serves as the clear button. It starts hidden, shows a hover image, and empties the field
        /// when clicked.
        /// </summary>
        private Panel panel2;
        /// <summary>
        /// The caption is a RadioButton. Its Checked state is kept equal to _ucRadioChecked by
        /// SetRadioChecked and lbText_CheckedChanged.
        /// </summary>
        private RadioButton lbText;
        private IContainer components = null;

        /// <summary>
        /// When false, empty or whitespace-only text fails CheckData. SetRadioChecked overwrites
        /// this on every radio change, so a value assigned through ucNullable lasts only until the
        /// radio state is next set.
        /// </summary>
        private bool _ucNullable = false;
        /// <summary>
        /// Holds the last CheckData result, stored by the text-change handler. GetOK does not read
        /// it; it validates again.
        /// </summary>
        private bool _ucOK = false;
        /// <summary>
        /// An outside verdict on the value. When false, CheckData fails whatever the text is and
        /// shows the "already exists" tooltip.
        /// </summary>
        private bool _checkOK = true;
        private bool _ucChanged = false;
        /// <summary>
        /// The constructor never calls SetRadioChecked, so a new control keeps tbText enabled and
        /// _ucNullable false until ucRadioChecked is first assigned.
        /// </summary>
        private bool _ucRadioChecked = false;
        /// <summary>
        /// Chooses which branch of CheckData applies; the default is plain text.
        /// </summary>
        private euDataType _dataType = euDataType.dtText;
        /// <summary>
        /// Receives IsDataChanged after each text change, if set.
        /// </summary>
        private IDataParent _parentControl = null;
        private bool _passmask = false;

        /// <summary>
        /// lbText is docked left and panel1 fills the rest, so widening the caption narrows the
        /// text box by the same amount.
        /// </summary>
        public int ucWidthLabel { get { return lbText.Width; } set { lbText.Width = value; } }
        /// <summary>
        /// For dtText, CheckData compares the length of this mask with the entered text after
        /// spaces are removed.
        /// </summary>
        public string ucMask { get { return tbText.Mask; } set { tbText.Mask = value; } }
        public string ucTextLabel { get { return lbText.Text; } set { lbText.Text = value; } }
        /// <summary>
        /// The setter validates at once. Assigning a different Text also raises TextChanged, so
        /// tbText_TextChanged validates again and raises TextChangedEvent.
        /// </summary>
        public string ucTextValue { get { return tbText.Text; } set { tbText.Text = value; CheckData(); } }
        public bool ucReadOnly { get { return tbText.ReadOnly; } set { tbText.ReadOnly = value; } }
        /// <summary>
        /// The setter always calls SetRadioChecked, even when the value is unchanged, so assigning
        /// false again clears the text again.
        /// </summary>
        public bool ucRadioChecked
        {
            get
            {
                return _ucRadioChecked;
            }
            set
            {
                _ucRadioChecked = value;
                SetRadioChecked();
            }
        }
        public bool ucNullable
        {
            get
            {
                return _ucNullable;
            }
            set
            {
                _ucNullable = value;
            }
        }
        /// <summary>
        /// Can be assigned from outside, but the next text change overwrites it with a fresh
        /// CheckData result.
        /// </summary>
        public bool ucOK { get { return _ucOK; } set { _ucOK = value; } }
        public ContentAlignment ucLabelAlign { get { return lbText.TextAlign; } set { lbText.TextAlign = value; } }
        public Font ucTextFont { get { return tbText.Font; } set { tbText.Font = value; } }
        /// <summary>
        /// Setting this reruns CheckData so the colours and tooltip update at once. The result is
        /// discarded and _ucOK is left as it was.
        /// </summary>
        public bool ucCheckOK { get { return _checkOK; } set { _checkOK = value; CheckData(); } }
        public bool ucChanged { get { return _ucChanged;} set { _ucChanged = value; } }
        /// <summary>
        /// '*' hides the typed characters; '\0' turns the password character off so the text shows
        /// normally.
        /// </summary>
        public bool ucPassMask
        {
            get
            {
                return _passmask;
            }
            set
            {
                _passmask = value;
                if (_passmask)
                    tbText.PasswordChar ='*';
                else
                    tbText.PasswordChar = '\0';
            }
        }
        /// <summary>
        /// Maps directly to panel2's visibility. Since panel2 starts hidden, the clear button
        /// appears only when this is set to true.
        /// </summary>
        public bool ucClearButton
        {
            get
            {
                return panel2.Visible;
            }
            set
            {
                panel2.Visible = value;
            }
        }

        /// <summary>
        /// Changing the type does not revalidate. The text keeps its old colours until the next
        /// CheckData.
        /// </summary>
        public euDataType ucDataType { get { return _dataType; } set { _dataType = value; } }
        /// <summary>
        /// int.MinValue stands for "no value" and is returned when the field is empty, holds no
        /// Int32 number or the type is not dtInt. The setter writes text only for dtInt but
        /// validates in every case.
        /// </summary>
        public int ucIntValue { get { int v; if ((_dataType == euDataType.dtInt) && (tbText.Text != string.Empty) && int.TryParse(ucTextValue, out v)) return v; else return int.MinValue; } set { if (_dataType == euDataType.dtInt) tbText.Text = value.ToString(); CheckData(); } }
        /// <summary>
        /// double.MinValue means "no value". An empty field reads as MinValue and assigning
        /// MinValue empties the field, so the sentinel round-trips. Unlike ucIntValue, the setter
        /// does nothing, not even validation, unless the type is dtDouble.
        /// </summary>
        public double ucDoubleValue
        {
            get
            {
                // The text is converted only for dtDouble with non-empty text; every other case
                // returns the sentinel.
                if ((_dataType == euDataType.dtDouble) && (tbText.Text != string.Empty))
                    return Convert.ToDouble(tbText.Text);
                else
                    return double.MinValue;
            }
            set
            {
                if (_dataType == euDataType.dtDouble)
                {
                    // MinValue becomes empty text instead of its printed form, which would not
                    // match what the getter treats as empty.
                    if (value == double.MinValue)
                        tbText.Text = string.Empty;
                    else
                        tbText.Text = value.ToString();
                    CheckData();
                }
            }
        }
        /// <summary>
        /// Reads are clamped up to the 01.01.1901 bound. A failed TryParse leaves rc at
        /// DateTime.MinValue, which is below the bound, so empty or unparseable text also reads as
        /// the bound date. The setter formats through SetDateTime, then validates.
        /// </summary>
        public DateTime ucDateValue { get { DateTime rc; DateTime.TryParse(tbText.Text, out rc); if (rc <= Convert.ToDateTime("01.01.1901")) return Convert.ToDateTime("01.01.1901"); else return rc; } set { SetDateTime(value); CheckData(); } }
        /// <summary>
        /// Dates on or before the bound clear the field. Other dates are written as dd.MM.yyyy,
        /// always 10 characters, which is exactly the length the dtDate check in CheckData demands;
        /// for example, 5 March 2020 becomes "05.03.2020".
        /// </summary>
        private void SetDateTime(DateTime value) { if (value <= Convert.ToDateTime("01.01.1901")) tbText.Text = ""; else tbText.Text = value.ToString("dd.MM.yyyy"); }
        /// <summary>
        /// Checked: the field is required and editable. Unchecked: the field is optional, emptied
        /// and disabled.
        /// </summary>
        private void SetRadioChecked()
        {
            // Setting lbText.Checked raises CheckedChanged. The handler then finds both values
            // equal and does not call back into this method.
            lbText.Checked = _ucRadioChecked;
            if (_ucRadioChecked)
            {
                ucNullable = false;
                tbText.Enabled = true;
            }
            else
            {
                // ucNullable is set true before the text is cleared. The validation triggered by
                // clearing therefore accepts the empty field and does not paint it red.
                ucNullable = true;
                tbText.Text = string.Empty;
                tbText.Enabled = false;
            }
        }


        /// <summary>
        /// Compared by reference in isParent, letting a parent find the controls it owns.
        /// </summary>
        [Category("Data")]
        public IDataParent ParentControl { get { return _parentControl; } set { _parentControl = value; } }

        /// <summary>
        /// Raised after every text change with this control as sender, the changed flag (true
        /// there) and the fresh validation result.
        /// </summary>
        [Category("Data")]
        public event xmlControl.gkoTextChangedEvent TextChangedEvent;
        protected virtual void OnTextChangedEvent(object sender, bool chahged, bool ok)
        {
            if (TextChangedEvent != null)
                this.TextChangedEvent.Invoke(sender, chahged, ok);
        }


        /// <summary>
        /// The flag is set true by every text change and by the clear button. Only an outside
        /// assignment to ucChanged sets it back to false.
        /// </summary>
        bool IDataChange.IsDataChanged()
        {
            return _ucChanged;
        }
        /// <summary>
        /// Validates the current text now, so asking can recolour the control and show a tooltip.
        /// </summary>
        bool IDataChange.IsDataValid()
        {
            return GetOK();
        }
        /// <summary>
        /// Reference equality against ParentControl; a null parent matches a control with no parent
        /// set.
        /// </summary>
        bool IDataChange.isParent(IDataParent parent)
        {
            return ParentControl == parent;
        }

        public ucTextRadio()
        {
            InitializeComponent();
        }

        private void tbText_ModifiedChanged(object sender, EventArgs e)
        {
            MaskedTextBox tb = (MaskedTextBox)sender;
            _ucChanged = false;
            if (tb.Modified)
            {
                _ucOK = CheckData();
                tb.Modified = false;
                _ucChanged = true;

            }
            OnTextChangedEvent(this, _ucChanged, _ucOK);
            if (_parentControl != null)
                _parentControl.IsDataChanged();
        }

        /// <summary>
        /// Checks the text and paints the caption and the box. If empty input is not allowed, empty
        /// text fails without a tooltip. If it is allowed, the colours are first reset and empty
        /// text passes. Non-empty text goes through the same per-type rules in both branches, each
        /// painting red and usually showing a 3-second tooltip on failure. Finally, a false
        /// ucCheckOK overrides everything. Only the branch for _dataType runs, because the type
        /// checks are sequential ifs on one value.
        /// </summary>
        private bool CheckData()
        {
            bool isOk = true;
            if (_ucNullable == false) // Если не допускается пустое значение
            {
                // Trim makes whitespace-only text count as empty.
                if (tbText.Text.Trim().Length > 0) // Если значение не пустое
                {
                    // Requires exactly 10 characters, then a parsed date after the bound. A failed
                    // parse leaves DateTime.MinValue, so unparseable text fails the same way as an
                    // early date. For example, "31.12.1900" fails and "02.01.1901" passes.
                    if (_dataType == euDataType.dtDate)
                    {
                        if (tbText.Text.Length != 10)
                        {
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            isOk = false;
                            toolTip1.Show("Введенное значение не является датой", tbText, 3000);
                        }
                        else
                        {
                            DateTime dt;
                            DateTime.TryParse(tbText.Text, out dt);
                            if (dt > Convert.ToDateTime("01.01.1901"))
                                lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                            else
                            {
                                lbText.ForeColor = tbText.ForeColor = Color.Red;
                                isOk = false;
                                toolTip1.Show("Введенное значение не является датой", tbText, 3000);
                            }
                        }
                    }
                    // Requires 11 characters. Removing every digit must leave exactly one space,
                    // and that space must be at index 4. For example, "1234 567890" passes, while
                    // "12345 67890" fails because index 4 holds '5'.
                    if (_dataType == euDataType.dtNumPassport)
                    {
                        if (tbText.Text.Length != 11)
                        {
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            isOk = false;
                            toolTip1.Show("Введенное значение не является номером пасторта", tbText, 3000);
                        }
                        else
                        {
                            string temp = tbText.Text.Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "");
                            if (temp != " ")
                            {
                                lbText.ForeColor = tbText.ForeColor = Color.Red;
                                isOk = false;
                                toolTip1.Show("Введенное значение не является номером пасторта", tbText, 3000);
                            }
                            else
                            {
                                // The length is already 11 here, so this test always holds and the
                                // else branch is not reached.
                                if (tbText.Text.Length > 4)
                                {
                                    if (tbText.Text[4] != ' ')
                                    {
                                        lbText.ForeColor = tbText.ForeColor = Color.Red;
                                        isOk = false;
                                        toolTip1.Show("Введенное значение не является номером пасторта", tbText, 3000);

                                    }
                                    else
                                        lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                                }
                                else
                                {
                                    lbText.ForeColor = tbText.ForeColor = Color.Red;
                                    isOk = false;
                                    toolTip1.Show("Введенное значение не является номером пасторта", tbText, 3000);
                                }
                            }
                        }
                    }
                    // Requires 7 characters, all digits except one '-' at index 3. For example,
                    // "123-456" passes and "1234-56" fails.
                    if (_dataType == euDataType.dtCodePassport)
                    {
                        if (tbText.Text.Length != 7)
                        {
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            isOk = false;
                            toolTip1.Show("Введенное значение не является кодом подразделения", tbText, 3000);
                        }
                        else
                        {
                            string temp = tbText.Text.Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "");
                            if (temp != "-")
                            {
                                lbText.ForeColor = tbText.ForeColor = Color.Red;
                                isOk = false;
                                toolTip1.Show("Введенное значение не является кодом подразделения", tbText, 3000);
                            }
                            else
                            {
                                if (tbText.Text.Length > 3)
                                {
                                    if (tbText.Text[3] != '-')
                                    {
                                        lbText.ForeColor = tbText.ForeColor = Color.Red;
                                        isOk = false;
                                        toolTip1.Show("Введенное значение не является кодом подразделения", tbText, 3000);
                                    }
                                    else
                                        lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                                }
                                else
                                {
                                    lbText.ForeColor = tbText.ForeColor = Color.Red;
                                    isOk = false;
                                    toolTip1.Show("Введенное значение не является кодом подразделения", tbText, 3000);
                                }
                            }
                        }
                    }
                    // Requires at least 14 characters containing only digits, '+', '(' and ')',
                    // with exactly one of each symbol, and a start of "+7(". For example,
                    // "+7(912)3456789" is 14 characters and passes.
                    if (_dataType == euDataType.dtTelefon)
                    {
                        bool temp = true;
                        if (tbText.Text.Length >= 14)
                        {
                            string etalon = tbText.Text;
                            etalon = etalon.Replace("+", "").Replace("(", "").Replace(")", "").Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "");
                            if (etalon != string.Empty)
                            {
                                temp = false;
                            }
                            else
                            {
                                char[] ch = tbText.Text.ToCharArray();
                                int iPlus = 0;
                                int iLeft = 0;
                                int iRight = 0;
                                foreach (char c in ch)
                                {
                                    if (c == '+') iPlus++;
                                    if (c == '(') iLeft++;
                                    if (c == ')') iRight++;
                                }
                                if ((iPlus == 1) && (iLeft == 1) && (iRight == 1))
                                {
                                    // These index reads are in range because the length is at
                                    // least 14.
                                    if (tbText.Text[0] != '+') temp = false;
                                    if (tbText.Text[1] != '7') temp = false;
                                    if (tbText.Text[2] != '(') temp = false;
                                }
                                else
                                {
                                    temp = false;
                                }
                            }
                        }
                        else
                        {
                            temp = false;
                        }
                        if (temp)
                            lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                        else
                        {
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            isOk = false;
                            toolTip1.Show("Введенное значение не соответствует формату +7(ХХХ)ХХХХХХХ", tbText, 3000);
                        }
                    }
                    // With a mask, the text after trimming and removing all spaces must be as long
                    // as the mask string. For example, mask "000-000" (length 7) accepts "123-456"
                    // and rejects "123-4". This is the one failure that shows no tooltip.
                    if (_dataType == euDataType.dtText)
                    {
                        if (this.ucMask.Length > 0)
                        {
                            if (ucMask.Length == tbText.Text.Trim().Replace(" ", "").Length)
                            {
                                lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                            }
                            else
                            {
                                lbText.ForeColor = tbText.ForeColor = Color.Red;
                                isOk = false;
                            }
                        }
                        else
                            lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                    }
                    // double.Parse is used only as a test; the value is thrown away, and any
                    // exception marks the text invalid.
                    if (_dataType == euDataType.dtDouble)
                    {
                        try
                        {
                            double x = double.Parse(tbText.Text);
                            lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                        }
                        catch
                        {
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            isOk = false;
                            toolTip1.Show("Введенное значение не является числом", tbText, 3000);
                        }
                    }
                    // Validation parses as Int64, a wider range than the Int32 parse in
                    // ucIntValue.
                    if (_dataType == euDataType.dtInt)
                    {
                        try
                        {
                            long x = long.Parse(tbText.Text);
                            lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                        }
                        catch
                        {
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            isOk = false;
                            toolTip1.Show("Введенное значение не является целым", tbText, 3000);
                        }
                    }
                    // Requires at least 14 characters of digits and colons only, with colons at
                    // indices 2 and 5, a colon at 12 or 13, and exactly three colons in total
                    // (Split gives four parts). For example, "12:34:1234567:1234" passes with its
                    // third colon at 13, and "12:34:123456:1234" passes with it at 12.
                    if (_dataType == euDataType.dtVellenixlNumber)
                    {
                        bool result = true;
                        if (tbText.Text.Length >= 14)
                        {
                            string etalon = tbText.Text;
                            etalon = etalon.Replace(":", "").Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "");
                            if (etalon != string.Empty)
                            {
                                result = false;
                            }
                            else
                            {
                                // The length of at least 14 keeps indices 2 to 13 in range.
                                if (tbText.Text[2] != ':') result = false;
                                if (tbText.Text[5] != ':') result = false;
                                if ((tbText.Text[12] != ':') && (tbText.Text[13] != ':')) result = false;
                                if (tbText.Text.Split(':').Length != 4) result = false;
                            }
                        }
                        else
                        {
                            result = false;
                        }

                        if (result)
                            lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                        else
                        {
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            isOk = false;
                            toolTip1.Show("Введенное значение не соответствует формату XX:XX:ХХХХХХХ:XXXX", tbText, 3000);
                        }
                    }
                    // Requires at least 12 characters of digits and colons only, with colons at
                    // indices 2 and 5 and exactly two colons in total. For example, "12:34:123456"
                    // passes.
                    if (_dataType == euDataType.dtVellenixlBlock)
                    {
                        bool result = true;
                        if (tbText.Text.Length >= 12)
                        {
                            string etalon = tbText.Text;
                            etalon = etalon.Replace(":", "").Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "");
                            if (etalon != string.Empty)
                            {
                                result = false;
                            }
                            else
                            {
                                if (tbText.Text[2] != ':') result = false;
                                if (tbText.Text[5] != ':') result = false;
                                if (tbText.Text.Split(':').Length != 3) result = false;
                            }
                        }
                        else
                        {
                            result = false;
                        }

                        if (result)
                            lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                        else
                        {
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            isOk = false;
                            toolTip1.Show("Введенное значение не соответствует формату XX:XX:ХХХХХХХ", tbText, 3000);
                        }
                    }
                }
                else
                {
                    // A required field left empty turns red but shows no tooltip.
                    lbText.ForeColor = tbText.ForeColor = Color.Red;
                    isOk = false;
                }
            }
            else
            {
                // Resetting first lets a field that was red from earlier input return to normal
                // once it is emptied.
                lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                if (tbText.Text.Trim().Length > 0) // Если значение не пустое
                {
                    // From here each type rule repeats the required branch, so changing a rule
                    // means editing both copies.
                    if (_dataType == euDataType.dtDate)
                    {
                        if (tbText.Text.Length != 10)
                        {
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            isOk = false;
                            toolTip1.Show("Введенное значение не является датой", tbText, 3000);
                        }
                        else
                        {
                            DateTime dt;
                            DateTime.TryParse(tbText.Text, out dt);
                            if (dt > Convert.ToDateTime("01.01.1901"))
                                lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                            else
                            {
                                lbText.ForeColor = tbText.ForeColor = Color.Red;
                                isOk = false;
                                toolTip1.Show("Введенное значение не является датой", tbText, 3000);
                            }
                        }
                    }
                    if (_dataType == euDataType.dtNumPassport)
                    {
                        if (tbText.Text.Length != 11)
                        {
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            isOk = false;
                            toolTip1.Show("Введенное значение не является номером пасторта", tbText, 3000);
                        }
                        else
                        {
                            string temp = tbText.Text.Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "");
                            if (temp != " ")
                            {
                                lbText.ForeColor = tbText.ForeColor = Color.Red;
                                isOk = false;
                                toolTip1.Show("Введенное значение не является номером пасторта", tbText, 3000);
                            }
                            else
                            {
                                if (tbText.Text.Length > 4)
                                {
                                    if (tbText.Text[4] != ' ')
                                    {
                                        lbText.ForeColor = tbText.ForeColor = Color.Red;
                                        isOk = false;
                                        toolTip1.Show("Введенное значение не является номером пасторта", tbText, 3000);
                                    }
                                    else
                                        lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                                }
                                else
                                {
                                    lbText.ForeColor = tbText.ForeColor = Color.Red;
                                    isOk = false;
                                    toolTip1.Show("Введенное значение не является номером пасторта", tbText, 3000);
                                }
                            }
                        }
                    }
                    if (_dataType == euDataType.dtCodePassport)
                    {
                        if (tbText.Text.Length != 7)
                        {
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            isOk = false;
                            toolTip1.Show("Введенное значение не является кодом подразделения", tbText, 3000);
                        }
                        else
                        {
                            string temp = tbText.Text.Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "");
                            if (temp != "-")
                            {
                                lbText.ForeColor = tbText.ForeColor = Color.Red;
                                isOk = false;
                                toolTip1.Show("Введенное значение не является кодом подразделения", tbText, 3000);
                            }
                            else
                            {
                                if (tbText.Text.Length > 3)
                                {
                                    if (tbText.Text[3] != '-')
                                    {
                                        lbText.ForeColor = tbText.ForeColor = Color.Red;
                                        isOk = false;
                                        toolTip1.Show("Введенное значение не является кодом подразделения", tbText, 3000);
                                    }
                                    else
                                        lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                                }
                                else
                                {
                                    lbText.ForeColor = tbText.ForeColor = Color.Red;
                                    isOk = false;
                                    toolTip1.Show("Введенное значение не является кодом подразделения", tbText, 3000);
                                }
                            }
                        }
                    }
                    if (_dataType == euDataType.dtTelefon)
                    {
                        bool temp = true;
                        if (tbText.Text.Length >= 14)
                        {
                            string etalon = tbText.Text;
                            etalon = etalon.Replace("+", "").Replace("(", "").Replace(")", "").Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "");
                            if (etalon != string.Empty)
                            {
                                temp = false;
                            }
                            else
                            {
                                char[] ch = tbText.Text.ToCharArray();
                                int iPlus = 0;
                                int iLeft = 0;
                                int iRight = 0;
                                foreach (char c in ch)
                                {
                                    if (c == '+') iPlus++;
                                    if (c == '(') iLeft++;
                                    if (c == ')') iRight++;
                                }
                                if ((iPlus == 1) && (iLeft == 1) && (iRight == 1))
                                {
                                    if (tbText.Text[0] != '+') temp = false;
                                    if (tbText.Text[1] != '7') temp = false;
                                    if (tbText.Text[2] != '(') temp = false;
                                }
                                else
                                {
                                    temp = false;
                                }
                            }
                        }
                        else
                        {
                            temp = false;
                        }

                        if (temp)
                            lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                        else
                        {
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            isOk = false;
                            toolTip1.Show("Введенное значение не соответствует формату +7(ХХХ)ХХХХХХХ", tbText, 3000);
                        }
                    }
                    if (_dataType == euDataType.dtText)
                    {
                        if ((this.ucMask.Length > 0) && (tbText.Text.Length > 0))
                        {
                            if (ucMask.Length == tbText.Text.Trim().Replace(" ", "").Length)
                            {
                                lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                            }
                            else
                            {
                                lbText.ForeColor = tbText.ForeColor = Color.Red;
                                isOk = false;
                            }
                        }
                        else
                            lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                    }
                    if (_dataType == euDataType.dtDouble)
                    {
                        try
                        {
                            double x = double.Parse(tbText.Text);
                            lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                        }
                        catch
                        {
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            isOk = false;
                            toolTip1.Show("Введенное значение не является числом", tbText, 3000);
                        }
                    }
                    if (_dataType == euDataType.dtInt)
                    {
                        try
                        {
                            long x = long.Parse(tbText.Text);
                            lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                        }
                        catch
                        {
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            isOk = false;
                            toolTip1.Show("Введенное значение не является целым", tbText, 3000);
                        }
                    }
                    if (_dataType == euDataType.dtVellenixlNumber)
                    {
                        bool result = true;
                        if (tbText.Text.Length >= 14)
                        {
                            string etalon = tbText.Text;
                            etalon = etalon.Replace(":", "").Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "");
                            if (etalon != string.Empty)
                            {
                                result = false;
                            }
                            else
                            {
                                if (tbText.Text[2] != ':') result = false;
                                if (tbText.Text[5] != ':') result = false;
                                if ((tbText.Text[12] != ':') && (tbText.Text[13] != ':')) result = false;
                                if (tbText.Text.Split(':').Length != 4) result = false;
                            }
                        }
                        else
                        {
                            result = false;
                        }

                        if (result)
                            lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                        else
                        {
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            isOk = false;
                            toolTip1.Show("Введенное значение не соответствует формату XX:XX:ХХХХХХХ:XXXX", tbText, 3000);
                        }

                    }
                    if (_dataType == euDataType.dtVellenixlBlock)
                    {
                        bool result = true;
                        if (tbText.Text.Length >= 12)
                        {
                            string etalon = tbText.Text;
                            etalon = etalon.Replace(":", "").Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "");
                            if (etalon != string.Empty)
                            {
                                result = false;
                            }
                            else
                            {
                                if (tbText.Text[2] != ':') result = false;
                                if (tbText.Text[5] != ':') result = false;
                                if (tbText.Text.Split(':').Length != 3) result = false;
                            }
                        }
                        else
                        {
                            result = false;
                        }

                        if (result)
                            lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                        else
                        {
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            isOk = false;
                            toolTip1.Show("Введенное значение не соответствует формату XX:XX:ХХХХХХХ", tbText, 3000);
                        }
                    }
                }
            }
            // Checked last, so it overrides any earlier success and applies even to an empty
            // optional field.
            if (ucCheckOK == false)
            {
                lbText.ForeColor = tbText.ForeColor = Color.Red;
                isOk = false;
                toolTip1.Show("Введенное значение уже существует", tbText, 3000);
            }
            return isOk;
        }

        /// <summary>
        /// The public way to validate; it returns a fresh result and does not update _ucOK.
        /// </summary>
        public bool GetOK()
        {
            return CheckData();
        }

        /// <summary>
        /// Handles clicks on the caption. lbText is the only radio button inside this control, so
        /// no sibling unchecks it automatically; a click can only check it, and unchecking comes
        /// through ucRadioChecked. The comparison avoids writing back a state that was just set.
        /// </summary>
        private void lbText_CheckedChanged(object sender, EventArgs e)
        {
            if (lbText.Checked != _ucRadioChecked)
                ucRadioChecked = lbText.Checked;
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Hover feedback for the clear button; MouseLeave restores the normal image.
        /// </summary>
        private void panel2_MouseEnter(object sender, EventArgs e)
        {
            panel2.BackgroundImage = Properties.Resources.cl_gray_dark;
        }

        private void panel2_MouseLeave(object sender, EventArgs e)
        {
            panel2.BackgroundImage = Properties.Resources.cl_gray;
        }

        /// <summary>
        /// The setter validates, and it raises TextChanged if the field held text. The flag is then
        /// set true even if the field was already empty.
        /// </summary>
        private void panel2_MouseClick(object sender, MouseEventArgs e)
        {
            ucTextValue = string.Empty;
            _ucChanged = true;
        }

        private void tbText_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
        {

        }

        private void tbText_MaskChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs on every change, whether typed or set in code. _ucOK takes the fresh validation
        /// result and Modified is reset. The changed flag always ends true, so the event always
        /// reports a change. The parent is notified last, after this control's own state is
        /// updated.
        /// </summary>
        private void tbText_TextChanged(object sender, EventArgs e)
        {
            MaskedTextBox tb = (MaskedTextBox)sender;
            _ucChanged = false;
            _ucOK = CheckData();
            tb.Modified = false;
            _ucChanged = true;
            OnTextChangedEvent(this, _ucChanged, _ucOK);
            if (_parentControl != null)
                _parentControl.IsDataChanged();
        }

        /// <summary>
        /// toolTip1 was created on components, so disposing the container releases it; the base
        /// call disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Min and MaximumSize fix the height at 24, so only the width can change. panel2 is
        /// anchored top-right inside panel1 so it stays over the right end of the text box.
        /// ValidatingType is set to DateTime whatever the data type is.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.tbText = new MaskedTextBox();
            this.toolTip1 = new ToolTip(this.components);
            this.lbText = new RadioButton();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.tbText);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(94, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(2);
            this.panel1.Size = new Size(215, 24);
            this.panel1.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.panel2.BackColor = SystemColors.Window;
            this.panel2.BackgroundImage = Properties.Resources.cl_gray;
            this.panel2.BackgroundImageLayout = ImageLayout.Center;
            this.panel2.Location = new Point(190, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(21, 18);
            this.panel2.TabIndex = 1;
            this.toolTip1.SetToolTip(this.panel2, "Очистить");
            this.panel2.Visible = false;
            this.panel2.MouseLeave += new EventHandler(this.panel2_MouseLeave);
            this.panel2.MouseClick += new MouseEventHandler(this.panel2_MouseClick);
            this.panel2.MouseEnter += new EventHandler(this.panel2_MouseEnter);
            // 
            // tbText
            // 
            this.tbText.BorderStyle = BorderStyle.FixedSingle;
            this.tbText.Dock = DockStyle.Fill;
            this.tbText.Location = new Point(2, 2);
            this.tbText.Name = "tbText";
            this.tbText.Size = new Size(211, 20);
            this.tbText.TabIndex = 0;
            this.tbText.ValidatingType = typeof(DateTime);
            this.tbText.MaskChanged += new EventHandler(this.tbText_MaskChanged);
            this.tbText.MaskInputRejected += new MaskInputRejectedEventHandler(this.tbText_MaskInputRejected);
            this.tbText.TextChanged += new EventHandler(this.tbText_TextChanged);
            // 
            // lbText
            // 
            this.lbText.Dock = DockStyle.Left;
            this.lbText.Location = new Point(0, 0);
            this.lbText.Name = "lbText";
            this.lbText.Size = new Size(94, 24);
            this.lbText.TabIndex = 3;
            this.lbText.TabStop = true;
            this.lbText.Text = "Подпись";
            this.lbText.UseVisualStyleBackColor = true;
            this.lbText.CheckedChanged += new EventHandler(this.lbText_CheckedChanged);
            // 
            // ucTextRadio
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lbText);
            this.MaximumSize = new Size(2000, 24);
            this.MinimumSize = new Size(150, 24);
            this.Name = "ucTextRadio";
            this.Size = new Size(309, 24);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
