using System;
using System.Configuration;
using System.Windows.Forms;

namespace kiCommonType
{
    /// <summary>
    /// Вход в модуль: соединение с базой по настройкам dbserver, dbase, dbuser, dbpass и проверка
    /// имени и пароля пользователя. OK - пользователь вошел, Retry - неверный пароль.
    /// </summary>
    public partial class frmLogin : Form
    {
        public frmLogin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Название модуля в заголовке окна входа
        /// </summary>
        public string ModName
        {
            get { return lbModName.Text; }
            set { lbModName.Text = value; }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            MSSQLConnections.ParamConnectionDATA = String.Format(
                "Data Source={0};Initial Catalog={1};Integrated Security=False;User ID={2};password={3}; Connect Timeout=15;Encrypt=False",
                ConfigurationManager.AppSettings["dbserver"], ConfigurationManager.AppSettings["dbase"],
                ConfigurationManager.AppSettings["dbuser"], ConfigurationManager.AppSettings["dbpass"]);
            MSSQLConnections.MSSQL_DATA = null;
            // Ошибку соединения показывает GetNewConnection
            if (MSSQLConnections.GetConnectionDATA() == null) return;

            itUserItem user = itUserItem.GetUser(tbLogin.Text.Trim(), tbPassword.Text);
            if (user == null)
            {
                MSSQLConnections.MSSQL_DATA.Close();
                MSSQLConnections.MSSQL_DATA = null;
                MessageBox.Show("Неверное имя пользователя или пароль", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DialogResult = DialogResult.Retry;
                return;
            }
            MSSQLConnections.LoggedUser = user;
            DialogResult = DialogResult.OK;
        }
    }
}
