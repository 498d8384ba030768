/*
 * Defines small input dialogs on top of frmEditBase. Each adds its fields in the constructor,
 * exposes InitData to fill them before the dialog is shown, and offers a field or property to read
 * the result afterwards.
 */
using System;
using xmlControl;

namespace soltaRix
{
    /// <summary>
    /// Ввод одного значения
    /// </summary>
    public class frmEditAttribut : frmEditBase
    {
        public alvaVel.ucText ucData;

        public frmEditAttribut()
        {
            ucData = AddText("Значение");
            Text = "Значение";
        }

        public void InitData(euDataType datatype, string value, string caption)
        {
            // The short form forbids an empty value.
            InitData(datatype, value, caption, false);
        }

        /// <param name="nullable">Разрешить пустое значение</param>
        public void InitData(euDataType datatype, string value, string caption, bool nullable)
        {
            ucData.ucDataType = datatype;
            ucData.ucTextLabel = caption;
            ucData.ucTextValue = value;
            ucData.ucNullable = nullable;
            // The window title follows the caption, so one dialog class can serve many attributes.
            Text = caption;
        }
    }

    /// <summary>
    /// Ввод адреса рассылки (СМС, Telegram, Instagram)
    /// </summary>
    public class frmEditInstagram : frmEditAttribut
    {
    }

    /// <summary>
    /// Ввод нового пароля с повтором
    /// </summary>
    public class frmEditPassword : frmEditBase
    {
        public alvaVel.ucText ucData1;
        public alvaVel.ucText ucData2;

        public frmEditPassword()
        {
            ucData1 = AddText("Пароль");
            ucData2 = AddText("Повторите пароль");
            Text = "Пароль";
        }

        /// <summary>
        /// Only labels and values are set; nothing here compares the two entries, so a caller
        /// reading ucData1 and ucData2 has to do that.
        /// </summary>
        public void InitData(string value1, string caption1, string value2, string caption2)
        {
            ucData1.ucTextLabel = caption1;
            ucData1.ucTextValue = value1;
            ucData2.ucTextLabel = caption2;
            ucData2.ucTextValue = value2;
        }
    }

    /// <summary>
    /// Редактирование многострочного текста
    /// </summary>
    public class frmEditMemo : frmEditBase
    {
        private System.Windows.Forms.TextBox tbMemo;

        public frmEditMemo()
        {
            tbMemo = AddMemo("Текст");
            // The memo is enlarged from the 90 pixels AddMemo gave it, so the form size is set
            // directly: the base 80 plus 18 for the label and 90 for the box would give only 188.
            tbMemo.Height = 300;
            ClientSize = new System.Drawing.Size(600, 380);
            Text = "Текст";
        }

        public void InitData(string memo)
        {
            tbMemo.Text = memo;
        }

        public string MEMO { get { return tbMemo.Text; } }
    }

    /// <summary>
    /// Выбор даты
    /// </summary>
    public class frmViewDate : frmEditBase
    {
        private alvaVel.ucText ucDate;

        public frmViewDate()
        {
            ucDate = AddDate("Дата");
            Text = "Дата";
        }

        public void InitData(DateTime date)
        {
            ucDate.ucDateValue = date;
        }

        /// <summary>
        /// Reads the control each time, so it returns the date as edited, not the one passed to
        /// InitData.
        /// </summary>
        public DateTime DateValue { get { return ucDate.ucDateValue; } }
    }
}
