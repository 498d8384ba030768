/*
 * Shows a user the current online vote and lets them answer its open question. InitData stores the
 * user, loads the video page and starts the timer. On each tick (every 5000 ms, set in the
 * designer) the control recomputes the vote status, records it for the user through objSUBJECT,
 * and rebuilds the whole view with Load_QuestBtn. Load_QuestBtn lays out an open vote (agenda,
 * current question, finished questions, answer buttons) or, when none is open, a waiting or
 * registration notice. Each answer button sends one choice for the last open question, then
 * disables all three until a later rebuild enables them again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using soltaRix.ReestrControl;

namespace soltaRix
{
    public partial class ucOnlineVote : UserControl
    {
        #region Константы
        /// <summary>
        /// Latest result of GetNewVoteStatus; timer1_Tick compares it with the status stored for
        /// the user to decide whether the video page must be reloaded.
        /// </summary>
        private VoteStatus vote_status = VoteStatus.Новое;      // Текущий статус голосования
        #endregion

        #region Переменные

        /// <summary>
        /// Set by InitData; Load_QuestBtn and the answer buttons read its ID, so they rely on it
        /// being non-null, which InitData and timer1_Tick check before calling Load_QuestBtn.
        /// </summary>
        private objSUBJECT curUser;             // Текущий пользователь
        
        #endregion

        #region Цвета
        /// <summary>
        /// Background of lbNameVote while the user waits for registration to start.
        /// </summary>
        private Color colorWait;
        /// <summary>
        /// Background of lbNameVote for an open vote or a completed registration.
        /// </summary>
        private Color colorCheck;
        /// <summary>
        /// Background of lbNameVote when no vote is available.
        /// </summary>
        private Color colorNone;
        #endregion

        /// <summary>
        /// Все вопросы
        /// </summary>
        List<ReestrControl.ucOnlineQuest> items;

        #region Конструктор и функции, влияющие на отображение элементов

        /// <summary>
        /// Конструктор
        /// </summary>
        public ucOnlineVote()
        {
            InitializeComponent();
            // Colors are assigned after InitializeComponent and are only read later by
            // Load_QuestBtn.
            colorCheck = Color.FromArgb(199, 233, 149);
            colorNone = Color.FromArgb(251, 202, 202);
            colorWait = Color.FromArgb(248, 220, 154);
        }

        /// <summary>
        /// Первичная отрисовка данных
        /// </summary>
        /// <param name="user">Пользователь</param>
        public void InitData(objSUBJECT user)
        {
            // Must run before Load_QuestBtn, which passes this list by reference to
            // ucOnlineQuest.Add.
            items = new List<ucOnlineQuest>();
            webBrowser1.Url = new Uri("http://lk.voting.example/GetVideoVote.aspx");
            // Buttons start disabled and the status line hidden; Load_QuestBtn decides later
            // whether they become usable.
            btnYes.Enabled = false;
            btnNo.Enabled = false;
            btnV.Enabled = false;
            StatusVoteLabel.Visible = false;
            curUser = user;
            // With no user the view is not built, but the timer still starts; its tick returns at
            // once while curUser is null.
            if (user != null)
            {
                vote_status = GetNewVoteStatus();                
                Load_QuestBtn();
            }
            timer1.Enabled = true;
        }

        /// <summary>
        /// Метод для загрузки информации о доступных голосованиях пользователю
        /// </summary>
        public VoteStatus GetNewVoteStatus()
        {
            VoteStatus info = VoteStatus.Новое;
            dgVote curOpen = null;
            // Only Ожидание and Регистрация votes are considered here; an open vote does not
            // change the result of this method.
            dgVote[] open_0 = dgVote.GetVotes(VoteStatus.Ожидание);
            dgVote[] open_1 = dgVote.GetVotes(VoteStatus.Регистрация);
            bool OpWait = open_0.Length > 0;
            bool OpReg = open_1.Length > 0;

            if (OpWait)
                curOpen = open_0[0];
            // The Регистрация check runs second, so it wins: if both lists are non-empty, the
            // first Регистрация vote is used; if only Ожидание has votes, its first entry is used.
            if (OpReg)
                curOpen = open_1[0];
           
            if (curOpen != null)
            {
                info = curOpen.STATUS;                
            }
            else
            {
                // Neither list had a vote, so the result falls back to Новое.
                info = VoteStatus.Новое;
            }
            return info;
        }

        /// <summary>
        /// Метод для остановки 
        /// </summary>
        public void Stop()
        {
            // Blanking the browser and disabling the timer stops both video and polling; InitData
            // turns the timer on again.
            webBrowser1.Url = new Uri("about:blank");
            timer1.Enabled = false;
        }

        private void ucOnlineVote_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Метод для прорисовки кнопок на экране
        /// </summary>
        private void Load_QuestBtn()
        {
            // Every rebuild starts from disabled buttons and a hidden status line, so only the
            // checks below can enable or show them.
            btnYes.Enabled = false;
            btnNo.Enabled = false;
            btnV.Enabled = false;
            StatusVoteLabel.Visible = false;
            StatusVoteLabel.Visible = false;

            dgVote[] open = dgVote.GetVotes(VoteStatus.Открыто);

            dgVote curOpen = null;
            // The loop leaves curOpen at the last open vote, or null when the array is empty.
            foreach (dgVote o in open)
            {
                curOpen = o;
            }

            if (curOpen != null)
            {
                wbAdditional.Visible = false;
                lbNameVote.Text = curOpen.NAME_VOTE;
                lbNameVote.BackColor = this.colorCheck;
                lbNameVote.Visible = false;

                dgQuest[] curQuests = dgQuest.GetQuests(curOpen.ID_VOTE);
                string quests = string.Empty;
                // Joins the question texts with a blank line between them and none at the end;
                // three questions A, B, C give "A", two newlines, "B", two newlines, "C".
                for (int i = 0; i < curQuests.Length; i++)
                {
                    quests += curQuests[i].ToString() + (i < curQuests.Length - 1 ? Environment.NewLine + Environment.NewLine : string.Empty);
                }
                textBox1.Text = quests;
                bool isClose = false;
                bool isOpen = false;
                // If more than one question is open, the button captions come from the last one.
                foreach (dgQuest t in curQuests)
                {
                    if (t.STATUS == QuestStatus.Открыт)
                    {
                        isOpen = true;
                        btnYes.Text = t.YES_FULL;
                        btnNo.Text = t.NO_FULL;
                        btnV.Text = t.V_FULL;
                    }
                    if (t.STATUS == QuestStatus.Закрыт)
                        isClose = true;
                }
                if (isOpen)
                {
                    lbOpenQuest.Visible = true;
                    plCurrentQuest.Visible = true;
                }
                else
                {
                    lbOpenQuest.Visible = true;
                    plCurrentQuest.Visible = true;
                    ucOpenQuest.InitData("", "", "");
                }
                if (isClose)
                {
                    lbCloseQuest.Visible = true;
                    plCloseQuest.Visible = true;
                }
                else
                {
                    lbCloseQuest.Visible = false;
                    plCloseQuest.Visible = false;
                }

                //компонуем панели с закрытыми вопросами
                foreach (dgQuest t in curQuests)
                {
                    bool isOpenQ = t.STATUS == QuestStatus.Открыт;
                    bool isCloseQ = t.STATUS == QuestStatus.Закрыт;

                    // Количество результатов по итогом голосования
                    string count_result = string.Empty;

                    // Получение статуса голосования для пользователя
                    questresult stats = dgQuest.GetNewStatusQuest(curUser.ID, t.ID_VOTE, t.ID_QUEST);
                    // новое
                    if (t.STATUS == QuestStatus.Открыт && !stats._user)
                    {
                        btnYes.Enabled = true;
                        btnNo.Enabled = true;
                        btnV.Enabled = true;
                    }

                    // Questions with status Новый are skipped entirely: they appear neither as the
                    // current question nor among the finished ones.
                    if (t.STATUS != QuestStatus.Новый)
                    {
                        // закрытое
                        if (t.STATUS == QuestStatus.Закрыт)
                        {
                            // Only closed questions get a result text; for others count_result
                            // stays empty.
                            count_result = t.GetAllCountText();
                        }

                        string text = "?";
                        // открытое
                        if (t.STATUS == QuestStatus.Открыт && stats._new)
                        {
                            text = "?";
                        }
                        else
                        {
                            text = "?";
                            // голосующий
                            if (!stats._new)
                            {
                                if (stats._yes)
                                    text = t.YES_SHORT;
                                else if (stats._no)
                                    text = t.NO_SHORT;
                                else
                                    text = t.V_SHORT;
                            }
                            else
                            {
                                // не голосующий
                                if (t.STATUS == QuestStatus.Закрыт)
                                    text = t.V_SHORT;
                            }
                        }

                        // The open question fills the fixed ucOpenQuest control; every other shown
                        // question is added as a row to plCloseQuest and to items.
                        if (isOpenQ)
                            ucOpenQuest.InitData(t.NUM_QUEST.ToString(), t.NAME_QUEST, text);
                        else
                        {
                            ReestrControl.ucOnlineQuest.Add(plCloseQuest, ref items, t.ID_QUEST, t.NUM_QUEST.ToString(), t.NAME_QUEST, count_result, true);
                        }
                    }
                }
                // The button panel is shown only for Разрешено; Нет and Доверенность show their
                // own message in StatusVoteLabel, and any other value leaves the label hidden from
                // the reset above.
                int enabled = objSUBJECT.GetEnabledVote(curOpen.ID_VOTE, curUser.ID);
                plButton.Visible = enabled == (int)EnabledGridVote.Разрешено;
                if (enabled == (int)EnabledGridVote.Нет)
                {
                    StatusVoteLabel.Text = "Вы не прошли процедуру регистрации. Участие в голосовании невозможно.";
                    StatusVoteLabel.Visible = true;
                }
                if (enabled == (int)EnabledGridVote.Доверенность)
                {
                    StatusVoteLabel.Text = "Вы не прошли процедуру регистрации. Участие в голосовании происходит по доверенности.";
                    StatusVoteLabel.Visible = true;
                }
            }
            else
            {
                lbNameVote.Visible = true;
                lbCloseQuest.Visible = false;
                lbOpenQuest.Visible = false;
                plCurrentQuest.Visible = false;
                plCloseQuest.Visible = false;

                dgVote cur_reg = null;
                // Same choice as in GetNewVoteStatus: a Регистрация vote is preferred over an
                // Ожидание one.
                dgVote[] reg_0 = dgVote.GetVotes(VoteStatus.Ожидание);
                dgVote[] reg_1 = dgVote.GetVotes(VoteStatus.Регистрация);
                bool RegWait = reg_0.Length > 0;
                bool RegReg = reg_1.Length > 0;

                if (RegWait)
                    cur_reg = reg_0[0];
                if (RegReg)
                    cur_reg = reg_1[0];

                if (cur_reg != null)
                {
                    dgQuest[] curQuests = dgQuest.GetQuests(cur_reg.ID_VOTE);
                    string quests = string.Empty;
                    for (int i = 0; i < curQuests.Length; i++)
                    {
                        quests += curQuests[i].ToString() + (i < curQuests.Length - 1 ? Environment.NewLine + Environment.NewLine : string.Empty);
                    }
                    textBox1.Text = quests;

                    // The user counts as registered if either check returns the Разрешено value.
                    int curSubj = objSUBJECT.GetRegistrationVote(curUser.ID);
                    int enabled = objSUBJECT.GetEnabledVote(cur_reg.ID_VOTE, curUser.ID);
                    bool isRegister = curSubj == (int)EnabledGridVote.Разрешено || enabled == (int)EnabledGridVote.Разрешено;

                    if (!isRegister)
                    {
                        lbNameVote.Text = "Ожидайте начала регистрации на " + cur_reg.NAME_VOTE;
                        lbNameVote.BackColor = this.colorWait;
                        // The page background #E0EAEF equals panel2's color 224, 234, 239, so the
                        // extra text blends with the surrounding panel.
                        string page = "<body bgcolor=\"#E0EAEF\">" + cur_reg.WAIT_TEXT + "</body>";
                        wbAdditional.DocumentText = page;
                        wbAdditional.Visible = true;
                    }
                    else
                    {
                        lbNameVote.Text = "Вы успешно зарегистрировались на " + cur_reg.NAME_VOTE;
                        lbNameVote.BackColor = this.colorCheck;
                        string page = "<body bgcolor=\"#E0EAEF\">" + cur_reg.REG_TEXT + "</body>";
                        wbAdditional.DocumentText = page;
                        wbAdditional.Visible = true;
                    }
                }
                else
                {
                    lbNameVote.Text = "Нет доступных голосований";
                    lbNameVote.BackColor = this.colorNone;
                    wbAdditional.Visible = false;
                }
                // With no open vote there is nothing to answer, so the buttons are always hidden
                // in this branch.
                plButton.Visible = false;
            }
        }

        #endregion

        #region Функции по работе с событиями

        /// <summary>
        /// Проверка новых вопросов и результатов
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (curUser == null)
                return;
            // Refreshing vote_status first lets the comparison below use the current status rather
            // than the one from the previous tick.
            vote_status = GetNewVoteStatus();
            // получаем статус выхода в текущий момент голосования и сравниваем с полученным
            int stat = objSUBJECT.GetStatusVote(curUser.ID);
            bool isEquals = stat == (int)vote_status;
            // записываем статус выхода
            objSUBJECT.SetConnectVoteSubject(curUser.ID, (int)vote_status);
            Load_QuestBtn();
            if (!isEquals)
                webBrowser1.Url = new Uri("http://lk.voting.example/GetVideoVote.aspx");
        }

        /// <summary>
        /// Ответ на происходящее голосование "ЗА"
        /// </summary>
        private void btnYes_Click(object sender, EventArgs e)
        {
            // Finds the last open vote and then its last open question, the same choice
            // Load_QuestBtn makes when building the view.
            dgVote[] open = dgVote.GetVotes(VoteStatus.Открыто);

            dgVote curOpen = null;
            foreach (dgVote o in open)
            {
                curOpen = o;
            }

            if (curOpen != null)
            {
                dgQuest[] curQuests = dgQuest.GetQuests(curOpen.ID_VOTE, QuestStatus.Открыт);
                dgQuest curQuest = null;
                foreach (dgQuest q in curQuests)
                {
                    curQuest = q;
                }
                if (curQuest != null)
                {
                    // The three flags mean yes, no and abstain; exactly one is true for each
                    // button.
                    curQuest.UpdateClientQuest(curUser.ID, true, false, false);
                    // Disabling all three prevents a second answer until the next rebuild, which
                    // enables them only if GetNewStatusQuest still reports no answer from the
                    // user.
                    btnYes.Enabled = btnNo.Enabled = btnV.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Ответ на происходящее голосование "ПРОТИВ"
        /// </summary>
        private void btnNo_Click(object sender, EventArgs e)
        {
            // Same lookup as btnYes_Click; if no open vote or question is found, nothing is sent
            // and the buttons stay as they are.
            dgVote[] open = dgVote.GetVotes(VoteStatus.Открыто);

            dgVote curOpen = null;
            foreach (dgVote o in open)
            {
                curOpen = o;
            }

            if (curOpen != null)
            {
                dgQuest[] curQuests = dgQuest.GetQuests(curOpen.ID_VOTE, QuestStatus.Открыт);
                dgQuest curQuest = null;
                foreach (dgQuest q in curQuests)
                {
                    curQuest = q;
                }
                if (curQuest != null)
                {
                    // Sends a "no" answer: only the second flag is true.
                    curQuest.UpdateClientQuest(curUser.ID, false, true, false);
                    btnYes.Enabled = btnNo.Enabled = btnV.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Ответ на происходящее голосование "ВОЗДЕРЖАЛСЯ"
        /// </summary>
        private void btnV_Click(object sender, EventArgs e)
        {
            // Same lookup as the other answer buttons, finding the last open question of the last
            // open vote.
            dgVote[] open = dgVote.GetVotes(VoteStatus.Открыто);

            dgVote curOpen = null;
            foreach (dgVote o in open)
            {
                curOpen = o;
            }

            if (curOpen != null)
            {
                dgQuest[] curQuests = dgQuest.GetQuests(curOpen.ID_VOTE, QuestStatus.Открыт);
                dgQuest curQuest = null;
                foreach (dgQuest q in curQuests)
                {
                    curQuest = q;
                }
                if (curQuest != null)
                {
                    // Sends an abstain answer: only the third flag is true.
                    curQuest.UpdateClientQuest(curUser.ID, false, false, true);
                    btnYes.Enabled = btnNo.Enabled = btnV.Enabled = false;
                }
            }
        }

        #endregion
    }
}
