using System;
using System.Windows.Forms;

namespace kiCommonType
{
    /// <summary>
    /// Окно ожидания импорта: показывает текущий этап
    /// </summary>
    public partial class allWaitImport : Form
    {
        public allWaitImport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Показывает окно с текстом этапа и дает ему отрисоваться
        /// </summary>
        public void ShowText(string text)
        {
            lbText.Text = text;
            Show();
            Application.DoEvents();
        }

        public void HideText()
        {
            lbText.Text = string.Empty;
            Hide();
        }
    }
}
