/*
 * Lists news records in a grid with start date, end date and text columns, and turns the grid's
 * add, edit and delete actions into dialogs and calls on objNews. InitData loads the records
 * through objNews.GetNews and fills the grid. The action handler changes one record, then patches
 * only its grid row, keyed by ID_News. A custom sort handler orders date columns by value instead
 * of by their display text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace soltaRix
{
    public partial class ucNews : UserControl
    {
        /// <summary>
        /// Only the edit, delete and add buttons stay visible. The grid starts empty with headers
        /// and column names set, and waits for InitData to supply rows.
        /// </summary>
        public ucNews()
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
            lstStrax.ucViewButton = false;
            // The sort handler depends on these column names. "dtDate1" and "dtDate2" contain
            // "dtDate", so they get date ordering. "textt" matches neither branch and keeps the
            // grid's default ordering.
            lstStrax.FillDataSort(new xmlControl.recArray(), -1, new string[] { "Начало", "Окончание", "Описание" }, new string[] { "dtDate1", "dtDate2", "textt" });
            lstStrax.SetWidth(80, 0);
            lstStrax.SetWidth(80, 1);
        }
        public alvaVel.ucTextGrid lstStrax;
        /// <summary>
        /// Holds the list from the last InitData call. The grid rows carry these same objNews
        /// instances as their tags.
        /// </summary>
        private List<objNews> curStraxArr = null;
        /// <summary>
        /// currentId is only passed on to FillData together with the rows. select sets double-click
        /// selection and edit sets the action menu for this load.
        /// </summary>
        public void InitData(long currentId, bool select, bool edit)
        {
            curStraxArr = objNews.GetNews();
            xmlControl.recArray tara = new xmlControl.recArray();
            foreach (objNews c in curStraxArr)
            {
                // The objNews itself is stored as the row's tag, and the action handler reads it
                // back from lstStrax.Current.Tag. Dates go through NullConvertor.DTtoSTR for
                // display.
                tara.Add(c.ID_News, new string[] { NullConvertor.DTtoSTR(c.START_NEWS), NullConvertor.DTtoSTR(c.STOP_NEWS), c.TEXT_NEWS }, c);
            }
            lstStrax.FillData(tara, currentId);
            lstStrax.ucDblClickSelect = select;
            lstStrax.ucViewMenu = edit;
        }

        /// <summary>
        /// The three action checks are separate ifs, so at most one matches a given action. In each
        /// branch the object is changed first, and its row is then rebuilt from the object's
        /// fields, so the grid shows the values the object holds after the change.
        /// </summary>
        private void lstStrax_SprActionEvent(xmlControl.euActionType action)
        {
            if (action == xmlControl.euActionType.atEdit)
            {
                if (lstStrax.Current != null)
                {
                    objNews c = lstStrax.Current.Tag as objNews;
                    frmEditNews Form = new frmEditNews();
                    Form.InitData(c.START_NEWS, c.STOP_NEWS, c.TEXT_NEWS);
                    if (Form.ShowDialog() == DialogResult.OK)
                    {
                        c.Update(Form.START, Form.STOP, Form.TEXT);
                        lstStrax.EditData(new alvaVel.recRecord(c.ID_News, new string[] { NullConvertor.DTtoSTR(c.START_NEWS), NullConvertor.DTtoSTR(c.STOP_NEWS), c.TEXT_NEWS }, c));
                    }
                }
            }
            if (action == xmlControl.euActionType.atAdd)
            {
                frmEditNews Form = new frmEditNews();
                // A new record opens the dialog with DateTime.MinValue for both dates and empty
                // text.
                Form.InitData(DateTime.MinValue, DateTime.MinValue, "");
                if (Form.ShowDialog() == DialogResult.OK)
                {
                    // The row is keyed by the ID_News of the object that objNews.Add returns.
                    objNews c = objNews.Add(Form.START, Form.STOP, Form.TEXT);
                    lstStrax.AddData(new alvaVel.recRecord(c.ID_News, new string[] { NullConvertor.DTtoSTR(c.START_NEWS), NullConvertor.DTtoSTR(c.STOP_NEWS), c.TEXT_NEWS }, c));
                }
            }

            if (action == xmlControl.euActionType.atDel)
            {
                if (lstStrax.Current != null)
                {
                    objNews c = lstStrax.Current.Tag as objNews;
                    if (MessageBox.Show("Вы действительно хотите удалить запись?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        // The record is deleted first, and then the grid row with the same ID is
                        // removed.
                        c.Delete();
                        lstStrax.DeleteData(c.ID_News);
                    }
                }
            }
        }

        private void ucText1_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            
        }

        /// <summary>
        /// Setting Handled makes the grid use SortResult instead of its own comparison. For
        /// example, comparing cells in "dtDate1" compares the GetSortDate values of their text: a
        /// larger first value gives 1, a smaller one -1, and equal values 0.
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
    }
}
