/*
 * Hosts a list control under two text filters labelled ФИО and СНИЛС. A change in either filter
 * passes both current values to the list's FindText. Load sets the list's selection, and Escape
 * closes the form.
 */
using System;
using System.Windows.Forms;

namespace soltaRix
{
    public partial class frmListSubjectSmall : Form
    {
        public frmListSubjectSmall()
        {
            InitializeComponent();
        }

        public void InitData(long id, bool select, bool edit)
        {
            ucCompanyStrax1.InitData(id, select, edit);
        }
        /// <summary>
        /// Takes the same arguments as InitData but sends them to the list control's InitDataRuk.
        /// </summary>
        public void InitDataRuk(long id, bool select, bool edit)
        {
            ucCompanyStrax1.InitDataRuk(id, select, edit);
        }

        private void frmListCompanyStrax_Load(object sender, EventArgs e)
        {
            ucCompanyStrax1.lstStrax.SetSelection();
        }

        private void frmListOsnovanie_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }

        private void ucFIO_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            // Both filter values are sent together, so editing one field keeps the other field's
            // text applied; the changed and ok flags are not used.
            ucCompanyStrax1.FindText(ucFIO.ucTextValue, ucText2.ucTextValue);
        }

        private void ucText2_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            ucCompanyStrax1.FindText(ucFIO.ucTextValue, ucText2.ucTextValue);
        }
    }
}
