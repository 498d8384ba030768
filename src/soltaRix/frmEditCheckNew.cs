/*
 * Dialog that captures one check record: a planned/unplanned choice, an outcome choice, text
 * fields and three dates. InitData presets the radio buttons, and each field edit or radio change
 * reruns CheckData to decide whether Save is enabled. After the dialog closes, the caller reads
 * the results through the DOC_ properties, which turn the two radio groups back into integer
 * codes.
 */
using System;
using System.Windows.Forms;

namespace soltaRix
{
    public partial class frmEditCheckNew : Form
    {
        public frmEditCheckNew()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Codes outside the expected values leave every button of that group unchecked. For
        /// example, type_check 5 sets both rbPlan and rbNoPlan to false, so DOC_TYPE_CHECK later
        /// reports 2.
        /// </summary>
        public void InitData(int type_use, int type_check)
        {
            rbPlan.Checked = type_check == 1;
            rbNoPlan.Checked = type_check == 2;
            rbCheck.Checked = type_use == 1;
            rbNoCheck.Checked = type_use == 2;
            rbWait.Checked = type_use == 3;
            // Setting Checked above raises CheckedChanged, which runs CheckData and may enable
            // Save. This line runs last, so the dialog opens with Save disabled until the user
            // changes something.
            button1.Enabled = false;
         }

        public void CheckData()
        {
            bool ok = ucName.GetOK() & ucRekIn.GetOK() & ucDesc.GetOK() & ucDateIn.GetOK() & ucDateBegin.GetOK() & ucDateDoc.GetOK();
            button1.Enabled = ok;
        }
        private void ucI_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData();
        }
        public string DOC_NAME
        {
            get            
            {
                return ucName.ucTextValue;
            }
        }
        public string DOC_REC_IN
        {
            get
            {
                return ucRekIn.ucTextValue;
            }
        }
        public DateTime DOC_DATE_IN
        {
            get
            {
                return ucDateIn.ucDateValue;
            }
        }
        public DateTime DOC_DATE_BEGIN
        {
            get
            {
                return ucDateBegin.ucDateValue;
            }
        }
        public DateTime DOC_DATE_DOC
        {
            get
            {
                return ucDateDoc.ucDateValue;
            }
        }
        public string DOC_DESC
        {
            get
            {
                return ucDesc.ucTextValue;
            }
        }
        public int DOC_TYPE_USE
        {
            get
            {
                // Returns 1 for rbCheck and 2 for rbNoCheck. It returns 3 whenever neither is
                // checked, even if rbWait is unchecked too.
                return rbCheck.Checked ? 1 :  (rbNoCheck.Checked ? 2 : 3);
            }
        }
        public int DOC_TYPE_CHECK
        {
            get
            {
                return rbPlan.Checked ? 1 : 2;
            }
        }

        private void rbPlan_CheckedChanged(object sender, EventArgs e)
        {
            CheckData();
        }


        private void frmEditCheck_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        private void ucJalob_TextSprChangedEvent(object sender, Int64 id, string text)
        {
         }

        private void ucJalob_TextSprClearEvent(object sender)
        {
            CheckData();
        }

        private void lstMonitor_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckData();
        }

        private void lstMonitor_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            CheckData();
        }

    }
}
