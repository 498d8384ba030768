using System;
using System.Windows.Forms;

namespace soltaRix
{
    /// <summary>
    /// Редактирование СРО
    /// </summary>
    public partial class frmEditSro : Form
    {

        /// <summary>
        /// Конструктор формы
        /// </summary>
        public frmEditSro()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Инициализация формы при редактировании
        /// </summary>
        /// <param name="curFilial"></param>
        /// <param name="name"></param>
        /// <param name="owner"></param>
        /// <param name="contact"></param>
        /// <param name="adres"></param>
        /// <param name="telefon"></param>
        /// <param name="email"></param>
        /// <param name="mail_sro"></param>
        /// <param name="password"></param>
        /// <param name="status"></param>
        public void InitData(webSRO curFilial, string name, string owner, string contact, string adres, string telefon, string email, string mail_sro, string password, StatusSro status)
        {
            ucName.ucTextValue = name;
            ucOwner.ucTextValue = owner;
            ucContact.ucTextValue = contact;
            ucAdres.ucTextValue = adres;
            ucTelefon.ucTextValue = telefon;
            ucEmail.ucTextValue = email;
            ucMailSro.ucTextValue = mail_sro;
            // A status outside these four leaves every radio button off, and STATUS_SRO then
            // returns Off.
            rbActive.Checked = status == StatusSro.Active;
            rbNoActive.Checked = status == StatusSro.NoActive;
            rbOff.Checked = status == StatusSro.Off;
            rbMine.Checked = status == StatusSro.Mine;
            ucPassword.ucTextValue = password;
            // This must stay last: setting a radio button's Checked raises CheckedChanged, which
            // runs CheckData and may enable Save. Save stays off until the user edits a field or
            // changes the status.
            button1.Enabled = false;
        }

        /// <summary>
        /// Проверка введённых данных
        /// </summary>
        public void CheckData()
        {
            // Non-short-circuit & calls GetOK() on all eight fields even after one fails; && would
            // skip the later ones.
            bool ok = ucName.GetOK()
                & ucOwner.GetOK()
                & ucContact.GetOK()
                & ucAdres.GetOK()
                & ucTelefon.GetOK()
                & ucEmail.GetOK()
                & ucMailSro.GetOK()
                & ucPassword.GetOK();
            button1.Enabled = ok;
        }

        /// <summary>
        /// Событие изменения значения на странице
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="chahged"></param>
        /// <param name="ok"></param>
        private void ucI_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            // Shared by all eight text fields. The event arguments are ignored and every field is
            // checked again.
            CheckData();
        }

        /// <summary>
        /// Наименование
        /// </summary>
        public string NAME { get { return ucName.ucTextValue; } }

        /// <summary>
        /// Номер СРО
        /// </summary>
        public string OWNER { get { return ucOwner.ucTextValue; } }

        /// <summary>
        /// Контактное лицо
        /// </summary>
        public string CONTACT { get { return ucContact.ucTextValue; } }

        /// <summary>
        /// Адрес
        /// </summary>
        public string ADRES { get { return ucAdres.ucTextValue; } }

        /// <summary>
        /// Телефон
        /// </summary>
        public string TELEFON { get { return ucTelefon.ucTextValue; } }

        /// <summary>
        /// Емейл
        /// </summary>
        public string EMAIL { get { return ucEmail.ucTextValue; } }

        /// <summary>
        /// Емейл СРО
        /// </summary>
        public string MAIL_SRO { get { return ucMailSro.ucTextValue; } }

        /// <summary>
        /// Пароль
        /// </summary>
        public string PASSWORD { get { return ucPassword.ucTextValue; } }

        /// <summary>
        /// Статус СРО
        /// </summary>
        public StatusSro STATUS_SRO
        {
            get
            {
                // Checked in this order. If no radio button is on, the status reads as Off.
                if (rbActive.Checked) return StatusSro.Active;
                else if (rbNoActive.Checked) return StatusSro.NoActive;
                else if (rbMine.Checked) return StatusSro.Mine;
                else return StatusSro.Off;
            }
        }

        /// <summary>
        /// Обработка клавиш
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmEditCompany_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form gets Escape even when a child control has focus.
            if (e.KeyCode == Keys.Escape) this.Close();
        }

        /// <summary>
        /// Изменение статуса СРО
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbNoActive_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by all four status buttons. It fires for the button turned off as well as the
            // one turned on.
            CheckData();
        }
    }
}
