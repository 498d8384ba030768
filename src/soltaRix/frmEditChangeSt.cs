/*
 * Edits a protocol number and date in a dialog whose Save button returns OK and whose Cancel
 * button returns Cancel. The caller fills the fields through InitData. Each field's
 * TextChangedEvent runs CheckData, which enables Save only while both fields report OK. After the
 * dialog closes, the caller reads NUM_PROT and DATE_PROT.
 */
using System;
using System.Windows.Forms;

namespace soltaRix
{
    public partial class frmEditChangeSt : Form
    {
        public frmEditChangeSt()
        {
            InitializeComponent();
        }

        public void InitData(string _num_prot, DateTime _date_prot)
        {
            this.ucNum_Prot.ucTextValue = _num_prot;
            this.ucDate_Prot.ucDateValue = _date_prot;
 
            // Disabled last, so Save stays off after loading until a field change runs CheckData.
            button1.Enabled = false;
        }

        public void CheckData()
        {
            // The non-short-circuit & calls GetOK on both fields every time.
            bool check =
                this.ucNum_Prot.GetOK() &
                this.ucDate_Prot.GetOK();

            button1.Enabled = check;
        }

        private void ucI_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData();
        }

        public string NUM_PROT
        {
            get { return ucNum_Prot.ucTextValue; }
        }

        public DateTime DATE_PROT
        {
            get { return ucDate_Prot.ucDateValue; }
        }

        private void ucVidEdu_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData();
        }

        private void frmEditEducate_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so Escape closes the form whichever field has
            // focus.
            if (e.KeyCode == Keys.Escape) this.Close();
        }

        private void ucSpec_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData();
        }

        private void button3_Click(object sender, EventArgs e)
        {
        }

        private void cbUsePP_CheckedChanged(object sender, EventArgs e)
        {
            CheckData();
        }

        private void ucRuk_TextSprChangedEvent(object sender, long id, string text)
        {

        }

   
 
 
    }
}
