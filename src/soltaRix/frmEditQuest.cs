/*
 * Edits one question in a dialog. InitData loads the fields and disables Save. Each change in the
 * eight input fields runs CheckData, which enables Save only when all of them pass GetOK. Save
 * closes the dialog with OK, and the caller then reads the values through the read-only
 * properties.
 */
using System;
using System.Windows.Forms;

namespace soltaRix
{
    public partial class frmEditQuest : Form
    {
        public frmEditQuest()
        {
            InitializeComponent();
        }

        public void InitData(int num, string name, QuestStatus status, string yes_full, string no_full, string v_full, string yes_short, string no_short, string v_short)
        {
            ucYesFull.ucTextValue = yes_full;
            ucYesShort.ucTextValue = yes_short;
            ucNoFull.ucTextValue = no_full;
            ucNoShort.ucTextValue = no_short;
            ucVFull.ucTextValue = v_full;
            ucVShort.ucTextValue = v_short;
            ucName.ucTextValue = name;
            // int.MinValue means "no number", so the field is emptied instead of showing that
            // value.
            if (num != int.MinValue) ucNum.ucIntValue = num; else ucNum.ucTextValue = string.Empty;
            ucStatus.ucTextValue = status.ToString();

            // Save stays disabled after loading, so a later edit must pass CheckData to enable it.
            button1.Enabled = false;
        }


        public void CheckData()
        {
            // Using & instead of && calls GetOK on all eight controls, even after one has already
            // failed.
            bool res = ucName.GetOK() & ucNum.GetOK() 
                & ucYesFull.GetOK() & ucYesShort.GetOK()
                & ucNoFull.GetOK()  & ucNoShort.GetOK()
                & ucVFull.GetOK()   & ucVShort.GetOK();

            button1.Enabled = res;
        }

        private void ucI_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData();
        }

        public string QUEST_NAME { get { return ucName.ucTextValue; } }
        public int QUEST_NUM { get { return ucNum.ucIntValue; } }
        public string YES_FULL { get { return ucYesFull.ucTextValue; } }
        public string YES_SHORT { get { return ucYesShort.ucTextValue; } }
        public string NO_FULL { get { return ucNoFull.ucTextValue; } }
        public string NO_SHORT { get { return ucNoShort.ucTextValue; } }
        public string V_FULL { get { return ucVFull.ucTextValue; } }
        public string V_SHORT { get { return ucVShort.ucTextValue; } }

        private void rbYes_CheckedChanged(object sender, EventArgs e)
        {
            CheckData();
        }

        private void cbUseDiscount_Click(object sender, EventArgs e)
        {

        }

        private void cbUseDiscount_CheckedChanged(object sender, EventArgs e)
        {
            CheckData();
        }

        private void frmEditOsnovanie_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so Escape reaches this handler even when a child
            // control has focus.
            if (e.KeyCode == Keys.Escape) Close();
        }

     
    }
}
