/*
 * Wraps one docked ucDocUpdate. InitData enables it and then passes the subject, and Load runs
 * SetSelection on its inner list when the form first shows. Current returns that list's current
 * record. KeyPreview lets Escape close the form whatever has focus.
 */
using System;
using System.Windows.Forms;

namespace soltaRix
{
    public partial class frmListDocUpdate : Form
    {
        public ucDocUpdate ucCompanyStrax1;

        public frmListDocUpdate()
        {
            InitializeComponent();
        }

        public void InitData(objSUBJECT obj)
        {
            ucCompanyStrax1.SetEnable(true);
            ucCompanyStrax1.InitData(obj);
        }

        private void frmListCompanyStrax_Load(object sender, EventArgs e)
        {
            ucCompanyStrax1.lstStrax.SetSelection();
        }

        private void frmListCompany_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }

        public alvaVel.recRecord Current
        {
            get { return ucCompanyStrax1.lstStrax.Current; }
        }
    }
}
