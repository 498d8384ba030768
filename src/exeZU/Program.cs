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

            MainForm main = new MainForm();
            // The register looks for a newer release once its window is up (settings rbUpdate*, ucHTTP).
            main.Shown += delegate { ((velriTo.ucMain)main.Controls["ucMain1"]).UpdateSearch(); };
            Application.Run(main);
        }
    }
}
