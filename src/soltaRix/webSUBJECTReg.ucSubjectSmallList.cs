/*
 * Lists the subjects that objSUBJECTSmall.GetSUBJECTSmallListL returns for one id and attaches
 * more. InitData must run first: it stores that id in ccId, which the Add handler writes into each
 * new document. Adding opens frmListSubjectSmall to pick an existing subject, then records an
 * objSUBJECT_DOC for it. It also appends the subject to the cache and grid. FindText filters the
 * cached list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using alvaVel;
using xmlControl;
using System.Security.Cryptography;

namespace soltaRix
{
    public partial class ucSubjectSmallList : UserControl
    {
        private List<objSUBJECTSmall> curStraxArr = null;
        /// <summary>
        /// Holds -1 until InitData sets it; the Add handler writes it as text into each new
        /// document.
        /// </summary>
        private long ccId = -1;

        public ucSubjectSmallList()
        {
            InitializeComponent();
            
            lstStrax.btnSave.Visible = false;
            lstStrax.btnUndo.Visible = false;
            lstStrax.btnEdit.Visible = false;
            lstStrax.btnView.Visible = false;
            lstStrax.btnSort.Visible = false;
            lstStrax.btnRefresh.Visible = false;
            lstStrax.btnDel.Visible = false;
            lstStrax.btnAdd.Visible = true;
            lstStrax.ucDockMenu = System.Windows.Forms.DockStyle.Right;
            lstStrax.ucViewMenu = true;
            lstStrax.FillDataSort(new recArray(), -1, new string[] { "Фамилия", "Имя", "Отчество", "СНИЛС" }, new string[] { "name1", "name2", "name3", "name4" });
            lstStrax.SetWidth(150, 3);
            curStraxArr = new List<objSUBJECTSmall>();            
        }

        /// <summary>
        /// currentId serves both as the query key and as the id handed to FillData; records are
        /// appended, so calling twice lists them twice.
        /// </summary>
        public void InitData(long currentId, bool select, bool edit)
        {
            ccId = currentId;
            curStraxArr.AddRange(objSUBJECTSmall.GetSUBJECTSmallListL(currentId));
            recArray re = new recArray();
            foreach (objSUBJECTSmall sm in curStraxArr)
            {
                re.Add(sm.ID, new string[] { sm.F_Subject, sm.I_Subject, sm.O_Subject, sm.SNILS }, sm);
            }
            lstStrax.FillData(re, currentId);
            lstStrax.ucDblClickSelect = select;
            lstStrax.ucViewMenu = edit;
        }

        /// <summary>
        /// Same filter as the other lists: fio is matched case-insensitively, and SNILS is matched
        /// with spaces and hyphens removed on both sides.
        /// </summary>
        public void FindText(string fio, string snils)
        {
            recArray re = new recArray();
            foreach (objSUBJECTSmall sm in curStraxArr)
            {
                if (sm.ToString(false).ToUpper().Contains(fio.ToUpper()) && sm.SNILS.Replace(" ", "").Replace("-", "").Contains(snils.Replace(" ", "").Replace("-", "")))
                    re.Add(sm.ID, new string[] { sm.F_Subject, sm.I_Subject, sm.O_Subject, sm.SNILS }, sm);
            }
            lstStrax.FillData(re, -1);
        }

        private void lstStrax_SprActionEvent(xmlControl.euActionType action)
        {
            if (action == euActionType.atAdd)
            {
                frmListSubjectSmall frm = new frmListSubjectSmall();
                // Opens the picker with -1, true, false; on OK the chosen row's Tag is taken as
                // the subject.
                frm.InitDataRuk(-1, true, false);
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    objSUBJECTSmall item = frm.Current.Tag as objSUBJECTSmall;                    

                    // Creates the document with the default dictDocUse and dictDocCheck values,
                    // the fixed value 3736, ccId as text, the current time and DateTime.MinValue,
                    // titled with a fixed prefix and ToString(true).
                    objSUBJECT_DOC.Add(item.ID, AllDictionary.GetDictionary().dictDocUse.Default, AllDictionary.GetDictionary().dictDocCheck.Default, 3736, ccId.ToString(), string.Empty, DateTime.Now, DateTime.MinValue, "Доверенность на " + item.ToString(true), "", "");
                    curStraxArr.Add(item);
                    lstStrax.AddData(new recRecord(item.ID, new string[] { item.F_Subject, item.I_Subject, item.O_Subject, item.SNILS }, item));                    
                }
            }            
        }
               
        private void ucText1_TextChangedEvent(object sender, bool chahged, bool ok)
        {            
        }

        /// <summary>
        /// Numeric comparison only for columns whose name contains "dtDouble"; elsewhere Handled
        /// stays false and the default order applies.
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
