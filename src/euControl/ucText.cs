/*
 * Wraps a label and a masked text box into a single field editor that reformats input as it is
 * typed and checks it against the selected euDataType: dates, passport numbers and codes, phones,
 * integers, doubles, SNILS with its check number, certificate numbers and e-mail. Every text
 * change, whether typed or assigned through the properties in the designer part, runs
 * tbText_TextChanged. That handler reinserts separators, calls CheckData, stores the result in
 * _ucOK, sets _ucChanged, raises TextChangedEvent and notifies ParentControl. CheckData colours
 * both the label and the box red or normal and can pop a three-second tooltip. The externally set
 * flags ucCheckOK and ucValOK can still veto a value that passed its format check.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace euControl
{
    public partial class ucText : UserControl, IDataChange
    {
        /// <summary>
        /// Builds the label, the text box and the clear panel, and wires their handlers. Until it
        /// has run, the properties that forward to lbText or tbText have nothing to forward to.
        /// </summary>
        public ucText()
        {
            // Must come first, because every property and handler dereferences the child controls
            // that it creates.
            InitializeComponent();
        }
        //
        // проверка снилса
        //
        public bool CheckSnils(string snils)
        {
            // Returns true only when the last two digits equal the check number computed from the
            // first nine. The argument must be the bare 11 digits with separators already removed;
            // a shorter string makes Substring throw and a non-digit makes Convert.ToInt32 throw.
            bool res=false;
            int a=0;
            int b;
            // сложим все цифры, умножив их в обратном порядке на некоторые числа
            for (int i = 0; i < 9; i++)
            {
                // Weights run from 9 down to 1. For "11223344595" the sum is
                // 1*9+1*8+2*7+2*6+3*5+3*4+4*3+4*2+5*1 = 95.
                a = a + (Convert.ToInt32(snils.Substring(i, 1)) * (9 - i));
            }
            // For sums above 101 the check number is the remainder, so a sum of 250 gives 48.
            b = a % 101;
            // Sums up to 99 are their own check number; the 95 from the example stays 95 and
            // matches the trailing "95".
            if (a <= 99)
                b = a;
            // Sums of exactly 100 and 101 both map to a check number of 00.
            if (a == 100) 
                b = 0;
            if (a == 101) 
                b = 0;
            // Brings a remainder of 100 down to 00 as well, so the expected value is always in the
            // range 0 to 99.
            if (b == 100) 
                b = 0;
            if (b == 101) 
                b = 0;
            // The trailing pair is parsed as an integer, so "05" compares equal to 5.
            res = b == Convert.ToInt32(snils.Substring(9, 2));
            return res;
       }
        //
        // события
        //
        private void tbText_ModifiedChanged(object sender, EventArgs e)
        {
            // Marks the value changed only when the box reports a user modification. It then
            // clears Modified so that the next edit is detected afresh.
            MaskedTextBox tb = (MaskedTextBox)sender;
            _ucChanged = false;
            if ((tb).Modified)
            {
                // Validity is recomputed only for a real modification; otherwise the previously
                // stored _ucOK is reported.
                _ucOK = CheckData();
                (tb).Modified = false;
                _ucChanged = true;
            }
            // Listeners get the control itself as sender, together with the changed and valid
            // flags.
            OnTextChangedEvent(this, _ucChanged, _ucOK);
            // The parent is told only that something changed; it has to ask back through
            // IDataChange for details.
            if (_parentControl != null)
                _parentControl.IsDataChanged();
        }
        /// <summary>
        /// Validates tbText.Text against _dataType and repaints the label and box to match. It
        /// returns false on the first failing rule and can show a tooltip as a side effect. It does
        /// not store its result: callers such as tbText_TextChanged put it into _ucOK. The check
        /// runs on every keystroke, so a partly typed value is flagged red while it is being
        /// entered.
        /// </summary>
        private bool CheckData()
        {
            // Starts as valid; each failing branch below only ever lowers it, so later branches
            // cannot turn a failure back into success.
            bool res = true;
            // The non-nullable and nullable branches repeat the same per-type rules. They differ
            // only in how empty text is treated and in whether the colours are reset first.
            if (_ucNullable == false)
            {
                // Whitespace-only text counts as empty here, but the type checks below run on the
                // untrimmed text.
                if (tbText.Text.Trim().Length > 0)
                {
                    // Dates are expected in the exact ten-character form produced by
                    // tbText_TextChanged, for example "12.03.2020".
                    if (_dataType == euDataType.dtDate)
                    {
                        if (tbText.Text.Length != 10)
                        {
                            // Colours the label and the box together with one chained assignment,
                            // so the caption also shows the error.
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            res = false;
                            // The tooltip is anchored to the text box and hides itself after 3000
                            // ms.
                            toolTip1.Show("Введенное значение не является датой", tbText, 3000);
                        }
                        else
                        {
                            DateTime value;

                            // When parsing fails, TryParse leaves DateTime.MinValue, which falls
                            // below the cutoff below, so unparsable text and dates up to
                            // 01.01.1901 are rejected alike.
                            DateTime.TryParse(tbText.Text, out value);
                            if (value <= Convert.ToDateTime("01.01.1901"))
                            {
                                lbText.ForeColor = tbText.ForeColor = Color.Red;
                                res = false;
                                toolTip1.Show("Введенное значение не является датой", tbText, 3000);
                            }
                            else
                            {
                                lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                            }
                        }
                    }
                    // A passport number is ten digits with a single space after the fourth, for
                    // example "1234 567890", which gives eleven characters.
                    if (_dataType == euDataType.dtNumPassport)
                    {
                        if (tbText.Text.Length != 11)
                        {
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            res = false;
                            toolTip1.Show("Введенное значение не является номером пасторта", tbText, 3000);
                        }
                        else
                        {
                            // Strips every digit, so for a well-formed number exactly one space is
                            // left.
                            string s = tbText.Text.Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "");
                            // Any letter, a second space or a missing space leaves something other
                            // than a single space and fails here.
                            if (s != " ")
                            {
                                lbText.ForeColor = tbText.ForeColor = Color.Red;
                                res = false;
                                toolTip1.Show("Введенное значение не является номером пасторта", tbText, 3000);
                            }
                            else
                            {
                                // Pins the space to index 4, so "12345 67890" passes the digit
                                // test but fails at this point.
                                if (tbText.Text.Length > 4)
                                {
                                    if (tbText.Text[4] != ' ')
                                    {
                                        lbText.ForeColor = tbText.ForeColor = Color.Red;
                                        res = false;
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
                                    res = false;
                                    toolTip1.Show("Введенное значение не является номером пасторта", tbText, 3000);
                                }
                            }
                        }
                    }
                    // A subdivision code is three digits, a dash and three digits, for example
                    // "123-456", seven characters in total.
                    if (_dataType == euDataType.dtCodePassport)
                    {
                        if (tbText.Text.Length != 7)
                        {
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            res = false;
                            toolTip1.Show("Введенное значение не является кодом подразделения", tbText, 3000);
                        }
                        else
                        {
                            string s = tbText.Text.Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "");
                            // After removing the digits, only the single separating dash may
                            // remain.
                            if (s != "-")
                            {
                                lbText.ForeColor = tbText.ForeColor = Color.Red;
                                res = false;
                                toolTip1.Show("Введенное значение не является кодом подразделения", tbText, 3000);
                            }
                            else
                            {
                                // The dash must sit at index 3; "12-3456" has the right characters
                                // but fails.
                                if (tbText.Text.Length > 3)
                                {
                                    if (tbText.Text[3] != '-')
                                    {
                                        lbText.ForeColor = tbText.ForeColor = Color.Red;
                                        res = false;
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
                                    res = false;
                                    toolTip1.Show("Введенное значение не является кодом подразделения", tbText, 3000);
                                }
                            }
                        }
                    }
                    // The expected phone form is +7(XXX)XXXXXXX, fourteen characters; for example
                    // "+7(912)3456789".
                    if (_dataType == euDataType.dtTelefon)
                    {
                        bool telefon=true;
                        if (tbText.Text.Length == 14)
                        {
                            string s = tbText.Text;
                            // Removes the allowed characters; anything left, such as a space or a
                            // dash, makes the number invalid.
                            s = s.Replace("+", "").Replace("(", "").Replace(")", "").Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "");
                            if (s != string.Empty)
                            {
                                telefon = false;
                            }
                            else
                            {
                                // Counts the punctuation so that duplicates, such as two '+', are
                                // rejected even though each one is an allowed character.
                                char[] c=tbText.Text.ToCharArray();
                                int plus=0;
                                int lBracket=0;
                                int rBracket=0;
                                foreach(char cc in c)
                                {
                                    if (cc == '+') plus++;
                                    if (cc == '(') lBracket++;
                                    if (cc == ')') rBracket++;
                                }
                                if (plus == 1 & lBracket == 1 & rBracket == 1)
                                {
                                    // With exactly one of each mark, their fixed positions are
                                    // checked: '+' at 0, '7' at 1, '(' at 2 and ')' at 6.
                                    if (tbText.Text[0] != '+') telefon = false;
                                    if (tbText.Text[1] != '7') telefon = false;
                                    if (tbText.Text[2] != '(') telefon = false;
                                    if (tbText.Text[6] != ')') telefon = false;
                                }
                                else
                                {
                                    telefon = false;
                                }
                            }
                        }
                        else
                        {
                            telefon = false;
                        }
                        // The outcome of the whole phone check is applied in one place, so all
                        // failure paths share the same colour and message.
                        if (telefon)
                        {
                            lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                        }
                        else
                        {
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            res = false;
                            toolTip1.Show("Введенное значение не соответствует формату +7(ХХХ)ХХХХХХХ", tbText, 3000);
                        }
                    }
                    // Plain text has no format rule; any non-empty value is valid, apart from the
                    // flag checks at the end.
                    if (_dataType == euDataType.dtText)
                    {
                        lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                    }
                    // Double.Parse uses the current culture, so the accepted decimal separator
                    // depends on the machine's regional settings.
                    if ((_dataType == euDataType.dtDouble))
                    {
                        try
                        {
                            // Only the exception matters; the parsed value is discarded.
                            double i = Double.Parse(tbText.Text);
                            lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                        }
                        catch
                        {
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                            res = false;
                            toolTip1.Show("Введенное значение не является числом", tbText, 3000);
                        }
                    }
                    if ((_dataType == euDataType.dtInt))
                    {
                        try
                        {
                            // Only values in the Int32 range pass, matching ucIntValue. Text outside
                            // that range, or with non-digit characters, ends up in the catch.
                            Int64 i = Int32.Parse(tbText.Text);
                            lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                        }
                        catch
                        {
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                            res = false;
                            toolTip1.Show("Введенное значение не является целым", tbText, 3000);
                        }
                    }
                    // SNILS is checked in two stages: the layout XXX-XXX-XXX XX first, then the
                    // check number through CheckSnils.
                    if (_dataType == euDataType.dtSNILS)
                    {
                        bool snils = true;
                        // Holds the default message; it is replaced only when the layout is right
                        // but the check number is wrong.
                        string errMessage = "Введенное значение не соответствует формату ХХХ-ХХХ-ХХХ ХХ";
                        if (tbText.Text.Length == 14)
                        {
                            string s = tbText.Text;
                            // Leaves nothing for a well-formed SNILS, because dashes, the space
                            // and digits are all removed.
                            s = s.Replace("-", "").Replace(" ","").Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "");
                            if (s != string.Empty)
                            {
                                snils = false;
                            }
                            else
                            {
                                char[] c = tbText.Text.ToCharArray();
                                int minus = 0;
                                int space = 0;
                                foreach (char cc in c)
                                {
                                    if (cc == '-') minus++;
                                    if (cc == ' ') space++;
                                }
                                // Requires exactly two dashes and one space, at indexes 3, 7 and
                                // 11; "112-233-445 95" passes.
                                if (minus == 2 & space == 1)
                                {
                                    if (tbText.Text[3] != '-') snils = false;
                                    if (tbText.Text[7] != '-') snils = false;
                                    if (tbText.Text[11] != ' ') snils = false;
                                }
                                else
                                {
                                    snils = false;
                                }
                            }
                        }
                        else
                        {
                            snils = false;
                        }
                        // CheckSnils is reached only after the layout passed, so it always
                        // receives the 11 digits it needs; for "112-233-445 95" it gets
                        // "11223344595".
                        if (snils&&tbText.Text.Length==14)
                        {
                            snils=CheckSnils(tbText.Text.Replace("-","").Replace(" ",""));
                            if (!snils) errMessage = "Неверное контрольное число СНИЛС";
                        }
                        if (snils)
                        {
                            lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                        }
                        else
                        {
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            res = false;
                            toolTip1.Show(errMessage, tbText, 3000);
                        }
                    }
                    // The certificate form is XX-XX- followed by digits, for example "12-34-5678".
                    // The length must exceed six, and tbText_TextChanged caps it at fourteen.
                    if (_dataType == euDataType.dtAttestat)
                    {
                        bool attestat = true;
                        if (tbText.Text.Length >6)
                        {
                            string s = tbText.Text;
                            // Only digits and dashes are permitted.
                            s = s.Replace("-", "").Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "");
                            if (s != string.Empty)
                            {
                                attestat = false;
                            }
                            else
                            {
                                char[] c = tbText.Text.ToCharArray();
                                int minus = 0;
                                foreach (char cc in c)
                                {
                                    if (cc == '-') minus++;
                                }
                                // Exactly two dashes, at indexes 2 and 5; a third dash anywhere
                                // else fails the count.
                                if (minus == 2)
                                {
                                    if (tbText.Text[2] != '-') attestat = false;
                                    if (tbText.Text[5] != '-') attestat = false;
                                }
                                else
                                {
                                    attestat = false;
                                }
                            }
                        }
                        else
                        {
                            attestat = false;
                        }
                        if (attestat)
                        {
                            lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                        }
                        else
                        {
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            res = false;
                            toolTip1.Show("Введенное значение не соответствует формату ХХ-ХХ-Х", tbText, 3000);
                        }
                    }
                    // Needs an '@' followed by one or more dot-terminated domain labels and a
                    // final label of two to four characters from the [A-z] range, matched
                    // case-insensitively.
                    if (_dataType == euDataType.dtEmail)
                    {
                        string text = tbText.Text;
                        Regex regex = new Regex(@"\b[^_+.+][-\w.]+@([A-z0-9][-A-z0-9]+\.)+[A-z]{2,4}\b", RegexOptions.IgnoreCase);
                        // Matches searches anywhere in the text, so a match on any part of the
                        // input is enough to pass.
                        MatchCollection matches = regex.Matches(text);
                        if (matches.Count == 0)
                        {
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                            res = false;
                            toolTip1.Show("Введенное значение не является электронной почтой", tbText, 3000);
                        }
                        else
                        {
                            lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                        }
                    }
                }
                else
                {
                    // Empty text in a required field is marked red without a tooltip, so an
                    // untouched blank field is flagged quietly.
                    lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                    res = false;
                }
            }
            else
            {
                // A nullable field starts from normal colours, so empty text stays valid and only
                // non-empty text is checked against its type.
                lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                if (tbText.Text.Trim().Length > 0)
                {
                    if (_dataType == euDataType.dtDate)
                    {
                        if (tbText.Text.Length != 10)
                        {
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            res = false;
                            toolTip1.Show("Введенное значение не является датой", tbText, 3000);
                        }
                        else
                        {
                            DateTime value;

                            DateTime.TryParse(tbText.Text, out value);
                            if (value <= Convert.ToDateTime("01.01.1901"))
                            {
                                lbText.ForeColor = tbText.ForeColor = Color.Red;
                                res = false;
                                toolTip1.Show("Введенное значение не является датой", tbText, 3000);
                            }
                            else
                            {
                                lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                            }
                        }
                    }
                    if (_dataType == euDataType.dtNumPassport)
                    {
                        if (tbText.Text.Length != 11)
                        {
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            res = false;
                            toolTip1.Show("Введенное значение не является номером пасторта", tbText, 3000);
                        }
                        else
                        {
                            string s = tbText.Text.Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "");
                            if (s != " ")
                            {
                                lbText.ForeColor = tbText.ForeColor = Color.Red;
                                res = false;
                                toolTip1.Show("Введенное значение не является номером пасторта", tbText, 3000);
                            }
                            else
                            {
                                if (tbText.Text.Length > 4)
                                {
                                    if (tbText.Text[4] != ' ')
                                    {
                                        lbText.ForeColor = tbText.ForeColor = Color.Red;
                                        res = false;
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
                                    res = false;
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
                            res = false;
                            toolTip1.Show("Введенное значение не является кодом подразделения", tbText, 3000);
                        }
                        else
                        {
                            string s = tbText.Text.Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "");
                            if (s != "-")
                            {
                                lbText.ForeColor = tbText.ForeColor = Color.Red;
                                res = false;
                                toolTip1.Show("Введенное значение не является кодом подразделения", tbText, 3000);
                            }
                            else
                            {
                                if (tbText.Text.Length > 3)
                                {
                                    if (tbText.Text[3] != '-')
                                    {
                                        lbText.ForeColor = tbText.ForeColor = Color.Red;
                                        res = false;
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
                                    res = false;
                                    toolTip1.Show("Введенное значение не является кодом подразделения", tbText, 3000);
                                }
                            }
                        }
                    }
                    if (_dataType == euDataType.dtTelefon)
                    {
                        bool telefon = true;
                        if (tbText.Text.Length == 14)
                        {
                            string s = tbText.Text;
                            s = s.Replace("+", "").Replace("(", "").Replace(")", "").Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "");
                            if (s != string.Empty)
                            {
                                telefon = false;
                            }
                            else
                            {
                                char[] c = tbText.Text.ToCharArray();
                                int plus = 0;
                                int lBracket = 0;
                                int rBracket = 0;
                                foreach (char cc in c)
                                {
                                    if (cc == '+') plus++;
                                    if (cc == '(') lBracket++;
                                    if (cc == ')') rBracket++;
                                }
                                if (plus == 1 & lBracket == 1 & rBracket == 1)
                                {
                                    if (tbText.Text[0] != '+') telefon = false;
                                    if (tbText.Text[1] != '7') telefon = false;
                                    if (tbText.Text[2] != '(') telefon = false;
                                    if (tbText.Text[6] != ')') telefon = false;
                                }
                                else
                                {
                                    telefon = false;
                                }
                            }
                        }
                        else
                        {
                            telefon = false;
                        }
                        if (telefon)
                        {
                            lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                        }
                        else
                        {
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            res = false;
                            toolTip1.Show("Введенное значение не соответствует формату +7(ХХХ)ХХХХХХХ", tbText, 3000);
                        }
                    }
                    if (_dataType == euDataType.dtText)
                    {
                        lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                    }
                    if ((_dataType == euDataType.dtDouble))
                    {
                        try
                        {
                            double i = Double.Parse(tbText.Text);
                            lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                        }
                        catch
                        {
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                            res = false;
                            toolTip1.Show("Введенное значение не является числом", tbText, 3000);
                        }
                    }
                    if ((_dataType == euDataType.dtInt))
                    {
                        try
                        {
                            Int64 i = Int32.Parse(tbText.Text);
                            lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                        }
                        catch
                        {
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                            res = false;
                            toolTip1.Show("Введенное значение не является целым", tbText, 3000);
                        }
                    }
                    if (_dataType == euDataType.dtSNILS)
                    {
                        bool snils = true;
                        string errMessage = "Введенное значение не соответствует формату ХХХ-ХХХ-ХХХ ХХ";
                        if (tbText.Text.Length == 14)
                        {
                            string s = tbText.Text;
                            s = s.Replace("-", "").Replace(" ", "").Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "");
                            if (s != string.Empty)
                            {
                                snils = false;
                            }
                            else
                            {
                                char[] c = tbText.Text.ToCharArray();
                                int minus = 0;
                                int space = 0;
                                foreach (char cc in c)
                                {
                                    if (cc == '-') minus++;
                                    if (cc == ' ') space++;
                                }
                                if (minus == 2 & space == 1)
                                {
                                    if (tbText.Text[3] != '-') snils = false;
                                    if (tbText.Text[7] != '-') snils = false;
                                    if (tbText.Text[11] != ' ') snils = false;
                                }
                                else
                                {
                                    snils = false;
                                }
                            }
                        }
                        else
                        {
                            snils = false;
                        }
                        if (snils && tbText.Text.Length == 14)
                        {
                            snils = CheckSnils(tbText.Text.Replace("-", "").Replace(" ", ""));
                            if (!snils) errMessage = "Неверное контрольное число СНИЛС";
                        }
                        if (snils)
                        {
                            lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                        }
                        else
                        {
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            res = false;
                            toolTip1.Show(errMessage, tbText, 3000);
                        }
                    }
                    if (_dataType == euDataType.dtAttestat)
                    {
                        bool attestat = true;
                        if (tbText.Text.Length > 6)
                        {
                            string s = tbText.Text;
                            s = s.Replace("-", "").Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "");
                            if (s != string.Empty)
                            {
                                attestat = false;
                            }
                            else
                            {
                                char[] c = tbText.Text.ToCharArray();
                                int minus = 0;
                                foreach (char cc in c)
                                {
                                    if (cc == '-') minus++;
                                }
                                if (minus == 2)
                                {
                                    if (tbText.Text[2] != '-') attestat = false;
                                    if (tbText.Text[5] != '-') attestat = false;
                                }
                                else
                                {
                                    attestat = false;
                                }
                            }
                        }
                        else
                        {
                            attestat = false;
                        }
                        if (attestat)
                        {
                            lbText.ForeColor = tbText.ForeColor = SystemColors.ControlText;
                        }
                        else
                        {
                            lbText.ForeColor = tbText.ForeColor = Color.Red;
                            res = false;
                            toolTip1.Show("Введенное значение не соответствует формату ХХ-ХХ-Х", tbText, 3000);
                        }
                    }
                    // Unlike the required branch, there is no success branch here; the colours
                    // reset at the top of this branch already cover the valid case.
                    if (_dataType == euDataType.dtEmail)
                    {
                        string text = tbText.Text;
                        Regex regex = new Regex(@"\b[^_+.+][-\w.]+@([A-z0-9][-A-z0-9]+\.)+[A-z]{2,4}\b", RegexOptions.IgnoreCase);
                        MatchCollection matches = regex.Matches(text);
                        if (matches.Count == 0)
                        {
                            lbText.ForeColor = tbText.ForeColor = System.Drawing.Color.Red;
                            res = false;
                            toolTip1.Show("Введенное значение не является электронной почтой", tbText, 3000);
                        }
                    }
                }
            }
            // Set from outside through ucCheckOK, for example after a duplicate lookup. A false
            // flag fails the value even when its format is correct, and the red colour overrides
            // any normal colour painted above.
            if (ucCheckOK != true)
            {
                lbText.ForeColor = tbText.ForeColor = Color.Red;
                res = false;
                toolTip1.Show("Введенное значение уже существует", tbText, 3000);
            }
            // Same pattern for ucValOK, whose message says the value must be greater than the
            // previous one. Both flags are checked on every call, so they stay in force until the
            // caller sets them back to true.
            if (ucValOK != true)
            {
                lbText.ForeColor = tbText.ForeColor = Color.Red;
                res = false;
                toolTip1.Show("Введенное значение должно быть больше предыдущего", tbText, 3000);
            }
            // The result reflects the format rules and both external flags; the caller decides
            // whether to store it.
            return res;

        }
        /// <summary>
        /// Public way to ask for validity; the IDataChange.IsDataValid implementation calls it as
        /// well. Each call re-runs CheckData, so it also repaints the control and can show a
        /// tooltip.
        /// </summary>
        public bool GetOK()
        {
            return CheckData();
        }
        //
        // события
        //
        private void btnSelect_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Swaps in the darker image while the pointer is over the clear panel, giving hover
        /// feedback.
        /// </summary>
        private void panel2_MouseEnter(object sender, EventArgs e)
        {
            panel2.BackgroundImage = global::euControl.Properties.Resources.cl_gray_dark;
        }

        /// <summary>
        /// Restores the normal image when the pointer leaves.
        /// </summary>
        private void panel2_MouseLeave(object sender, EventArgs e)
        {
            panel2.BackgroundImage = global::euControl.Properties.Resources.cl_gray;
        }

        /// <summary>
        /// Clears the field through ucTextValue, so the usual formatting and validation also run
        /// for the clear.
        /// </summary>
        private void panel2_MouseClick(object sender, MouseEventArgs e)
        {
            // Assigning an empty string runs CheckData in the setter and, if the text actually
            // changes, also tbText_TextChanged. In that case _ucOK already holds the result for
            // the empty value before the event below is raised.
            ucTextValue = string.Empty;
            // Clearing always counts as a change, even if the field was already empty.
            _ucChanged = true;
            OnTextChangedEvent(this, _ucChanged, _ucOK);
            if (_parentControl != null)
                _parentControl.IsDataChanged();
        }

        private void tbText_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
        {

        }

        private void tbText_MaskChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reformats the text for the structured types by removing the separators and reinserting
        /// them at fixed positions. It then validates, records the state and notifies listeners.
        /// Assigning tbText.Text here can raise TextChanged again. Running the formatting on its
        /// own output yields the same string, so the nested pass leaves the text unchanged.
        /// </summary>
        private void tbText_TextChanged(object sender, EventArgs e)
        {
            if (ucDataType == euDataType.dtDate)
            {
                // Caps a date at ten characters. The caret position is saved and restored, so
                // truncating does not move it to the start.
                if (tbText.Text.Length > 10)
                {
                    int selPos = tbText.SelectionStart;
                    tbText.Text = tbText.Text.Substring(0, 10);
                    tbText.SelectionStart = selPos;
                }

                int newSel = tbText.SelectionStart;
                string newText = tbText.Text;
                // Dots are rebuilt from scratch, so deleting or pasting never leaves them in the
                // wrong place.
                newText = newText.Replace(".", "");
                if (newText.Length > 1)
                {
                    // Typing "12" gives "12."; typing "1203" gives "12.03."; typing "12032020"
                    // gives "12.03.2020".
                    newText = newText.Insert(2, ".");
                    if (newText.Length > 4)
                    {
                        newText = newText.Insert(5, ".");
                    }
                }
                tbText.Text = newText;
                // A caret that stood just before an inserted separator is moved past it. With "12"
                // and the caret at 2, the text becomes "12." and the caret moves to 3.
                if (newSel == 2) newSel = 3;
                if (newSel == 5) newSel = 6;
                tbText.SelectionStart = newSel;
            }
            if (ucDataType == euDataType.dtNumPassport)
            {
                // Caps a passport number at eleven characters: ten digits and one space.
                if (tbText.Text.Length > 11)
                {
                    int selPos = tbText.SelectionStart;
                    tbText.Text = tbText.Text.Substring(0, 11);
                    tbText.SelectionStart = selPos;
                }

                int newSel = tbText.SelectionStart;
                string newText = tbText.Text;
                newText = newText.Replace(" ", "");
                if (newText.Length > 3)
                {
                    // "1234" becomes "1234 " and "1234567890" becomes "1234 567890".
                    newText = newText.Insert(4, " ");
                }
                tbText.Text = newText;
                // Steps the caret over the space inserted at index 4.
                if (newSel == 4) newSel = 5;
                tbText.SelectionStart = newSel;
            }
            if (ucDataType == euDataType.dtCodePassport)
            {
                // Caps a subdivision code at seven characters.
                if (tbText.Text.Length > 7)
                {
                    int selPos = tbText.SelectionStart;
                    tbText.Text = tbText.Text.Substring(0, 7);
                    tbText.SelectionStart = selPos;
                }

                int newSel = tbText.SelectionStart;
                string newText = tbText.Text;
                newText = newText.Replace("-", "");
                if (newText.Length > 2)
                {
                    // "123" becomes "123-" and "123456" becomes "123-456".
                    newText = newText.Insert(3, "-");
                }
                tbText.Text = newText;
                if (newSel == 3) newSel = 4;
                tbText.SelectionStart = newSel;
            }
            if (ucDataType == euDataType.dtSNILS)
            {
                // Caps a SNILS at fourteen characters, the length CheckData requires.
                if (tbText.Text.Length > 14)
                {
                    int selPos = tbText.SelectionStart;
                    tbText.Text = tbText.Text.Substring(0, 14);
                    tbText.SelectionStart = selPos;
                }

                int newSel = tbText.SelectionStart;
                string newText = tbText.Text;
                // Both kinds of separator are removed before rebuilding, because the SNILS layout
                // uses dashes and a space.
                newText = newText.Replace("-", "").Replace(" ", "");
                if (newText.Length > 2)
                {
                    // "123456789" becomes "123-456789", then "123-456-789", then "123-456-789 ".
                    // Each insertion is tested on the already lengthened string.
                    newText = newText.Insert(3, "-");
                    if (newText.Length > 6)
                    {
                        newText = newText.Insert(7, "-");
                        if (newText.Length > 10)
                        {
                            newText = newText.Insert(11, " ");
                        }
                    }
                }
                tbText.Text = newText;
                // Moves the caret past each of the three inserted separators, at positions 3, 7
                // and 11.
                if (newSel == 3) newSel = 4;
                if (newSel == 7) newSel = 8;
                if (newSel == 11) newSel = 12;
                tbText.SelectionStart = newSel;
            }
            if (ucDataType == euDataType.dtAttestat)
            {
                // Caps certificate text at fourteen characters.
                if (tbText.Text.Length > 14)
                {
                    int selPos = tbText.SelectionStart;
                    tbText.Text = tbText.Text.Substring(0, 14);
                    tbText.SelectionStart = selPos;
                }

                int newSel = tbText.SelectionStart;
                string newText = tbText.Text;
                newText = newText.Replace("-", "");
                if (newText.Length > 1)
                {
                    // "12" becomes "12-" and "1234" becomes "12-34-"; any further digits follow
                    // the second dash.
                    newText = newText.Insert(2, "-");
                    if (newText.Length > 4)
                    {
                        newText = newText.Insert(5, "-");
                    }
                }
                tbText.Text = newText;
                if (newSel == 2) newSel = 3;
                if (newSel == 5) newSel = 6;
                tbText.SelectionStart = newSel;
            }
            // Runs for every data type, including plain text. Because the sender is cast to
            // MaskedTextBox, the handler only suits tbText's own event.
            MaskedTextBox tb = (MaskedTextBox)sender;
            // Reset before validation, so _ucChanged is false while CheckData runs.
            _ucChanged = false;
            // Stores validity for the event below and for the clear button's notification.
            _ucOK = CheckData();
            (tb).Modified = false;
            // Any text change, including one made by code through the value properties, leaves the
            // field marked as changed.
            _ucChanged = true;
            OnTextChangedEvent(this, _ucChanged, _ucOK);
            // After listeners have been told, the parent is notified so that it can re-query its
            // children.
            if (_parentControl != null)
                _parentControl.IsDataChanged();
        }

        /// <summary>
        /// Only Enter is handled; other keys go on to the text box unchanged.
        /// </summary>
        private void tbText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Always reports true for both flags, whatever the current validity, so handlers
                // that need the real state must read ucOK or call GetOK.
                OnTextEnterEvent(this, true, true);
            }
        }

    }
}
