/*
 * Shows companies in a grid under a name filter and lets the user add, edit and delete them.
 * InitData or InitDataSmall loads every company into curStraxArr and fills the grid. The grid's
 * action event opens frmEditCompany or deletes a row, keeping both the grid and curStraxArr in
 * step. Pressing Enter in the filter rebuilds the grid from curStraxArr, so an Init method must
 * run first, because the array starts null. The three count columns sort numerically through the
 * grid's sort event.
 */
using System;
using System.Linq;
using alvaVel;
using xmlControl;
using System.Windows.Forms;

namespace soltaRix
{
    public partial class ucCompany : UserControl
    {
        /// <summary>
        /// Cache of loaded companies that the filter rebuilds the grid from, which is why add and
        /// delete also update it.
        /// </summary>
        private objCOMPANY[] curStraxArr = null;
        public ucCompany()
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
            lstStrax.ucDockMenu = DockStyle.Right;
            lstStrax.ucViewMenu = true;
            // Creates five empty columns; the "dtDouble" column names are what
            // lstStrax_SprSortedEvent looks for to sort counts as numbers.
            lstStrax.FillDataSort(new recArray(), -1, 
                new string[] { "Наименование", "Адрес", "Действующие", "Оплачиваемые", "Исключенные" },
                new string[] { "name1", "name2", "dtDouble1", "dtDouble2", "dtDouble3" });
            // Columns 2 to 4 are the three count columns.
            lstStrax.SetWidth(100, 2);
            lstStrax.SetWidth(100, 3);
            lstStrax.SetWidth(100, 4);
        }
        /// <summary>
        /// currentId is passed to FillData to pick the row that should be current after loading.
        /// </summary>
        public void InitData(long currentId)
        {
            curStraxArr = objCOMPANY.GetCOMPANY();
            recArray ra = new recArray();
            foreach (objCOMPANY st in curStraxArr)
            {
                ra.Add(st.ID, new string[] { st.NAME, st.ADRES, st.CountApp.ToString(), st.CountPay.ToString(), st.CountDel.ToString() }, st);
            }
            lstStrax.FillData(ra,currentId);
        }
        /// <summary>
        /// Loads the same companies as InitData but shows "-" in the count columns instead of
        /// reading CountApp, CountPay and CountDel; a later filter refill shows the real counts
        /// again.
        /// </summary>
        public void InitDataSmall(long currentId)
        {
            curStraxArr = objCOMPANY.GetCOMPANY();
            recArray ra = new recArray();
            foreach (objCOMPANY st in curStraxArr)
            {
                ra.Add(st.ID, new string[] { st.NAME,  st.ADRES, "-", "-", "-" }, st);
            }
            lstStrax.FillData(ra, currentId);
        }

