using System;
using System.Linq;
using System.Windows.Forms;
using System.Threading;

namespace LK
{
    static class Program
    {
        /// <summary>
        /// Главная точка входа для приложения.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Subscribed before Run so that exceptions from UI event handlers reach the prompt
            // below. Exceptions on other threads do not pass through it.
            Application.ThreadException += new ThreadExceptionEventHandler
            (Application_ThreadException);
            Application.EnableVisualStyles();
            // This has to run before the first window is created, or it throws.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }

        /// <summary>
        /// Обработка необработанных исключений
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            Exception ex = e.Exception;

            // Shows the message and one level of inner exception. Yes keeps the application
            // running, No exits.
            if (MessageBox.Show(
                            String.Concat("При работе приложения произошло необработанное исключение: "
                            , Environment.NewLine, ex.Message, ex.InnerException != null
                            ? Environment.NewLine + ex.InnerException.Message : String.Empty
                            , Environment.NewLine +
                            Environment.NewLine, "Продолжить выполнение приложения?"), "Внимание!",
                 MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No)
            {
                Application.Exit();
            }
        }
    }
}
