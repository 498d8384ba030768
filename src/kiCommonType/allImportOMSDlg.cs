/*
 * Dialog that asks for a description file path and a field separator; callers read DescFile and
 * Div once it closes with OK. Div maps the combo's selected position into divs, and OK is accepted
 * only when the path exists as a file.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace kiCommonType
{
    /// <summary>
    /// Выбор текстового файла описаний пунктов ОМС и разделителя полей
    /// </summary>
    public partial class allImportOMSDlg : Form
    {
        /// <summary>
        /// Div indexes this array with cbDiv.SelectedIndex, so its order must follow the combo's
        /// entries.
        /// </summary>
        private static readonly char[] divs = { ';', ',', '\t', ' ' };

        public allImportOMSDlg()
        {
            InitializeComponent();
            // Picking the first entry keeps Div from indexing with -1, so ';' is the default.
            cbDiv.SelectedIndex = 0;
        }

        /// <summary>Файл описаний</summary>
        public string DescFile { get { return tbFile.Text; } }
        /// <summary>Разделитель полей</summary>
        public char Div { get { return divs[cbDiv.SelectedIndex]; } }

        private void btnFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "Текстовые файлы (*.txt;*.csv)|*.txt;*.csv|Все файлы (*.*)|*.*";
                if (dlg.ShowDialog() == DialogResult.OK) tbFile.Text = dlg.FileName;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!File.Exists(tbFile.Text))
            {
                MessageBox.Show("Файл описаний не найден", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
