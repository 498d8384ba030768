using System;
using System.Windows.Forms;

namespace alvaVel
{
    /// <summary>
    /// Окно ожидания длительной операции: текст, ход выполнения и шаг
    /// </summary>
    public partial class frmWait : Form
    {
        public frmWait()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Показывает окно с текстом; max - число шагов, value - выполнено (max = 0 - без хода)
        /// </summary>
        public void ShowText(string text, int max, int value)
        {
            lbText.Text = text;
            pbWait.Visible = max > 0;
            if (max > 0)
            {
                pbWait.Maximum = max;
                pbWait.Value = Math.Max(0, Math.Min(value, max));
            }
            Show();
            Application.DoEvents();
        }

        /// <summary>
        /// Показывает шаг операции и его подробность
        /// </summary>
        public void ShowStep(string step, string info)
        {
            lbStep.Text = step;
            lbInfo.Text = info;
            Application.DoEvents();
        }

        /// <summary>
        /// Скрывает окно и очищает текст
        /// </summary>
        public void HideText()
        {
            lbText.Text = lbStep.Text = lbInfo.Text = string.Empty;
            Hide();
        }
    }
}
