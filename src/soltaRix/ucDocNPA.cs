/*
 * Shows the documents linked to one subject in a grid, with a detail pane below it and a filter
 * box above it. InitData loads the documents through objSUBJECT_DOC.GetDoc into curStraxArr and
 * keeps only one group: rows whose TYPE_USE is 4246 when bSro is set, and all other rows when it
 * is not. InitData must run before the filter is used, because InitDataFilter re-filters that
 * cached array rather than reloading it. Grid actions edit, add and delete records through
 * frmEditDocNPA and objSUBJECT_DOC, and update the grid and the cache together.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using alvaVel;
using xmlControl;
using soltaRix;

namespace soltaRix
{
    public partial class ucDocNPA : UserControl
    {
        /// <summary>
        /// Subject id passed to GetDoc when loading and to objSUBJECT_DOC.Add when creating a
        /// document.
        /// </summary>
        long curSUBJECTid = 0;
        /// <summary>
        /// Cache from the last InitData. It stays null until InitData runs; the filter loop, the
        /// add path and the delete path all read it.
        /// </summary>
        objSUBJECT_DOC[] curStraxArr = null;
        /// <summary>
        /// Only the edit action checks this flag; add and delete do not read it.
        /// </summary>
        bool bEdit = false;
        /// <summary>
        /// Picks which documents are shown and is passed on to the edit form. When set, new records
        /// start with type 4246.
        /// </summary>
        bool bSro = false; 
        
        public ucDocNPA()
        {
            InitializeComponent();

            // Of the grid toolbar buttons, only edit, add and delete are left visible.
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
            // Sets up the six columns with no rows. The two field names starting with "dtDate"
            // send those columns through the date comparison in lstStrax_SprSortedEvent.
            lstStrax.FillDataSort(new recArray(),-1,
                new string[] { "Тип", "Наименование", "Номер", "Дата", "Дата вступления", "Статус" },
                new string[] { "name1", "name2", "name3", "dtDate1", "dtDate2", "name4" });

            lstStrax.SetWidth(90, 2);
            lstStrax.SetWidth(90, 3);
            lstStrax.SetWidth(130, 4);
            lstStrax.SetWidth(90, 5);
        }

        /// <summary>
        /// Turns on the grid's menu buttons and the edit flag together.
        /// </summary>
        public void SetEnable(bool bEnable)
        {
            lstStrax.ucViewMenuButton = bEnable;
            bEdit = bEnable;
       }

        /// <summary>
        /// Reloads from storage on every call and remembers sro, so the filter later keeps the same
        /// group.
        /// </summary>
        public void InitData(bool sro)
        {
            bSro = sro;
            curStraxArr = objSUBJECT_DOC.GetDoc(curSUBJECTid);
            recArray recData = new recArray();
          

            foreach (objSUBJECT_DOC rec in curStraxArr)
            {
                if ((sro && rec.TYPE_USE == 4246) || (!sro && rec.TYPE_USE != 4246))
                {
                    System.Drawing.Color bColor = System.Drawing.Color.White;
                    // Records whose TYPE_CHECK is 1 get a light gray row; all others get white.
                    if (rec.TYPE_CHECK == 1) bColor = System.Drawing.Color.LightGray;

                    // The row key is the record id, and the strings follow the column order. The
                    // record itself is stored as the row Tag, which the selection and action
                    // handlers read back.
                    recData.Add(rec.ID, new string[] { rec.VIEW_TYPE_NPA, rec.NAME_DOC, rec.REK_IN, NullConvertor.DTtoSTR(rec.DATE_IN), NullConvertor.DTtoSTR(rec.DATE_USE), rec.VIEW_STATUS_NPA }, rec, bColor);
                }
            }

            lstStrax.FillData(recData,-1);
            lstStrax.ucViewMenu = true;
        }

        /// <summary>
        /// Rebuilds the grid from the cached array only. It keeps the same TYPE_USE group as
        /// InitData and adds a case-insensitive substring match on the name, the number and both
        /// date strings. The type and status columns are not searched. An empty filter keeps every
        /// row, because Contains("") is true.
        /// </summary>
        public void InitDataFilter()
        {
            recArray recData = new recArray();


            foreach (objSUBJECT_DOC rec in curStraxArr)
            {
                if ((bSro && rec.TYPE_USE == 4246) || (!bSro && rec.TYPE_USE != 4246))
                {
                    System.Drawing.Color bColor = System.Drawing.Color.White;
                    if (rec.TYPE_CHECK == 1) bColor = System.Drawing.Color.LightGray;

                    // Both sides are upper-cased, so a filter of "ab" matches a name "Cab".
                    if (rec.NAME_DOC.ToUpper().Contains(ucFilter.ucTextValue.ToUpper()) || rec.REK_IN.ToUpper().Contains(ucFilter.ucTextValue.ToUpper()) || NullConvertor.DTtoSTR(rec.DATE_IN).ToUpper().Contains(ucFilter.ucTextValue.ToUpper())
                     || NullConvertor.DTtoSTR(rec.DATE_USE).ToUpper().Contains(ucFilter.ucTextValue.ToUpper()))
                        recData.Add(rec.ID, new string[] { rec.VIEW_TYPE_NPA, rec.NAME_DOC, rec.REK_IN, NullConvertor.DTtoSTR(rec.DATE_IN), NullConvertor.DTtoSTR(rec.DATE_USE), rec.VIEW_STATUS_NPA }, rec, bColor);
                }
            }

            lstStrax.FillData(recData,-1);
            lstStrax.ucViewMenu = true;
        }

        private void lstStrax_SprActionEvent(euActionType action)
        {
            if(action== euActionType.atEdit)
            {
                // Editing needs a selected row and SetEnable(true) to have been called.
                if(lstStrax.Current != null && bEdit)
                {
                    objSUBJECT_DOC rec = lstStrax.Current.Tag as objSUBJECT_DOC;
                    frmEditDocNPA frm = new frmEditDocNPA();
                    frm.InitData(rec.TYPE_USE, rec.NAME_DOC, rec.REK_IN, rec.DATE_IN, rec.DESCRIPTION, rec.DATE_USE, rec.TYPE_CHECK, bSro);

                    if(frm.ShowDialog() == DialogResult.OK)
                    {
                        // Subject, REG and SER keep their current values. The row is then rebuilt
                        // from rec.
                        rec.Update(rec.ID_SUBJECT, frm.DOC_TYPE_USE, frm.DOC_STATUS_USE, 0, frm.DOC_NAME_DOC, frm.DOC_REC_IN, frm.DOC_DATE_IN, frm.DOC_DATE_USE, frm.DOC_DESC, 
                            rec.REG, rec.SER);
                        lstStrax.EditData(new recRecord(rec.ID, new string[] { rec.VIEW_TYPE_NPA, rec.NAME_DOC, rec.REK_IN, NullConvertor.DTtoSTR(rec.DATE_IN), NullConvertor.DTtoSTR(rec.DATE_USE), rec.VIEW_STATUS_NPA }, rec));
                    }
                }
            }
            
            if(action == euActionType.atAdd)
            {
                frmEditDocNPA frm = new frmEditDocNPA();
               
                // Outside the bSro group, the form opens with no type preset (-1).
                int docType = -1;
                if (bSro) docType = 4246;

                frm.InitData(docType, "", "", DateTime.MinValue, "", DateTime.MinValue, AllDictionary.GetDictionary().dictStatusNPA.Default, bSro);
                if(frm.ShowDialog() == DialogResult.OK)
                {
                    objSUBJECT_DOC rec = objSUBJECT_DOC.Add(curSUBJECTid, frm.DOC_TYPE_USE, frm.DOC_STATUS_USE, 0, frm.DOC_NAME_DOC, frm.DOC_REC_IN, frm.DOC_DATE_IN, frm.DOC_DATE_USE, frm.DOC_DESC, "", "");
                    // Appends the new record to the cache so that later filtering includes it.
                    Array.Resize(ref curStraxArr, curStraxArr.Length + 1);
                    curStraxArr[curStraxArr.Length - 1] = rec;
                    lstStrax.AddData(new recRecord(rec.ID, new string[] { rec.VIEW_TYPE_NPA, rec.NAME_DOC, rec.REK_IN, NullConvertor.DTtoSTR(rec.DATE_IN), NullConvertor.DTtoSTR(rec.DATE_USE), rec.VIEW_STATUS_NPA }, rec));
                    // Refreshes the detail pane for whichever row the grid now reports as current
                    // after AddData.
                    lstStrax_SprChangedEvent(lstStrax.Current);
                }
            }
            // Deletes only after the user confirms. The record is removed from storage, from the
            // grid and, by id, from the cache.
            if (action == euActionType.atDel)
            {
                if (lstStrax.Current != null)
                {
                    objSUBJECT_DOC rec = lstStrax.Current.Tag as objSUBJECT_DOC;
                    if (MessageBox.Show("Вы действительно хотите удалить запись?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        rec.Delete();
                        lstStrax.DeleteData(rec.ID);
                        curStraxArr = Array.FindAll(curStraxArr, x => x.ID != rec.ID);
                    }
                }
            }
        }

        /// <summary>
        /// Fills the detail pane from the selected row's record. It clears the pane and passes -1
        /// to the file control when there is no row or the row has no Tag.
        /// </summary>
        private void lstStrax_SprChangedEvent(recRecord current)
        {
            bool bOk = false;
            if(current != null)
                if(current.Tag != null)
                {
                    bOk = true;
                }

            if (bOk)
            {
                objSUBJECT_DOC rec = current.Tag as objSUBJECT_DOC;

                ucTypeName.ucTextValue = rec.NAME_DOC;
                ucTypeUse.ucTextValue = rec.VIEW_TYPE_NPA;
                ucRekIn.ucTextValue = rec.REK_IN;
                ucDateIN.ucTextValue = NullConvertor.DTtoSTR(rec.DATE_IN);
                ucDateUse.ucTextValue = NullConvertor.DTtoSTR(rec.DATE_USE);
                ucStatus.ucTextValue = rec.VIEW_STATUS_NPA;
                ucDescription.ucTextValue = rec.DESCRIPTION;
                ucFile1.SetFile(rec.ID);
            }
            else
            {
                ucTypeName.ucTextValue = String.Empty;
                ucTypeUse.ucTextValue = String.Empty;
                ucRekIn.ucTextValue = String.Empty;
                ucDateIN.ucTextValue = String.Empty;
                ucDateUse.ucTextValue = String.Empty;
                ucStatus.ucTextValue = String.Empty;
                ucDescription.ucTextValue = String.Empty;
                ucFile1.SetFile(-1);
            }

        }

        /// <summary>
        /// Custom comparison for columns whose name contains "dtDouble" or "dtDate". Both cells are
        /// parsed with clsBase, and SortResult is set to 1, -1 or 0. Any other column keeps the
        /// grid's default sort, because Handled stays false.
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

            if (e.Column.Name.Contains("dtDate"))
            {
                if (clsBase.GetSortDate(e.CellValue1.ToString()) > clsBase.GetSortDate(e.CellValue2.ToString())) e.SortResult = 1;
                if (clsBase.GetSortDate(e.CellValue1.ToString()) < clsBase.GetSortDate(e.CellValue2.ToString())) e.SortResult = -1;
                if (clsBase.GetSortDate(e.CellValue1.ToString()) == clsBase.GetSortDate(e.CellValue2.ToString())) e.SortResult = 0;
                e.Handled = true;
            }
        }     
              
        /// <summary>
        /// Every text change in the filter reruns InitDataFilter.
        /// </summary>
        private void ucFilter_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            InitDataFilter();
        }
    }
}
