/*
 * Works like the individuals list in ucSubjectSmall, but loads through the D variants of the
 * queries and adds membership text and a COUNT_D column. Add creates a new individual through
 * frmEditSubjectSmall and puts it in both curStraxArr and the grid. View or edit opens
 * frmListSubjectSmallList for the selected row. FindText filters the in-memory list by name and
 * SNILS.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using alvaVel;

using xmlControl;

namespace soltaRix
{
    /// <summary>
    /// СПРАВОЧНИК ФИЗ.ЛИЦ
    /// </summary>
    public partial class ucSubjectSmallDov : UserControl
    {
        /// <summary>
        /// Backing list for FindText. It is created in the constructor and only appended to.
        /// </summary>
        List<objSUBJECTSmall> curStraxArr = null;

        public ucSubjectSmallDov()
        {
            InitializeComponent();

            lstStrax.btnSave.Visible = false;
            lstStrax.btnUndo.Visible = false;
            lstStrax.btnEdit.Visible = false;
            // View and add are the visible buttons. The atEdit branch below shares the view path.
            lstStrax.btnView.Visible = true;
            lstStrax.btnSort.Visible = false;
            lstStrax.btnRefresh.Visible = false;
            lstStrax.btnDel.Visible = false;
            lstStrax.btnAdd.Visible = true;

            lstStrax.ucDockMenu = DockStyle.Right;
            lstStrax.ucViewMenu = true;

            // The count column's key, dtDouble11, contains dtDouble, so lstStrax_SprSortedEvent
            // compares that column through GetSortDouble and not by its text.
            lstStrax.FillDataSort(new recArray(), -1, new string[] { "Фамилия", "Имя", "Отчество", "СНИЛС", "Членство", "Кол-во" }, new string[] { "name1", "name2", "name3", "name4", "name5", "dtDouble11" });

            lstStrax.SetWidth(150, 3);

            curStraxArr = new List<objSUBJECTSmall>();
        }

        /// <summary>
        /// Appends GetSUBJECTSmallListD for tsReal and then GetSUBJECTSmallsD, and shows all of
        /// curStraxArr with six cells per row in column order.
        /// </summary>
        public void InitData(long currentId, bool select, bool edit)
        {
            curStraxArr.AddRange(objSUBJECTSmall.GetSUBJECTSmallListD(tpSubject.tsReal, true));
            curStraxArr.AddRange(objSUBJECTSmall.GetSUBJECTSmallsD());

            recArray lst = new recArray();
            foreach (objSUBJECTSmall item in curStraxArr)
            {
                lst.Add(item.ID, new string[] { item.F_Subject, item.I_Subject, item.O_Subject, item.SNILS, item.SRO_TXT, item.COUNT_D.ToString() }, item);
            }
            lstStrax.FillData(lst, currentId);
            lstStrax.ucDblClickSelect = select;
            lstStrax.ucViewMenu = edit;
        }

        /// <summary>
        /// Same filter as in ucSubjectSmall. Spaces and hyphens are stripped from both SNILS values
        /// before the substring test, and the name test ignores case. The filtered rows keep all
        /// six cells.
        /// </summary>
        public void FindText(string fio, string snils)
        {
            recArray lst = new recArray();
            foreach (objSUBJECTSmall item in curStraxArr)
            {
                if (item.ToString(false).ToUpper().Contains(fio.ToUpper()) && item.SNILS.Replace(" ", "").Replace("-", "").Contains(snils.Replace(" ", "").Replace("-", "")))
                    lst.Add(item.ID, new string[] { item.F_Subject, item.I_Subject, item.O_Subject, item.SNILS, item.SRO_TXT, item.COUNT_D.ToString() }, item);
            }
            lstStrax.FillData(lst, -1);
        }

        private void lstStrax_SprActionEvent(euActionType action)
        {
            if (action == euActionType.atAdd)
            {
                frmEditSubjectSmall frm = new frmEditSubjectSmall();
                frm.InitData("", "", "", "");

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    objSUBJECTSmall ot = objSUBJECTSmall.Add(frm.F, frm.I, frm.O, frm.SNILS);
                    // The new subject goes into curStraxArr as well as the grid, so FindText will
                    // find it.
                    curStraxArr.Add(ot);
                    lstStrax.AddData(new recRecord(ot.ID, new string[] { ot.F_Subject, ot.I_Subject, ot.O_Subject, ot.SNILS, ot.SRO_TXT, ot.COUNT_D.ToString() }, ot));
                }
            }

            // Passes the selected row's Id, or -1 when nothing is selected, to
            // frmListSubjectSmallList. The dialog result is not checked and this grid is not
            // reloaded afterwards.
            if (action == euActionType.atView || action == euActionType.atEdit)
            {
                long currentId = -1;
                if (lstStrax.Current != null) currentId = lstStrax.Current.Id;
                frmListSubjectSmallList frm = new frmListSubjectSmallList();
                frm.InitData(currentId, false, true);
                frm.ShowDialog();
            }
        }

        private void ucText1_TextChangedEvent(object sender, bool chahged, bool ok)
        {
        }

        /// <summary>
        /// Handles only dtDouble columns, which here means the count column, and sets Handled so
        /// SortResult decides the order.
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
