/*
 * Provides a labelled input box that validates its text against a chosen data type, such as a
 * date, a passport number, a division code, a phone number, an integer or a double, and exposes
 * typed getters and setters over the same text. CheckData is the core. Text changes, the typed
 * setters, the select button and GetOK all run it. On failure it paints the label and the box red,
 * often shows a three-second tooltip, and returns the verdict. tbText_TextChanged stores that
 * verdict in _ucOK, sets _ucChanged, raises TextChangedEvent and calls the parent's IsDataChanged.
 * The select button raises TextSprChangedEvent so outside code can supply a value before the text
 * is checked again. Outside code can force a failure by setting ucCheckOK to false.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using alvaVel;
using xmlControl;

namespace alvaVel
{
    public partial class ucTextCalc : UserControl, IDataChange
    {
        /// <summary>
        /// When true, an empty or whitespace-only field passes CheckData, but a non-empty value is
        /// still checked against ucDataType.
        /// </summary>
        bool _ucNullable = false;
        /// <summary>
        /// Holds the last validity result stored by tbText_TextChanged, tbText_ModifiedChanged or
        /// btnSelect_Click_1. The public setter can overwrite it, but the next text change replaces
        /// it.
        /// </summary>
        bool _ucOK = false;
        /// <summary>
        /// Holds an outside verdict that every CheckData run applies last; while it is false the
        /// field is invalid whatever its text. It starts true, so a control nobody checks is not
        /// blocked.
        /// </summary>
        bool _checkOK = true;
        /// <summary>
        /// Becomes true on any text change, the clear click or the select click, and is reported
        /// through IDataChange.IsDataChanged.
        /// </summary>
        bool _ucChanged = false;
        /// <summary>
        /// Chooses which branch of CheckData judges the text, and which typed value property may
        /// read or write it.
        /// </summary>
        euDataType _dataType = euDataType.dtText;
        /// <summary>
        /// Receives an IsDataChanged call after each text change, so the owning container can
        /// re-evaluate its own state.
        /// </summary>
        IDataParent _parentControl = null;
        /// <summary>
        /// Backs ucPassMask; the password character is set in that setter, so change this flag only
        /// through the property.
        /// </summary>
        bool _passmask = false;
        /// <summary>
        /// The label is docked left and the input panel fills the rest, so this width sets where
        /// the box starts.
        /// </summary>
        [DefaultValue(0)]
        public int ucWidthLabel
        {
            get { return lbText.Width; }
            set { lbText.Width = value; }
        }
        /// <summary>
        /// The mask lives only in tbText. For dtText a non-empty mask also decides validity,
        /// because CheckData compares its length with the count of non-space characters typed.
        /// </summary>
        [DefaultValue("")]
        public string ucMask
        {
            get { return tbText.Mask; }
            set { tbText.Mask = value;}
        }
        [DefaultValue("")]
        public string ucTextLabel
        {
            get { return lbText.Text; }
            set { lbText.Text = value; }
        }
        [DefaultValue("")]
        public string ucTextValue
        {
            get { return tbText.Text; }
            set { 
                // Assigning a different text fires TextChanged, which already runs CheckData,
                // stores _ucOK and marks the control changed. The explicit call below checks
                // again, and it is the only check when the text was unchanged.
                tbText.Text = value;
                CheckData(); //Вызывется для автоматической проверки входящих данных
            }
        }
        [DefaultValue(false)]
        public bool ucReadOnly
        {
            get {return tbText.ReadOnly;}
            // Disabling the tool strip together with read-only keeps the select button from
            // raising TextSprChangedEvent while editing is locked.
            set { tbText.ReadOnly = value; tsPlan.Enabled = !tbText.ReadOnly; }
        }
        /// <summary>
        /// CheckData reads this on each run; changing it does not recheck, so call GetOK afterwards
        /// to refresh the colours.
        /// </summary>
        public bool ucNullable
        {
            get { return _ucNullable; }
            set { _ucNullable = value; }
        }
        public bool ucOK
        {
            // Returns the stored result, not a fresh check; GetOK gives the verdict for the
            // current text.
            get { return _ucOK; }
            set { _ucOK = value; }
        }
        /// <summary>
        /// Выравнивания текста в заголовке
        /// </summary>
        public ContentAlignment ucLabelAlign
        {
            get { return lbText.TextAlign; }
            set { lbText.TextAlign = value; }
        }
        /// <summary>
        /// Шрифт для текстового поля
        /// </summary>
        public Font ucTextFont
        {
            get { return tbText.Font; }
            set { tbText.Font = value; }
        }

        /// <summary>
        /// Проверка на уже существующее ID - если да 
        /// то необходимо внешней проверкой установить Да
        /// </summary>
        public bool ucCheckOK
        {
            get { return _checkOK; }
            set 
            {
                _checkOK = value;
                // The check runs at once, so setting false turns the field red and shows the
                // "already exists" tooltip for three seconds.
                CheckData();
            }
        }
        /// <summary>
        /// Измененные данные (False) или новые данные (True)
        /// </summary>
        public bool ucChanged
        {
            get { return _ucChanged; }
            set { _ucChanged = value; }
        }
        /// <summary>
        /// Маска для пароля из символа *
        /// </summary>
        public bool ucPassMask
        {
            get { return _passmask; }
            set {
                _passmask = value;
                // A '*' hides every typed character; '\0' below restores plain display.
                if (_passmask)
                    tbText.PasswordChar = '*';
                else
                    tbText.PasswordChar = '\0';
            }
        }
        /// <summary>
        /// Видимость кнопки очиски
        /// </summary>
        public bool ucClearButton
        {
            get { return panel2.Visible; }
            // The clear glyph panel starts hidden. Its click goes through ucTextValue, so
            // validation and change tracking still run.
            set { panel2.Visible = value; }
        }
        /// <summary>
        /// Видимость кнопки "Вставить"
        /// </summary>
        public bool ucCalcButton
        {
            get { return tsPlan.Visible; }
            // Hiding the strip removes the select button entirely, while ucReadOnly only disables
            // it.
            set { tsPlan.Visible = value; }
        }

        /// <summary>
        /// Тип данных "dtText", "dtInt", "dtDouble" "dtBool", "dtDate", "dtNumPassport" "dtCodePassport","dtTelefon"
        /// </summary>
        [DefaultValue(euDataType.dtText)]
        public euDataType ucDataType
        {
            get { return _dataType; }
            // Setting the type does not rerun CheckData, so existing text keeps its old colouring
            // until the next change or GetOK call.
            set { _dataType = value; }
        }
        /// <summary>
        /// Свойство для типа Int
        /// </summary>
        public int ucIntValue
        {
            // Convert.ToInt32 throws for text that is not a whole number or lies outside the Int32
            // range, such as 3000000000; CheckData marks such text invalid as well.
            get { if (_dataType == euDataType.dtInt && tbText.Text != string.Empty) return Convert.ToInt32(ucTextValue); else return 0; }
            // The text changes only for dtInt, but CheckData runs whatever the type.
            set { if (_dataType == euDataType.dtInt) tbText.Text = value.ToString();
                    CheckData();
            }
        }
        /// <summary>
        /// Свойство для типа Double
        /// </summary>
        public double ucDoubleValue
        {
            get { if (_dataType == euDataType.dtDouble && tbText.Text != string.Empty) return Convert.ToDouble(tbText.Text); else return 0; }
            set
            {
                if (_dataType == euDataType.dtDouble)
                {
                    // double.MinValue clears the box, matching what ucDoubleValueNull returns for
                    // an empty box.
                    if (value != double.MinValue)
                        tbText.Text = value.ToString();
                    else
                        tbText.Text = string.Empty;
                // This call sits inside the dtDouble branch, so for other types the setter changes
                // nothing and checks nothing.
                CheckData();
                }
            }
        }
        /// <summary>
        /// Свойство для типа Double
        /// </summary>
        public double ucDoubleValueNull
        {
            // Unlike ucDoubleValue, an empty box reads as double.MinValue rather than 0, so a
            // caller can tell an empty entry from zero; passing that value back to the setter
            // empties the box again.
            get { if (_dataType == euDataType.dtDouble && tbText.Text != string.Empty) return Convert.ToDouble(tbText.Text); else return double.MinValue; }
            set
            {
                if (_dataType == euDataType.dtDouble)
                {
                    if (value != double.MinValue)
                        tbText.Text = value.ToString();
                    else
                        tbText.Text = string.Empty;
                    CheckData();
                }
            }
        }
        /// <summary>
        /// Свойство для типа DateTime
        /// </summary>

        private void SetDateTime(DateTime value)
        {
            // Dates on or before 1 January 1901 leave the box empty. Day and month in the literal
            // are both 01, so the parsed floor is the same under either day-month order. The
            // "dd.MM.yyyy" output is always ten characters, exactly the length CheckData demands
            // for dtDate.
            if (value <= Convert.ToDateTime("01.01.1901"))
                tbText.Text = "";
            else
                tbText.Text = value.ToString("dd.MM.yyyy");
        }
        public DateTime ucDateValue
        {
            get {
                bool ok;
                DateTime result;
                // A failed parse leaves result at DateTime.MinValue, which is below the floor.
                // Empty or unreadable text, such as "31.02.2020", therefore reads as 01.01.1901
                // instead of throwing.
                ok = DateTime.TryParse(tbText.Text, out result);
                if (result <= Convert.ToDateTime("01.01.1901"))
                    return Convert.ToDateTime("01.01.1901");
                else
                    return result;
            }
            // Values at or before the floor empty the box, and an empty box is valid only when
            // ucNullable is true.
            set { SetDateTime(value); CheckData(); }
        }
        /// <summary>
        /// Родительский компонент
        /// </summary>
        public IDataParent ParentControl
        {
            get { return _parentControl; }
            set { _parentControl = value; }
        }

        /// <summary>
        /// Событние на изменения на текста в поле ввода
        /// </summary>
        public event gkoTextChangedEvent TextChangedEvent;
        /// <summary>
        /// Callers pass the control itself as sender, together with the current changed flag and
        /// validity.
        /// </summary>
        protected virtual void OnTextChangedEvent(object sender,bool chahged, bool ok)
        {
            if (TextChangedEvent != null)
                TextChangedEvent(sender,chahged,ok);
        }

        /// <summary>
        /// Событние на запрос справочника
        /// </summary>
        public event gkoTextSprChangedEvent TextSprChangedEvent;
        /// <summary>
        /// Only the select button raises this, always with id -1 and the current text.
        /// </summary>
        protected virtual void OnTextSprChangedEvent(object sender,long id,string text)
        {
            if (TextSprChangedEvent != null)
                TextSprChangedEvent(sender, id,text);
        }
        //Расширенные методы для интерфейсов
        #region Методы для интерфейса IDataChange 
        bool IDataChange.IsDataChanged()
        {
            // Reports the stored flag without running any check.
            return _ucChanged;
        }
        bool IDataChange.IsDataValid()
        {
            // Goes through CheckData, so asking for validity recolours the field and may show a
            // tooltip.
            return GetOK();
        }
        /// <summary>
        /// Является ли данный компонент родительским
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        bool IDataChange.isParent(IDataParent parent)
        {
            // Interface references compare by identity, so only the same IDataParent object
            // assigned to ParentControl matches; both being null also counts as a match.
            return ParentControl == parent;
        }
        #endregion
        
        public ucTextCalc()
        {
            // Creates every child control and wires their handlers; any property that touches
            // lbText, tbText, panel2 or tsPlan needs this to have run.
            InitializeComponent();
        }

        private void tbText_ModifiedChanged(object sender, EventArgs e)
        {
            // Unlike tbText_TextChanged, this counts only edits that set Modified. Otherwise the
            // control is reported unchanged and _ucOK keeps its previous value.
            MaskedTextBox tb = (MaskedTextBox)sender;
            _ucChanged = false;
            if (tb.Modified)
            {
                _ucOK = CheckData();
                // Clearing Modified lets the next edit set it again and be recognised as new.
                tb.Modified = false;
                _ucChanged = true;
            }
            // Listeners and the parent are told even when nothing was modified, with changed set
            // to false.
            OnTextChangedEvent(this, _ucChanged, _ucOK);
            if (_parentControl != null)
                _parentControl.IsDataChanged();

        }

        /// <summary>
        /// Проверка на ввод
        /// </summary>
        private bool CheckData()
        {
            // Starts valid; each failed rule sets false, and the ucCheckOK test at the end can
            // still fail it. Each rule paints the label and the box red on failure or ControlText
            // on success, and most failures also show a 3000 ms tooltip.
            bool ok = true;

            // Required-field branch: empty or whitespace-only text fails here, coloured red but
            // with no tooltip.
            if (!_ucNullable)
            {
                if (tbText.Text.Trim().Length > 0 )
                {
                    // A date needs exactly ten characters, for example "25.12.2020". Ten
                    // characters that do not parse leave dt at DateTime.MinValue and fail the 1901
                    // floor, like a real early date.
                    if (_dataType == euDataType.dtDate)
                    {
                        //Дата ДД.ММ.ГГГГ
                        if (tbText.Text.Length != 10) 
                        { 
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            ok = false;
                            toolTip1.Show("Введенное значение не является датой", tbText, 3000);
                        }
                        else
                        {
                            bool b_dt;
                            DateTime dt ;
                            b_dt = DateTime.TryParse(tbText.Text,out dt);
                            if (dt > Convert.ToDateTime("01.01.1901"))
                            { lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText; }
                            else
                            { 
                                lbText.ForeColor = tbText.ForeColor = Color.Red;
                                ok = false;
                                toolTip1.Show("Введенное значение не является датой", tbText, 3000);
                            }
                        }
                    }
                    // A passport number needs eleven characters. Stripping the digits must leave a
                    // single space, and that space must sit at index 4, so "1234 567890" passes
                    // while "12345 67890" fails the position test.
                    if (_dataType == euDataType.dtNumPassport)
                    {
                        if(tbText.Text.Length != 11) 
                        { 
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            ok = false;
                            toolTip1.Show("Введенное значение не является номером пасторта", tbText, 3000);;
                        }
                        else
                        {
                            // Removes each digit in turn; any letter or a second space left over
                            // makes the result differ from a single space.
                            string ss = tbText.Text.Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "");
                            if (ss != " " )
                            { 
                                lbText.ForeColor = tbText.ForeColor = Color.Red;
                                ok = false;
                                toolTip1.Show("Введенное значение не является номером пасторта", tbText, 3000);;
                            }
                            else
                            {
                                if (tbText.Text.Length > 4)
                                {
                                    if (tbText.Text[4] != ' ')
                                    { 
                                        lbText.ForeColor = tbText.ForeColor = Color.Red;
                                        ok = false;
                                        toolTip1.Show("Введенное значение не является номером пасторта", tbText, 3000);;
                                    }
                                    else
                                    { lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText; }
                                }
                                else
                                { 
                                    lbText.ForeColor = tbText.ForeColor = Color.Red;
                                    ok = false;
                                    toolTip1.Show("Введенное значение не является номером пасторта", tbText, 3000);;
                                }
                            }
                        }
                    }
                    // A division code needs seven characters: digits and one hyphen at index 3.
                    // "123-456" passes, while "12-3456" leaves the right remainder but fails the
                    // position test.
                    if (_dataType == euDataType.dtCodePassport)
                    {
                        if(tbText.Text.Length != 7) 
                        { 
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            ok = false;
                            toolTip1.Show("Введенное значение не является кодом подразделения", tbText, 3000);
                        }
                        else
                        {
                            string ss = tbText.Text.Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "");
                            if (ss != "-" )
                            { 
                                lbText.ForeColor = tbText.ForeColor = Color.Red;
                                ok = false;
                                toolTip1.Show("Введенное значение не является кодом подразделения", tbText, 3000);
                            }
                            else
                            {
                                if (tbText.Text.Length > 3)
                                {
                                    if (tbText.Text[3] != '-')
                                    { 
                                        lbText.ForeColor = tbText.ForeColor = Color.Red;
                                        ok = false;
                                        toolTip1.Show("Введенное значение не является кодом подразделения", tbText, 3000);
                                    }
                                    else
                                    { lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText; }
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
                    // A phone number needs at least 14 characters, with only digits and one each
                    // of "+", "(" and ")", starting with "+7(". "+7(495)1234567" is exactly 14
                    // characters and passes, while "8(495)1234567" has 13 and fails.
                    if (_dataType == euDataType.dtTelefon)
                    {
                        bool ok_telefon = true;
                        if (tbText.Text.Length >= 14)
                        {
                            string ss = tbText.Text;
                            // After the allowed symbols and digits are stripped, anything left
                            // over, such as the spaces and hyphens in "+7(495) 123-45-67", rejects
                            // the number.
                            ss = ss.Replace("+", "").Replace("(", "").Replace(")", "").Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "");
                            if (ss != string.Empty)
                            {
                                ok_telefon = false;
                            }
                            else
                            {
                                char[] ss1 = tbText.Text.ToCharArray();
                                int int_bl = 0;
                                int int_bl2 = 0;
                                int int_bl3 = 0;
                                foreach (char ch in ss1)
                                {
                                    if (ch == '+') int_bl++;
                                    if (ch == '(') int_bl2++;
                                    if (ch == ')') int_bl3++;
                                }
                                // Only the first three characters are tested by position; the
                                // counts above limit the plus sign and each parenthesis to one.
                                if (int_bl == 1 && int_bl2 == 1 && int_bl3 == 1)
                                {
                                    if (tbText.Text[0] != '+') ok_telefon = false;
                                    if (tbText.Text[1] != '7') ok_telefon = false;
                                    if (tbText.Text[2] != '(') ok_telefon = false;
                                }
                                else
                                {
                                    ok_telefon = false;
                                }
                            }
                        }
                        else
                        {
                            ok_telefon = false;
                        }
                        if (ok_telefon)
                        { lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText; }
                        else
                        { lbText.ForeColor = tbText.ForeColor = Color.Red;
                        ok = false;
                        toolTip1.Show("Введенное значение не соответствует формату +7(ХХХ)ХХХХХХХ", tbText, 3000);
                        }
                    }
                    // Plain text without a mask always passes. With a mask, the number of
                    // non-space characters must equal the mask length, for example four for mask
                    // "0000", and this failure shows no tooltip.
                    if (_dataType == euDataType.dtText)
                    {
                        if (ucMask.Length > 0)
                        {
                            if (ucMask.Length == tbText.Text.Trim().Replace(" ", "").Length)
                            { lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText; }
                            else
                            {
                                lbText.ForeColor = tbText.ForeColor = Color.Red;
                                ok = false;
                            }
                        }
                        else 
                        { lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText; }

                    }
                    // Double.Parse uses the current culture's separators, and any exception it
                    // throws marks the field invalid.
                    if (_dataType == euDataType.dtDouble)
                    {
                        try
                        {
                            double d = System.Double.Parse(tbText.Text);
                            lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                        }
                        catch
                        {
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            ok = false;
                            toolTip1.Show("Введенное значение не является числом", tbText, 3000);
                        }
                        
                    }
                    // An integer must parse as a whole number, so "12.5" or "abc" turns the field
                    // red with a tooltip.
                    if (_dataType == euDataType.dtInt)
                    {
                        try
                        {
                            // Only numbers within the Int32 range pass here, matching ucIntValue.
                            Int64 i = System.Int32.Parse(tbText.Text);
                            lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                        }
                        catch
                        {
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            ok = false;
                            toolTip1.Show("Введенное значение не является целым", tbText, 3000);
                        }
                        
                    }

                }
                else
                {
                    // An empty required field is shown only in red, with no tooltip.
                    lbText.ForeColor = tbText.ForeColor = Color.Red;
                    ok = false;
                }

            }
            else
            {
                // Optional-field branch. Resetting to the default colour first removes red left by
                // an earlier check, and empty text skips every type rule and stays valid.
                lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                if (tbText.Text.Trim().Length > 0)
                {
                    // Same date rule as in the required branch.
                    if (_dataType == euDataType.dtDate)
                    {
                        if (tbText.Text.Length != 10) 
                        { 
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            ok = false;
                            toolTip1.Show("Введенное значение не является датой", tbText, 3000);
                        }
                        else
                        {
                            bool b_dt;
                            DateTime dt ;
                            b_dt = DateTime.TryParse(tbText.Text,out dt);
                            if (dt > Convert.ToDateTime("01.01.1901"))
                            { lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText; }
                            else
                            { 
                                lbText.ForeColor = tbText.ForeColor = Color.Red;
                                ok = false;
                                toolTip1.Show("Введенное значение не является датой", tbText, 3000);
                            }
                        }
                    }
                    // Same passport-number rule as in the required branch.
                    if (_dataType == euDataType.dtNumPassport)
                    {
                        if (tbText.Text.Length != 11) 
                        { 
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            ok = false;
                            toolTip1.Show("Введенное значение не является номером пасторта", tbText, 3000);
                        }
                        else
                        {
                            string ss = tbText.Text.Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "");
                            if (ss != " " )
                            { 
                                lbText.ForeColor = tbText.ForeColor = Color.Red;
                                ok = false;
                                toolTip1.Show("Введенное значение не является номером пасторта", tbText, 3000);
                            }
                            else
                            {
                                if (tbText.Text.Length > 4)
                                {
                                    if(tbText.Text[4] != ' ')
                                    { 
                                        lbText.ForeColor = tbText.ForeColor = Color.Red;
                                        ok = false;
                                        toolTip1.Show("Введенное значение не является номером пасторта", tbText, 3000);
                                    }
                                    else
                                    { lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText; }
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
                    // Same division-code rule as in the required branch.
                    if (_dataType == euDataType.dtCodePassport)
                    {
                        if (tbText.Text.Length != 7) 
                        { 
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            ok = false;
                            toolTip1.Show("Введенное значение не является кодом подразделения", tbText, 3000);
                        }
                        else
                        {
                            string ss = tbText.Text.Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "");
                            if (ss != "-" )
                            { 
                                lbText.ForeColor = tbText.ForeColor = Color.Red;
                                ok = false;
                                toolTip1.Show("Введенное значение не является кодом подразделения", tbText, 3000);
                            }
                            else
                            {
                                if (tbText.Text.Length > 3)
                                {
                                    if (tbText.Text[3] != '-')
                                    { 
                                        lbText.ForeColor = tbText.ForeColor = Color.Red;
                                        ok = false;
                                        toolTip1.Show("Введенное значение не является кодом подразделения", tbText, 3000);
                                    }
                                    else
                                    { lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText; }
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
                    // Same phone rule as in the required branch.
                    if (_dataType == euDataType.dtTelefon)
                    {
                        bool ok_telefon = true;
                        if (tbText.Text.Length >= 14)
                        {
                            string ss = tbText.Text;
                            ss = ss.Replace("+", "").Replace("(", "").Replace(")", "").Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "");
                            if (ss != string.Empty)
                            {
                                ok_telefon = false;
                            }
                            else
                            {
                                char[] ss1 = tbText.Text.ToCharArray();
                                int int_bl = 0;
                                int int_bl2 = 0;
                                int int_bl3 = 0;
                                foreach (char ch in ss1)
                                {
                                    if (ch == '+') int_bl++;
                                    if (ch == '(') int_bl2++;
                                    if (ch == ')') int_bl3++;
                                }
                                if (int_bl == 1 && int_bl2 == 1 && int_bl3 == 1)
                                {
                                    if (tbText.Text[0] != '+') ok_telefon = false;
                                    if (tbText.Text[1] != '7') ok_telefon = false;
                                    if (tbText.Text[2] != '(') ok_telefon = false;
                                }
                                else
                                {
                                    ok_telefon = false;
                                }
                            }
                        }
                        else
                        {
                            ok_telefon = false;
                        }
                        if (ok_telefon)
                        {
                            lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                        }
                        else
                        { lbText.ForeColor = tbText.ForeColor = Color.Red;
                        ok = false;
                        toolTip1.Show("Введенное значение не соответствует формату +7(ХХХ)ХХХХХХХ", tbText, 3000);
                        }
                    }
                    if (_dataType == euDataType.dtText)
                    {
                        // Same mask-length rule as in the required branch.
                        if (ucMask.Length > 0 & tbText.Text.Length > 0)
                        {
                            if (ucMask.Length == tbText.Text.Trim().Replace(" ", "").Length)
                            { lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText; }
                            else
                            {
                                lbText.ForeColor = tbText.ForeColor = Color.Red;
                                ok = false;
                            }
                        }
                        else
                        { lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText; }
                    }
                    // Same culture-dependent number rule as in the required branch.
                    if (_dataType == euDataType.dtDouble)
                    {
                        try
                        {
                            double d = System.Double.Parse(tbText.Text);
                            lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                        }
                        catch
                        {
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            ok = false;
                            toolTip1.Show("Введенное значение не является числом", tbText, 3000);
                        }
                        
                    }
                    if (_dataType == euDataType.dtInt)
                    {
                        try
                        {
                            // Same Int32 limit as in the required branch, so "2147483648" is
                            // rejected here too.
                            Int64 i = System.Int32.Parse(tbText.Text);
                            lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                        }
                        catch
                        {
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            ok = false;
                            toolTip1.Show("Введенное значение не является целым", tbText, 3000);
                        }
                        
                    }
                }



            }
                // Applied after both branches, so even an empty optional field fails while
                // ucCheckOK is false.
                if (!ucCheckOK)
                {
                    lbText.ForeColor = tbText.ForeColor = Color.Red;
                    ok = false;
                    toolTip1.Show("Введенное значение уже существует", tbText, 3000);
                }

                // Only returns the verdict; each caller decides whether to store it in _ucOK.
                return ok;
        }
        /// <summary>
        /// Проверка введеных данных
        /// </summary>
        public bool GetOK()
        {
            // Runs the full check again instead of returning the stored _ucOK, so the result
            // follows the current text and flags, with recolouring and tooltips as side effects.
            return CheckData();
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {

       
        }

        private void panel2_MouseEnter(object sender, EventArgs e)
        {
            // Shows the darker glyph while the pointer is over the clear panel.
            panel2.BackgroundImage = Properties.Resources.cl_gray_dark;
        }

        private void panel2_MouseLeave(object sender, EventArgs e)
        {
            // Restores the normal glyph when the pointer leaves.
            panel2.BackgroundImage = Properties.Resources.cl_gray;
        }

        private void panel2_MouseClick(object sender, MouseEventArgs e)
        {
            // Clears through ucTextValue, so the TextChanged handler and CheckData run; an empty
            // required field then turns red.
            ucTextValue = string.Empty;
            // Set after the setter, so the flag is true even when clearing an already empty box
            // fired no TextChanged.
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
            MaskedTextBox tb = (MaskedTextBox)sender;
            _ucChanged = false;
            // Stored before the event below, so subscribers that read ucOK see the result for this
            // text.
            _ucOK = CheckData();
            // Resets Modified so that tbText_ModifiedChanged, when it runs, does not count this
            // change a second time.
            tb.Modified = false;
            _ucChanged = true;
            // Reports changed as true on every text change, including those made through
            // ucTextValue or the typed setters.
            OnTextChangedEvent(this, _ucChanged, _ucOK);
            if (_parentControl != null)
                _parentControl.IsDataChanged();

        }

        private void btnSelect_Click_1(object sender, EventArgs e)
        {
            // Event handlers run synchronously, so any value a subscriber writes into the field is
            // in place before the check below runs.
            OnTextSprChangedEvent(this,-1,tbText.Text);
            _ucOK = CheckData();
            _ucChanged = true;
        }

    }
}
