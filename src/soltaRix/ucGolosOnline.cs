/*
 * Lists the votes from dgVote.GetVotes in a text grid and lets the user add, edit and delete them
 * through frmEditGolosOnline. The constructor sets up the buttons and four columns, InitData loads
 * the rows, and the grid's action event opens the dialogs. Each row is keyed by ID_VOTE and keeps
 * its dgVote in the row tag, which the edit and delete branches read back from lstStrax.Current.
 */
using System;
using System.Windows.Forms;

using alvaVel;

using xmlControl;

namespace soltaRix
{
    public partial class ucGolosOnline : UserControl
    {
        /// <summary>
        /// Holds the array from the last InitData call; the action handlers read each vote from the
        /// row tag, not from this field.
        /// </summary>
        dgVote[] curStraxArr = null;

        public ucGolosOnline()
        {
            InitializeComponent();

            // Only edit, delete and add stay visible, and these are the three actions
            // lstStrax_SprActionEvent handles.
            lstStrax.btnSave.Visible = false;
            lstStrax.btnUndo.Visible = false;
            lstStrax.btnEdit.Visible = true;
            lstStrax.btnView.Visible = false;
            lstStrax.btnSort.Visible = false;
            lstStrax.btnRefresh.Visible = false;
            lstStrax.btnDel.Visible = true;
            lstStrax.btnAdd.Visible = true;

            lstStrax.ucDockMenu = DockStyle.Right;
            lstStrax.ucViewMenu = true;

            // Starts with an empty grid and sets the column headers and keys. The date column's
            // key contains dtName, so lstStrax_SprSortedEvent sorts it by date.
            lstStrax.FillDataSort(new recArray(), -1, new string[] { "Номер", "Дата", "Наименование", "Статус" }, new string[] { "name1", "dtName2", "name2", "name3" });

            lstStrax.SetWidth(150, 0);
        }

        /// <summary>
        /// Loads every vote, passes currentId on to FillData, then takes double-click selection
        /// from select and action-menu visibility from edit.
        /// </summary>
        public void InitData(long currentId, bool select, bool edit)
        {
            curStraxArr = dgVote.GetVotes();

            recArray lst = new recArray();
            foreach (dgVote item in curStraxArr)
            {
                // Cell order has to match the keys given to FillDataSort: number, formatted date,
                // name, then status text.
                lst.Add(item.ID_VOTE, new string[] { item.NUM_VOTE, NullConvertor.DTtoSTR(item.DATE_VOTE), item.NAME_VOTE,item.STATUS.ToString() }, item);
            }
            lstStrax.FillData(lst, currentId);
            lstStrax.ucDblClickSelect = select;
            lstStrax.ucViewMenu = edit;
        }

        private void lstStrax_SprActionEvent(euActionType action)
        {
            if (action == euActionType.atEdit)
            {
                if (lstStrax.Current != null)
                {
                    // The dialog gets the same dgVote that sits in the row tag, and on OK the row
                    // is rebuilt from that object's fields under its ID_VOTE.
                    dgVote curVot = lstStrax.Current.Tag as dgVote;

                    frmEditGolosOnline frm = new frmEditGolosOnline();
                    frm.InitData(curVot);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        lstStrax.EditData(new recRecord(curVot.ID_VOTE, new string[] { curVot.NUM_VOTE, NullConvertor.DTtoSTR(curVot.DATE_VOTE), curVot.NAME_VOTE, curVot.STATUS.ToString() }, curVot));
                    }
                }
            }

            if (action == euActionType.atAdd)
            {
                frmEditGolosOnline frm = new frmEditGolosOnline();
                // A new entry starts from a null vote, and the created vote is read from frm.vote
                // only after OK.
                dgVote curVot = null; 
                frm.InitData(curVot);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    curVot = frm.vote;
                    lstStrax.AddData(new recRecord(curVot.ID_VOTE, new string[] { curVot.NUM_VOTE, NullConvertor.DTtoSTR(curVot.DATE_VOTE), curVot.NAME_VOTE, curVot.STATUS.ToString() }, curVot));
                }
            }

            if (action == euActionType.atDel)
            {
                if (lstStrax.Current != null)
                {
                    dgVote curVot = lstStrax.Current.Tag as dgVote;
                    if (MessageBox.Show("Вы действительно хотите удалить запись?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        // The vote's Delete runs first, so the row is removed only if Delete
                        // returns without throwing.
                        curVot.Delete();
                        lstStrax.DeleteData(curVot.ID_VOTE);
                    }
                }
            }
        }

        /// <summary>
        /// Orders columns whose key contains dtDouble or dtName by the parsed values and sets
        /// Handled so the grid uses SortResult. For example, dtName2 takes the date branch, while
        /// name1 is left to the grid's default comparison.
        /// </summary>
        private void lstStrax_SprSortedEvent(DataGridViewSortCompareEventArgs e)
        {
            if (e.Column.Name.Contains("dtDouble"))
            {
                if (clsBase.GetSortDouble(e.CellValue1.ToString()) > clsBase.GetSortDouble(e.CellValue2.ToString())) e.SortResult = 1;
                if (clsBase.GetSortDouble(e.CellValue1.ToString()) < clsBase.GetSortDouble(e.CellValue2.ToString())) e.SortResult = -1;
                if (clsBase.GetSortDouble(e.CellValue1.ToString()) == clsBase.GetSortDouble(e.CellValue2.ToString())) e.SortResult = 0;
                e.Handled = true;
            }

            if (e.Column.Name.Contains("dtName"))
            {
                if (clsBase.GetSortDate(e.CellValue1.ToString()) > clsBase.GetSortDate(e.CellValue2.ToString())) e.SortResult = 1;
                if (clsBase.GetSortDate(e.CellValue1.ToString()) < clsBase.GetSortDate(e.CellValue2.ToString())) e.SortResult = -1;
                if (clsBase.GetSortDate(e.CellValue1.ToString()) == clsBase.GetSortDate(e.CellValue2.ToString())) e.SortResult = 0;
                e.Handled = true;
            }
        }

    }
}
