/*
 * A masked text box for dates in dd.MM.yyyy form that re-checks its text on every change and on
 * validation, keeping a parsed DateTime and validity and emptiness flags. CheckDate parses the
 * text, requires a date after 1 January 1900 and, unless NoUpperLimit is set, before the current
 * moment, and raises ValidChange only when either flag flips. Balloon tooltips warn about rejected
 * keystrokes and two-digit years.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using kiCommonType;


namespace aldeLia
{
    public class ctrlDateBox : MaskedTextBox
    {
        /// <summary>
        /// Last reported states; CheckDate compares against them so ValidChange fires only on a
        /// change.
        /// </summary>
        private bool bDateValid;
        private bool bDateEmpty;
        private bool bNoUpperLimit;

        private ToolTip ttValid;

        /// <summary>
        /// Stays DateTime.MinValue whenever the text is empty or cannot be parsed.
        /// </summary>
        private DateTime dtValue;
        private const string sFormat = "dd.MM.yyyy";

        //*************************************************************************************
        // События
        //*************************************************************************************
        public event ValidChangeEventHandle ValidChange;
        
        //*************************************************************************************
        // Конструктор
        //*************************************************************************************
        public ctrlDateBox()
        {
            dtValue = DateTime.MinValue;

            // Маска для ввода  ///
            this.Mask = "00\\.00\\.0000";
            // A space prompt lets CheckDate trim unfilled positions away to detect an empty box.
            this.PromptChar = ' ';

            // Overwrite mode makes typed digits replace existing ones in place instead of shifting
            // the rest of the date.
            this.InsertKeyMode = InsertKeyMode.Overwrite;

            // подсказки
            this.MaskInputRejected +=new MaskInputRejectedEventHandler(DateBox_MaskInputRejected);
            ttValid = new ToolTip();
            ttValid.IsBalloon = true;
            ttValid.ToolTipIcon = ToolTipIcon.Info;
            ttValid.AutomaticDelay = 500;
            ttValid.AutoPopDelay = 500;
        }


        //*************************************************************************************
        // Функции управления 
        //*************************************************************************************
        private void OnValidChange()
        {
            if (ValidChange != null)
                ValidChange(this, new EventArgs());
        }
        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            CheckDate();
            base.OnValidating(e);
        }
        protected override void OnTextChanged(EventArgs e)
        {
            CheckDate();
            base.OnTextChanged(e);
        }
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            // Sends HOME after focus arrives so the caret sits at the start of the day field and
            // overwrite typing begins there.
            SendKeys.Send("{HOME}");
        }

        //*************************************************************************************
        // Обработчики событий 
        //*************************************************************************************
        private void DateBox_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
        {
            if (this.Parent != null)
            {
                ttValid.ToolTipTitle = "Неверный ввод";

                string sInfo;
                if (bNoUpperLimit)
                    sInfo = "Диапазон дат от 01.01.1900";
                else
                    sInfo = "Диапазон дат 01.01.1900 - " + DateTime.Now.ToString(sFormat);

                ttValid.Hide(this);
                // Hiding first restarts the balloon when rejections repeat; it is shown three
                // control heights above the box for one second.
                ttValid.Show(sInfo, this, 0, -this.Height * 3, 1000);
            }
        }


        //*************************************************************************************
        // Доступ извне 
        //*************************************************************************************
        private void CheckDate()
        {
            // With nothing typed, Text can still hold the literal dots and blanks; turning the
            // dots into prompt spaces and trimming reduces that to an empty string, while a partly
            // typed "12" survives.
            string csCheck = this.Text.Replace('.', PromptChar).Trim(new char[] { PromptChar });

            bool dataok;
            bool dEmpty;
            // An empty box counts as valid, so callers must use DateEmpty to tell a blank from a
            // real date.
            if (csCheck == string.Empty)
            {
                dtValue = DateTime.MinValue;
                dEmpty = true;
                dataok = dEmpty;
            }
            else
            {
                dEmpty = false;
                dataok = DateTime.TryParseExact(this.Text, sFormat, null, System.Globalization.DateTimeStyles.None, out dtValue);

                // The two-digit-year warning is shown whenever three dot-separated parts exist and
                // the last trims to two characters, independent of whether parsing succeeded.
                string[] sadt = this.Text.Split('.');
                if (sadt.Length == 3)
                    if ((sadt[2].Trim().Length == 2) && (this.Parent != null))
                    {
                        ttValid.ToolTipTitle = "Внимание!";
                        string sInfo = "Допускается только дата в формате дд.мм.гггг";
                        ttValid.Hide(this);
                        ttValid.Show(sInfo, this, 0, -this.Height * 3, 1000);
                    }
                if (!dataok)
                    dtValue = DateTime.MinValue;
                else
                {
                    // Both bounds are strict: 01.01.1900 itself fails, while today's date passes
                    // because its midnight is earlier than DateTime.Now; tomorrow fails unless
                    // NoUpperLimit is set.
                    dataok = (dtValue > new DateTime(1900, 01, 01));
                    if (!bNoUpperLimit)
                        dataok &= dtValue < DateTime.Now;
                }
            }

            // At construction both flags are false, so the first check of an empty box flips both
            // to true and fires ValidChange.
            if ((dataok != bDateValid) || (dEmpty != bDateEmpty))
            {
                bDateValid = dataok;
                bDateEmpty = dEmpty;
                OnValidChange();
            }
        }
        public bool DateValid
        {
            get { return bDateValid; }
        }
        public bool DateEmpty
        {
            get { return bDateEmpty; }
        }
        public bool NoUpperLimit
        {
            get { return bNoUpperLimit; }
            set { bNoUpperLimit = value; }
        }
        public DateTime DateValue
        {
            get { return dtValue; }
            set 
            {
                // When the text changes, OnTextChanged runs CheckDate, which re-parses it into
                // dtValue, so a time part is lost: 5 March 2020 at 14:30 becomes "05.03.2020" and
                // a midnight value; MinValue clears the box.
                dtValue = value;
                if (value == DateTime.MinValue)
                    this.Text = string.Empty;
                else
                {
                    this.Text = value.ToString(sFormat);
                }
            }
        }
    }
}
