/*
 * A dialog that edits one work record. The caller builds it with a flag that chooses the company
 * picker, fills the fields with InitData, shows the form, then reads the results back through the
 * WORK_* properties. Every field change, and the payer checkbox click, runs CheckData, which
 * enables Save only when all seven fields pass their check. Company and work type are chosen in
 * separate dialogs opened from the field's pick event. The chosen id and display text are written
 * back into the field, and validation runs again.
 */
using System;
using System.Windows.Forms;


namespace soltaRix
{
    /// <summary>
    /// Форма редактирования сведений о работе
    /// </summary>
    public partial class frmEditWork : Form
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public frmEditWork(bool _useredit)
        {
            // Kept only to choose between frmListCompanyLK and frmListCompany when the company is
            // picked.
            useredit = _useredit;
            InitializeComponent();
        }
        /// <summary>
        /// Инициализация данных
        /// </summary>
        public void InitData(long id_company, string name, string dolgnost, string dogovor, int type_work, string desc, DateTime startdate, DateTime enddate, DateTime stopdate, bool nullable, objSUBJECT curs)
        {
            curSubj = curs;
            cur_id = id_company;
            ucSprCompany.ucTextValue = name;
            ucSprCompany.ucValue = id_company;
            ucDolg.ucTextValue = dolgnost;
            // The payer flag is stored as a string. Only the exact value "pay" ticks the box, and
            // WORK_PAY returns "pay" or "nopay", so any other stored value comes back as "nopay".
            cbPay.Checked = dogovor == "pay";
            // The field shows the name looked up from the work-type dictionary and keeps the id in
            // ucValue, which WORK_TYPE casts back to int.
            ucWorkType.ucTextValue =AllDictionary.GetDictionary().dictTypeWork.GetNameById(type_work);
            ucWorkType.ucValue = type_work;
            ucDesc.ucTextValue = desc;
            ucStartDate.ucDateValue = startdate;
            ucEndDate.ucDateValue = enddate;
            ucStopDate.ucDateValue = stopdate;
            // Only position and start date take the caller's nullability. The other fields keep
            // their designer settings, with company and work type not nullable.
            ucDolg.ucNullable = ucStartDate.ucNullable = nullable;
            // The return values are ignored here; these calls only re-check the two fields whose
            // nullability just changed.
            ucDolg.GetOK();
            ucStartDate.GetOK();
            // Save starts disabled even when the loaded data is valid, and stays so until a change
            // runs CheckData.
            button1.Enabled = false;
        }
        /// <summary>
        /// Проверка данных
        /// </summary>
        public void CheckData()
        {
            // Non-short-circuit & calls GetOK on all seven fields even after one has failed.
            bool d = ucSprCompany.GetOK() & ucDolg.GetOK() & ucDesc.GetOK() & ucWorkType.GetOK() &
              ucStartDate.GetOK() & ucEndDate.GetOK() & ucStopDate.GetOK();
            button1.Enabled = d;
        }

        /// <summary>
        /// A shared handler for the text fields and the company field. It ignores the changed and
        /// ok flags and re-checks the whole form.
        /// </summary>
        private void ucI_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData();
        }

        long cur_id = -1;

        /// <summary>
        /// Пользователь - компания 
        /// </summary>
        public string WORK_NAME { get { return ucSprCompany.ucTextValue; } }
        /// <summary>
        /// Пользователь - компания ид
        /// </summary>
        public long WORK_ID_COMPANY { get { return ucSprCompany.ucValue; } }
        /// <summary>
        /// Должность
        /// </summary>
        public string WORK_DOLG { get {return ucDolg.ucTextValue; } }
        /// <summary>
        /// Плательщик
        /// </summary>
        public string WORK_PAY { get { return cbPay.Checked ? "pay" : "nopay"; } }
        /// <summary>
        /// Начало работы
        /// </summary>
        public DateTime WORK_DATE_START { get { return ucStartDate.ucDateValue; } }
        /// <summary>
        /// Окончание работы
        /// </summary>
        public DateTime WORK_DATE_STOP { get {return ucEndDate.ucDateValue; } }
        /// <summary>
        /// Окончание работы в КИ
        /// </summary>
        public DateTime WORK_DATE_STOP_KI { get { return ucStopDate.ucDateValue; } }

        /// <summary>
        /// Адрес
        /// </summary>
        public string WORK_ADRES {  get { return string.Empty; } }
        /// <summary>
        /// Телефон
        /// </summary>
        public string WORK_TELEFON { get { return string.Empty; } }
        /// <summary>
        /// Факс
        /// </summary>
        public string WORK_FAKS { get { return string.Empty; } }
        /// <summary>
        /// Email
        /// </summary>
        public string WORK_EMAIL { get { return string.Empty; } }

        /// <summary>
        /// Описание
        /// </summary>
        public string WORK_DESC { get { return ucDesc.ucTextValue; } }
        /// <summary>
        /// Вид работы
        /// </summary>
        public int WORK_TYPE { get { return (int)ucWorkType.ucValue; } }

       bool useredit = false;
       objSUBJECT curSubj = null;

        private void ucSprCompany_TextSprChangedEvent(object sender, long id, string text)
        {
            if(useredit)
            {
                frmListCompanyLK frm = new frmListCompanyLK();
                // Both company lists open at the current company id. The personal list also
                // receives the subject passed to InitData.
                frm.InitData(WORK_ID_COMPANY,curSubj);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    ucSprCompany.ucValue = frm.Current.Id;
                    // The first value column of the selected row becomes the displayed company
                    // name.
                    ucSprCompany.ucTextValue = frm.Current.Value[0];
                    CheckData();
                }
            }
            else
            {
                frmListCompany frm = new frmListCompany();
                frm.InitData(WORK_ID_COMPANY);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    ucSprCompany.ucValue = frm.Current.Id;
                    ucSprCompany.ucTextValue = frm.Current.Value[0];
                    CheckData();
                }
            }
        }

        private void ucText2_Load(object sender, EventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        private void cbPay_Click(object sender, EventArgs e)
        {
            CheckData();
        }

        private void ucWorkType_TextSprChangedEvent(object sender, long id, string text)
        {
            frmDictionary2 frm = new frmDictionary2(false);
            // Opens the dictionary dialog over work types at the current id, showing one column,
            // "Наименование", bound to Name1.
            frm.InitData(AllDictionary.GetDictionary().dictTypeWork, id, new string[] { "Наименование" }, new string[] { "Name1" });
            if(frm.ShowDialog()==DialogResult.OK)
            {
                ucWorkType.ucTextValue = frm.Current.Value[0];
                ucWorkType.ucValue = frm.Current.Id;
                CheckData();
            }
        }

        private void ucWorkType_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData();
        }

        private void frmEditWork_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so Escape reaches this handler even while a child
            // control has focus.
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
