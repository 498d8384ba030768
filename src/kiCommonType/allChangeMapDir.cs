using System;
using System.Windows.Forms;

namespace kiCommonType
{
    /// <summary>
    /// Замена пути к картам: старая часть пути и новая
    /// </summary>
    public partial class allChangeMapDir : Form
    {
        public allChangeMapDir()
        {
            InitializeComponent();
        }

        public string OldText { get { return tbOld.Text; } }
        public string NewText { get { return tbNew.Text; } }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Пустая старая часть пути заменять нечего
            if (tbOld.Text.Trim().Length == 0)
            {
                MessageBox.Show("Укажите заменяемую часть пути", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
