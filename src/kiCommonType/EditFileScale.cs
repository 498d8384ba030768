using System;
using System.IO;
using System.Windows.Forms;

namespace kiCommonType
{
    /// <summary>
    /// Файл плана и его масштаб. При добавлении файл выбирается, при изменении - только масштаб.
    /// </summary>
    public partial class EditFileScale : Form
    {
        public EditFileScale()
        {
            InitializeComponent();
        }

        /// <summary>
        /// file - имя файла, scale - знаменатель масштаба, select - выбрать файл
        /// </summary>
        public void Init(string file, string scale, bool select)
        {
            tbFile.Text = file;
            tbScale.Text = scale;
            btnFile.Enabled = select;
        }

        public string FileName { get { return tbFile.Text; } }
        public string FileScale { get { return tbScale.Text.Trim(); } }

        private void btnFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "Изображения (*.jpg;*.jpeg)|*.jpg;*.jpeg|Все файлы (*.*)|*.*";
                if (dlg.ShowDialog() == DialogResult.OK) tbFile.Text = dlg.FileName;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            int n;
            if (btnFile.Enabled && !File.Exists(tbFile.Text))
            {
                MessageBox.Show("Выберите файл плана", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Масштаб входит в имя файла между знаками '#', поэтому только число
            if (!int.TryParse(FileScale, out n) || n <= 0)
            {
                MessageBox.Show("Масштаб должен быть целым положительным числом", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
