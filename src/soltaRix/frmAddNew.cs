/*
 * Dialog form that gathers one person's details through text, date, address and lookup controls,
 * then exposes each value to the caller through read-only properties. Every control that reports a
 * change calls CheckData, which enables the save button (DialogResult OK) only when all controls
 * pass their own checks. The three lookup controls open a picker dialog and write the chosen id
 * and first value back before the check runs again.
 */
using System;
using System.Windows.Forms;

namespace soltaRix
{
    public partial class frmAddNew : Form
    {
        public frmAddNew()
        {
            InitializeComponent();

            // The three address sub-fields are made optional, and GetOK is then called on each so
            // that its check runs under the new setting.
            ucAdres.ucAdrFO.ucNullable = ucAdres.ucAdrKorp.ucNullable = ucAdres.ucAdrSB.ucNullable = true;
            ucAdres.ucAdrFO.GetOK();
            ucAdres.ucAdrKorp.GetOK();
            ucAdres.ucAdrSB.GetOK();
            ucAdres.ucAdrFO.ucWidthLabel = ucAdres.ucAdrKorp.ucWidthLabel = 120;

            // The work type starts at id 0, with its display name looked up in the shared
            // dictionary so that text and id agree.
            ucWorkType.ucTextValue = AllDictionary.GetDictionary().dictTypeWork.GetNameById(0);
            ucWorkType.ucValue = 0;

            // The exam date starts at DateTime.MinValue instead of the 1901 value set in the
            // designer.
            ucExz.ucDateValue = DateTime.MinValue;
        }
        public string F { get { return ucF.ucTextValue; } }
        public string I { get { return ucI.ucTextValue; } }
        public string O { get { return ucO.ucTextValue; } }
        public string NUM_REESTR { get { return ucNumReestr.ucTextValue; } }
        public DateTime DATE_REESTR { get { return ucDateReestr.ucDateValue; } }
        public string NUM_PROTOKOL { get { return ucNumProtokol.ucTextValue; } }
        public DateTime DATE_PROTOKOL { get { return ucDateProtokol.ucDateValue; } }
        public DateTime DATE_Input { get { return ucDateInput.ucDateValue; } }
        public DateTime DATE_ATTESTAT { get { return ucDateAttestat.ucDateValue; } }
        public DateTime DATE_EXZ { get { return ucExz.ucDateValue; } }
        public string NUM_ATTESTAT { get { return ucNumAttestat.ucTextValue; } }
        public string NUM_ROS { get { return ucNumRos.ucTextValue; } }
        public long ID_FILIAL { get { return ucFilial.ucValue; } }
        public string adrHome { get { return ucAdres.ADRHOME; } }
        public string adrKorp { get { return ucAdres.ADRKORP; } }
        public long adrSB { get { return ucAdres.ID_SB; } }
        public long adrFO { get { return ucAdres.ID_FO; } }
        public string cntINN { get { return ucINN.ucTextValue; } }
        public string cntSNILS { get { return ucSNILS.ucTextValue; } }
        public string cntTelefon1 { get { return ucTelefon1.ucTextValue; } }
        public string cntTelefon2 { get { return ucTelefon2.ucTextValue; } }
        public string cntTelefon3 { get { return ucTelefon3.ucTextValue; } }
        public string cntEmail1 { get { return ucEmail1.ucTextValue; } }
        public string cntEmail2 { get { return ucEmail2.ucTextValue; } }
        public string passNUM_PASS { get { return ucNUM_PASS.ucTextValue; } }
        public DateTime passDATE_PASS { get { return ucDATE_PASS.ucDateValue; } }
        public DateTime passBIRD_DAY { get { return ucBIRD_DAY.ucDateValue; } }
        public string passORG_PASS { get { return ucORG_PASS.ucTextValue; } }
        public string passCODE_PASS { get { return ucCODE_PASS.ucTextValue; } }
        public string passADRES_BIRD { get { return ucADRES_BIRD.ucTextValue; } }
        public string passPassAdr { get { return ucPassAdr.ucTextValue; } }
        /// <summary>
        /// Convert.ToInt32 on a long throws OverflowException if the lookup id is outside the int
        /// range.
        /// </summary>
        public int wrkTypeWork { get { return Convert.ToInt32(ucWorkType.ucValue); } }
        public long wrkWorkId { get { return ucSprCompany.ucValue; } }
        public string wrkWorkName { get { return ucSprCompany.ucTextValue; } }
        public string wrkDolg { get { return ucDolg.ucTextValue; } }
        public string wrkDesk { get { return ucDesc.ucTextValue; } }
        /// <summary>
        /// A checked box is reported as "pay" and an unchecked one as "nopay".
        /// </summary>
        public string wrkPAY { get { return cbPay.Checked ? "pay" : "nopay"; } }

