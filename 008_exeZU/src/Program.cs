using System;
using System.Windows.Forms;

namespace exeZU
{
    static class Program
    {
        /// <summary>
        /// Главная точка входа для приложения.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            kiCommonType.frmLogin frm = new kiCommonType.frmLogin();
            frm.ModName = "ПК \"Кадастровый инженер\"";
            while (frm.ShowDialog() == DialogResult.Retry)
            {
            }
            if (kiCommonType.MSSQLConnections.LoggedUser == null) return;

            Application.Run(new MainForm());
        }
    }
}
