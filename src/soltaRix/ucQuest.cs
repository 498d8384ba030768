/*
 * Lists the questions of one vote in a sortable grid and lets the user edit, add or delete them
 * through frmEditQuest. InitData loads the questions for a vote id and remembers that id, which
 * the add action uses as the parent. Each action writes through the dgQuest object first and then
 * patches the matching grid row instead of reloading. A custom comparer sorts the number column
 * numerically.
 */
using System;
using System.Windows.Forms;

using alvaVel;
using xmlControl;
namespace soltaRix
{
    public partial class ucQuest : UserControl
    {
        private dgQuest[] curStraxArr = null;

        /// <summary>
        /// Parent vote for new questions; it is -1 until InitData runs.
        /// </summary>
        private Int64 CurrentVoteId = -1;
        public ucQuest ( )
        {
            InitializeComponent();
            lstStrax.btnSave.Visible = false;
            lstStrax.btnUndo.Visible = false;

            lstStrax.btnEdit.Visible = true;
            lstStrax.btnView.Visible = false;
            lstStrax.btnSort.Visible = false;
            lstStrax.btnRefresh.Visible = false;

            lstStrax.btnDel.Visible = true;
            lstStrax.btnAdd.Visible = true;


            lstStrax.ucDockMenu = System.Windows.Forms.DockStyle.Right;


            lstStrax.ucViewMenu = true;

            lstStrax.ucViewButton = false;

            // The first key, "dtDouble1", matches the "dtDouble" test in lstStrax_SprSortedEvent.
            lstStrax.FillDataSort(new recArray(), -1, new string[] { "Номер", "Вопрос", "Статус" }, new string[] { "dtDouble1", "name2", "name3" });


            lstStrax.SetWidth(60, 0);
        }
        /// <summary>
        /// currentId is passed to FillData along with the rows. select turns on double-click
        /// selection, and edit shows or hides the action menu.
        /// </summary>
        public void InitData(Int64 currentId, Int64 VoteId, bool select, bool edit)
        {
            CurrentVoteId = VoteId;
            curStraxArr = dgQuest.GetQuests(VoteId);
            recArray recs = new recArray();

            foreach (dgQuest r in curStraxArr)
            {
                recs.Add(r.ID_QUEST, new string[] {
                        r.NUM_QUEST.ToString(),
                        r.NAME_QUEST, 
                        r.STATUS.ToString()
                    }, r);
            }

            lstStrax.FillData(recs, currentId);
            lstStrax.ucDblClickSelect = select;
            lstStrax.ucViewMenu = edit;
        }

        #region Button
        private void lstStrax_SprActionEvent(euActionType action)
        {
            if (action == euActionType.atEdit)
            {
                if (lstStrax.Current != null)
                {
                    dgQuest curRec = lstStrax.Current.Tag as dgQuest;
                    frmEditQuest frm = new frmEditQuest();
                    frm.InitData(curRec.NUM_QUEST, curRec.NAME_QUEST, curRec.STATUS,
                        curRec.YES_FULL, curRec.NO_FULL, curRec.V_FULL,
                        curRec.YES_SHORT, curRec.NO_SHORT, curRec.V_SHORT);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // Status and result are passed back from curRec, so the dialog changes
                        // only the number, the text and the answer labels. The row is then rebuilt
                        // from curRec.
                        curRec.Update(frm.QUEST_NUM, frm.QUEST_NAME, curRec.STATUS, curRec.RESULT,
                            frm.YES_FULL, frm.NO_FULL, frm.V_FULL,
                            frm.YES_SHORT, frm.NO_SHORT, frm.V_SHORT);
                        lstStrax.EditData(new recRecord(curRec.ID_QUEST, new string[] {
                        curRec.NUM_QUEST.ToString(),
                        curRec.NAME_QUEST,  
                        curRec.STATUS.ToString()}, curRec));
                    }
                }

            }
            if (action == euActionType.atAdd)
            {
                frmEditQuest frm = new frmEditQuest();
                // A new question gets int.MinValue as its number, status Новый and the default
                // answer labels.
                frm.InitData(int.MinValue, "", QuestStatus.Новый, "За","Против","Воздержался",
                    "За", "Против", "Воздержался");
                if (frm.ShowDialog() == DialogResult.OK)
                {

                    // New questions are always stored as Новый with result Воздержался. The row is
                    // built from the returned object, so it carries the new ID_QUEST.
                    dgQuest rec = dgQuest.Add(CurrentVoteId,
                        frm.QUEST_NUM,
                        frm.QUEST_NAME,
                        QuestStatus.Новый,
                        QuestResult.Воздержался,
                        frm.YES_FULL,
                        frm.NO_FULL,
                        frm.V_FULL,
                        frm.YES_SHORT,
                        frm.NO_SHORT,
                        frm.V_SHORT);
                    lstStrax.AddData(new recRecord(rec.ID_QUEST, new string[] { 
                        rec.NUM_QUEST.ToString(),
                        rec.NAME_QUEST, 
                        rec.STATUS.ToString()}, rec));
                }
            }
            if (action == euActionType.atDel)
            {
                if (lstStrax.Current != null)
                {
                    dgQuest curRec = lstStrax.Current.Tag as dgQuest;
                    // Here Yes is the default button. The record is deleted before its row is
                    // removed by ID_QUEST.
                    if (MessageBox.Show("Вы действительно хотите удалить запись?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        curRec.Delete();

                        lstStrax.DeleteData(curRec.ID_QUEST);
                    }
                }
            }

        }
        #endregion

        private void ucText1_TextChangedEvent(object sender, bool chahged, bool ok)
        {

        }

        /// <summary>
        /// Only columns whose name contains "dtDouble" are compared here; other columns keep the
        /// grid's default comparison. The values come from clsBase.GetSortDouble on each cell's
        /// text. If these give 9 and 10, the result is -1, which puts 9 first, where a text
        /// comparison would put "10" first.
        /// </summary>
        private void lstStrax_SprSortedEvent(DataGridViewSortCompareEventArgs e)
        {
            if (e.Column.Name.Contains("dtDouble"))
            {
                if ((clsBase.GetSortDouble(e.CellValue1.ToString())) > clsBase.GetSortDouble(e.CellValue2.ToString())) e.SortResult = 1;
                if (clsBase.GetSortDouble(e.CellValue1.ToString()) < clsBase.GetSortDouble(e.CellValue2.ToString())) e.SortResult = -1;
                if (clsBase.GetSortDouble(e.CellValue1.ToString()) == clsBase.GetSortDouble(e.CellValue2.ToString())) e.SortResult = 0;
                e.Handled = true;
            }

        }
    }
}
