using System;
using System.Windows.Forms;

namespace soltaRix
{
    /// <summary>
    /// Пользователь программы и его права (строка прав: символ '1' - право есть)
    /// </summary>
    public class frmEditUser : frmEditBase
    {
        static readonly string[] rights = { "Справочники", "Отчеты", "Операции", "Пользователи", "Изменение сведений",
            "Печать сведений", "История изменений", "Контакты", "Место работы", "Образование", "Стажировка", "Взносы",
            "Справки", "Жалобы", "Проверки", "Меры воздействия", "Исключение", "Документы", "Голосование",
            "Стажеры", "Рейтинг", "Удаление проверок", "Удаление жалоб", "Удаление мер воздействия", "СМС" };

        private alvaVel.ucText ucF;
        private alvaVel.ucText ucI;
        private alvaVel.ucText ucO;
        private alvaVel.ucText ucLogin;
        private alvaVel.ucText ucPassword;
        private alvaVel.ucText ucType;
        private CheckedListBox clRight;
        private objUserItem curUser = null;

        public frmEditUser()
        {
            ucF = AddText("Фамилия");
            ucI = AddText("Имя");
            ucO = AddText("Отчество");
            ucLogin = AddText("Логин");
            ucPassword = AddText("Пароль");
            ucPassword.ucPassMask = true;
            ucType = AddText("Должность (код)", xmlControl.euDataType.dtInt);
            clRight = new CheckedListBox { Dock = DockStyle.Top, Height = 260, CheckOnClick = true };
            clRight.Items.AddRange(rights);
            plFields.Controls.Add(clRight);
            clRight.BringToFront();
            ClientSize = new System.Drawing.Size(ClientSize.Width, ClientSize.Height + 260);
            Text = "Пользователь";
            btnOK.DialogResult = DialogResult.None;
            btnOK.Click += btnOK_Click;
        }

        /// <summary>
        /// user null - новый пользователь
        /// </summary>
        public void InitData(objUserItem user)
        {
            curUser = user;
            if (user == null) return;
            ucF.ucTextValue = user.F_NAME;
            ucI.ucTextValue = user.I_NAME;
            ucO.ucTextValue = user.O_NAME;
            ucLogin.ucTextValue = user.LOGIN_NAME;
            ucPassword.ucTextValue = user.PASSWORD_NAME;
            ucType.ucIntValue = user.ID_DOLG;
            for (int i = 0; i < rights.Length; i++)
                clRight.SetItemChecked(i, user.RIGHT.Length > i && user.RIGHT[i] == '1');
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            char[] r = new char[rights.Length];
            for (int i = 0; i < r.Length; i++) r[i] = clRight.GetItemChecked(i) ? '1' : '0';
            int type = ucType.ucTextValue == string.Empty ? 0 : ucType.ucIntValue;
            if (curUser == null)
                curUser = new objUserItem(ucF.ucTextValue, ucI.ucTextValue, ucO.ucTextValue, ucLogin.ucTextValue, ucPassword.ucTextValue, type, new string(r));
            else
            {
                curUser.Update(ucF.ucTextValue, ucI.ucTextValue, ucO.ucTextValue, ucLogin.ucTextValue, ucPassword.ucTextValue, type, new string(r));
                curUser = objUserItem.GetUser(curUser.Id);
            }
            DialogResult = DialogResult.OK;
        }

        public objUserItem CurrentUser { get { return curUser; } }
    }
}
