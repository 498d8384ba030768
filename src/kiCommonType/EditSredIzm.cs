/*
 * Dialog that adds a measuring instrument when SredIzm is null or edits the one given: the setter
 * spreads VisualProp strings into the fields, and OK checks the name, then creates or alters the
 * item.
 */
using System;
using System.Windows.Forms;

namespace kiCommonType
{
    /// <summary>
    /// Добавление (SredIzm = null) и изменение средства измерения
    /// </summary>
    public partial class EditSredIzm : Form
    {
        private itSredIzmItem _sredizm;

        public EditSredIzm()
        {
            InitializeComponent();
        }

        public itSredIzmItem SredIzm
        {
            get { return _sredizm; }
            set
            {
                _sredizm = value;
                // VisualProp needs at least six entries; null gives six empty strings so the reads
                // below also work.
                string[] p = value == null ? new string[] { "", "", "", "", "", "" } : value.VisualProp;
                tbName.Text = p[0];
                tbSertificate.Text = p[1];
                tbNumber.Text = p[2];
                tbDuration.Text = p[3];
                tbSvidetelstvo.Text = p[4];
                // Any non-empty sixth string checks the archive box.
                chNotUse.Checked = p[5].Length > 0;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (tbName.Text.Trim().Length == 0)
            {
                MessageBox.Show("Укажите наименование средства измерения", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Arguments run name, serial, certificate, registry number, duration, flag, unlike
            // VisualProp, where the number comes before the certificate.
            if (_sredizm == null)
                _sredizm = new itSredIzmItem(tbName.Text.Trim(), tbSertificate.Text, tbSvidetelstvo.Text, tbNumber.Text, tbDuration.Text, chNotUse.Checked);
            else
                _sredizm.Alter(tbName.Text.Trim(), tbSertificate.Text, tbSvidetelstvo.Text, tbNumber.Text, tbDuration.Text, chNotUse.Checked);
            DialogResult = DialogResult.OK;
        }
    }
}
