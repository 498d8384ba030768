/*
 * Lists people in a grid filled from objSUBJECTSmall.GetSUBJECTSmallListRuk, colouring rows by
 * COUNT_VZ and COUNT_STAG, and lets the user add new ones. The constructor builds six columns and
 * leaves Add as the only visible toolbar button. InitDataRuk loads curStraxArr and the grid.
 * FindText filters that cache without another query.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using alvaVel;
using xmlControl;
using System.Security.Cryptography;

namespace soltaRix
{
    public partial class ucSubjectSmallSt : UserControl
    {
        /// <summary>
        /// Cache that FindText searches; InitDataRuk and the Add handler append to it, and nothing
        /// here clears it.
        /// </summary>
        private List<objSUBJECTSmall> curStraxArr = null;
        
        public ucSubjectSmallSt()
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
            // Sets the six headers on an empty record set; every row added later must supply six
            // strings in this order.
            lstStrax.FillDataSort(new recArray(), -1, new string[] { "Фамилия", "Имя", "Отчество", "СНИЛС", "Кол-во стажеров", " Взыскания" }, new string[] { "name1", "name2", "name3", "name4", "name5", "name6" });
            lstStrax.SetWidth(110, 3);
            curStraxArr = new List<objSUBJECTSmall>();            
        }
        
        /// <summary>
        /// Appends to curStraxArr instead of replacing it, so a second call lists each subject
        /// twice.
        /// </summary>
        public void InitDataRuk(long currentId, bool select, bool edit)
        {
            curStraxArr.AddRange(objSUBJECTSmall.GetSUBJECTSmallListRuk(tpSubject.tsReal, true));
            recArray re = new recArray();
            foreach (objSUBJECTSmall sm in curStraxArr)
            {
                // The green check runs last, so a row with COUNT_STAG 3 and COUNT_VZ 1 ends up
                // LightGreen, not LightPink; rows matching neither stay white.
                Color c = Color.White;
                if (sm.COUNT_VZ > 0) c = Color.LightPink;
                if (sm.COUNT_STAG > 2) c = Color.LightGreen;
                re.Add(sm.ID, new string[] { sm.F_Subject, sm.I_Subject, sm.O_Subject, sm.SNILS, sm.COUNT_STAG.ToString(), sm.TXT_VZ }, sm, c);
            }
            lstStrax.FillData(re, currentId);
            lstStrax.ucDblClickSelect = select;
            lstStrax.ucViewMenu = edit;
        }

        /// <summary>
        /// A row passes only if ToString(false) contains fio, ignoring case, and SNILS contains
        /// snils, both with spaces and hyphens removed; empty inputs match every row. Example:
        /// snils "123-456" becomes "123456" and matches "123 456 789 01".
        /// </summary>
        public void FindText(string fio, string snils)
        {
            recArray re = new recArray();
            foreach (objSUBJECTSmall sm in curStraxArr)
            {
                Color c = Color.White;
                if (sm.COUNT_VZ > 0) c = Color.LightPink;
                if (sm.COUNT_STAG > 2) c = Color.LightGreen;
                if (sm.ToString(false).ToUpper().Contains(fio.ToUpper()) && sm.SNILS.Replace(" ", "").Replace("-", "").Contains(snils.Replace(" ", "").Replace("-", "")))
                    re.Add(sm.ID, new string[] { sm.F_Subject, sm.I_Subject, sm.O_Subject, sm.SNILS, sm.COUNT_STAG.ToString(), sm.TXT_VZ }, sm, c);
            }
            lstStrax.FillData(re, -1);
        }

        /// <summary>
        /// Handles only Add: the dialog's entry is saved through objSUBJECTSmall.Add, cached so
        /// FindText sees it, and appended with the same colour rule.
        /// </summary>
        private void lstStrax_SprActionEvent(xmlControl.euActionType action)
        {
            if (action == euActionType.atAdd)
            {
                frmEditSubjectSmall frm = new frmEditSubjectSmall();
                frm.InitData("", "", "", "");
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    objSUBJECTSmall item = objSUBJECTSmall.Add(frm.F, frm.I, frm.O, frm.SNILS);
                    curStraxArr.Add(item);
                    Color c = Color.White;
                    if (item.COUNT_VZ > 0) c = Color.LightPink;
                    if (item.COUNT_STAG > 2) c = Color.LightGreen;
                    lstStrax.AddData(new recRecord(item.ID, new string[] { item.F_Subject, item.I_Subject, item.O_Subject, item.SNILS, item.COUNT_STAG.ToString(), item.TXT_VZ }, item,c));
                    
                }
            }            
        }
       
        private void ucText1_TextChangedEvent(object sender, bool chahged, bool ok)
        {
        }

        /// <summary>
        /// Columns whose name contains "dtDouble" are compared as numbers via
        /// clsBase.GetSortDouble; other columns keep the grid's default order because Handled stays
        /// false.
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
