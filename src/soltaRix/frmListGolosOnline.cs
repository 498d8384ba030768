/*
 * Hosts one list control that fills the window, passes InitData through to it, sets the list's
 * selection on load and closes on Escape.
 */
using System;
using System.Windows.Forms;

namespace soltaRix
{
    public partial class frmListGolosOnline : Form
    {
        public frmListGolosOnline()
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
            // KeyPreview is on, so Escape reaches the form even while a child control has focus.
            if (e.KeyCode == Keys.Escape) Close();
        }
    }
}
