using System;
using System.Windows.Forms;

namespace soltaRix
{
    /// <summary>
    /// Окно реестра СРО: ucMain после входа сотрудника
    /// </summary>
    public class frmReestr : Form
    {
        private ucMain ucMain1;

        public frmReestr()
        {
            ucMain1 = new ucMain { Dock = DockStyle.Fill };
            Controls.Add(ucMain1);
            ClientSize = new System.Drawing.Size(1100, 700);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Реестр членов СРО";
            Load += frmReestr_Load;
        }

        private void frmReestr_Load(object sender, EventArgs e)
        {
            frmLoginUser frm = new frmLoginUser();
            if (frm.ShowDialog() != DialogResult.OK)
            {
                Close();
                return;
            }
            Text = frm.curUser.ToString() + " - Реестр членов СРО";
            ucMain1.SetUser(frm.curUser, true);
        }
    }
}
