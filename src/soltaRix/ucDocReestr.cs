/*
 * Shows document register entries in a grid, colours rows by document type and shows the selected
 * entry's name, description and attached files in the panel below. InitData loads the list from
 * the store once into curStraxArr. InitDataFilter rebuilds the grid from that cached list on each
 * filter change, so InitData must run before any filtering. Add and delete update the store, the
 * cache and the grid together, and edits change the cached object in place, so the filter keeps
 * showing current data.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using alvaVel;
using xmlControl;

namespace soltaRix
{
    public partial class ucDocReestr : UserControl
    {
        long curSUBJECTid = 0;
        /// <summary>
        /// Full unfiltered list, used as the source for InitDataFilter; it stays null until
        /// InitData runs.
        /// </summary>
        List<objReestr_DOC> curStraxArr = null;
        /// <summary>
        /// Set by SetEnable and checked only by the edit action; add and delete do not read it.
        /// </summary>
        bool bEdit = false;

        public ucDocReestr()
        {
            InitializeComponent();

            this.lstStrax.btnSave.Visible = false;
            this.lstStrax.btnUndo.Visible = false;

            this.lstStrax.btnEdit.Visible = true;
            this.lstStrax.btnView.Visible = false;
            this.lstStrax.btnSort.Visible = false;
            this.lstStrax.btnRefresh.Visible = false;
            this.lstStrax.btnDel.Visible = true;
            this.lstStrax.btnAdd.Visible = true;

            this.lstStrax.ucDockMenu = DockStyle.Right;
            this.lstStrax.ucViewMenu = true;

            // Starts with an empty grid and four columns. The third field name contains dtDate,
            // which lstStrax_SprSortedEvent checks to sort that column by date rather than by
            // text.
            lstStrax.FillDataSort(new recArray(), -1, new string[] { "Тип", "Наименование", "Дата", "Спикер" }, new string[] { "name1", "name2", "dtDate1", "name3" });
            // Only columns 0, 2 and 3 get explicit widths; the name column keeps its default.
            lstStrax.SetWidth(130, 0);
            lstStrax.SetWidth(130, 2);
            lstStrax.SetWidth(200, 3);
        }

        public void SetEnable(bool bEnable)
        {
            this.lstStrax.ucViewMenuButton = bEnable;
            bEdit = bEnable;
        }

        public void InitData()
        {
            curStraxArr = objReestr_DOC.GetList();

            recArray result = new recArray();
            foreach (objReestr_DOC rec in curStraxArr)
            {
                // The same colour rule appears in four places (load, filter, edit, add) and must
                // be changed in all of them: white by default, light yellow for Вебинар, light
                // blue for Прямой_эфир.
                System.Drawing.Color col = System.Drawing.Color.White;
                if (rec.TYPE_DOC == objReestrTypeDoc.Вебинар) col = System.Drawing.Color.LightYellow;
                if (rec.TYPE_DOC == objReestrTypeDoc.Прямой_эфир) col = System.Drawing.Color.LightBlue;

                // Underscores in the enum name become spaces for display, so Прямой_эфир shows as
                // "Прямой эфир". The record itself is stored as the row tag, so later handlers get
                // back the same object.
                result.Add(rec.ID
                       , new string[] { rec.TYPE_DOC.ToString().Replace("_", " "), rec.NAME_DOC, NullConvertor.DTtoSTR(rec.DATE_DOC), rec.SPEEKER }
                       , rec
                       , col
                        );
            }

            lstStrax.FillData(result, -1);
            lstStrax.ucViewMenu = true;
        }

        public void InitDataFilter()
        {
            recArray result = new recArray();
            foreach (objReestr_DOC rec in curStraxArr)
            {
                System.Drawing.Color col = System.Drawing.Color.White;
                if (rec.TYPE_DOC == objReestrTypeDoc.Вебинар) col = System.Drawing.Color.LightYellow;
                if (rec.TYPE_DOC == objReestrTypeDoc.Прямой_эфир) col = System.Drawing.Color.LightBlue;

                // A case-insensitive substring match on name, speaker or formatted date; the type
                // column is not searched. An empty filter keeps every row, because every string
                // contains the empty string. For example, "ива" matches a speaker "Иванов".
                if (rec.NAME_DOC.ToUpper().Contains(ucFilter.ucTextValue.ToUpper()) ||
                    rec.SPEEKER.ToUpper().Contains(ucFilter.ucTextValue.ToUpper()) ||
                    NullConvertor.DTtoSTR(rec.DATE_DOC).ToUpper().Contains(ucFilter.ucTextValue.ToUpper()))
                {
                    result.Add(rec.ID
                            , new string[] { rec.TYPE_DOC.ToString().Replace("_", " "), rec.NAME_DOC, NullConvertor.DTtoSTR(rec.DATE_DOC), rec.SPEEKER }
                            , rec
                            , col
                            );
                }
            }

            lstStrax.FillData(result, -1);
            lstStrax.ucViewMenu = true;
        }

        private void lstStrax_SprActionEvent(euActionType action)
        {
            if (action == euActionType.atEdit)
            {
                // Editing needs both a selected row and editing enabled through SetEnable.
                if (lstStrax.Current != null && bEdit)
                {
                    objReestr_DOC tmpDoc = lstStrax.Current.Tag as objReestr_DOC;

                    frmEditDocReestr fff = new frmEditDocReestr();
                    fff.InitData(tmpDoc.TYPE_DOC, tmpDoc.NAME_DOC, tmpDoc.DATE_DOC, tmpDoc.SPEEKER, tmpDoc.DESCRIPTION);

                    if (fff.ShowDialog() == DialogResult.OK)
                    {
                        // Update changes the same object that curStraxArr holds, so the cache
                        // needs no separate update.
                        tmpDoc.Update(fff.DOC_TYPE, fff.DOC_NAME, fff.DOC_DATE, fff.DOC_SPEEK, fff.DOC_DESC);

                        System.Drawing.Color col2 = System.Drawing.Color.White;
                        if (tmpDoc.TYPE_DOC == objReestrTypeDoc.Вебинар) col2 = System.Drawing.Color.LightYellow;
                        if (tmpDoc.TYPE_DOC == objReestrTypeDoc.Прямой_эфир) col2 = System.Drawing.Color.LightBlue;

                        // Replaces the row with the same ID, so a changed type also recolours the
                        // row.
                        lstStrax.EditData(new recRecord(tmpDoc.ID
                            , new string[] { tmpDoc.TYPE_DOC.ToString().Replace("_", " "), tmpDoc.NAME_DOC, NullConvertor.DTtoSTR(tmpDoc.DATE_DOC), tmpDoc.SPEEKER }
                            , tmpDoc, col2
                            ));
                    }
                }
            }

            if (action == euActionType.atAdd)
            {
                frmEditDocReestr fff = new frmEditDocReestr();
                // A new entry starts as Аудиолекция with empty text fields and DateTime.MinValue
                // as its date.
                fff.InitData(objReestrTypeDoc.Аудиолекция, "", DateTime.MinValue, "", "");
                if (fff.ShowDialog() == DialogResult.OK)
                {
                    objReestr_DOC tmpDoc = objReestr_DOC.Add(fff.DOC_TYPE, fff.DOC_NAME, fff.DOC_DATE, fff.DOC_SPEEK, fff.DOC_DESC);
                    // Adding the entry to the cache lets it survive the next filter rebuild. The
                    // null check covers adding before InitData has loaded the cache.
                    if (curStraxArr != null) curStraxArr.Add(tmpDoc);

                    System.Drawing.Color col = System.Drawing.Color.White;
                    if (tmpDoc.TYPE_DOC == objReestrTypeDoc.Вебинар) col = System.Drawing.Color.LightYellow;
                    if (tmpDoc.TYPE_DOC == objReestrTypeDoc.Прямой_эфир) col = System.Drawing.Color.LightBlue;

                    lstStrax.AddData(new recRecord(tmpDoc.ID
                                                , new string[] { tmpDoc.TYPE_DOC.ToString().Replace("_", " "), tmpDoc.NAME_DOC, NullConvertor.DTtoSTR(tmpDoc.DATE_DOC), tmpDoc.SPEEKER }
                                                , tmpDoc
                                                , col
                                                )
                                    );

                    // Refreshes the details panel for whichever row the grid now reports as
                    // current.
                    lstStrax_SprChangedEvent(lstStrax.Current);
                }
            }

            if (action == euActionType.atDel)
            {
                if (lstStrax.Current != null)
                {
                    objReestr_DOC work = lstStrax.Current.Tag as objReestr_DOC;

                    if (MessageBox.Show("Вы действительно хотите удалить запись?", "Внимание", MessageBoxButtons.YesNo
                        , MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        // The entry is deleted from the store, then from the cache, then from the
                        // grid by ID. Removing it from the cache keeps it from reappearing when
                        // the filter rebuilds the grid.
                        work.Delete();
                        if (curStraxArr != null) curStraxArr.Remove(work);
                        lstStrax.DeleteData(work.ID);
                    }
                }
            }

        }

        private void lstStrax_SprChangedEvent(recRecord current)
        {
            // Details are shown only for a row that carries a tag; otherwise every field is
            // cleared.
            bool bFind = false;
            if (current != null)
            {
                if (current.Tag != null)
                {
                    bFind = true;
                }
            }

            if (bFind)
            {
                objReestr_DOC tmpDoc = current.Tag as objReestr_DOC;

                this.ucTypeName.ucTextValue = tmpDoc.NAME_DOC;
                this.ucDescription.ucTextValue = tmpDoc.DESCRIPTION;
                // Points the file control at the selected entry's ID. The else branch clears it
                // with -1 and an empty name.
                ucFile1.SetFile(tmpDoc.ID, tmpDoc.ToString());
            }
            else
            {
                this.ucTypeName.ucTextValue = string.Empty;
                this.ucDescription.ucTextValue = string.Empty;
                ucFile1.SetFile(-1, "");
            }
        }

        private void lstStrax_SprSortedEvent(DataGridViewSortCompareEventArgs e)
        {
            // Only columns whose names contain dtDouble or dtDate are compared by their parsed
            // values. Every other column leaves Handled false and uses the grid's default text
            // comparison. Of the three tests, exactly one sets SortResult.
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

        private void ucFilter_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            // Re-filters on every text change. It reads the cached list, not the store, so each
            // keystroke makes no fresh load.
            InitDataFilter();
        }
    }
}
