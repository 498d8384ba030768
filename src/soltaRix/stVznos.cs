/*
 * Shows one payment record for a subject in six read-only fields, with a side toolbar to edit it,
 * delete it or build an invoice from it. InitData looks up the record with
 * stSUBJECT_VZNOS.GetVznos by the subject's ID and fills the fields, or clears them when there is
 * no subject or no record. Editing happens in a modal dialog, and both a confirmed edit and a
 * delete end with InitData reloading from storage. The public prChange flag is lowered during
 * loading and later reset by CheckData from the fields' validity.
 */
using System;
using System.Windows.Forms;

namespace soltaRix
{
    public partial class stVznos : UserControl
    {
        /// <summary>
        /// Subject whose record is shown. It is null until InitData receives one, and it is passed
        /// on to the edit dialog.
        /// </summary>
        private stSUBJECT subj = null;
        /// <summary>
        /// Record loaded for subj. While it is null, the delete and invoice buttons do nothing.
        /// </summary>
        private stSUBJECT_VZNOS current = null;
        /// <summary>
        /// Cleared while InitData fills the fields so the fill does not count as a user change,
        /// then set back to true. CheckData overwrites it with the fields' combined validity.
        /// </summary>
        public bool prChange = true;

        public stVznos()
        {
            InitializeComponent();

            // Starts with no subject, so the fields are blank and the toolbar is visible.
            InitData(null, true);
        }

        public void SetEnable(bool bEnable)
        {
        }

        public void InitData(stSUBJECT _subj, bool edit)
        {
            

            // Every load makes all six fields read-only, so values change only through the edit
            // dialog.
            ucNumPP.ucReadOnly = ucDatePP.ucReadOnly = ucSumPP.ucReadOnly = ucSumPay.ucReadOnly = ucCompany.ucReadOnly = ucDatePay.ucReadOnly = true;
            tsPlan.Visible = edit;

            prChange = false;

            subj = _subj;
            current = null;

            // Without a subject, current stays null and the else branch blanks the fields.
            if (subj != null)
                current = stSUBJECT_VZNOS.GetVznos(subj.ID);

            if (current != null)
            {
                objCOMPANY c = objCOMPANY.GetCOMPANYByID(current.ID_COMPANY);
                // A company ID with no match shows an empty payer name rather than failing.
                ucCompany.ucTextValue = c== null ? string.Empty : c.NAME;
                ucDatePay.ucDateValue = current.DATE_PAY;
                ucDatePP.ucDateValue = current.DATE_PP;
                ucNumPP.ucTextValue = current.NUM_PP;
                ucSumPay.ucDoubleValue = current.REAL_PP;
                ucSumPP.ucDoubleValue = current.SUM_PP;
            }
            else
            {
                ucCompany.ucTextValue = String.Empty;
                ucDatePay.ucDateValue = DateTime.MinValue;
                ucDatePP.ucDateValue = DateTime.MinValue;
                ucNumPP.ucTextValue = String.Empty;
                ucSumPay.ucDoubleValue = double.MinValue;
                ucSumPP.ucDoubleValue = double.MinValue;
            }

            prChange = true;
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
        }

        private void cbpassport_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
        }

        private void tsmiEditInfo_Click(object sender, EventArgs e)
        {
            frmEditVznosSt F = new frmEditVznosSt();
            F.InitData(subj, false);

            // Only an OK result reloads the record; a cancelled dialog leaves the shown values
            // untouched.
            if (F.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                InitData(subj, true);
            }
        }

        public void CheckData()
        {
            // True only if all six fields report OK; the && chain stops at the first field that
            // does not.
            bool ok = ucNumPP.GetOK() &&
                      ucDatePP.GetOK() &&
                      ucSumPP.GetOK() &&
                      ucSumPay.GetOK() &&
                      ucCompany.GetOK() &&
                      ucDatePay.GetOK();

            prChange = ok;
        }

        private void ucE0_date_in_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            // Wired to text changes of ucNumPP and ucDatePP.
            CheckData();
        }

        private void cbEnd_otmetka_CheckedChanged(object sender, EventArgs e)
        {
            CheckData();
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            if (current != null)
            {
                current.Delete();
                // Reloading queries GetVznos again, so current and the fields reflect whatever
                // record remains after the delete.
                InitData(subj, true);
            }
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // An invoice is built only when a record is loaded.
            if (current != null)
            {
                clsReestrOtchet.Schet(current);
            }

        }
        

    }
}
