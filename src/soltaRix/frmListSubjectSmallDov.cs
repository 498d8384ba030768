/*
 * Hosts a list control under two text filters labelled ФИО and СНИЛС. Each change in either filter
 * passes both values to the list's FindText. Load sets the list's selection, and Escape closes the
 * form.
 */
using System;
using System.Windows.Forms;

namespace soltaRix
{
    public partial class frmListSubjectSmallDov : Form
    {
        public frmListSubjectSmallDov()
        {
            InitializeComponent();
        }

        public void InitData(long id, bool select, bool edit)
        {
            ucCompanyStrax1.InitData(id, select, edit);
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
            // Sends the current text of both fields, not only the one that changed; the flag
            // arguments are not used.
            ucCompanyStrax1.FindText(ucFIO.ucTextValue, ucText2.ucTextValue);
        }

        private void ucText2_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            ucCompanyStrax1.FindText(ucFIO.ucTextValue, ucText2.ucTextValue);
        }
    }
}
