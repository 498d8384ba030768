/*
 * Shows a list of registry documents in a grid, with a filter box above it and a detail panel
 * below it. InitData loads every record through objReestr_DOC.GetList into curStraxArr and fills
 * the grid. FilterData rebuilds the rows from that cached list, so InitData must run before any
 * filtering. Selecting a row raises SprChangedEvent, which copies the record's name, description
 * and file link into the detail panel. Date and double columns are sorted by parsed values rather
 * than by their text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using alvaVel;
using xmlControl;

namespace soltaRix
{
    public partial class ucDocReestrLK : UserControl
    {
        private Int64 curSUBJECTid = 0;
        /// <summary>
        /// Cache filled by InitData and read by FilterData; it stays null until InitData has run.
        /// </summary>
        private List<objReestr_DOC> curStraxArr = null;
        /// <summary>
        /// Written by SetEnable together with the grid's menu-button visibility.
        /// </summary>
        private bool bEdit = false;
        private bool sizing = true;

        public ucDocReestrLK()
        {
            InitializeComponent();
            // Of the grid toolbar buttons, only edit, delete and add are left visible.
            lstStrax.btnSave.Visible = false;
            lstStrax.btnUndo.Visible = false;
            lstStrax.btnEdit.Visible = true;
            lstStrax.btnView.Visible = false;
            lstStrax.btnSort.Visible = false;
            lstStrax.btnRefresh.Visible = false;
            lstStrax.btnDel.Visible = true;
            lstStrax.btnAdd.Visible = true;
            lstStrax.ucDockMenu = DockStyle.Right;
            lstStrax.ucViewMenu = false;
            // The grid starts with columns and no rows. The third field name "dtDate1" contains
            // "dtDate", so lstStrax_SprSortedEvent compares that column as dates.
            lstStrax.FillDataSort(new recArray(), -1, new string[] { "Тип", "Наименование", "Дата", "Спикер" }, new string[] { "name1", "name2", "dtDate1", "name3" });
            lstStrax.dataGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            lstStrax.dataGrid.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            // Columns 0, 2 and 3 get fixed widths, so in Fill mode the name column, index 1, takes
            // the remaining width.
            lstStrax.SetWidth(130, 0, true);
            lstStrax.SetWidth(130, 2, true);
            lstStrax.SetWidth(200, 3, true);
            // Rows grow to fit the wrapped cell text.
            lstStrax.dataGrid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            lstStrax.dataGrid.RowsDefaultCellStyle.WrapMode = DataGridViewTriState.True;

        }

        public void SetEnable(bool bEnable)
        {
            this.lstStrax.ucViewMenuButton = bEnable;
            this.bEdit = bEnable;
        }

        public void InitData()
        {
            curStraxArr = objReestr_DOC.GetList();
            recArray NewArr = new recArray();
            foreach (objReestr_DOC rec in curStraxArr)
            {
                Color rowcol = Color.White;
                // Webinar rows are light yellow, live-broadcast rows light blue, and all other
                // rows white.
                if (rec.TYPE_DOC == objReestrTypeDoc.Вебинар) rowcol = Color.LightYellow;
                if (rec.TYPE_DOC == objReestrTypeDoc.Прямой_эфир) rowcol = Color.LightBlue;
                // Underscores in the enum name become spaces, so Прямой_эфир shows as "Прямой
                // эфир". The record is passed as the row tag so that SprChangedEvent can read it
                // back.
                NewArr.Add(rec.ID, new string[] { rec.TYPE_DOC.ToString().Replace("_"," "), rec.NAME_DOC, NullConvertor.DTtoSTR(rec.DATE_DOC), rec.SPEEKER }, rec, rowcol);
            }
            lstStrax.FillData(NewArr, -1);
            lstStrax.ucViewMenu = false;
        }

        public void FilterData()
        {
            recArray NewArr = new recArray();
            foreach (objReestr_DOC rec in curStraxArr)
            {
                Color rowcol = Color.White;
                if (rec.TYPE_DOC == objReestrTypeDoc.Вебинар) rowcol = Color.LightYellow;
                if (rec.TYPE_DOC == objReestrTypeDoc.Прямой_эфир) rowcol = Color.LightBlue;
                // Case-insensitive substring match on the name, the speaker or the formatted date.
                // An empty filter keeps every row, because every string contains "".
                if (rec.NAME_DOC.ToUpper().Contains(this.ucFilter.ucTextValue.ToUpper())
                    ||
                    rec.SPEEKER.ToUpper().Contains(this.ucFilter.ucTextValue.ToUpper())
                    ||
                    NullConvertor.DTtoSTR(rec.DATE_DOC).ToUpper().Contains(this.ucFilter.ucTextValue.ToUpper())
                    )
                {
                    NewArr.Add(rec.ID, new string[] { rec.TYPE_DOC.ToString().Replace("_", " "), rec.NAME_DOC, NullConvertor.DTtoSTR(rec.DATE_DOC), rec.SPEEKER }, rec, rowcol);
                }
            }

            lstStrax.FillData(NewArr, -1);
        }

        private void lstStrax_SprActionEvent(euActionType action)
        {

        }

        private void lstStrax_SprChangedEvent(recRecord current)
        {
            Boolean bClear = false;
            // bClear is true only when the selected row has a tag, and that case fills the panel.
            if (current != null) { if (current.Tag != null) { bClear = true; } }
            if (bClear)
            {
                objReestr_DOC rec = current.Tag as objReestr_DOC;
                this.ucName.ucTextValue = rec.NAME_DOC;
                this.ucDescription.ucTextValue = rec.DESCRIPTION;
                this.ucFile1.SetFileLK(rec.ID, rec.ToString());

            }
            else
            {
                this.ucName.ucTextValue = String.Empty;
                this.ucDescription.ucTextValue = String.Empty;
                // An id of -1 with an empty string resets the file control when no record is
                // selected.
                this.ucFile1.SetFileLK(-1, "");
            }
        }

        private void lstStrax_SprSortedEvent(DataGridViewSortCompareEventArgs e)
        {
            // The ifs run in order, so SortResult ends as 1, -1 or 0, and each cell is parsed up
            // to three times. A column whose name contains neither marker is left unhandled and
            // gets the grid's default comparison.
            if (e.Column.Name.Contains("dtDouble"))
            {
                if (clsBase.GetSortDouble(e.CellValue1.ToString()) > clsBase.GetSortDouble(e.CellValue2.ToString())) e.SortResult = 1;
                if (clsBase.GetSortDouble(e.CellValue1.ToString()) < clsBase.GetSortDouble(e.CellValue2.ToString())) e.SortResult = -1;
                if (clsBase.GetSortDouble(e.CellValue1.ToString()) == clsBase.GetSortDouble(e.CellValue2.ToString())) e.SortResult = 0;
                e.Handled = true;
            }
            if (e.Column.Name.Contains("dtDate"))
            {
                // Date cells are compared by the values clsBase.GetSortDate returns rather than by
                // their text.
                if (clsBase.GetSortDate(e.CellValue1.ToString()) > clsBase.GetSortDate(e.CellValue2.ToString())) e.SortResult = 1;
                if (clsBase.GetSortDate(e.CellValue1.ToString()) < clsBase.GetSortDate(e.CellValue2.ToString())) e.SortResult = -1;
                if (clsBase.GetSortDate(e.CellValue1.ToString()) == clsBase.GetSortDate(e.CellValue2.ToString())) e.SortResult = 0;
                e.Handled = true;
            }

        }

        private void ucFilter_TextChangedEvent(object sender, bool chahged, bool ok)
        {
        }

        /// <summary>
        /// Only the Enter key applies the filter. Typing alone does nothing, because the
        /// text-changed handler is empty.
        /// </summary>
        private void ucFilter_TextKeyEnterEvent(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                FilterData();
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            FilterData();
        }

        private void ucDocReestrLK_Resize(object sender, EventArgs e)
        {
            // The detail panel is kept at half the control's height. For example, a height of 490
            // gives 245, which is above the panel's minimum height of 130.
            this.panel1.Height = this.Height / 2;

        }

        private void ucDocReestrLK_Load(object sender, EventArgs e)
        {

        }

        private void ucDocReestrLK_VisibleChanged(object sender, EventArgs e)
        {

        }
    }
}
