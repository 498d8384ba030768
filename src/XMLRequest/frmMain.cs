using System;
using System.Windows.Forms;

namespace XMLRequest
{
    /// <summary>
    /// Главное окно программы "Заявления": после входа в базу показывает список заявлений ucRequest.
    /// </summary>
    public class frmMain : Form
    {
        ucRequest ucRequest1;

        public frmMain()
        {
            Text = "Заявления";
            Size = new System.Drawing.Size(1000, 700);
            Load += new EventHandler(frmMain_Load);
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // Вход в базу, как в Администраторе; без пользователя окно закрывается.
            if (kiCommonType.MSSQLConnections.MSSQL_DATA == null)
            {
                kiCommonType.frmLogin frm = new kiCommonType.frmLogin();
                frm.ModName = "Модуль \"Заявления\"";
                while (frm.ShowDialog() == DialogResult.Retry)
                {
                }
                if (kiCommonType.MSSQLConnections.LoggedUser == null) { Close(); return; }
            }

            // The list is made after the login: its dictionaries and rows are read from the base.
            ucRequest1 = new ucRequest();
            ucRequest1.Dock = DockStyle.Fill;
            Controls.Add(ucRequest1);
            ucRequest1.InitData(-1, false);
        }
    }
}
