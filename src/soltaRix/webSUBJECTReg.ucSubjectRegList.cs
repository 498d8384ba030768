/*
 * Lists registered accounts from webSUBJECTReg.GetSUBJECTSmalls in a five-column grid and adds or
 * edits them through frmEditSubjectSmallReg. The constructor leaves only the Add and Edit buttons
 * visible. InitData caches the records in curStraxArr and fills the grid, and FindText filters
 * that cache. Saved additions and edits go straight into the grid without a reload.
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
    public partial class ucSubjectRegList : UserControl
    {
        private List<webSUBJECTReg> curStraxArr = null;
        private long ccId = -1;

        public ucSubjectRegList()
        {
            InitializeComponent();

            lstStrax.btnSave.Visible = false;
            lstStrax.btnUndo.Visible = false;
            lstStrax.btnEdit.Visible = true;
            lstStrax.btnView.Visible = false;
            lstStrax.btnSort.Visible = false;
            lstStrax.btnRefresh.Visible = false;
            lstStrax.btnDel.Visible = false;
            lstStrax.btnAdd.Visible = true;
            lstStrax.ucDockMenu = System.Windows.Forms.DockStyle.Right;
            lstStrax.ucViewMenu = true;
            // Rows put REGION first and SNILS in the last column, under the login header; the edit
            // dialog receives SNILS in the same position the Add call fills from frm.Login.
            lstStrax.FillDataSort(new recArray(), -1, new string[] { "Субъект", "Фамилия", "Имя", "Отчество", "Логин" }, new string[] { "name0", "name1", "name2", "name3", "name4" });
            lstStrax.SetWidth(150, 4);
            curStraxArr = new List<webSUBJECTReg>();            
        }

        /// <summary>
        /// Stores currentId in ccId and passes it to FillData; fetched records are appended to the
        /// cache, so repeated calls duplicate them.
        /// </summary>
        public void InitData(long currentId, bool select, bool edit)
        {
            ccId = currentId;
            curStraxArr.AddRange(webSUBJECTReg.GetSUBJECTSmalls());
            recArray re = new recArray();
            foreach (webSUBJECTReg sm in curStraxArr)
            {
                re.Add(sm.ID, new string[] { sm.REGION, sm.F_Subject, sm.I_Subject, sm.O_Subject, sm.SNILS }, sm);
            }
            lstStrax.FillData(re, currentId);
            lstStrax.ucDblClickSelect = select;
            lstStrax.ucViewMenu = edit;
        }

        /// <summary>
        /// Case-insensitive fio match against ToString(false) plus SNILS match with spaces and
        /// hyphens stripped; empty strings keep every cached row.
        /// </summary>
        public void FindText(string fio, string snils)
        {
            recArray re = new recArray();
            foreach (webSUBJECTReg sm in curStraxArr)
            {
                if (sm.ToString(false).ToUpper().Contains(fio.ToUpper()) && sm.SNILS.Replace(" ", "").Replace("-", "").Contains(snils.Replace(" ", "").Replace("-", "")))
                    re.Add(sm.ID, new string[] { sm.REGION, sm.F_Subject, sm.I_Subject, sm.O_Subject, sm.SNILS }, sm);
            }
            lstStrax.FillData(re, -1);
        }

        private void lstStrax_SprActionEvent(xmlControl.euActionType action)
        {
            if (action == euActionType.atAdd)
            {
                frmEditSubjectSmallReg frm = new frmEditSubjectSmallReg();
                // Opens the dialog with empty fields, true and region 0; on OK frm.Id_Region is
                // cast to int and the new record is added to the grid.
                frm.InitDataReg("", "", "", "", "", true, 0);
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    webSUBJECTReg item = webSUBJECTReg.Add(frm.F, frm.I, frm.O, frm.Login, (int)frm.Id_Region, frm.Region, frm.Password);
                    lstStrax.AddData(new recRecord(item.ID, new string[] { item.REGION, item.F_Subject, item.I_Subject, item.O_Subject, item.SNILS }, item));

                }
            }
            // Edit uses the grid's current row, whose Tag must be a webSUBJECTReg; if it is not,
            // item is null and reading its fields throws.
            if (action == euActionType.atEdit)
            {
                webSUBJECTReg item = lstStrax.Current.Tag as webSUBJECTReg;
                frmEditSubjectSmallReg frm = new frmEditSubjectSmallReg();
                // Pre-fills names, SNILS, password and ID_REG, passing false where Add passes
                // true; on OK the record is updated in place and its grid row replaced through
                // EditData.
                frm.InitDataReg(item.F_Subject, item.I_Subject, item.O_Subject, item.SNILS, item.PASS, false, item.ID_REG);
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    item.Update(frm.F, frm.I, frm.O, frm.Login, (int)frm.Id_Region, frm.Region, frm.Password);
                    lstStrax.EditData(new recRecord(item.ID, new string[] { item.REGION, item.F_Subject, item.I_Subject, item.O_Subject, item.SNILS }, item));

                }
            }
        }
       
        private void ucText1_TextChangedEvent(object sender, bool chahged, bool ok)
        {
        }

        /// <summary>
        /// For "dtDouble" columns the cells are compared by their GetSortDouble values and Handled
        /// is set; other columns fall back to the grid's own comparison.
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
