/*
 * Input-validation helpers for forms: each Check method tests one input, paints its caption red on
 * failure or the system text colour on success, and returns the result, so a caller that evaluates
 * every check without short-circuiting both marks all bad fields and learns whether the form is
 * valid.
 */
using aldeLia;
namespace kiCommonType {
    using System;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;

    public class Usefunc {

        /// <summary>
        /// Text made only of spaces fails because it is trimmed first.
        /// </summary>
        public static bool CheckTextBox( TextBox tb, Label lb ) {
            if ( tb.Text.Trim().Length > 0 ) {
                lb.ForeColor = SystemColors.ControlText;
                return true;
            }

            lb.ForeColor = Color.Red;
            return false;
        }

        public static bool CheckComboBox( ComboBox cb, Label lb ) {
            if ( cb.SelectedIndex >= 0 ) {
                lb.ForeColor = SystemColors.ControlText;
                return true;
            }

            lb.ForeColor = Color.Red;
            return false;
        }

        public static bool CheckZUDPropGrid( ZUDPropGrid pg ) {
            if ( pg.DataRowsCount > 0 ) {
                pg.TitleColor = SystemColors.ControlText;
                return true;
            }

            pg.TitleColor = Color.Red;
            return false;
        }


        public static bool CheckTag( Control c, Label lb ) {
            if( c.Tag != null ) {
                lb.ForeColor = SystemColors.ControlText;
                return true;
            }

            lb.ForeColor = Color.Red;
            return false;
        }

        /// <summary>
        /// Int32.MinValue is the empty id marker, as returned by NullConvertorMS.DBToInt; 0 and
        /// other negative ids pass.
        /// </summary>
        public static bool CheckId( int id, Label lb ) {
            if( id != int.MinValue ) {
                lb.ForeColor = SystemColors.ControlText;
                return true;
            }

            lb.ForeColor = Color.Red;
            return false;
        }

        /// <summary>
        /// Parses with the current culture, so 2,5 is 2.5 under a comma-decimal culture; on failure
        /// value is left at 0.
        /// </summary>
        public static bool CheckNumber( TextBox tb, Label lb, out double value ) {
            if( double.TryParse( tb.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out value ) ) {
                lb.ForeColor = SystemColors.ControlText;
                return true;
            }
            lb.ForeColor = Color.Red;
            return false;
        }

        public static bool CheckInt( TextBox tb, Label lb, out int value ) {
            if( int.TryParse( tb.Text, out value ) ) {
                lb.ForeColor = SystemColors.ControlText;
                return true;
            }
            lb.ForeColor = Color.Red;
            return false;
        }


        /// <summary>
        /// Blank text gives null, which NullConvertorMS.StringToDB then writes as DBNull.
        /// </summary>
        public static string GetStringNull( Control c ) {
            string s = c.Text.Trim();
            return s.Length == 0 ? null : s;
        }

    }
}
