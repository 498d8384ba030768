/*
 * Lists individuals by surname, first name, patronymic and SNILS, and lets the user add new ones
 * through frmEditSubjectSmall. InitData or InitDataRuk fills the in-memory list curStraxArr and
 * the grid from it. FindText then filters that list without going back to the data source. An
 * added individual goes into both the list and the grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using alvaVel;

using xmlControl;

namespace soltaRix
{
    public partial class ucSubjectSmall : UserControl
    {
        /// <summary>
        /// Backing list for FindText. It is created in the constructor and only appended to by the
        /// load methods and the add action.
        /// </summary>
        List<objSUBJECTSmall> curStraxArr = null;

        public ucSubjectSmall()
        {
            InitializeComponent();

            lstStrax.btnSave.Visible = false;
            lstStrax.btnUndo.Visible = false;
            lstStrax.btnEdit.Visible = false;
            lstStrax.btnView.Visible = false;
            lstStrax.btnSort.Visible = false;
            lstStrax.btnRefresh.Visible = false;
            lstStrax.btnDel.Visible = false;
            // Add is the only visible button, and it is the only action lstStrax_SprActionEvent
            // handles.
            lstStrax.btnAdd.Visible = true;

            lstStrax.ucDockMenu = DockStyle.Right;
            lstStrax.ucViewMenu = true;

            lstStrax.FillDataSort(new recArray(), -1, new string[] { "Фамилия", "Имя", "Отчество", "СНИЛС" }, new string[] { "name1", "name2", "name3", "name4" });

            lstStrax.SetWidth(150, 3);

            curStraxArr = new List<objSUBJECTSmall>();
        }

        /// <summary>
        /// Appends two sources in turn, GetSUBJECTSmallList for tsReal and then GetSUBJECTSmalls,
        /// and shows everything in curStraxArr. currentId goes to FillData, select sets
        /// double-click selection and edit sets menu visibility.
        /// </summary>
        public void InitData(long currentId, bool select, bool edit)
        {
            curStraxArr.AddRange(objSUBJECTSmall.GetSUBJECTSmallList(tpSubject.tsReal, true));
            curStraxArr.AddRange(objSUBJECTSmall.GetSUBJECTSmalls());

            recArray lst = new recArray();
            foreach (objSUBJECTSmall item in curStraxArr)
            {
                lst.Add(item.ID, new string[] { item.F_Subject, item.I_Subject, item.O_Subject, item.SNILS }, item);
            }
            lstStrax.FillData(lst, currentId);
            lstStrax.ucDblClickSelect = select;
            lstStrax.ucViewMenu = edit;
        }

        /// <summary>
        /// Same as InitData but appends only the GetSUBJECTSmallList source.
        /// </summary>
        public void InitDataRuk(long currentId, bool select, bool edit)
        {
            curStraxArr.AddRange(objSUBJECTSmall.GetSUBJECTSmallList(tpSubject.tsReal, true));

            recArray lst = new recArray();
            foreach (objSUBJECTSmall item in curStraxArr)
            {
                lst.Add(item.ID, new string[] { item.F_Subject, item.I_Subject, item.O_Subject, item.SNILS }, item);
            }
            lstStrax.FillData(lst, currentId);
            lstStrax.ucDblClickSelect = select;
            lstStrax.ucViewMenu = edit;
        }

        /// <summary>
        /// Rebuilds the grid from the rows whose ToString(false) contains fio, ignoring case, and
        /// whose SNILS contains snils, with spaces and hyphens stripped from both. For example, a
        /// SNILS of 123-456 789 becomes 123456789 and matches a snils of 456 789. Empty fio and
        /// snils keep every row. No row is preselected.
        /// </summary>
        public void FindText(string fio, string snils)
        {
            recArray lst = new recArray();
            foreach (objSUBJECTSmall item in curStraxArr)
            {
                if (item.ToString(false).ToUpper().Contains(fio.ToUpper()) && item.SNILS.Replace(" ", "").Replace("-", "").Contains(snils.Replace(" ", "").Replace("-", "")))
                    lst.Add(item.ID, new string[] { item.F_Subject, item.I_Subject, item.O_Subject, item.SNILS }, item);
            }
            lstStrax.FillData(lst, -1);
        }

        private void lstStrax_SprActionEvent(euActionType action)
        {
            if (action == euActionType.atAdd)
            {
                frmEditSubjectSmall frm = new frmEditSubjectSmall();
                // The dialog opens with all four fields blank.
                frm.InitData("", "", "", "");

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The created object's ID is used as the row key.
                    objSUBJECTSmall ot = objSUBJECTSmall.Add(frm.F, frm.I, frm.O, frm.SNILS);
                    // The new subject is added to curStraxArr and to the grid, so FindText
                    // will find it.
                    curStraxArr.Add(ot);
                    lstStrax.AddData(new recRecord(ot.ID, new string[] { ot.F_Subject, ot.I_Subject, ot.O_Subject, ot.SNILS }, ot));
                }
            }
        }

        private void ucText1_TextChangedEvent(object sender, bool chahged, bool ok)
        {
        }

        /// <summary>
        /// Only columns whose key contains dtDouble get the numeric comparison. The other columns
        /// keep the grid's default ordering.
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
