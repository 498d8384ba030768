/*
 * A WinForms user control that pairs a caption label with a masked text box, checks the typed text
 * against a selectable data type and reports each edit to listeners. Every text change goes
 * through tbText_TextChanged, which for some types reformats the text, caps its length or sets a
 * digit mask, and then calls CheckData. CheckData colours the label and box red or normal, may pop
 * up a tooltip, and returns a pass flag that is kept in _ucOK. The handler then raises
 * TextChangedEvent and calls IsDataChanged on the IDataParent. The typed value setters write the
 * text and also call CheckData, and the nullable flag decides whether empty text fails.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;

namespace xmlControl
{
    public partial class ucText : UserControl, IDataChange
    {
        // ---------------------------------
        // Объявление событий
        // ---------------------------------
        public event gkoTextKeyEnterEvent TextKeyEnterEvent;
        /// <summary>
        /// Subscribers receive (sender, changed, ok). From the text-change handler, sender is this
        /// control, changed is true and ok is the CheckData result just computed.
        /// </summary>
        public event gkoTextChangedEvent TextChangedEvent;

        // выброс события
        protected virtual void OnTextKeyEnterEvent(object sender, KeyEventArgs e)
        {
            // Checking for null first means raising the event with no subscribers does nothing
            // instead of throwing a NullReferenceException.
            if (TextKeyEnterEvent != null)
            {
                // Called from tbText_KeyDown with that handler's own sender, so subscribers get
                // the inner MaskedTextBox as sender, not this user control. It fires on every key
                // press, so subscribers must test e.KeyCode themselves.
                TextKeyEnterEvent(sender, e);
            }
        }
        // выброс события
        protected virtual void OnTextChangedEvent(object sender, bool chahged, bool ok)
        {
            // Same null guard as the key event: with no subscriber the change is still recorded in
            // _ucChanged and _ucOK, and it simply is not broadcast.
            if (TextChangedEvent != null)
            {
                // The two flags are passed as values, so a subscriber that wants the current state
                // later must read ucChanged and ucOK again.
                TextChangedEvent(sender, chahged, ok);
            }
        }

        // ---------------------------------
        // Свойства
        // ---------------------------------

        // ширина ярлычка
        public int ucWidthLabel
        {
            // The label is docked Left and the input panel fills the rest, so widening the label
            // narrows the text box. The control itself is limited to widths from 150 to 2000
            // pixels at a fixed height of 24.
            get { return lbText.Width; }
            set { lbText.Width = value; }
        }

        // маска ввода
        public string ucMask
        {
            // An empty mask means free text. The dtText check in CheckData compares the mask
            // length with the entered text, and the INN, OGRN and postal code types overwrite this
            // mask on every text change.
            get { return tbText.Mask; }
            set { tbText.Mask = value; }
        }

        // текст ярлычка
        public string ucTextLabel
        {
            // Only the caption changes; the box is not revalidated, so the label keeps its red or
            // normal colour until the next check.
            get { return lbText.Text; }
            set { lbText.Text = value; }
        }

        // значение
        public string ucTextValue
        {
            // Returns the box text exactly as the MaskedTextBox reports it, with no trimming;
            // CheckData does its own trimming where needed.
            get { return tbText.Text; }
            set
            {
                // Assigning tbText.Text raises TextChanged when the text differs, so the change
                // handler also runs, stores _ucOK and marks the control changed.
                tbText.Text = value;
                // Revalidates so the colours match the new value even when the text did not change
                // and no TextChanged fired; the returned flag is not stored here.
                CheckData();
            }
        }

        /// <summary>
        /// Hint text for the caption. It is attached to the label, while the box's tooltip is left
        /// to the validation messages.
        /// </summary>
        private string _hint = string.Empty;
        public string ucHintValue
        {
            get { return _hint; }
            set {
                _hint = value;
                // Passing an empty string removes the tooltip from the label.
                toolTip1.SetToolTip(lbText, _hint);
            }
        }

        public bool ucReadOnly
        {
            // Read-only still lets the box be filled from code through ucTextValue and the typed
            // setters, and those paths run the usual validation.
            get { return tbText.ReadOnly; }
            set { tbText.ReadOnly = value; }
        }

        /// <summary>
        /// False by default, so an empty or blank field is marked red and counts as invalid until
        /// ucNullable is set.
        /// </summary>
        private bool _ucNullable = false;
        public bool ucNullable
        {
            get { return _ucNullable; }
            set { 
                // Revalidating right away makes an empty field lose or gain its red colour as soon
                // as the rule changes.
                _ucNullable = value; 
                CheckData(); 
            }
        }

        /// <summary>
        /// Holds the last CheckData result from a text change. IDataChange.IsDataValid does not
        /// read it; it calls GetOK to run a fresh check.
        /// </summary>
        private bool _ucOK = false;
        public bool ucOK
        {
            get { return _ucOK; }
            // Setting this from outside changes only the stored flag; the next text change
            // overwrites it with a new CheckData result.
            set { _ucOK = value; }
        }

        /// <summary>
        /// Alignment of the caption text within the fixed-height label; the designer default is
        /// MiddleLeft.
        /// </summary>
        public ContentAlignment ucLabelAlign
        {
            get { return lbText.TextAlign; }
            set { lbText.TextAlign = value; }
        }

        /// <summary>
        /// Font of the typed value only; the box is docked Fill inside a 24-pixel panel, so a large
        /// font may not fit.
        /// </summary>
        public Font ucTextFont
        {
            get { return tbText.Font; }
            set { tbText.Font = value; }
        }

        /// <summary>
        /// Font of the caption only, independent of the value font above.
        /// </summary>
        public Font ucLabelFont
        {
            get { return lbText.Font; }
            set { lbText.Font = value; }
        }

        /// <summary>
        /// External verdict, true by default. When a caller sets it false, CheckData fails and
        /// shows its "already exists" tooltip whatever the text is, including empty text in a
        /// nullable field.
        /// </summary>
        private bool _checkOK = true;
        public bool ucCheckOK
        {
            get { return _checkOK; }
            // Running CheckData at once lets the red marking appear or clear as soon as the caller
            // reports its verdict.
            set { _checkOK = value; CheckData(); }
        }

        /// <summary>
        /// Becomes true on any text change and on the clear button. Only the setter turns it back
        /// off for good, which lets the host reset it after saving.
        /// </summary>
        private bool _ucChanged = false;
        public bool ucChanged
        {
            get { return _ucChanged; }
            set { _ucChanged = value; }
        }

        private bool _passmask = false;
        /// <summary>
        /// Kept so the getter reports the mode; the actual masking lives in tbText.PasswordChar.
        /// </summary>
        public bool ucPassMask
        {
            get { return _passmask; }
            set 
            { 
                // A PasswordChar of '\0' turns masking off and shows the typed characters again;
                // '*' hides every character.
                _passmask = value;
                if (_passmask) tbText.PasswordChar = '*';
                else tbText.PasswordChar = '\0';
            }
        }

        /// <summary>
        /// Shows or hides the clear button, the small panel at the right edge of the box; the
        /// designer starts it hidden.
        /// </summary>
        public bool ucClearButton
        {
            get { return panel2.Visible; }
            set { panel2.Visible = value; }
        }

        /// <summary>
        /// Defaults to dtText. Changing it does not revalidate or reformat the existing text; the
        /// type-specific masks and formatting apply from the next text change.
        /// </summary>
        private euDataType _dataType = euDataType.dtText;
        public euDataType ucDataType
        {
            get { return _dataType; }
            set { _dataType = value; }
        }

        /// <summary>
        /// Meant for the integer types dtInt and dtPlusInt; with any other data type the getter
        /// gives int.MinValue and the setter leaves the text alone.
        /// </summary>
        public int ucIntValue
        {
            get 
            {
                // Empty, non-numeric or out-of-range text returns int.MinValue as "no value".
                int v;
                // The single & evaluates both boolean checks, while && stops before TryParse when
                // an earlier test fails. For example, dtPlusInt with text "42" returns 42, and the
                // same text under dtText returns int.MinValue.
                if ((_dataType == euDataType.dtInt || _dataType == euDataType.dtPlusInt) & tbText.Text != String.Empty && int.TryParse(ucTextValue, out v))
                    return v;
                else return int.MinValue;
            }
            set
            {
                // dtInt writes any value, including negative numbers.
                if (_dataType == euDataType.dtInt) tbText.Text = value.ToString();
                // For dtPlusInt only positive values are written; 0 or -5 empties the box, so the
                // getter then returns int.MinValue.
                if (_dataType == euDataType.dtPlusInt)
                {
                    if (value > 0)
                        tbText.Text = value.ToString();
                    else
                        tbText.Text = string.Empty;
                }
                // Runs for every data type, even when nothing was written, so the colours always
                // reflect the current text.
                CheckData();
            }
        }
        public int ucProcentValue
        {
            get
            {
                // Empty text or another data type gives int.MinValue. Convert.ToInt32 is used
                // instead of TryParse, so text that is not an integer raises an exception to the
                // caller.
                if (_dataType == euDataType.dtProcent & tbText.Text != String.Empty)
                    return Convert.ToInt32(ucTextValue);
                else return int.MinValue;
            }
            set
            {
                // The value is written unchecked; for example 150 is stored, and CheckData then
                // marks it red because it lies outside 1 to 99.
                if (_dataType == euDataType.dtProcent) tbText.Text = value.ToString();
                CheckData();
            }
        }
        public double ucDoubleValue
        {
            get
            {
                if (_dataType == euDataType.dtDouble & tbText.Text != string.Empty)
                    return Convert.ToDouble(tbText.Text);
                else return double.MinValue;
            }
            set
            {
                if (_dataType == euDataType.dtDouble)
                {
                    // Writing double.MinValue empties the box, so reading back gives
                    // double.MinValue again.
                    if (value != double.MinValue)
                        tbText.Text = value.ToString();
                    else
                        tbText.Text = string.Empty;
                    // Unlike the other typed setters, validation here runs only for dtDouble;
                    // other types skip both the write and the check.
                    CheckData();
                }
            }
        }
        public DateTime ucDateValue
        {
            get 
            {
                // TryParse leaves DateTime.MinValue in date when it fails, and that is below the
                // cutoff tested next.
                DateTime date;
                // Parses with the current culture; the return value is ignored because a failed
                // parse is caught by the cutoff comparison.
                DateTime.TryParse(tbText.Text, out date);
                // Any date on or before 01.01.1901, including a failed parse, comes back as
                // 01.01.1901, which callers treat as "no date". For example, empty text gives
                // 01.01.1901 and "15.03.2020" gives that day.
                if (date <= Convert.ToDateTime("01.01.1901"))
                    return Convert.ToDateTime("01.01.1901");
                else
                    return date;
            }
            set 
            {
                // Formats the date into the box as dd.MM.yyyy, or empties it for the no-date
                // value.
                SetDateTime( value);
                // The reformatted text is checked at once so the colour is right even when
                // TextChanged did not fire.
                CheckData();
            }
        }
        /// <summary>
        /// Writes the reverse of ucDateValue's mapping, so that setting the value read from the
        /// getter keeps an empty box empty.
        /// </summary>
        private void SetDateTime(DateTime value)
        {
            // 01.01.1901 and earlier empty the box. Otherwise 15 March 2020 becomes "15.03.2020",
            // exactly the 10 characters CheckData's date rule requires.
            if (value <= Convert.ToDateTime("01.01.1901"))
                tbText.Text = "";
            else
                tbText.Text = value.ToString("dd.MM.yyyy");
        }

        // ---------------------------------
        // Интерфейсные функции
        // ---------------------------------

        bool IDataChange.IsDataChanged()
        {
            // Reports the stored flag only; no check is run.
            return _ucChanged;
        }

        bool IDataChange.IsDataValid()
        {
            // Runs the full validation again, which also recolours the field and may pop up a
            // tooltip as a side effect of the query.
            return GetOK();
        }

        bool IDataChange.isParent(IDataParent parent)
        {
            // Reference comparison: true only when the given object is the very parent stored in
            // ParentControl.
            return ParentControl == parent;
        }
        

        /// <summary>
        /// After every text change the control calls IsDataChanged on this parent, so the parent
        /// can recompute its own state; null skips the call.
        /// </summary>
        private IDataParent _parentControl = null;
        public IDataParent ParentControl
        {
            get { return _parentControl; }
            set { _parentControl = value; }
        }


        // ---------------------------------
        // Конструктор
        // ---------------------------------

        public ucText()
        {
            // Builds the label, the input panel, the masked box and the hidden clear button, and
            // wires the box's events to the handlers below.
            InitializeComponent();
        }

        // ---------------------------------
        // Модификация текста в строке ввода
        // ---------------------------------
        private void tbText_ModifiedChanged(object sender, EventArgs e)
        {
            // The cast assumes the event comes from a MaskedTextBox.
            MaskedTextBox msk = (MaskedTextBox)sender;
            // Starts as "not changed" so an event with Modified false reports changed = false.
            _ucChanged = false;
            // Only a user edit sets Modified, so only then is the text validated and the change
            // recorded.
            if (msk.Modified)
            {
                // Stores the result so ucOK and the event arguments agree.
                _ucOK = CheckData();
                // Clearing Modified lets the next user edit set it again and be noticed.
                msk.Modified = false;
                _ucChanged = true;
            }
            // Raised whether or not anything was modified, so subscribers can get changed = false.
            OnTextChangedEvent(this, _ucChanged, _ucOK);
            // Tells the parent to re-evaluate after each modification event.
            if (_parentControl != null) _parentControl.IsDataChanged();
        }

        // check if email is valid
        bool IsValidEmail(string email)
        {
            // Uses the MailAddress constructor as the parser: if it builds an address the text
            // passes, and any exception means the format failed.
            try
            {
                // The address object is not used; only whether construction succeeds matters.
                var addr = new System.Net.Mail.MailAddress(email);
                return true;
            }
            catch
            {
                // The catch takes every exception type, so any error from parsing counts as an
                // invalid address.
                return false;
            }
        }

        // проверка всех полей
        private bool CheckData()
        {
            // Starts true. Each failed rule sets it false and no later rule sets it back, so one
            // failure is enough. The colours, however, reflect the last rule that ran.
            bool ok = true;

            // non-nullable control
            if (!ucNullable) 
            {
                // Text made only of spaces counts as empty here and is marked red without a
                // tooltip.
                if (tbText.Text.Trim().Length > 0)
                {
                    // data -----------------
                    if (_dataType == euDataType.dtDate)
                    {
                        // A date must be exactly 10 characters, such as "15.03.2020", before it is
                        // parsed at all.
                        if (tbText.Text.Length != 10)
                        {
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            ok = false;
                            toolTip1.Show("Введенное значение не является датой", tbText, 3000);
                        }
                        else
                        {
                            // A failed TryParse leaves DateTime.MinValue, so an impossible date
                            // such as "31.02.2020" falls into the red branch below.
                            DateTime date;
                            DateTime.TryParse(tbText.Text, out date);
                            // Dates on or before 01.01.1901 are rejected, which matches the "no
                            // date" value used by ucDateValue.
                            if (date > Convert.ToDateTime("01.01.1901"))
                            {
                                lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                                // Only in this branch is the box's tooltip cleared after a valid
                                // date.
                                toolTip1.SetToolTip(tbText, string.Empty);
                            }
                            else
                            {
                                lbText.ForeColor = tbText.ForeColor = Color.Red;
                                ok = false;
                                toolTip1.Show("Введенное значение не является датой", tbText, 3000);
                            }
                        }
                    }

                    // проверяем номер паспорта (00 00 000000)
                    if (_dataType == euDataType.dtNumPassport)
                    {
                        // пропущен первый знака номера
                        if (tbText.Text.Length != 11)
                        {
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            ok = false;
                            toolTip1.Show("Введенное значение не является номером пасторта", tbText, 3000);
                        }
                        else
                        {
                            // номер паспорта состоит не только из цифр
                            string niknow = tbText.Text
                                .Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "")
                                .Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "");
                            // With all digits removed, exactly one space must remain; "1234
                            // 567890" leaves " ", while a letter or a second space fails.
                            if (niknow != " ")
                            {
                                lbText.ForeColor = tbText.ForeColor = Color.Red;
                                ok = false;
                                toolTip1.Show("Введенное значение не является номером пасторта", tbText, 3000);
                            }
                            else
                            {
                                if (tbText.Text.Length > 4)
                                {
                                    // The single space must sit at index 4. Together with the
                                    // length of 11 this accepts four digits, a space and six
                                    // digits, for example "1234 567890".
                                    if (tbText.Text[4] != ' ')
                                    {
                                        lbText.ForeColor = tbText.ForeColor = Color.Red;
                                        ok = false;
                                        toolTip1.Show("Введенное значение не является номером пасторта", tbText, 3000);
                                    }
                                    else
                                    {
                                        // Valid number: colours are reset; any earlier tooltip is
                                        // left to time out.
                                        lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                                    }
                                }
                                else
                                {
                                    lbText.ForeColor = tbText.ForeColor = Color.Red;
                                    ok = false;
                                    toolTip1.Show("Введенное значение не является номером пасторта", tbText, 3000);
                                }
                            }
                        }
                    }

                    // проверяем код подразделения (000-000)
                    if (_dataType == euDataType.dtCodePassport)
                    {
                        // пропущен первый знака 
                        if (tbText.Text.Length != 7)
                        {
                            // Anything other than 7 characters fails immediately.
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            ok = false;
                            toolTip1.Show("Введенное значение не является кодом подразделения", tbText, 3000);
                        }
                        else
                        {
                            // строка состоит не только из цифр
                            string niknow = tbText.Text
                                .Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "")
                                .Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "");
                            // Removing the digits must leave exactly one hyphen, so "123-456"
                            // leaves "-" and "123456X" fails.
                            if (niknow != "-")
                            {
                                lbText.ForeColor = tbText.ForeColor = Color.Red;
                                ok = false;
                                toolTip1.Show("Введенное значение не является кодом подразделения", tbText, 3000);
                            }
                            else
                            {
                                if (tbText.Text.Length > 3)
                                {
                                    // The hyphen must be at index 3, so "123-456" passes and
                                    // "12-3456" fails although it has one hyphen.
                                    if (tbText.Text[3] != '-')
                                    {
                                        lbText.ForeColor = tbText.ForeColor = Color.Red;
                                        ok = false;
                                        toolTip1.Show("Введенное значение не является кодом подразделения", tbText, 3000);
                                    }
                                    else
                                    {
                                        // Valid code: normal colours again.
                                        lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                                    }
                                }
                                else
                                {
                                    lbText.ForeColor = tbText.ForeColor = Color.Red;
                                    ok = false;
                                    toolTip1.Show("Введенное значение не является кодом подразделения", tbText, 3000);
                                }
                            }
                        }
                    }

                    // проверяем телефон (+7(ХХХ)ХХХХХХХ)
                    if (_dataType == euDataType.dtTelefon)
                    {
                        // opa collects the result of the phone rules; any failed rule sets it
                        // false and it is turned into colours and the ok flag once at the end.
                        bool opa = true;
                        // At least 14 characters are needed; "+7(912)3456789" is exactly 14.
                        if (tbText.Text.Length >= 14)
                        {
                            string qwerty = tbText.Text;
                            // Removing '+', '(', ')' and all digits must leave nothing, so spaces,
                            // hyphens or letters make the number fail.
                            qwerty = qwerty
                                .Replace("+", "").Replace("(", "").Replace(")", "").Replace("0", "").Replace("1", "").Replace("2", "")
                                .Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "")
                                .Replace("9", "");
                            if (qwerty != string.Empty)
                            {
                                opa = false;
                            }
                            else
                            {
                                // счетчики для символов '+', '(' и ')'
                                char[] letterArray = tbText.Text.ToCharArray();
                                // Count of '+', '(' and ')' in the text.
                                int q = 0, q1 = 0, q2 = 0;
                                foreach (char c in letterArray)
                                {
                                    if (c == '+') q++;
                                    if (c == '(') q1++;
                                    if (c == ')') q2++;
                                }
                                // несоответствие спец.символам
                                if (q == 1 & q1 == 1 & q2 == 1)
                                {
                                    // The == operators group from the left, so each line reads
                                    // "(character equals X) == false", meaning that character is
                                    // not X. Together they require the text to start with "+7(".
                                    if (tbText.Text[0] == '+' == false) opa = false;
                                    if (tbText.Text[1] == '7' == false) opa = false;
                                    // The position of ')' is not checked, only that it occurs
                                    // once; both "+7(912)3456789" and "+7(9123)456789" pass.
                                    if (tbText.Text[2] == '(' == false) opa = false;
                                }
                                else
                                {
                                    opa = false;
                                }
                            }
                        }
                        else
                        {
                            opa = false;
                        }

                        // Colours are set in one place after all phone rules, so a failure from
                        // any of them shows the same format message.
                        if (opa)
                        {
                            lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                        }
                        else
                        {
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            ok = false;
                            toolTip1.Show("Введенное значение не соответствует формату +7(ХХХ)ХХХХХХХ", tbText, 3000);
                        }
                    }

                    // обычный ввод текста: если задана маска по длине
                    if (_dataType == euDataType.dtText) 
                    {
                        // With a mask, the text with all spaces removed must be as long as the
                        // mask. For example, mask "000-000" (7 characters) and text "123-456" give
                        // 7 and pass; "12 -456" gives 6 and fails.
                        if (ucMask.Length > 0)
                        {
                            if (ucMask.Length == tbText.Text.Trim().Replace(" ", "").Length)
                            {
                                lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                            }
                            else
                            {
                                // A failed mask-length rule colours the field red but shows no
                                // tooltip.
                                lbText.ForeColor = tbText.ForeColor = Color.Red;
                                ok = false;
                            }
                        }
                        else
                        {
                            // Without a mask any non-empty text is accepted.
                            lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                        }
                    }
                    
                    // вещественное число
                    if (_dataType == euDataType.dtDouble)
                    {
                        try
                        {
                            // Double.Parse uses the current culture; any exception from it, such
                            // as a FormatException, lands in the catch and marks the field
                            // invalid.
                            double d = Double.Parse(tbText.Text);
                            lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                        }
                        catch
                        {
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            ok = false;
                            toolTip1.Show("Введенное значение не является числом", tbText, 3000);
                        }
                    }
                    // целое число
                    if (_dataType == euDataType.dtInt)
                    {
                        try
                        {
                            // The check accepts only values that fit an int, as ucIntValue
                            // reads the text as an int.
                            int s = int.Parse(tbText.Text);
                            // Every integer within int range passes, negative numbers included.
                            lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                        }
                        catch
                        {
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            ok = false;
                            toolTip1.Show("Введенное значение не является целым", tbText, 3000);
                        }
                    }
                    // целое положительное число
                    if (_dataType == euDataType.dtPlusInt)
                    {
                        try
                        {
                            // Parse failure and a value of zero or below show the same message;
                            // "0" and "-5" fail, "1" passes.
                            int s = int.Parse(tbText.Text);
                            if (s > 0)
                            {
                                lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                            }
                            else
                            {
                                lbText.ForeColor = tbText.ForeColor = Color.Red;
                                ok = false;
                                toolTip1.Show("Введенное значение должно быть больше нуля", tbText, 3000);
                            }
                        }
                        catch
                        {
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            ok = false;
                            toolTip1.Show("Введенное значение должно быть больше нуля", tbText, 3000);
                        }
                    }
                    // кадастровый номер
                    if (_dataType == euDataType.dtVellenixlNumber)
                    {
                        // opa collects the result of the colon-separated number rules, as for the
                        // phone number.
                        bool opa = true;
                        // At least 14 characters, so the index tests below at positions 12 and 13
                        // stay inside the string.
                        if (tbText.Text.Length >= 14)
                        {
                            string qwerty = tbText.Text;
                            // Only digits and colons may remain; removing them must leave an empty
                            // string.
                            qwerty = qwerty
                                .Replace(":", "").Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "")
                                .Replace("7", "").Replace("8", "").Replace("9", "");
                            if (qwerty != string.Empty)
                            {
                                opa = false;
                            }
                            else
                            {
                                // The first two colons must sit at indexes 2 and 5, giving a
                                // two-digit group, a two-digit group, then the rest.
                                if (tbText.Text[2] != ':') opa = false;
                                if (tbText.Text[5] != ':') opa = false;
                                // The third colon may be at index 12 or 13. Both sides are tested
                                // with &, so the rule fails only when neither position holds a
                                // colon.
                                if (tbText.Text[12] != ':' & tbText.Text[13] != ':') opa = false;
                                // Splitting on ':' must give exactly 4 parts, that is exactly
                                // three colons. "12:34:1234567:89" (colon at 13) and
                                // "12:34:123456:89" (colon at 12) both pass.
                                if (tbText.Text.Split(new char[] { ':' }).Length != 4) opa = false;
                            }
                        }
                        else
                        {
                            opa = false;
                        }

                        // The combined result picks normal or red colours once, with one format
                        // message for every failed rule.
                        if (opa)
                        {
                            lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                        }
                        else
                        {
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            ok = false;
                            toolTip1.Show("Введенное значение не соответствует формату XX:XX:ХХХХХХХ:XXXX", tbText, 3000);
                        }

                    }
                    // кадастровый квартал
                    if (_dataType == euDataType.dtVellenixlBlock)
                    {
                        // пропущен первый знака 
                        bool opa = true;
                        // The shorter variant needs at least 12 characters, for example
                        // "12:34:123456".
                        if (tbText.Text.Length >= 12)
                        {
                            string qwerty = tbText.Text;
                            // As for the number variant, anything other than digits and colons
                            // fails.
                            qwerty = qwerty
                                .Replace(":", "").Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "")
                                .Replace("7", "").Replace("8", "").Replace("9", "");
                            if (qwerty != string.Empty)
                            {
                                opa = false;
                            }
                            else
                            {
                                // Colons at indexes 2 and 5, as in the longer number variant.
                                if (tbText.Text[2] != ':') opa = false;
                                if (tbText.Text[5] != ':') opa = false;
                                // Exactly two colons (three parts), so "12:34:1234567" passes and
                                // "12:34:1234567:89" fails here.
                                if (tbText.Text.Split(new char[] { ':' }).Length != 3) opa = false;
                            }
                        }
                        else
                        {
                            opa = false;
                        }
                        // The result of the rules above becomes colours and the ok flag in one
                        // place.
                        if (opa)
                        {
                            lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                        }
                        else
                        {
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            ok = false;
                            toolTip1.Show("Введенное значение не соответствует формату XX:XX:ХХХХХХХ", tbText, 3000);
                        }
                    }
                    // Год
                    if (_dataType == euDataType.dtYear)
                    {
                        try
                        {
                            // long.Parse accepts leading signs and spaces, so the length test that
                            // follows decides what counts as a year.
                            long s = long.Parse(tbText.Text);
                            // Any four characters that parse as a number pass, such as "2024" or
                            // "0999"; "20245" fails.
                            if (tbText.Text.Length == 4)
                            {
                                lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                            }
                            else
                            {
                                lbText.ForeColor = tbText.ForeColor = Color.Red;
                                ok = false;
                                toolTip1.Show("Введенное значение не является годом", tbText, 3000);
                            }
                        }
                        catch
                        {
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            ok = false;
                            toolTip1.Show("Введенное значение не является годом", tbText, 3000);
                        }
                    }
                    // % - доли
                    if (_dataType == euDataType.dtProcent)
                    {
                        try
                        {
                            // Parsed as long so that very large input falls into the range test
                            // instead of overflowing an int.
                            long s = long.Parse(tbText.Text);
                            // The bounds are exclusive, so 1 to 99 pass and both 0 and 100 fail.
                            if ((s > 0) & (s < 100))
                            {
                                lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                            }
                            else
                            {
                                lbText.ForeColor = tbText.ForeColor = Color.Red;
                                ok = false;
                                toolTip1.Show("Введенное значение должно лежать между 1 и 99", tbText, 3000);
                            }
                        }
                        catch
                        {
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            ok = false;
                            toolTip1.Show("Введенное значение должно лежать между 1 и 99", tbText, 3000);
                        }
                    }
                    // только цифры
                    if (_dataType == euDataType.dtNumOnly)
                    {
                        // строка состоит не только из цифр
                        string niknow = tbText.Text
                            .Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "")
                            .Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "");
                        // Any length is allowed, including one digit; only characters other than 0
                        // to 9 fail.
                        if (niknow != string.Empty)
                        {
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            ok = false;
                            toolTip1.Show("Вводить можно только цифры", tbText, 3000);
                        }
                        else
                        {
                            lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                        }
                    }
                    // почтовый индекс
                    if (_dataType == euDataType.dtPostalCode)
                    {
                        // пропущен первый знака 
                        if (tbText.Text.Length != 6)
                        {
                            // The length test comes first, so "12345" fails with the postal code
                            // message even though it is all digits.
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            ok = false;
                            toolTip1.Show("Введенное значение не является почтовым индексом", tbText, 3000);
                        }
                        else
                        {
                            // строка состоит не только из цифр
                            string niknow = tbText.Text
                                .Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "")
                                .Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "");
                            // The six characters must all be digits; the "digits only" message
                            // appears only when the length is right.
                            if (niknow != string.Empty)
                            {
                                lbText.ForeColor = tbText.ForeColor = Color.Red;
                                ok = false;
                                toolTip1.Show("Вводить можно только цифры", tbText, 3000);
                            }
                            else
                            {
                                lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                            }
                        }
                    }
                    // проверяем снилс
                    if (_dataType == euDataType.dtSNILS)
                    {
                        // пропущен первый знака 
                        if (tbText.Text.Length != 11)
                        {
                            // Exactly 11 characters; the text-change handler also cuts longer
                            // input down to 11.
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            ok = false;
                            toolTip1.Show("Введенное значение не является СНИЛС", tbText, 3000);
                        }
                        else
                        {
                            // строка состоит не только из цифр
                            string niknow = tbText.Text
                                .Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "")
                                .Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "");
                            if (niknow != string.Empty)
                            {
                                lbText.ForeColor = tbText.ForeColor = Color.Red;
                                ok = false;
                                toolTip1.Show("Вводить можно только цифры", tbText, 3000);
                            }
                            else
                            {
                                lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                                // A 1 ms tooltip on success replaces any error balloon still shown
                                // on the box and hides almost at once.
                                toolTip1.Show("СНИЛС", tbText, 1);
                            }
                        }
                    }
                    // проверяем ИНН
                    if (_dataType == euDataType.dtINNUr)
                    {
                        // пропущен первый знака 
                        if (tbText.Text.Length != 10)
                        {
                            // Exactly 10 characters; the ten-digit mask set on each text change
                            // limits typing to digits in those places.
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            ok = false;
                            toolTip1.Show("Введенное значение не является ИНН юр. лица", tbText, 3000);
                        }
                        else
                        {
                            // строка состоит не только из цифр
                            string niknow = tbText.Text
                                .Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "")
                                .Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "");
                            if (niknow != string.Empty)
                            {
                                lbText.ForeColor = tbText.ForeColor = Color.Red;
                                ok = false;
                                toolTip1.Show("Вводить можно только цифры", tbText, 3000);
                            }
                            else
                            {
                                lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                                // The short success tooltip clears a leftover error balloon, as in
                                // the SNILS branch.
                                toolTip1.Show("ИНН", tbText, 1);
                            }
                        }
                    }
                    // проверяем ОГРН
                    if (_dataType == euDataType.dtOGRN)
                    {
                        // пропущен первый знака 
                        if (tbText.Text.Length != 13)
                        {
                            // Exactly 13 characters, matching the thirteen-digit mask set on each
                            // text change.
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            ok = false;
                            toolTip1.Show("Введенное значение не является ОГРН", tbText, 3000);
                        }
                        else
                        {
                            // строка состоит не только из цифр
                            string niknow = tbText.Text
                                .Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "")
                                .Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "");
                            if (niknow != string.Empty)
                            {
                                lbText.ForeColor = tbText.ForeColor = Color.Red;
                                ok = false;
                                toolTip1.Show("Вводить можно только цифры", tbText, 3000);
                            }
                            else
                            {
                                lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                                // The short success tooltip clears a leftover error balloon, as in
                                // the SNILS and INN branches.
                                toolTip1.Show("ОГРН", tbText, 1);
                            }
                        }
                    }
                    // проверяем электронную почту (email)
                    if (_dataType == euDataType.dtEmail)
                    {
                        // The untrimmed text is passed, so the MailAddress parser decides what to
                        // do with surrounding spaces.
                        if (!IsValidEmail(tbText.Text))
                        {
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            ok = false;
                            toolTip1.Show("Введенное значение не является электронной почтой", tbText, 3000);
                        }
                        else
                        {
                            lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                            // On success a 1 ms tooltip clears any earlier error message.
                            toolTip1.Show("Электронная почта", tbText, 1);
                        }
                    }
                }
                else
                {
                    // Non-nullable and blank: red and invalid, with no tooltip explaining why.
                    lbText.ForeColor = tbText.ForeColor = Color.Red;
                    ok = false;
                }
            }
            else // nullable control 
            {
                // Reset first so that an empty nullable field, which skips every rule below, ends
                // up valid and normally coloured.
                lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;

                // Non-empty text in a nullable field must meet the same type rules as in the
                // non-nullable branch; only emptiness is forgiven.
                if (tbText.Text.Trim().Length > 0)
                {
                    // data -----------------
                    if (_dataType == euDataType.dtDate)
                    {
                        // The same 10-character date rule as in the non-nullable branch.
                        if (tbText.Text.Length != 10)
                        {
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            ok = false;
                            toolTip1.Show("Введенное значение не является датой", tbText, 3000);
                        }
                        else
                        {
                            DateTime date;
                            DateTime.TryParse(tbText.Text, out date);
                            // Same 01.01.1901 cutoff. Unlike the non-nullable branch, a valid date
                            // here does not clear the box's tooltip.
                            if (date > Convert.ToDateTime("01.01.1901"))
                            {
                                lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                            }
                            else
                            {
                                lbText.ForeColor = tbText.ForeColor = Color.Red;
                                ok = false;
                                toolTip1.Show("Введенное значение не является датой", tbText, 3000);
                            }
                        }
                    }
                    // номер пасспорта
                    if (_dataType == euDataType.dtNumPassport)
                    {
                        // пропущен первый знака номера
                        if (tbText.Text.Length != 11)
                        {
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            ok = false;
                            toolTip1.Show("Введенное значение не является номером пасторта", tbText, 3000);
                        }
                        else
                        {
                            // номер паспорта состоит не только из цифр
                            string niknow = tbText.Text
                                .Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "")
                                .Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "");
                            // Digits removed must leave one space, for the four-digit, space,
                            // six-digit form.
                            if (niknow != " ")
                            {
                                lbText.ForeColor = tbText.ForeColor = Color.Red;
                                ok = false;
                                toolTip1.Show("Введенное значение не является номером пасторта", tbText, 3000);
                            }
                            else
                            {
                                if (tbText.Text.Length > 4)
                                {
                                    // The space must be at index 4, as in the non-nullable branch.
                                    if (tbText.Text[4] != ' ')
                                    {
                                        lbText.ForeColor = tbText.ForeColor = Color.Red;
                                        ok = false;
                                        toolTip1.Show("Введенное значение не является номером пасторта", tbText, 3000);
                                    }
                                    else
                                    {
                                        lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                                    }
                                }
                                else
                                {
                                    lbText.ForeColor = tbText.ForeColor = Color.Red;
                                    ok = false;
                                    toolTip1.Show("Введенное значение не является номером пасторта", tbText, 3000);
                                }
                            }
                        }
                    }
                    // код подразделения
                    if (_dataType == euDataType.dtCodePassport)
                    {
                        // пропущен первый знака 
                        if (tbText.Text.Length != 7)
                        {
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            ok = false;
                            toolTip1.Show("Введенное значение не является кодом подразделения", tbText, 3000);
                        }
                        else
                        {
                            // строка состоит не только из цифр
                            string niknow = tbText.Text
                                .Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "")
                                .Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "");
                            // One hyphen must remain after removing the digits.
                            if (niknow != "-")
                            {
                                lbText.ForeColor = tbText.ForeColor = Color.Red;
                                ok = false;
                                toolTip1.Show("Введенное значение не является кодом подразделения", tbText, 3000);
                            }
                            else
                            {
                                if (tbText.Text.Length > 3)
                                {
                                    // The hyphen must be at index 3, as in "123-456".
                                    if (tbText.Text[3] != '-')
                                    {
                                        lbText.ForeColor = tbText.ForeColor = Color.Red;
                                        ok = false;
                                        toolTip1.Show("Введенное значение не является кодом подразделения", tbText, 3000);
                                    }
                                    else
                                    {
                                        lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                                    }
                                }
                                else
                                {
                                    lbText.ForeColor = tbText.ForeColor = Color.Red;
                                    ok = false;
                                    toolTip1.Show("Введенное значение не является кодом подразделения", tbText, 3000);
                                }
                            }
                        }
                    }
                    // телефон
                    if (_dataType == euDataType.dtTelefon)
                    {
                        bool opa = true;
                        // Same phone rules: at least 14 characters, only '+', '(', ')' and digits,
                        // each sign once, starting with "+7(".
                        if (tbText.Text.Length >= 14)
                        {
                            string qwerty = tbText.Text;
                            qwerty = qwerty
                                .Replace("+", "").Replace("(", "").Replace(")", "").Replace("0", "").Replace("1", "").Replace("2", "")
                                .Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "")
                                .Replace("9", "");
                            if (qwerty != string.Empty)
                            {
                                opa = false;
                            }
                            else
                            {

                                // счетчики для символов '+', '(' и ')'
                                char[] letterArray = tbText.Text.ToCharArray();
                                int q = 0, q1 = 0, q2 = 0;
                                foreach (char c in letterArray)
                                {
                                    if (c == '+') q++;
                                    if (c == '(') q1++;
                                    if (c == ')') q2++;
                                }
                                // несоответствие спец.символам
                                if (q == 1 & q1 == 1 & q2 == 1)
                                {
                                    // Read as "(character equals X) == false", so each line fails
                                    // the number when that position does not hold the expected
                                    // sign.
                                    if (tbText.Text[0] == '+' == false) opa = false;
                                    if (tbText.Text[1] == '7' == false) opa = false;
                                    if (tbText.Text[2] == '(' == false) opa = false;
                                }
                                else
                                {
                                    opa = false;
                                }

                            }
                        }
                        else
                        {
                            opa = false;
                        }
                        if (opa)
                        {
                            lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                        }
                        else
                        {
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            ok = false;
                            toolTip1.Show("Введенное значение не соответствует формату +7(ХХХ)ХХХХХХХ", tbText, 3000);
                        }
                    }

                    // простой ввод: если задана маска по длине
                    if (_dataType == euDataType.dtText) 
                    {
                        // The extra length test is always true inside this branch, since blank
                        // text never reaches it; the mask-length rule is the same as for
                        // non-nullable fields.
                        if (ucMask.Length > 0 & tbText.Text.Length > 0)
                        {
                            if (ucMask.Length == tbText.Text.Trim().Replace(" ", "").Length)
                            {
                                lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                            }
                            else
                            {
                                // As in the non-nullable branch, a mask-length failure shows no
                                // tooltip.
                                lbText.ForeColor = tbText.ForeColor = Color.Red;
                                ok = false;
                            }
                        }
                        else
                        {
                            lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                        }
                    }
                    // вещественное число
                    if (_dataType == euDataType.dtDouble)
                    {
                        try
                        {
                            // Culture-dependent parse; any exception marks the value invalid.
                            double d = Double.Parse(tbText.Text);
                            lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                        }
                        catch
                        {
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            ok = false;
                            toolTip1.Show("Введенное значение не является числом", tbText, 3000);
                        }
                    }
                    // целое число
                    if (_dataType == euDataType.dtInt)
                    {
                        try
                        {
                            // Must fit an int, for the same reason as in the non-nullable branch.
                            int s = int.Parse(tbText.Text);
                            lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                        }
                        catch
                        {
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            ok = false;
                            toolTip1.Show("Введенное значение не является целым", tbText, 3000);
                        }
                    }
                    // целое положительное число
                    if (_dataType == euDataType.dtPlusInt)
                    {
                        try
                        {
                            // Must parse and be above zero.
                            int s = int.Parse(tbText.Text);
                            if (s > 0)
                            {
                                lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                            }
                            else
                            {
                                lbText.ForeColor = tbText.ForeColor = Color.Red;
                                ok = false;
                                toolTip1.Show("Введенное значение должно быть больше нуля", tbText, 3000);
                            }
                        }
                        catch
                        {
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            ok = false;
                            toolTip1.Show("Введенное значение должно быть больше нуля", tbText, 3000);
                        }
                    }
                    // кадастровый номер
                    if (_dataType == euDataType.dtVellenixlNumber)
                    {
                        // пропущен первый знака 
                        bool opa = true;
                        // Same three-colon number rules, with the third colon at index 12 or 13.
                        if (tbText.Text.Length >= 14)
                        {
                            string qwerty = tbText.Text;
                            qwerty = qwerty
                                .Replace(":", "").Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "")
                                .Replace("7", "").Replace("8", "").Replace("9", "");
                            if (qwerty != string.Empty)
                            {
                                opa = false;
                            }
                            else
                            {
                                if (tbText.Text[2] != ':') opa = false;
                                if (tbText.Text[5] != ':') opa = false;
                                // Fails only when neither index 12 nor index 13 holds a colon.
                                if (tbText.Text[12] != ':' & tbText.Text[13] != ':') opa = false;
                                // Exactly four parts, so exactly three colons.
                                if (tbText.Text.Split(new char[] { ':' }).Length != 4) opa = false;
                            }
                        }
                        else
                        {
                            opa = false;
                        }

                        if (opa)
                        {
                            lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                        }
                        else
                        {
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            ok = false;
                            toolTip1.Show("Введенное значение не соответствует формату XX:XX:ХХХХХХХ:XXXX", tbText, 3000);
                        }

                    }
                    // кадастровый квартал
                    if (_dataType == euDataType.dtVellenixlBlock)
                    {
                        // пропущен первый знака 
                        bool opa = true;
                        // Same two-colon rules, at least 12 characters.
                        if (tbText.Text.Length >= 12)
                        {
                            string qwerty = tbText.Text;
                            qwerty = qwerty
                                .Replace(":", "").Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "")
                                .Replace("7", "").Replace("8", "").Replace("9", "");
                            if (qwerty != string.Empty)
                            {
                                opa = false;
                            }
                            else
                            {
                                if (tbText.Text[2] != ':') opa = false;
                                if (tbText.Text[5] != ':') opa = false;
                                // Exactly three parts after splitting, so exactly two colons.
                                if (tbText.Text.Split(new char[] { ':' }).Length != 3) opa = false;
                            }
                        }
                        else
                        {
                            opa = false;
                        }
                        if (opa)
                        {
                            lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                        }
                        else
                        {
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            ok = false;
                            toolTip1.Show("Введенное значение не соответствует формату XX:XX:ХХХХХХХ", tbText, 3000);
                        }
                    }
                    // Год
                    if (_dataType == euDataType.dtYear)
                    {
                        try
                        {
                            long s = long.Parse(tbText.Text);
                            // Four characters that parse as a number count as a year.
                            if (tbText.Text.Length == 4)
                            {
                                lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                            }
                            else
                            {
                                lbText.ForeColor = tbText.ForeColor = Color.Red;
                                ok = false;
                                toolTip1.Show("Введенное значение не является годом", tbText, 3000);
                            }
                        }
                        catch
                        {
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            ok = false;
                            toolTip1.Show("Введенное значение не является годом", tbText, 3000);
                        }
                    }
                    // % - доли
                    if (_dataType == euDataType.dtProcent)
                    {
                        try
                        {
                            long s = long.Parse(tbText.Text);
                            // Exclusive bounds: 1 to 99 pass.
                            if ((s > 0) & (s < 100))
                            {
                                lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                            }
                            else
                            {
                                lbText.ForeColor = tbText.ForeColor = Color.Red;
                                ok = false;
                                toolTip1.Show("Введенное значение должно лежать между 1 и 99", tbText, 3000);
                            }
                        }
                        catch
                        {
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            ok = false;
                            toolTip1.Show("Введенное значение должно лежать между 1 и 99", tbText, 3000);
                        }
                    }
                    // только цифры
                    if (_dataType == euDataType.dtNumOnly)
                    {
                        // строка состоит не только из цифр
                        string niknow = tbText.Text
                            .Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "")
                            .Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "");
                        // Any character other than 0 to 9 fails.
                        if (niknow != string.Empty)
                        {
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            ok = false;
                            toolTip1.Show("Вводить можно только цифры", tbText, 3000);
                        }
                        else
                        {
                            lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                        }
                    }
                    // почтовый индекс
                    if (_dataType == euDataType.dtPostalCode)
                    {
                        // пропущен первый знака 
                        if (tbText.Text.Length != 6)
                        {
                            // Exactly six characters before the digit test.
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            ok = false;
                            toolTip1.Show("Введенное значение не является почтовым индексом", tbText, 3000);
                        }
                        else
                        {
                            // строка состоит не только из цифр
                            string niknow = tbText.Text
                                .Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "")
                                .Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "");
                            if (niknow != string.Empty)
                            {
                                lbText.ForeColor = tbText.ForeColor = Color.Red;
                                ok = false;
                                toolTip1.Show("Вводить можно только цифры", tbText, 3000);
                            }
                            else
                            {
                                lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                            }
                        }
                    }
                    // проверяем снилс
                    if (_dataType == euDataType.dtSNILS)
                    {
                        // пропущен первый знака 
                        if (tbText.Text.Length != 11)
                        {
                            // Exactly 11 characters, then digits only.
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            ok = false;
                            toolTip1.Show("Введенное значение не является СНИЛС", tbText, 3000);
                        }
                        else
                        {
                            // строка состоит не только из цифр
                            string niknow = tbText.Text
                                .Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "")
                                .Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "");
                            if (niknow != string.Empty)
                            {
                                lbText.ForeColor = tbText.ForeColor = Color.Red;
                                ok = false;
                                toolTip1.Show("Вводить можно только цифры", tbText, 3000);
                            }
                            else
                            {
                                lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                                // Short success tooltip to clear a stale error balloon.
                                toolTip1.Show("СНИЛС", tbText, 1);
                            }
                        }
                    }
                    // проверяем ИНН
                    if (_dataType == euDataType.dtINNUr)
                    {
                        // пропущен первый знака 
                        if (tbText.Text.Length != 10)
                        {
                            // Exactly 10 characters, then digits only.
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            ok = false;
                            toolTip1.Show("Введенное значение не является ИНН юр. лица", tbText, 3000);
                        }
                        else
                        {
                            // строка состоит не только из цифр
                            string niknow = tbText.Text
                                .Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "")
                                .Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "");
                            if (niknow != string.Empty)
                            {
                                lbText.ForeColor = tbText.ForeColor = Color.Red;
                                ok = false;
                                toolTip1.Show("Вводить можно только цифры", tbText, 3000);
                            }
                            else
                            {
                                lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                                toolTip1.Show("ИНН", tbText, 1);
                            }
                        }
                    }
                    // проверяем ОГРН
                    if (_dataType == euDataType.dtOGRN)
                    {
                        // пропущен первый знака 
                        if (tbText.Text.Length != 13)
                        {
                            // Exactly 13 characters, then digits only.
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            ok = false;
                            toolTip1.Show("Введенное значение не является ОГРН", tbText, 3000);
                        }
                        else
                        {
                            // строка состоит не только из цифр
                            string niknow = tbText.Text
                                .Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "")
                                .Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "");
                            if (niknow != string.Empty)
                            {
                                lbText.ForeColor = tbText.ForeColor = Color.Red;
                                ok = false;
                                toolTip1.Show("Вводить можно только цифры", tbText, 3000);
                            }
                            else
                            {
                                lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                                toolTip1.Show("ОГРН", tbText, 1);
                            }
                        }
                    }
                    // проверяем электронную почту (email)
                    if (_dataType == euDataType.dtEmail)
                    {
                        // The MailAddress parser decides, as in the non-nullable branch.
                        if (!IsValidEmail(tbText.Text))
                        {
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            ok = false;
                            toolTip1.Show("Введенное значение не является электронной почтой", tbText, 3000);
                        }
                        else
                        {
                            lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                            toolTip1.Show("Электронная почта", tbText, 1);
                        }
                    }
                }

            }
            // check -------------------------
            // простая проверка
            // значение не соответствует проверке на уникальность
            if (!ucCheckOK)
            {
                // Runs after the type rules, so even text that passed every rule turns red when
                // the caller has reported it as a duplicate.
                lbText.ForeColor = tbText.ForeColor = Color.Red;
                ok = false;
                toolTip1.Show("Введенное значение уже существует", tbText, 3000);
            }

            // true only when no rule failed, even if a later rule reset the colours to normal.
            return ok;
        }
        /// <summary>
        /// Public entry point that runs the full check again, with its recolouring and tooltips; it
        /// does not update _ucOK.
        /// </summary>
        public bool GetOK()
        {
            return CheckData();
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
        }

        private void panel2_MouseEnter(object sender, EventArgs e)
        {
            // Shows the darker image while the pointer is over the clear button.
            panel2.BackgroundImage = allControl.Properties.Resources.cl_gray_dark;
        }

        private void panel2_MouseLeave(object sender, EventArgs e)
        {
            // Restores the normal image when the pointer leaves.
            panel2.BackgroundImage = allControl.Properties.Resources.cl_gray;
        }

        private void panel2_MouseClick(object sender, MouseEventArgs e)
        {
            // Goes through ucTextValue, so the empty text is validated at once and a non-nullable
            // field turns red.
            ucTextValue = string.Empty;
            // Set after clearing so the control counts as changed even when the box was already
            // empty and no TextChanged fired.
            _ucChanged = true;
        }

        private void tbText_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
        {
        }

        private void tbText_MaskChanged(object sender, EventArgs e)
        {

        }

        private void tbText_TextChanged(object sender, EventArgs e)
        {
            // Keeps date input in dd.MM.yyyy form by removing every dot and inserting dots after
            // the day and month digits.
            if (ucDataType == euDataType.dtDate)
            {
                // Input beyond 10 characters is cut off before reformatting.
                if (tbText.Text.Length > 10)
                {
                    // Setting Text resets the caret, so its position is saved and restored around
                    // the assignment.
                    int start = tbText.SelectionStart;
                    tbText.Text = tbText.Text.Substring(0, 10);
                    tbText.SelectionStart = start;
                }
                int index = tbText.SelectionStart;
                string s1 = tbText.Text;
                // Starting from digits only lets the dots be rebuilt at fixed places wherever the
                // user typed or deleted.
                s1 = s1.Replace(".", "");
                if (s1.Length > 1)
                {
                    // For example, typing "150320" gives "15.0320" here; it is then longer than 4,
                    // so the next insert gives "15.03.20".
                    s1 = s1.Insert(2, ".");
                    if (s1.Length > 4)
                    {
                        s1 = s1.Insert(5, ".");
                    }
                }
                // Assigning Text inside its own TextChanged handler can raise the event again; the
                // nested pass finds the dots already in place and builds the same string.
                tbText.Text = s1;
                // A caret sitting just before a newly inserted dot is moved past it, so typing
                // continues after "15." instead of before the dot.
                if (index == 2) index = 3;
                if (index == 5) index = 6;
                tbText.SelectionStart = index;
            }
            if (ucDataType == euDataType.dtVellenixlBlock)
            {
                // Formatting runs only up to 12 characters; longer text is left as typed.
                if (tbText.Text.Length <= 12)
                {
                    int index = tbText.SelectionStart;
                    string s1 = tbText.Text;
                    // Same scheme as dates with ':' as separator. For example, "1234" becomes
                    // "12:34" and, being longer than 4, "12:34:", so the third group can be typed
                    // straight away.
                    s1 = s1.Replace(":", "");
                    if (s1.Length > 1)
                    {
                        s1 = s1.Insert(2, ":");
                        if (s1.Length > 4)
                        {
                            s1 = s1.Insert(5, ":");
                        }
                    }
                    tbText.Text = s1;
                    // Moves the caret past an inserted colon, as for dates.
                    if (index == 2) index = 3;
                    if (index == 5) index = 6;
                    tbText.SelectionStart = index;
                }
            }
            if (ucDataType == euDataType.dtVellenixlNumber)
            {
                // The first two colons of the longer number are built the same way while the text
                // is 12 characters or shorter.
                if (tbText.Text.Length <= 12)
                {
                    int index = tbText.SelectionStart;
                    string s1 = tbText.Text;
                    // Removing and reinserting the colons keeps them at indexes 2 and 5, where
                    // CheckData expects them.
                    s1 = s1.Replace(":", "");
                    if (s1.Length > 1)
                    {
                        s1 = s1.Insert(2, ":");
                        if (s1.Length > 4)
                        {
                            s1 = s1.Insert(5, ":");
                        }
                    }
                    tbText.Text = s1;
                    if (index == 2) index = 3;
                    if (index == 5) index = 6;
                    tbText.SelectionStart = index;
                }

                // Once the text passes 12 characters with only two colons, a third colon is added.
                // "12:34:1234567" (13 characters) becomes "12:34:1234567:".
                if (tbText.Text.Length > 12 && tbText.Text.Count(x => x == ':') == 2)
                {
                    int index = tbText.SelectionStart;
                    string s1 = tbText.Text;
                    if (s1.Length > 11)
                    {
                        // Inserting at index 13 puts the colon straight after a seven-digit third
                        // group, one of the two positions CheckData accepts.
                        s1 = s1.Insert(13, ":");
                    }
                    tbText.Text = s1;
                    // Moves the caret past the new colon so the last group can be typed.
                    if (index == 13) index = 14;
                    tbText.SelectionStart = index;
                }

                // Vellenixl numbers are capped at 40 characters. The saved caret index may be past
                // the new end.
                if (tbText.Text.Length > 40)
                {
                    int index = tbText.SelectionStart;
                    string s1 = tbText.Text;
                    s1 = s1.Substring(0, 40);
                    tbText.Text = s1;
                    tbText.SelectionStart = index;
                }
            }

            // для СНИЛС ограничивает длину
            if (ucDataType == euDataType.dtSNILS)
            {
                // SNILS input is cut to 11 characters, the exact length CheckData requires; the
                // caret position is saved and restored because setting Text resets it.
                if (tbText.Text.Length > 11)
                {
                    int start = tbText.SelectionStart;
                    tbText.Text = tbText.Text.Substring(0, 11);
                    tbText.SelectionStart = start;
                }
            }
            if (ucDataType == euDataType.dtINNUr)
            {
                // In a mask, '0' marks a required digit, so this allows ten digits. The mask is
                // set again on every change, which overrides any ucMask given by the host.
                tbText.Mask = "0000000000";
            }
            if(ucDataType == euDataType.dtOGRN)
            {
                // Thirteen required digits, matching the OGRN length rule in CheckData.
                tbText.Mask = "0000000000000";
            }
            if(ucDataType == euDataType.dtPostalCode)
            {
                // Six required digits, matching the postal code rule.
                tbText.Mask = "000000";
            }

            // Every change, whether typed or set from code, ends here.
            MaskedTextBox msk = (MaskedTextBox)sender;
            // Cleared first so that, while CheckData runs, the flag does not report a change yet.
            _ucChanged = false;
            // Keeps the verdict so that ucOK and the event agree.
            _ucOK = CheckData();
            // Clearing Modified means each new edit sets it afresh.
            msk.Modified = false;
            // Any text change, including one made by a typed setter, marks the control as changed.
            _ucChanged = true;
            // Listeners receive changed = true and the validation result just stored.
            OnTextChangedEvent(this, _ucChanged, _ucOK);
            // The parent is told last, after _ucChanged and _ucOK hold their new values.
            if (_parentControl != null) _parentControl.IsDataChanged();
        }

        private void tbText_KeyDown(object sender, KeyEventArgs e)
        {
            // Forwards every key press, not only Enter, with the inner box as sender.
            OnTextKeyEnterEvent(sender,e);
        }
    }
}
