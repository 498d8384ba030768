/*
 * Form validation helpers. Each one tests a control or value, paints the matching label (or grid
 * title) red on failure or back to SystemColors.ControlText on success, and returns the result.
 * Because every call also resets the colour, a caller can run all checks, combine the booleans,
 * and each label reflects its field's current state.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;
using aldeLia;

namespace kiCommonType
{
    public class clsUsefunc
    {
        //проверка контролов на пустые или нет
        public static bool CheckTextBox(TextBox tb1, Label lb1, TextBox tb2, Label lb2)
        {
            
            // Passes if either box has non-blank text. Both labels get the same colour, so one
            // filled box clears the warning on both.
            if (tb1.Text.Trim().Length > 0 || tb2.Text.Trim().Length > 0)
            {
                lb1.ForeColor = SystemColors.ControlText;
                lb2.ForeColor = SystemColors.ControlText;
                return true;
            }
            else
            {
                lb1.ForeColor = Color.Red;
                lb2.ForeColor = Color.Red;
                return false;
            }
        }
             public static bool CheckNumber(ComboBox tb, Label lb, out double value)
        {
            // NumberStyles.Float with the current culture accepts surrounding spaces, a sign, the
            // culture's decimal separator and an exponent, but no group separators. In a
            // comma-decimal culture "1,5" gives 1.5, while "1 000" fails. On failure value is 0.
            if (double.TryParse(tb.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out  value))
            {
                lb.ForeColor = SystemColors.ControlText;
                return true;
            }
            else
            {
                lb.ForeColor = Color.Red;
                return false;
            }
        }


             public static bool CheckTextBox(TextBox tb, Label lb)
        {
            
            if (tb.Text.Trim().Length > 0)
            {
                lb.ForeColor = SystemColors.ControlText;
                return true;
            }
            else
            {
                lb.ForeColor = Color.Red;
                return false;
            }
        }
              
        //проверка контролов на пустые или нет
        public static bool CheckComboBox(ComboBox cb, Label lb)
        {
            
            // SelectedIndex is -1 when nothing is picked, so text typed without a list choice
            // fails.
            if (cb.SelectedIndex >= 0)
            {
                lb.ForeColor = SystemColors.ControlText;
                return true;
            }
            else
            {
                lb.ForeColor = Color.Red;
                return false;
            }
        }

             //проверка контрола ZUDPropGrid на пустой или нет
        public static bool CheckZUDPropGrid(ZUDPropGrid pg)
        {
            
            // Colours the grid's own title instead of a label; a grid with no data rows fails.
            if (pg.DataRowsCount > 0)
            {
                pg.TitleColor = SystemColors.ControlText;
                return true;
            }
            else
            {
                pg.TitleColor = Color.Red;
                return false;
            }
        }
        //проверка контрола Tag на пустой или нет
        public static bool CheckTag(Control c, Label lb)
        {
            
            if (c.Tag != null)
            {
                lb.ForeColor = SystemColors.ControlText;
                return true;
            }
            else
            {
                lb.ForeColor = Color.Red;
                return false;
            }
        }
        //проверка int Id на пустой или нет
        public static bool CheckId(int id, Label lb)
        {
            
            // int.MinValue is the "no id" sentinel; 0 and every other value pass.
            if (id != int.MinValue)
            {
                lb.ForeColor = SystemColors.ControlText;
                return true;
            }
            else
            {
                lb.ForeColor = Color.Red;
                return false;
            }
        }
        
        //проверка TextBox на Double
        public static bool CheckNumber(TextBox tb, Label lb, out double value)
        {
            if (double.TryParse(tb.Text,NumberStyles.Float,CultureInfo.CurrentCulture , out  value))
            {
                lb.ForeColor = SystemColors.ControlText;
                return true;
            }
            else
            {
                lb.ForeColor = Color.Red;
                return false;
            }
        }

        //проверка TextBox на INT
        public static bool CheckInt(TextBox tb, Label lb, out int value)
        {
            // Default integer parsing: " 42 " and "-7" pass, while "4.2", blank text and values
            // beyond int range fail. value is 0 on failure.
            if (int.TryParse(tb.Text, out value))
            {
                lb.ForeColor = SystemColors.ControlText;
                return true;
            }
            else
            {
                lb.ForeColor = Color.Red;
                return false;
            }
        }

        // получение string с пустыми строками в null
        public static string GetStringNull(Control c)
        {
            // Whitespace-only text becomes null, and other text is trimmed: "  ab " gives "ab".
            string str = c.Text.Trim();
            return str.Length == 0 ? null : str;
        }
                        
    }
}
