/*
 * Lists the questions for one GolosId in a sortable grid, showing number, text and decision, and
 * lets the user edit, add or delete them through frmEditVopros. InitData loads the questions for a
 * GolosId and remembers it as the parent for new ones. Every action saves through the objVOPROS
 * object first, then patches the one grid row instead of reloading. Numbers in the first column
 * sort numerically.
 */
using System;
using System.Windows.Forms;

using alvaVel;
using xmlControl;
namespace soltaRix
{
    public partial class ucVopros : UserControl
    {
        private objVOPROS[] curStraxArr = null;

        /// <summary>
        /// Parent id for new questions. It is -1 until InitData runs, so InitData must come before
        /// any add.
        /// </summary>
        private Int64 CurrentGolosId = -1;
        public ucVopros ( )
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
            lstStrax.FillDataSort(new recArray(), -1, new string[] { "Номер", "Вопрос", "Решение" }, new string[] { "dtDouble1", "name2", "name3" });


            lstStrax.SetWidth(60, 0);
        }
        /// <summary>
        /// currentId is passed to FillData along with the rows. select enables double-click
        /// selection, and edit shows or hides the action menu.
        /// </summary>
        public void InitData(Int64 currentId, Int64 GolosId, bool select, bool edit)
        {
            CurrentGolosId = GolosId;
            curStraxArr = objVOPROS.GetVOPROSS(GolosId);
            recArray recs = new recArray();

            foreach (objVOPROS r in curStraxArr)
            {
                recs.Add(r.ID_VOPROS, new string[] {
                        r.NUM_VOPROS.ToString(),
                        r.NAME_VOPROS, 
                        r.RES_VOPROS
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
                    objVOPROS curRec = lstStrax.Current.Tag as objVOPROS;
                    frmEditVopros frm = new frmEditVopros();
                    frm.InitData(curRec.NUM_VOPROS, curRec.NAME_VOPROS, curRec.RES_VOPROS, 
                        curRec.VARIANT1, curRec.VARIANT2, curRec.VARIANT3);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // The record's own ID_GOLOS is passed back, so an edit keeps the question
                        // under the same parent. The row is then rebuilt from curRec.
                        curRec.Update(curRec.ID_GOLOS, frm.OSN_NUM, frm.OSN_NAME, frm.OSN_RES, 
                            frm.VARIANT1, frm.VARIANT2, frm.VARIANT3);
                        lstStrax.EditData(new recRecord(curRec.ID_VOPROS, new string[] {
                        curRec.NUM_VOPROS.ToString(),
                        curRec.NAME_VOPROS,  
                        curRec.RES_VOPROS}, curRec));
                    }
                }

            }
            if (action == euActionType.atAdd)
            {
                frmEditVopros frm = new frmEditVopros();
                // A blank new question gets int.MinValue as its number, empty text and result, and
                // the three default variants.
                frm.InitData(int.MinValue, "", "",
                    "За", "Против", "Воздержался");
                if (frm.ShowDialog() == DialogResult.OK)
                {

                    // The row is built from the returned object, so it carries the new ID_VOPROS.
                    objVOPROS rec = objVOPROS.Add(CurrentGolosId,
                        frm.OSN_NUM, frm.OSN_NAME, frm.OSN_RES,
                        frm.VARIANT1, frm.VARIANT2, frm.VARIANT3);
                    lstStrax.AddData(new recRecord(rec.ID_VOPROS, new string[] { 
                        rec.NUM_VOPROS.ToString(),
                        rec.NAME_VOPROS, 
                        rec.RES_VOPROS}, rec));
                }
            }
            if (action == euActionType.atDel)
            {
                if (lstStrax.Current != null)
                {
                    objVOPROS curRec = lstStrax.Current.Tag as objVOPROS;
                    // Yes is the default button; curRec.Delete runs before the row is removed by
                    // ID_VOPROS.
                    if (MessageBox.Show("Вы действительно хотите удалить запись?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        curRec.Delete();

                        lstStrax.DeleteData(curRec.ID_VOPROS);
                    }
                }
            }

        }
        #endregion

        private void ucText1_TextChangedEvent(object sender, bool chahged, bool ok)
        {

        }

        /// <summary>
        /// Only columns whose name contains "dtDouble" are handled here. The three checks compare
        /// clsBase.GetSortDouble of both cells' text, so values 12 and 7 give 1 and equal values
        /// give 0. Handled then replaces the grid's default comparison.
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
