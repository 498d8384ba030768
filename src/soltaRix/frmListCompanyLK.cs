/*
 * Wraps one docked ucCompanyLK. InitData passes the id and subject to it, and Load runs
 * SetSelection on its inner list when the form first shows. Current returns that list's current
 * record. KeyPreview lets Escape close the form whatever has focus.
 */
using System;
using System.Windows.Forms;
using alvaVel;

namespace soltaRix
{
    public partial class frmListCompanyLK : Form
    {
        public ucCompanyLK ucCompanyStrax1;

        public frmListCompanyLK()
        {
            InitializeComponent();
        }

        public void InitData(long id, objSUBJECT curSubj)
        {
            ucCompanyStrax1.InitData(id, curSubj);
        }

        private void frmListCompanyStrax_Load(object sender, EventArgs e)
        {
            ucCompanyStrax1.lstStrax.SetSelection();
        }

        private void frmListCompany_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }

        public recRecord Current
        {
            get { return ucCompanyStrax1.lstStrax.Current; }
        }
    }
}
