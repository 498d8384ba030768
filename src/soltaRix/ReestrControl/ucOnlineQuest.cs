/*
 * A row control that shows the number, text and result of one voting question. A static helper
 * keeps exactly one such row per question ID on a panel: it creates the row the first time and
 * afterwards only updates its labels and result color.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace soltaRix.ReestrControl
{
    /// <summary>
    /// Вопрос онлайн-голосования: номер, текст и итог
    /// </summary>
    public class ucOnlineQuest : UserControl
    {
        private Label lbNum;
        private Label lbName;
        private Label lbResult;
        /// <summary>
        /// The value -1 marks a control that is not yet tied to a question; Add sets the real ID
        /// when it creates the control.
        /// </summary>
        private long _id_quest = -1;

        public ucOnlineQuest()
        {
            lbNum = new Label { Dock = DockStyle.Left, Width = 40, Font = new Font(Font, FontStyle.Bold), TextAlign = ContentAlignment.MiddleCenter };
            lbResult = new Label { Dock = DockStyle.Right, Width = 160, TextAlign = ContentAlignment.MiddleLeft };
            lbName = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };
            // Docking is laid out from the last-added control back to the first. The Fill label is
            // added first so it is laid out last and takes only the space left between the left
            // and right labels.
            Controls.Add(lbName);
            Controls.Add(lbResult);
            Controls.Add(lbNum);
            Height = 46;
        }

        public void InitData(string num, string name, string result)
        {
            lbNum.Text = num;
            lbName.Text = name;
            lbResult.Text = result;
        }

        /// <summary>
        /// Добавляет вопрос на панель или обновляет уже добавленный
        /// </summary>
        /// <param name="closed">Вопрос закрыт: итог выделяется</param>
        public static void Add(Panel parent, ref List<ucOnlineQuest> items, long id_quest, string num, string name, string result, bool closed)
        {
            // The row is found through the items list, not the panel, so the list must hold every
            // row added to this panel. Repeated calls with the same ID update the same row.
            ucOnlineQuest q = items.Find(i => i._id_quest == id_quest);
            if (q == null)
            {
                q = new ucOnlineQuest { _id_quest = id_quest, Dock = DockStyle.Top };
                parent.Controls.Add(q);
                // BringToFront moves the control to index 0, which is docked last. Each new
                // Top-docked row therefore lands below the earlier ones, so questions appear in
                // the order they were added.
                q.BringToFront();
                items.Add(q);
            }
            q.InitData(num, name, result);
            // The color is set again on every update, so it always follows the latest closed flag.
            q.lbResult.ForeColor = closed ? Color.DarkGreen : SystemColors.ControlText;
        }
    }
}
