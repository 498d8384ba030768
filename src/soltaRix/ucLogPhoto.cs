/*
 * Lists log items that carry photos, filtered by readiness and date, for picking one. InitData
 * reloads the items and keeps them in curStraxArr. It shows an item only if it passes the
 * readiness and date filter, its subject has a '1' at a set position of Password_Subject, and a
 * file check on that subject succeeds. FindText filters the cached list again without reloading,
 * using only the readiness and date filter. Selecting, viewing or editing a row raises
 * ObjSelectEvent with a null sender, so subscribers read the chosen row from the public lstStrax.
 * A sort handler compares date-keyed columns by value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Forms;

namespace soltaRix
{
    public partial class ucLogPhoto : UserControl
    {
        public event SelectEvent ObjSelectEvent;
        /// <summary>
        /// Every caller in this control passes null, so handlers get no row through the argument.
        /// </summary>
        protected virtual void OnSelectEvent(object sender)
        {
            if (ObjSelectEvent != null)
                this.ObjSelectEvent(sender);
        }

        /// <summary>
        /// Created in the constructor so that InitData can Clear it on its first call; FindText
        /// reads it as last loaded.
        /// </summary>
        List<objLogItem> curStraxArr = null;

        public ucLogPhoto()
        {
            InitializeComponent();

            lstStrax.btnSave.Visible = false;
            lstStrax.btnUndo.Visible = false;
            lstStrax.btnEdit.Visible = false;
            lstStrax.btnView.Visible = true;
            lstStrax.btnSort.Visible = false;
            lstStrax.btnRefresh.Visible = false;
            lstStrax.btnDel.Visible = false;
            lstStrax.btnAdd.Visible = true;
            lstStrax.ucDockMenu = DockStyle.Right;
            lstStrax.ucViewMenu = false;
            // Uses the sortable fill, so the column keys matter: "dtDate5" contains "dtDate",
            // which sends that column through lstStrax_SprSortedEvent.
            lstStrax.FillDataSort(new xmlControl.recArray(), -1, 
                new string[] { "Фамилия", "Имя", "Отчество", "Номер", "Дата", "Удостоверение"},
                new string[] { "name1", "name2", "name3", "name4", "dtDate5", "name5"});
            lstStrax.SetWidth(90, 3);
            lstStrax.SetWidth(90, 4);
            lstStrax.SetWidth(150, 5);

            curStraxArr = new List<objLogItem>();
        }


        /// <summary>
        /// currentId selects the row passed to FillData, select turns on double-click selection,
        /// and edit shows the menu. all and date drive the same filter that FindText uses.
        /// </summary>
        public void InitData(long currentId, bool select, bool edit, bool all, DateTime date)
        {
            // Overrides the view button that the designer turns on.
            lstStrax.ucViewButton = false;

            curStraxArr.Clear();
            curStraxArr.AddRange(objLogItem.GetPhotos());
            xmlControl.recArray arr = new xmlControl.recArray();
            foreach (objLogItem lg in curStraxArr)
                if ((all ||  (!all && !lg.prCheckUdo))  && lg.DATE.Date >= date.Date)
                {
                    bool bPropis = false;
                    objSUBJECT subj = objSUBJECT.GetSUBJECT(lg.ID_SUBJECT);
                    if (subj != null)
                    {                        
                        string passSubj = subj.Password_Subject;
                        // The length check keeps the index in range: a string of 11 characters or
                        // fewer leaves bPropis false.
                        if (passSubj.Length > 11)
                            bPropis = (passSubj[11] == '1');
                    }
                    if (bPropis)
                    {
                        // The key is the subject ID offset by 8000000; for ID_SUBJECT 15 it is
                        // 8000015.
                        bool flSert = objFILE.GetCheckDOC(8000000 + lg.ID_SUBJECT);
                        if (flSert)
                            arr.Add(-1,
                                new string[] { lg.F_NAME, lg.I_NAME, lg.O_NAME, lg.NUM_REESTR, 
                                NullConvertor.DTtoSTR(lg.DATE), (lg.prCheckUdo ? "Готово":"Не готово")}, 
                                lg);
                    }
                }
            lstStrax.FillData(arr, currentId);

            lstStrax.ucDblClickSelect = select;
            lstStrax.ucViewMenu = edit;
        }

        public void FindText(bool all, DateTime date)
        {
            xmlControl.recArray arr = new xmlControl.recArray();
            // The subject and file checks of InitData are not applied here, so this list can
            // contain items that InitData left out.
            foreach (objLogItem lg in curStraxArr)
                if ((all ||  (!all && !lg.prCheckUdo)) && lg.DATE.Date >= date.Date)
                    arr.Add(-1,
                        new string[] { lg.F_NAME, lg.I_NAME, lg.O_NAME, lg.NUM_REESTR, 
                            NullConvertor.DTtoSTR(lg.DATE), (lg.prCheckUdo ? "Готово":"Не готово")}, 
                        lg);
            lstStrax.FillData(arr, -1);
        }


        /// <summary>
        /// Edit and view both raise the same select event.
        /// </summary>
        private void lstStrax_SprActionEvent(xmlControl.euActionType action)
        {
            if ((action == xmlControl.euActionType.atEdit) 
                || (action == xmlControl.euActionType.atView))
            {
                this.OnSelectEvent(null);
            }
        }

        private void ucText1_TextChangedEvent(object sender, bool chahged, bool ok)
        {
        }

        /// <summary>
        /// Only column names containing "dtDouble" or "dtDate" are compared here, through clsBase
        /// parsing, and marked Handled. Any other column keeps the grid's default comparison.
        /// </summary>
        private void lstStrax_SprSortedEvent(DataGridViewSortCompareEventArgs e)
        {
            if (e.Column.Name.Contains("dtDouble"))
            {
                if (clsBase.GetSortDouble(e.CellValue1.ToString()) > clsBase.GetSortDouble(e.CellValue2.ToString()))
                    e.SortResult = 1;
                if (clsBase.GetSortDouble(e.CellValue1.ToString()) < clsBase.GetSortDouble(e.CellValue2.ToString()))
                    e.SortResult = -1;
                if (clsBase.GetSortDouble(e.CellValue1.ToString()) == clsBase.GetSortDouble(e.CellValue2.ToString()))
                    e.SortResult = 0;
                e.Handled = true;
            }
            if (e.Column.Name.Contains("dtDate"))
            {
                if (clsBase.GetSortDate(e.CellValue1.ToString()) > clsBase.GetSortDate(e.CellValue2.ToString()))
                    e.SortResult = 1;
                if (clsBase.GetSortDate(e.CellValue1.ToString()) < clsBase.GetSortDate(e.CellValue2.ToString()))
                    e.SortResult = -1;
                if (clsBase.GetSortDate(e.CellValue1.ToString()) == clsBase.GetSortDate(e.CellValue2.ToString()))
                    e.SortResult = 0;
                e.Handled = true;
            }

        }

        /// <summary>
        /// A row selection is passed on as the same null-sender select event.
        /// </summary>
        private void lstStrax_SprSelectEvent(alvaVel.recRecord current)
        {
            OnSelectEvent(null);
        }        
    }
}