        private void lstStrax_SprActionEvent(euActionType action)
        {
            if (action == euActionType.atEdit)
            {
                if (lstStrax.Current != null)
                {
                    // Tag carries the objCOMPANY that was stored with each record when the grid
                    // was filled.
                    objCOMPANY curStrax = lstStrax.Current.Tag as objCOMPANY;
                    frmEditCompany frm = new frmEditCompany();
                    frm.InitData(curStrax.NAME, curStrax.SHORTNAME, curStrax.ADRES, curStrax.URADRES, curStrax.TELEFON, curStrax.FAKS, curStrax.INN, curStrax.KPP,
                        curStrax.OGRN, curStrax.OGRNDATE, curStrax.KOL_VO_APPR, curStrax.rbCHECK, false);
                    // Changes are written only on OK; any other result leaves the company and its
                    // row untouched.
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        curStrax.Update(frm.WORK_NAME, frm.WORK_SHORT, frm.WORK_ADRES, frm.WORK_URADRES, frm.WORK_TELEFON, frm.WORK_FAKS, frm.WORK_INN, frm.WORK_KPP, 
                            frm.WORK_OGRN, frm.WORK_OGRN_DATE, frm.WORK_KOL_VO_APPR, frm.WORK_CHECK);
                        // Rebuilds the row from the company after Update so the grid shows the
                        // saved values.
                        lstStrax.EditData(new recRecord(curStrax.ID, new string[] { curStrax.NAME, curStrax.ADRES, curStrax.CountApp.ToString(), curStrax.CountPay.ToString(), curStrax.CountDel.ToString() }, curStrax));
                    }
                }
            }
            if (action == euActionType.atAdd)
            {
                frmEditCompany frm = new frmEditCompany();
                // A new company starts with empty text fields, DateTime.MinValue as the OGRN date
                // and both flags false.
                frm.InitData("","","","","","","","","",DateTime.MinValue,"",false,false);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    objCOMPANY strax = objCOMPANY.Add(frm.WORK_NAME, frm.WORK_SHORT, frm.WORK_ADRES, frm.WORK_URADRES, frm.WORK_TELEFON, frm.WORK_FAKS, frm.WORK_INN, frm.WORK_KPP, 
                        frm.WORK_OGRN, frm.WORK_OGRN_DATE, frm.WORK_KOL_VO_APPR, frm.WORK_CHECK);
                    lstStrax.AddData(new recRecord(strax.ID, new string[] { strax.NAME, strax.ADRES, strax.CountApp.ToString(), strax.CountPay.ToString(), strax.CountDel.ToString() }, strax));
                    // Appends the new company to the cache so a later filter still includes it;
                    // this needs curStraxArr to have been loaded by an Init method.
                    Array.Resize(ref curStraxArr, curStraxArr.Length + 1);
                    curStraxArr[curStraxArr.Length - 1] = strax;
                }
            }
            if (action == euActionType.atDel)
            {
                if (lstStrax.Current != null)
                {
                    objCOMPANY curStrax = lstStrax.Current.Tag as objCOMPANY;
                    // Deletion goes ahead only when the worker count is zero or less; otherwise a
                    // warning is shown and nothing changes.
                    int cnt = curStrax.GetCountCompanyWorker();
                    if (cnt <= 0)
                    {
                        if (MessageBox.Show("Вы действительно хотите удалить запись?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        {
                            curStrax.Delete();
                            lstStrax.DeleteData(curStrax.ID);
                            // Drops the company from the cache by ID so the filter cannot bring
                            // the deleted row back.
                            curStraxArr = Array.FindAll(curStraxArr, c => c.ID != curStrax.ID);
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("В организации есть работники. Удаление невозможно.", "Внимание", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing; filtering runs only when Enter raises TextEnterEvent.
        /// </summary>
        private void ucText1_TextChangedEvent(object sender, bool chahged, bool ok)
        {

        }

        /// <summary>
        /// Only the count columns get custom sorting; other columns keep the grid's default
        /// comparison. For example, "10" and "9" compare by text with "10" first, but as numbers 9
        /// comes first.
        /// </summary>
        private void lstStrax_SprSortedEvent(DataGridViewSortCompareEventArgs e)
        {
            if (e.Column.Name.Contains("dtDouble"))
            {
                if (clsBase.GetSortDouble(e.CellValue1.ToString()) > clsBase.GetSortDouble(e.CellValue2.ToString())) e.SortResult = 1;
                if (clsBase.GetSortDouble(e.CellValue1.ToString()) < clsBase.GetSortDouble(e.CellValue2.ToString())) e.SortResult = -1;
                // Exactly one of the three comparisons holds, so SortResult always ends as 1, -1
                // or 0.
                if (clsBase.GetSortDouble(e.CellValue1.ToString()) == clsBase.GetSortDouble(e.CellValue2.ToString())) e.SortResult = 0;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Matches the filter as a case-insensitive substring of NAME, so an empty filter shows
        /// every company.
        /// </summary>
        private void ucText1_TextEnterEvent(object sender, bool chahged, bool ok)
        {
            recArray ra = new recArray();
            foreach (objCOMPANY str in curStraxArr)
            {
                if (str.NAME.ToUpper().Contains(ucText1.ucTextValue.ToUpper())) ra.Add(str.ID, new string[] { str.NAME, str.ADRES, str.CountApp.ToString(), str.CountPay.ToString(), str.CountDel.ToString() }, str);
            }
            // Keeps the current row's Id so FillData can reselect it, or -1 when no row is
            // current.
            long Id = -1;
            if (lstStrax.Current != null) Id = lstStrax.Current.Id;
            lstStrax.FillData(ra, Id);
        }
    }
}
