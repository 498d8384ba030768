/*
 * Fills a two-column grid (number, name) with every record from objGOLOS.GetGolos and keeps that
 * array in curStraxArr, so the name filter above the grid can rebuild rows without a new query.
 * Grid menu actions drive the rest: edit and add open frmEditGolos and write the result through
 * objGOLOS, delete asks for confirmation first, and view shows the questions tied to the selected
 * record. Add and delete also patch curStraxArr so later filtering sees the change. InitData has
 * to run before any filter text is typed, because the filter handler walks curStraxArr.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using alvaVel;
using xmlControl;
using System.Security.Cryptography;
using Microsoft.Win32;

namespace soltaRix
{
    public partial class ucGolos : UserControl
    {
        /// <summary>
        /// Source list for the name filter; it stays null until InitData loads it.
        /// </summary>
        objGOLOS[] curStraxArr = null;

        public ucGolos()
        {

            InitializeComponent();

            lstStrax.btnSave.Visible = false;
            lstStrax.btnUndo.Visible = false;
            lstStrax.btnEdit.Visible = true;
            lstStrax.btnView.Visible = true;
            lstStrax.btnSort.Visible = false;
            lstStrax.btnRefresh.Visible = false;
            lstStrax.btnDel.Visible = true;
            lstStrax.btnAdd.Visible = true;
            lstStrax.ucDockMenu = DockStyle.Right;

            lstStrax.ucViewMenu = true;

            // The second array gives the column keys, and the sort handler checks these names for
            // "dtDouble".
            lstStrax.FillDataSort(new recArray(), -1, new string[] { "Номер", "Наименование" }, new string[] { "name1", "name2" });
            lstStrax.SetWidth(150, 0);
        }

        /// <summary>
        /// Each row is keyed by ID_GOLOS and carries the record as its Tag, which the action
        /// handlers read back. currentId picks the row to select, while select and edit switch
        /// double-click selection and the action menu.
        /// </summary>
        public void InitData(long currentId, bool select, bool edit)
        {
            curStraxArr = objGOLOS.GetGolos();

            recArray list = new recArray();
            foreach (objGOLOS one in curStraxArr)
            {
                list.Add(one.ID_GOLOS, new string[] { one.NUM_GOLOS, one.NAME_GOLOS }, one);
            }

            lstStrax.FillData(list, currentId);
            lstStrax.ucDblClickSelect = select;
            lstStrax.ucViewMenu = edit;

        }

        private void lstStrax_SprActionEvent(euActionType action)
        {
            if (action == euActionType.atEdit)
            {
                if (lstStrax.Current != null)
                {
                    objGOLOS obj = lstStrax.Current.Tag as objGOLOS;


                    frmEditGolos form = new frmEditGolos();
                    // Opens the dialog with the record's current values; the add branch passes
                    // empty values, -1 and false instead.
                    form.InitData(obj.ACTUAL_GOLOS, obj.NAME_GOLOS, obj.NUM_GOLOS, obj.ID_GOLOS, true);

                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        obj.Update(form.OSN_ACTUAL, form.OSN_NUM, form.OSN_NAME);

                        lstStrax.EditData(new recRecord(obj.ID_GOLOS, new string[] { obj.NUM_GOLOS, obj.NAME_GOLOS }, obj));
                    }
                }
            }

            if (action == euActionType.atAdd)
            {
                frmEditGolos form = new frmEditGolos();
                form.InitData(false, "", "", -1, false);

                if (form.ShowDialog() == DialogResult.OK)
                {
                    objGOLOS obj = objGOLOS.Add(form.OSN_ACTUAL, form.OSN_NUM, form.OSN_NAME);
                    // Appending keeps the filter source in step with the grid; the null check
                    // covers a control whose InitData never ran.
                    if (curStraxArr != null) curStraxArr = curStraxArr.Concat(new objGOLOS[] { obj }).ToArray();

                    lstStrax.AddData(new recRecord(obj.ID_GOLOS, new string[] { obj.NUM_GOLOS, obj.NAME_GOLOS }, obj));
                }
            }

            if (action == euActionType.atDel)
            {
                if (lstStrax.Current != null)
                {
                    objGOLOS obj = lstStrax.Current.Tag as objGOLOS;
                    if (MessageBox.Show("Вы действительно хотите удалить запись?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        obj.Delete();
                        // The record is removed by reference, so only this exact object leaves the
                        // filter source.
                        if (curStraxArr != null) curStraxArr = curStraxArr.Where(g => g != obj).ToArray();
                        lstStrax.DeleteData(obj.ID_GOLOS);
                    }
                }
            }


            if (action == euActionType.atView)
            {
                if (lstStrax.Current != null)
                {
                    objGOLOS g = lstStrax.Current.Tag as objGOLOS;


                    if (g != null)
                    {
                        frmEditOtvetView form = new frmEditOtvetView();
                        form.InitData(objVOPROS.GetVOPROSS(g.ID_GOLOS), true);
                        form.ShowDialog();
                    }
                }

            }
        }

        /// <summary>
        /// Rebuilds the rows from curStraxArr with a case-insensitive substring match on
        /// NAME_GOLOS: the filter "ab" keeps "Cabin", and an empty filter keeps every record. The
        /// current row's Id, or -1 when there is none, is passed so FillData can keep it selected.
        /// </summary>
        private void ucText1_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            recArray list = new recArray();
            foreach (objGOLOS one in curStraxArr)
            {
                if (one.NAME_GOLOS.ToUpper().Contains(ucText1.ucTextValue.ToUpper()))
                    list.Add(one.ID_GOLOS, new string[] { one.NUM_GOLOS, one.NAME_GOLOS }, one);
            }

            long id = -1;
            if (lstStrax.Current != null) id = lstStrax.Current.Id;

            lstStrax.FillData(list, id);
        }

        /// <summary>
        /// Only columns whose name contains "dtDouble" are compared here, by the value
        /// clsBase.GetSortDouble gives for each cell's text. Other columns keep the grid's default
        /// order because Handled stays false.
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

        }

    }
}