        public void CheckData()
        {
            // The non-short-circuit & calls GetOK on every control, even after an earlier one
            // fails. For example, if ucF fails, ucNumRos is still checked, and the button stays
            // disabled.
            button1.Enabled = ucF.GetOK() & ucI.GetOK() & ucO.GetOK()
                & ucNumReestr.GetOK() & ucDateReestr.GetOK() & ucNumProtokol.GetOK() 
                & ucDateProtokol.GetOK() & ucDateInput.GetOK() & ucNumAttestat.GetOK() 
                & ucDateAttestat.GetOK() & ucAdres.ucAdrFO.GetOK() & ucAdres.ucAdrKorp.GetOK()
                & ucAdres.ucAdrSB.GetOK() & ucINN.GetOK() & ucSNILS.GetOK() 
                & ucTelefon1.GetOK() & ucTelefon2.GetOK() & ucTelefon3.GetOK() 
                & ucEmail1.GetOK() & ucEmail2.GetOK() & ucNUM_PASS.GetOK() 
                & ucDATE_PASS.GetOK() & ucORG_PASS.GetOK() & ucCODE_PASS.GetOK() 
                & ucBIRD_DAY.GetOK() & ucADRES_BIRD.GetOK() & ucPassAdr.GetOK()
                & ucWorkType.GetOK() & ucSprCompany.GetOK() & ucDolg.GetOK() 
                & ucDesc.GetOK() & ucFilial.GetOK() & ucExz.GetOK() & ucNumRos.GetOK();
        }

        /// <summary>
        /// The sender and flag arguments are ignored. Any change in any subscribed control re-runs
        /// the full check.
        /// </summary>
        private void TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData();
        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        private void ucWorkType_TextSprChangedEvent(object sender, long id, string text)
        {
            // The picker is opened on the work-type dictionary at the current id and shows the
            // single column Name1 under the given heading. If the dialog is cancelled, the control
            // keeps its previous value.
            frmDictionary2 fDict = new frmDictionary2(true);
            fDict.InitData(AllDictionary.GetDictionary().dictTypeWork, id, new string[] { "Наименование" }, new string[] { "Name1" });
            if (fDict.ShowDialog() == DialogResult.OK)
            {
                ucWorkType.ucTextValue = fDict.Current.Value[0];
                ucWorkType.ucValue = fDict.Current.Id;
                CheckData();
            }
        }

        private void ucSprCompany_TextSprChangedEvent(object sender, long id, string text)
        {
            // The picker starts from the control's current company id rather than from the id
            // passed with the event. If the dialog is cancelled, nothing changes.
            frmListCompany fDict = new frmListCompany();
            fDict.InitData(ucSprCompany.ucValue);
            if (fDict.ShowDialog() == DialogResult.OK)
            {
                // The id and the first display value are both copied from the selection, and
                // CheckData then re-evaluates the save button.
                ucSprCompany.ucValue = fDict.Current.Id;
                ucSprCompany.ucTextValue = fDict.Current.Value[0];
                CheckData();
            }
        }

        private void ucFilial_TextSprChangedEvent(object sender, long id, string text)
        {
            // The filial picker follows the same pattern and starts from the current filial id. If
            // the dialog is cancelled, the previous value is kept.
            frmListFilial fFils = new frmListFilial();
            fFils.InitData(ucFilial.ucValue);
            if (fFils.ShowDialog() == DialogResult.OK)
            {
                ucFilial.ucValue = fFils.Current.Id;
                ucFilial.ucTextValue = fFils.Current.Value[0];
                CheckData();
            }
        }

    }
}
