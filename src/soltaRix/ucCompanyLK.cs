/*
 * Lists the companies tied to one subject in a sortable grid and lets the user add, edit, delete
 * and filter them by name. InitData loads every company into curStraxArr but shows only those
 * whose KOL_VO_APPR equals the subject's ID as a string. The name filter later re-scans that
 * array, so the add and delete branches keep it in step with the grid. Add and edit both go
 * through frmEditCompany and always write the subject's ID into the link field.
 */
using System;
using System.Windows.Forms;

using soltaRix;
using alvaVel;
using xmlControl;

namespace soltaRix
{
    public partial class ucCompanyLK : UserControl
    {
        /// <summary>
        /// Full company list from the last GetCOMPANY call, covering all subjects, plus later
        /// additions. The name filter reads from it.
        /// </summary>
        private objCOMPANYTEMP[] curStraxArr = null;
        private objSUBJECT curSubj = null;

        public ucCompanyLK()
        {
            InitializeComponent();

            lstStrax.btnSave.Visible =  false;
            lstStrax.btnUndo.Visible = false;
            lstStrax.btnEdit.Visible = true;
            lstStrax.btnView.Visible = false;
            lstStrax.btnSort.Visible = false;
            lstStrax.btnRefresh.Visible = false;
            lstStrax.btnDel.Visible = true;
            lstStrax.btnAdd.Visible = true;

            lstStrax.ucDockMenu = DockStyle.Right;
            lstStrax.ucViewMenu = true;

            // The three count columns are named dtDouble1 to dtDouble3 so lstStrax_SprSortedEvent
            // can recognise them. Every row fills them with "0".
            lstStrax.FillDataSort(new recArray(), -1, new string[] { "Наименование", "Адрес", "Действующие", "Оплачиваемые", "Исключенные" }, new string[] { "name1", "name2", "dtDouble1", "dtDouble2", "dtDouble3" });
            lstStrax.SetWidth(100, 2);
            lstStrax.SetWidth(100, 3);
            lstStrax.SetWidth(100, 4);
        }    

        /// <summary>
        /// cursubj must be non-null, because its ID is read for each company. currentId is handed
        /// to FillData along with the rows.
        /// </summary>
        public void InitData(long currentId, objSUBJECT cursubj)
        {
            curSubj = cursubj;
            curStraxArr = objCOMPANYTEMP.GetCOMPANY();
            recArray arr = new recArray();
            foreach (objCOMPANYTEMP str in curStraxArr)
            {
                if (str.KOL_VO_APPR == cursubj.ID.ToString())
                    arr.Add(str.ID, new string[] { str.NAME, str.ADRES, "0", "0", "0" }, str);                
            }
            lstStrax.FillData(arr, currentId);
        }

        private void lstStrax_SprActionEvent(euActionType action)
        {
            if (action == euActionType.atEdit)
            {
                if (lstStrax.Current != null)
                {
                    // The row's Tag is the same object held in curStraxArr, so updating it also
                    // changes what the filter later finds.
                    objCOMPANYTEMP curCompany = lstStrax.Current.Tag as objCOMPANYTEMP;

                    frmEditCompany frmList = new frmEditCompany();
                    frmList.InitData(curCompany.NAME, "", curCompany.ADRES, curCompany.URADRES, curCompany.TELEFON, curCompany.FAKS, curCompany.INN, curCompany.KPP, curCompany.OGRN, curCompany.OGRNDATE, curCompany.KOL_VO_APPR, curCompany.rbCHECK, true);
                    if(frmList.ShowDialog()==DialogResult.OK)
                    {
                        // Passing curSubj.ID keeps the company linked to this subject, whatever
                        // the form holds for that field.
                        curCompany.Update(frmList.WORK_NAME, frmList.WORK_ADRES, frmList.WORK_URADRES, frmList.WORK_TELEFON, frmList.WORK_FAKS, frmList.WORK_INN, frmList.WORK_KPP, frmList.WORK_OGRN, frmList.WORK_OGRN_DATE, curSubj.ID.ToString(), frmList.WORK_CHECK);
                        lstStrax.EditData(new recRecord(curCompany.ID, new string[] { curCompany.NAME, curCompany.ADRES, "0", "0", "0" }, curCompany));
                    }
                }
            }
            if (action == euActionType.atAdd)
            {
                frmEditCompany frmList = new frmEditCompany();
                frmList.InitData("", "", "", "", "", "", "", "", "", DateTime.MinValue, "", false, true);
                if (frmList.ShowDialog() == DialogResult.OK)
                {
                    objCOMPANYTEMP curCompany = objCOMPANYTEMP.Add(frmList.WORK_NAME, frmList.WORK_ADRES, frmList.WORK_URADRES, frmList.WORK_TELEFON, frmList.WORK_FAKS, frmList.WORK_INN, frmList.WORK_KPP, frmList.WORK_OGRN, frmList.WORK_OGRN_DATE, curSubj.ID.ToString(), frmList.WORK_CHECK);
                    lstStrax.AddData(new recRecord(curCompany.ID, new string[] { curCompany.NAME, curCompany.ADRES, "0", "0", "0" }, curCompany));
                    // Appending keeps the new company visible to the name filter.
                    Array.Resize(ref curStraxArr, curStraxArr.Length + 1);
                    curStraxArr[curStraxArr.Length - 1] = curCompany;
                }
            }
            if (action == euActionType.atDel)
            {
                if (lstStrax.Current != null)
                {
                    objCOMPANYTEMP curCompany = lstStrax.Current.Tag as objCOMPANYTEMP;
                    if (MessageBox.Show("Вы действительно хотите удалить запись?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        curCompany.Delete();
                        lstStrax.DeleteData(curCompany.ID);
                        // Removing by ID stops the filter from bringing a deleted company back.
                        curStraxArr = Array.FindAll(curStraxArr, c => c.ID != curCompany.ID);
                    }                    
                }
            }
        }

        private void ucText1_TextChangedEvent(object sender, bool chahged, bool ok)
        {
           
        }

        /// <summary>
        /// Only the dtDouble columns are handled here, by comparing clsBase.GetSortDouble of each
        /// cell's text instead of the text itself. Other columns leave Handled false and keep the
        /// grid's own ordering.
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

        /// <summary>
        /// Rebuilds the grid from curStraxArr on Enter. A company is shown when it belongs to
        /// curSubj and its name contains the filter text, compared in upper case, so "abc" matches
        /// "ABC Ltd". An empty filter shows all of the subject's companies, and the current row's
        /// Id is passed on to keep the selection.
        /// </summary>
        private void ucText1_TextEnterEvent(object sender, bool chahged, bool ok)
        {
            recArray arr = new recArray();
            foreach (objCOMPANYTEMP str in curStraxArr)
            {
                if (curSubj != null && str.KOL_VO_APPR == curSubj.ID.ToString() && str.NAME.ToUpper().Contains(ucText1.ucTextValue.ToUpper()))
                    arr.Add(str.ID, new string[] { str.NAME, str.ADRES, "0", "0", "0" }, str);
            }
            long id = -1;
            if (lstStrax.Current != null)
                id = lstStrax.Current.Id;
            lstStrax.FillData(arr, id);
        }

       
    }
}
