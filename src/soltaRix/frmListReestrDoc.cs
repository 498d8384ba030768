/*
 * Hosts a ucDocReestr list that fills the window and exposes the list's current record through
 * Current. InitData enables the list control and loads its data. On Load the list's SetSelection
 * runs, and Escape closes the form.
 */
using System;
using System.Windows.Forms;
using alvaVel;

namespace soltaRix
{
    public partial class frmListReestrDoc : Form
    {
        public recRecord Current
        {
            get
            {
                // Read anew on each access, so it follows the list's live selection.
                return ucCompanyStrax1.lstStrax.Current;
            }
        }
        public frmListReestrDoc()
        {
            InitializeComponent();
        }
        public void InitData(bool sro)
        {
            ucCompanyStrax1.SetEnable(true);
            ucCompanyStrax1.InitData();
        }

        private void frmListCompanyStrax_Load(object sender, EventArgs e)
        {
            ucCompanyStrax1.lstStrax.SetSelection();
        }
        private void frmListCompany_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }
    }
}
