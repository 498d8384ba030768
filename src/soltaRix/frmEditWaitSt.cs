/*
 * A modal form for editing five fields: two dates, a term, a protocol number and a basis. InitData
 * loads the fields and disables the Save button. Every edit in any field calls CheckData, which
 * enables Save only when all five controls report valid input. After the dialog closes, the caller
 * reads the edited values through the read-only properties.
 */
using System;
using System.Windows.Forms;

namespace soltaRix
{
    public partial class frmEditWaitSt : Form
    {
        public frmEditWaitSt()
        {
            InitializeComponent();
           }
        public void InitData(DateTime _date, string _srok, string _num_prot, DateTime _date_prot, string _osn)
        {
            ucDate.ucDateValue = _date; 
            ucSrok.ucTextValue = _srok;
            ucNum_Prot.ucTextValue = _num_prot;
            ucDate_Prot.ucDateValue = _date_prot;
            ucOsn.ucTextValue = _osn;
            // Save stays disabled after loading, even for valid values, until an edit triggers
            // CheckData.
            button1.Enabled = false;
        }

        public void CheckData()
        {
            // The non-short-circuit & calls GetOK on all five controls even after one fails.
            bool ok = (ucDate.GetOK() & ucNum_Prot.GetOK() & ucOsn.GetOK() & ucDate_Prot.GetOK() &ucSrok.GetOK());
            button1.Enabled = ok;
        }

        private void ucI_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData();
        }
        /// <summary>
        /// These read the controls directly, so they return whatever the fields hold at the moment
        /// of the call.
        /// </summary>
        public string NUM_PROT { get { return ucNum_Prot.ucTextValue; } }
        public string SROK { get { return ucSrok.ucTextValue; } }
        public string OSN { get { return ucOsn.ucTextValue; } }
        public DateTime DATE { get { return ucDate.ucDateValue; } }
        public DateTime DATE_PROT { get { return ucDate_Prot.ucDateValue;  } }

        private void ucVidEdu_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData();
        }

        private void frmEditEducate_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so Escape reaches this handler even when a child
            // control has focus.
            if (e.KeyCode == Keys.Escape) Close();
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
    }
}
