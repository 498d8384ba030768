/*
 * Dialog that edits a basis record: name, prefix, sum, discount sum, a discount flag and extra
 * text. InitData fills the controls and disables button1. Each change handler then reruns
 * CheckData, which enables button1 only while all five input controls report valid values. The
 * properties read the controls' current values back for the caller, and Escape closes the form.
 */
using System;
using System.Windows.Forms;

namespace soltaRix
{
    /// <summary>
    /// Редактирование данных об основании для СП
    /// </summary>
    public partial class frmEditOsnovanie : Form
    {
        public frmEditOsnovanie()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Инициализация формы
        /// </summary>
        /// <param name="name">Наименование</param>
        /// <param name="summ">Сумма</param>
        public void InitData(string name, string pref,
            double summ, bool usediscount, double summskidka, string add_text)
        {
            ucName.ucTextValue = name;
            ucPref.ucTextValue = pref;
            ucSumm.ucDoubleValue = summ;
            ucSummSkidka.ucDoubleValue = summskidka;
            cbUseDiscount.Checked = usediscount;
            ucAddText.ucTextValue = add_text;

            // This runs after all the assignments, so the dialog opens with button1 off even if
            // filling the controls raised change events that ran CheckData. Saving turns on only
            // after a later edit.
            button1.Enabled = false;
        }

        /// <summary>
        /// Проверка данных для активации/деактивации сохранения
        /// </summary>
        public void CheckData()
        {
            // The non-short-circuit & calls GetOK on every control, so one false result, for
            // example an invalid sum, keeps button1 disabled. The discount checkbox is not part of
            // this check and never blocks saving.
            bool t = (ucName.GetOK() & ucPref.GetOK() & ucSumm.GetOK() 
                & ucSummSkidka.GetOK() & ucAddText.GetOK());
            button1.Enabled = t;
        }

        private void ucI_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData();
        }

        /// <summary>
        /// Наименование - для передачи
        /// </summary>
        public string OSN_NAME
        {
            // Each property reads straight from its control at call time, so it returns the user's
            // latest edits rather than the values passed to InitData.
            get { return ucName.ucTextValue; }
        }

        public string OSN_PREF
        {
            get { return ucPref.ucTextValue; }
        }

        /// <summary>
        /// Сумма - для передачи
        /// </summary>
        public double OSN_SUMM
        {
            get { return ucSumm.ucDoubleValue; }
        }

        public double OSN_SUMM_SKIDKA
        {
            get { return ucSummSkidka.ucDoubleValue; }
        }

        public bool OSN_DISCNT
        {
            get { return cbUseDiscount.Checked; }
        }
        public string OSN_ADD
        {
            get { return ucAddText.ucTextValue; }
        }

        private void rbYes_CheckedChanged(object sender, EventArgs e)
        {
            CheckData();
        }

        private void cbUseDiscount_Click(object sender, EventArgs e)
        {
        }

        private void cbUseDiscount_CheckedChanged(object sender, EventArgs e)
        {
            CheckData();
        }

        private void frmEditOsnovanie_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }
    }
}
