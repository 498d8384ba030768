/*
 * Address lookup dialog. Find sends the typed text to gta_FIAS, and the list keeps only
 * suggestions that have a fias_id. OK or a double-click closes the dialog only when an item is
 * selected, and FIAS exposes that item.
 */
using System;
using System.Windows.Forms;

namespace kiCommonType
{
    /// <summary>
    /// Поиск адреса в сервисе подсказок (gta_FIAS): выбранная подсказка - FIAS
    /// </summary>
    public partial class frmFIAS : Form
    {
        /// <summary>
        /// Passed to Find as the third argument, with its negation as the fourth.
        /// </summary>
        private bool bFlat;

        /// <summary>
        /// adress - начальный текст поиска, flat - в адресе есть квартира (помещение)
        /// </summary>
        public frmFIAS(string adress, bool flat)
        {
            InitializeComponent();
            tbAdress.Text = adress;
            bFlat = flat;
        }

        public gta_Value FIAS
        {
            get { return lbResult.SelectedItem as gta_Value; }
        }

        private async void btnFind_Click(object sender, EventArgs e)
        {
            gta_FIAS fias = new gta_FIAS();
            // Each result set clears the list first, so only the latest response is shown.
            fias.TextChangedEvent += delegate(gta_ResultCollection data)
            {
                lbResult.Items.Clear();
                foreach (gta_Value v in data.suggestions)
                    if (!string.IsNullOrEmpty(v.data.fias_id)) lbResult.Items.Add(v);
            };
            // Disabled while the search is awaited so a second click cannot start an overlapping
            // query; it is re-enabled after success or a caught failure.
            btnFind.Enabled = false;
            try
            {
                await fias.Find(tbAdress.Text, true, bFlat, !bFlat);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Сервис получения ФИАС недоступен." + Environment.NewLine + ex.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            btnFind.Enabled = true;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (FIAS == null) return;
            DialogResult = DialogResult.OK;
        }
    }
}
