/*
 * Hosts a ucGolos control that fills the form, passes initialisation through to it, exposes its
 * list's current record, and closes when Escape is pressed.
 */
namespace soltaRix
{
    using alvaVel;
    using System;
    using System.Windows.Forms;

    public partial class frmListGolos : Form
    {

        /// <summary>
        /// Read live from the embedded list on each access, so it reflects whichever row is current
        /// at that moment.
        /// </summary>
        public recRecord Current => ucCompanyStrax1.lstStrax.Current;

        public frmListGolos()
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
            // KeyPreview is enabled in the designer, so Escape reaches this handler even while a
            // child control has focus.
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
