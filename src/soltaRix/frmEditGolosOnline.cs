/*
 * Edits an online vote in a dialog. InitData fills the fields from a dgVote, or resets them for a
 * new vote, and passes the vote id to the embedded question control. Each field change calls
 * CheckData, which enables the save button only when five fields report OK. Saving updates the
 * existing vote or creates one through dgVote.Add, and keeps the result in the public vote field
 * for the caller.
 */
using System;
using System.Windows.Forms;

namespace soltaRix
{
    /// <summary>
    /// Редактирование объекта
    /// </summary>
    public partial class frmEditGolosOnline : Form
    {
        #region - - - Локальные переменные - - -
        /// <summary>
        /// Shown in the status label; new votes start as Новое.
        /// </summary>
        private VoteStatus status = VoteStatus.Новое;
        public dgVote vote = null;
        #endregion - - - Локальные переменные - - -

        #region - - - Конструктор - - -
        public frmEditGolosOnline()
        {
            InitializeComponent();
        }
        #endregion - - - Конструктор - - -

        public void InitData(dgVote _vote)
        {
            // Stays -1 when no vote is given, so the question control gets -1 as the vote id.
            long Vote = -1;

            vote = _vote;

            if (vote != null)
            {
                status = vote.STATUS;
                ucName.ucTextValue = vote.NAME_VOTE;
                ucNum.ucTextValue = vote.NUM_VOTE;
                ucDate.ucDateValue = vote.DATE_VOTE;
                ucStatus.ucTextValue = status.ToString();
                Vote = vote.ID_VOTE;

                ucVideo.ucTextValue = vote.VIDEO_VOTE;
                ucVideoWait.ucTextValue = vote.VIDEO_WAIT;
                ucWaitText.ucTextValue = vote.WAIT_TEXT;
                ucRegText.ucTextValue = vote.REG_TEXT;
            }
            else
            {
                status = VoteStatus.Новое;

                ucName.ucTextValue = string.Empty;
                ucNum.ucTextValue = string.Empty;
                ucDate.ucDateValue = DateTime.MinValue;
                ucStatus.ucTextValue = status.ToString();
                ucVideo.ucTextValue = string.Empty;
            }

            // Saving stays off until a field change runs CheckData.
            button1.Enabled = false;

            ucVopros1.InitData(-1, Vote, false, true);
        }

        public void CheckData()
        {
            // The single & calls every GetOK instead of stopping at the first false; ucVideo and
            // ucVideoWait are not part of this check.
            bool ok = ucWaitText.GetOK() &
                      ucRegText.GetOK() &
                      ucName.GetOK() & 
                      ucNum.GetOK() &
                      ucDate.GetOK();
            
            button1.Enabled = ok;
        }

        private void ucI_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData();
        }

        private void Save()
        {
            // An existing vote keeps its own STATUS. A new one is created as Новое and stored in
            // vote, so a later Save on the same form updates it instead of adding another.
            if (vote != null)
                vote.Update(ucName.ucTextValue,
                            ucNum.ucTextValue , 
                            ucDate.ucDateValue , 
                            vote.STATUS , 
                            ucVideo.ucTextValue ,
                            ucWaitText.ucTextValue,
                            ucRegText.ucTextValue,
                            ucVideoWait.ucTextValue);
            else
                vote = dgVote.Add(ucName.ucTextValue ,
                                  ucNum.ucTextValue ,
                                  ucDate.ucDateValue ,
                                  VoteStatus.Новое ,
                                  ucVideo.ucTextValue,
                                  ucWaitText.ucTextValue,
                                  ucRegText.ucTextValue,
                                  ucVideoWait.ucTextValue);
         }

        #region - - - Управление формой - - -
        private void frmEditOsnovanie_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }


        #endregion - - - Управление формой - - -

        private void button1_Click(object sender, EventArgs e)
        {
            Save();
        }

    }
}
