/*
 * Dialog for choosing paper or electronic. The Select button stays disabled until one radio button
 * is checked, and FormClosing cancels any close without an OK result, so Escape cannot dismiss the
 * dialog. UsePaper reports the choice.
 */
using System;
using System.Windows.Forms;

namespace soltaRix
{
    public partial class frmSelectVidSchet : Form
    {
        public bool UsePaper
        {
            get
            {
                return rbPaper.Checked;
            }
        }

        public frmSelectVidSchet()
        {
            InitializeComponent();
            CheckData();
        }

        private void frmSelectDatePeriod_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close that carries DialogResult.OK, set by the Select button, is allowed
            // through.
            e.Cancel = !(DialogResult == DialogResult.OK);
        }

        private void CheckData()
        {
            button1.Enabled = rbPaper.Checked || rbDigital.Checked;
        }

        private void frmSelectDatePeriod_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        private void rbDigital_CheckedChanged(object sender, EventArgs e)
        {
            CheckData();
        }
    }
}
