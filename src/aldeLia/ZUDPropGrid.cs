/*
 * Wraps a SourceGrid table in a WinForms control with a title label, a side toolbar, a context
 * menu and a grow/shrink button, and reports user actions through one PropEvent. Callers first
 * call SetupHeader or SetupColumns. These set how many header rows sit above the data and store a
 * width rule in each column's Tag, which FitWidth turns into pixel widths. Rows are then added,
 * updated or removed, and every cell of a row carries the caller's tag object. Toolbar items, menu
 * items, keys, clicks and selection changes all go through OnPropEvent. It picks the first
 * selected row and its tag, filters the action by the edit-mode and multi-select flags, and raises
 * PropEvent. When AutoHeight is on, the control's Height follows the total height of the rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SourceGrid;
using SourceGrid.Cells.Views;
using DevAge.Drawing;
using SourceGrid.Selection;
using aldeLia.Properties;
using kiCommonType;
using SC = SourceGrid.Cells;

namespace aldeLia
{
    public partial class ZUDPropGrid : UserControl
    {
        /// <summary>
        /// bEditMode selects edit or read-only behaviour in the key, click and action handlers.
        /// bEnableEdit gates the Edit action and the enabled state of the edit items. bSetuped
        /// stays false until a column layout exists, and FitWidth does nothing before then.
        /// </summary>
        bool bEnableEdit, bEnableGS, bEditMode, bEditOnActivate, bSetuped, bMultiEditDel;
        /// <summary>
        /// These let Edit or Del go ahead when more than one row is selected, both in the enabled
        /// state of the buttons and menu items and in OnPropEvent's filtering.
        /// </summary>
        bool bMultiEdit, bMultiDel;
        /// <summary>
        /// When true, row changes resize the whole control to fit its rows, through GrowControl or
        /// by subtracting a removed row's height.
        /// </summary>
        bool bAutoHeight = false;
        /// <summary>
        /// The last client width and scrollbar width FitWidth worked from, so it can skip a call
        /// when neither has changed. nRowHeader is the number of fixed header rows (0, 1 or 2), and
        /// every data-row index is counted from it.
        /// </summary>
        int nPrevTableWidth, nPrevScrollWidth, nRowHeader;
        /// <summary>
        /// Views shared by all cells of the same kind. Replacing one through HeaderView or CellView
        /// affects cells that are created or updated later.
        /// </summary>
        SourceGrid.Cells.Views.Cell vCell;
        SourceGrid.Cells.Views.CheckBox vCheckBox;
        SourceGrid.Cells.Views.Button vButton;
        SourceGrid.Cells.Views.Cell vHeader, vHeaderSpanCol, vHeaderSpanRow;
        /// <summary>
        /// One controller instance is attached to every data cell, so its Click, DoubleClick and
        /// key events arrive here with the CellContext as sender.
        /// </summary>
        SourceGrid.Cells.Controllers.CustomEvents cCustom;
        SourceGrid.Cells.Controllers.ToolTipText cToolTip;
        /// <summary>
        /// Index of the checkbox column, or -1 (or any negative value) when there is none. Only
        /// that column gets CheckBox cells, and the check helpers read it.
        /// </summary>
        int nColCheckBox;
        /// <summary>
        /// Caption for the edit action in edit mode. It is kept here so EnableEditMode can put it
        /// back after view mode has relabelled the item "Перейти к объекту".
        /// </summary>
        string strEditActionText;
        /// <summary>
        /// Row that had the focus when Shift was pressed. Selection_FocusRowEntered uses it as the
        /// anchor for range selection, and -1 means no anchor.
        /// </summary>
        int nRowStartSel;
        /// <summary>
        /// Stored inverted behind the AutoSizeRow property. When true, FitWidth skips re-measuring
        /// row heights after it changes column widths.
        /// </summary>
        bool nNotAutoSizeRow;
        /// <summary>
        /// Public toolbar button for the map action. It is declared here rather than among the
        /// designer fields, but InitializeComponent creates it and keeps it hidden.
        /// </summary>
        public ToolStripButton tsMap;
        /// <summary>
        /// Enables or disables both map items together, the context menu entry and the toolbar
        /// button.
        /// </summary>
        public bool ViewEnable { set { tsmiView.Enabled = value; tsMap.Enabled = value; } }
        /// <summary>
        /// Read by every EnableEditMode overload to decide whether the map item is shown in the
        /// context menu.
        /// </summary>
        public bool bViewMap = false;

        public ZUDPropGrid()
        {
            // This must run first: every statement below uses controls that InitializeComponent
            // creates.
            InitializeComponent();

            // Before any setup there is no checkbox column, no header row and no Shift anchor.
            nColCheckBox = -1;
            nRowHeader = 0;
            nRowStartSel = -1;

            // All three header views share this background and differ only in text alignment.
            // Column-spanning group titles are centred.
            Color colorHeader = Color.WhiteSmoke;

            vHeader = new SourceGrid.Cells.Views.Cell();
            vHeader.BackColor = colorHeader;
            vHeader.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
            vHeader.WordWrap = true;

            vHeaderSpanCol = new SourceGrid.Cells.Views.Cell();
            vHeaderSpanCol.BackColor = colorHeader;
            vHeaderSpanCol.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
            vHeaderSpanCol.WordWrap = true;

            vHeaderSpanRow = new SourceGrid.Cells.Views.Cell();
            vHeaderSpanRow.BackColor = colorHeader;
            vHeaderSpanRow.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
            vHeaderSpanRow.WordWrap = true;

            // Data text is top-aligned and wraps, so AutoSizeRow can make a row tall enough for
            // multi-line values.
            vCell = new SourceGrid.Cells.Views.Cell();
            vCell.TextAlignment = DevAge.Drawing.ContentAlignment.TopLeft;
            vCell.WordWrap = true;

            vCheckBox = new SourceGrid.Cells.Views.CheckBox();
            vCheckBox.TextAlignment = DevAge.Drawing.ContentAlignment.TopLeft;

            vButton = new SourceGrid.Cells.Views.Button();
            vButton.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;

            // Определяем обработчики событий грида

            gridProp.SelectionMode = GridSelectionMode.Row;
            // This selection mode replaces the Cell mode set by the designer. Setting
            // FocusBackColor equal to the selection colour makes the focused cell look the same as
            // the rest of its selected row.
            gridProp.Selection.FocusStyle = FocusStyle.FocusFirstCellOnEnter | FocusStyle.RemoveFocusCellOnLeave;
            gridProp.Selection.FocusBackColor = gridProp.Selection.BackColor;
            gridProp.Selection.SelectionChanged += new RangeRegionChangedEventHandler(Selection_SelectionChanged);

            // This controller is attached to each data cell in AddRowAutoHeight and SetRowOLD.
            // Without it, cell clicks, double clicks and Shift tracking would never reach this
            // control.
            cCustom = new SourceGrid.Cells.Controllers.CustomEvents();
            cCustom.DoubleClick += new System.EventHandler(cCustom_DoubleClick);
            cCustom.Click += new System.EventHandler(cCustom_Click);
            cCustom.KeyDown += new System.Windows.Forms.KeyEventHandler(cCustom_KeyDown);
            cCustom.KeyUp += new System.Windows.Forms.KeyEventHandler(cCustom_KeyUp);

            cToolTip = new SourceGrid.Cells.Controllers.ToolTipText();

            // The Tag on each button and menu item is the action that the ItemClicked handlers
            // cast and pass to OnPropEvent. Items without a Tag are ignored there.
            tsbPropAdd.Tag = tsmiPropAdd.Tag = ZUDPropActions.Add;
            tsbPropEdit.Tag = tsmiPropEdit.Tag = ZUDPropActions.Edit;
            tsbPropDel.Tag = tsmiPropDel.Tag = ZUDPropActions.Del;
            tsmiView.Tag = tsMap.Tag = ZUDPropActions.ViewMap;

            bEnableEdit = true;
            bEnableGS = true;
            bEditOnActivate = false;

            bMultiEditDel = false;
            bMultiDel = false;
            bMultiEdit = false;

            bAutoHeight = false;
            bSetuped = false;
            bEditMode = true;
            // int.MinValue can never equal a real width, so the first FitWidth call after setup
            // always computes the layout.
            nPrevScrollWidth = int.MinValue;
            nPrevTableWidth = int.MinValue;
            strEditActionText = "Изменить";

            // Зацепляемся за события

            gridProp.VScrollBar.Resize += new EventHandler(VScrollBar_Resize);
            gridProp.Click += new System.EventHandler(gridProp_Click);
            // FocusRowEntered drives Shift range selection. The FocusRowLeaving handler is empty.
            gridProp.Selection.FocusRowEntered += new RowEventHandler(Selection_FocusRowEntered);
            gridProp.Selection.FocusRowLeaving += new RowCancelEventHandler(Selection_FocusRowLeave);
        }

        #region Функции View

        /// <summary>
        /// Applies the grow/shrink visibility that EnableFunctions may have set before the control
        /// was loaded.
        /// </summary>
        private void ZUDPropGrid_Load(object sender, EventArgs e)
        {
            btnGrowShrink.Visible = bEnableGS;
        }

        // Управляет доступны ли действия с объектами
        public void EnableFunctions(bool edit, bool gsbutton)
        {
            // The edit button, the edit menu item and the bEnableEdit gate all take the same
            // value. Hiding edit also blocks the Edit action from the End key, double click and
            // the enabled state of the edit items.
            tsbPropEdit.Visible = tsmiPropEdit.Visible = bEnableEdit = edit;
            bEnableGS = gsbutton;
            btnGrowShrink.Visible = bEnableGS;
        }

        // Управляет доступно ли контекстное меню в гриде
        public void EnableFunctions(bool visible)
        {
            // Only the side toolbar is toggled. The grid's context menu is left as it is.
            tsProp.Visible =visible;
        }

        // Устанавливает режим активации ячейки
        public void EnableEditOnActivate(bool enabled)
        {
            // When true, and the control is in edit mode with editing enabled, a double click
            // raises Edit instead of Activated.
            bEditOnActivate = enabled;
        }

        // Включить стирание и редактирование в мультирежиме
        public void EnableMultiEditDel(bool enabled)
        {
            // Sets all three multi-selection flags together. bMultiDel and bMultiEdit are the ones
            // the action code reads.
            bMultiEditDel = enabled;
            bMultiDel = enabled;
            bMultiEdit = enabled;
        }

        // Включить редактирование в мультирежиме
        public void EnableMultiEdit(bool enabled)
        {
            bMultiEdit = enabled;
        }

        // Включить стирание в мультирежиме
        public void EnableMultiDel(bool enabled)
        {
            bMultiDel = enabled;
        }


        // Управляет переводом результатов на карту, переводит в режим редактирования или просмотра
        public void EnableEditMode(bool bEnable, bool bView)
        {
            // Three states. In edit mode the toolbar and menu are shown with the stored edit
            // caption. In view mode (bEnable false, bView true) add and delete are hidden and the
            // edit item is relabelled, and OnPropEvent turns Edit into Activated. With neither,
            // the toolbar and the context menu are removed.
            bEditMode = bEnable;

            tsmiView.Visible = bViewMap;
            if (bEditMode)
            {
                tsProp.Visible = true;
                tsbPropAdd.Visible = tsbPropDel.Visible = true;
                tsmiPropAdd.Visible = tsmiPropEdit.Visible = tsmiPropDel.Visible = true;
                tsmiPropEdit.Text = tsbPropEdit.ToolTipText = strEditActionText;
                gridProp.ContextMenuStrip = cmsProp;
            }
            else
            {
                if (bView)
                {
                    tsbPropAdd.Visible = tsbPropDel.Visible = false;
                    tsmiPropAdd.Visible = tsmiPropDel.Visible = false;
					tsmiPropEdit.Visible = true;
					tsmiPropEdit.Text = tsbPropEdit.ToolTipText = "Перейти к объекту";
                }
                else
                {
                    tsProp.Visible=false;
                    gridProp.ContextMenuStrip = null;
                }
            }
            // Existing checkbox cells follow the new mode. A row whose checkbox value is null
            // stays read-only even in edit mode, the same rule AddRowAutoHeight uses for new rows.
            if (nColCheckBox >= 0)
                for (int iRow = nRowHeader; iRow < gridProp.RowsCount; iRow++)
                    gridProp[iRow, nColCheckBox].Editor.EnableEdit = bEnable && (gridProp[iRow, nColCheckBox].Value != null);
        }

        /// <summary>
        /// Same as the two-argument overload, except that bAdd controls whether the add button and
        /// menu item are shown in edit mode.
        /// </summary>
        public void EnableEditMode(bool bEnable, bool bView, bool bAdd)
        {
            bEditMode = bEnable;

            tsmiView.Visible = bViewMap;
            if (bEditMode)
            {
                tsProp.Visible=true;
                tsbPropDel.Visible = true;
                tsbPropAdd.Visible = tsmiPropAdd.Visible = bAdd;
                tsmiPropDel.Visible = true;
                tsmiPropEdit.Visible = true;
                tsmiPropEdit.Text = tsbPropEdit.ToolTipText;
                tsmiPropEdit.Text = tsbPropEdit.ToolTipText = strEditActionText;
                gridProp.ContextMenuStrip = cmsProp;
            }
            else
            {
                if (bView)
                {
                    tsbPropAdd.Visible = tsbPropDel.Visible = false;
                    tsmiPropAdd.Visible = tsmiPropDel.Visible = false;
                    tsmiPropEdit.Visible = true;
                    tsmiPropEdit.Text = tsbPropEdit.ToolTipText = "Перейти к объекту";
                }
                else
                {
                    tsProp.Visible=false;
                    gridProp.ContextMenuStrip = null;
                }
            }
            if (nColCheckBox >= 0)
                for (int iRow = nRowHeader; iRow < gridProp.RowsCount; iRow++)
                    gridProp[iRow, nColCheckBox].Editor.EnableEdit = bEnable && (gridProp[iRow, nColCheckBox].Value != null);
        }

        /// <summary>
        /// Same as the other overloads, but in edit mode bAdd and bDelete each control their own
        /// button and menu item, and the edit button itself is made visible.
        /// </summary>
        public void EnableEditMode(bool bEnable, bool bView, bool bAdd, bool bDelete)
        {
            bEditMode = bEnable;

            tsmiView.Visible = bViewMap;
            if (bEditMode)
            {
                tsProp.Visible = true;
                tsbPropDel.Visible = tsmiPropDel.Visible = bDelete;
                tsbPropAdd.Visible = tsmiPropAdd.Visible = bAdd;
                tsmiPropEdit.Visible = tsbPropEdit.Visible = true;
                tsmiPropEdit.Text = tsbPropEdit.ToolTipText;
                tsmiPropEdit.Text = tsbPropEdit.ToolTipText = strEditActionText;
                gridProp.ContextMenuStrip = cmsProp;
            }
            else
            {
                if (bView)
                {
                    tsbPropAdd.Visible = tsbPropDel.Visible = false;
                    tsmiPropAdd.Visible = tsmiPropDel.Visible = false;
                    tsmiPropEdit.Visible = true;
                    tsmiPropEdit.Text = tsbPropEdit.ToolTipText = "Перейти к объекту";
                }
                else
                {
                    tsProp.Visible = false;
                    gridProp.ContextMenuStrip = null;
                }
            }
            // Applies the new edit state to the checkboxes of existing data rows, skipping rows
            // whose checkbox value is null.
            if (nColCheckBox >= 0)
                for (int iRow = nRowHeader; iRow < gridProp.RowsCount; iRow++)
                    gridProp[iRow, nColCheckBox].Editor.EnableEdit = bEnable && (gridProp[iRow, nColCheckBox].Value != null);
        }
        #endregion

        #region Функции Grid
        /// <summary>
        /// Builds a single header row. Each widths entry goes into the column's Tag: a value of 0
        /// or more is a fixed pixel width, and a negative value is a percentage of the space left
        /// over, which FitWidth resolves. Redim removes any rows that exist beyond the single
        /// header row.
        /// </summary>
        public void SetupHeader(string[] titles, int[] widths, int checkboxcol, bool bsortable)
        {
            if (titles.Length != widths.Length) throw new ArgumentException("Число элементов titles и widths должно быть одинаковым.");
            nColCheckBox = checkboxcol;
            gridProp.Redim(1, titles.Length);
            gridProp.FixedRows = 1;
            for (int j = 0; j < titles.Length; j++)
            {
                // Each header gets the current vHeader view. A later HeaderView change does not
                // reach headers already built.
                SourceGrid.Cells.ColumnHeader header = GetHeader(bsortable);
                header.View = vHeader;
                header.Value = titles[j];
                gridProp.Columns[j].Tag = widths[j];
                // Column auto-sizing is switched off so the grid does not override the widths
                // FitWidth sets.
                gridProp.Columns[j].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                gridProp[0, j] = header;
            }
            nRowHeader = 1;
            bSetuped = true;
            FitWidth();
        }

        /// <summary>
        /// Builds a two-row header. A null in titles1 puts that column under a group title to its
        /// left. The loop runs from right to left so that nSpanCol has counted the grouped columns
        /// by the time the group title is reached.
        /// </summary>
        public void SetupHeader(string[] titles1, string[] titles2, int[] widths, int checkboxcol)
        {
            if (titles1.Length != widths.Length) throw new ArgumentException("Число элементов titles1 и widths должно быть одинаковым.");
            if (titles2.Length != widths.Length) throw new ArgumentException("Число элементов titles2 и widths должно быть одинаковым.");
            nColCheckBox = checkboxcol;
            gridProp.Redim(2, titles1.Length);
            gridProp.FixedRows = 2;
            int nSpanCol = 1;               // Счетчик span
            for (int j = titles1.Length - 1; j >= 0; j--)
            {
                SourceGrid.Cells.ColumnHeader header;
                // A grouped column: the span count grows, and only the lower-row caption from
                // titles2 is placed.
                if (titles1[j] == null)
                {
                    nSpanCol++;
                    header = GetHeader(false);
                    header.View = vHeader;
                    header.Value = titles2[j];
                    gridProp[1, j] = header;
                }
                else
                {
                    // Worked example: with titles1 {"A","B",null,null}, columns 3 and 2 raise
                    // nSpanCol to 3. Then "B" at column 1 spans columns 1 to 3 in row 0, with
                    // titles2[1] below it, and "A" at column 0 falls to the else branch and spans
                    // both header rows.
                    if (nSpanCol > 1)
                    {
                        header = GetHeader(false);
                        header.View = vHeaderSpanCol;
                        header.Value = titles1[j];
                        header.ColumnSpan = nSpanCol;
                        // The counter is reset so the next group to the left starts counting from
                        // one column.
                        nSpanCol = 1;
                        gridProp[0, j] = header;
                        header = GetHeader(false);
                        header.View = vHeader;
                        header.Value = titles2[j];
                        gridProp[1, j] = header;
                    }
                    else
                    {
                        // A column with no group takes up both header rows, so titles2 is not used
                        // for it.
                        header = GetHeader(false);
                        header.RowSpan = 2;
                        header.View = vHeaderSpanRow;
                        header.Value = titles1[j];
                        gridProp[0, j] = header;
                    }
                }
                gridProp.Columns[j].Tag = widths[j];
                gridProp.Columns[j].AutoSizeMode = SourceGrid.AutoSizeMode.None;
            }
            nRowHeader = 2;
            bSetuped = true;
            FitWidth();
        }
        #endregion
       
        /// <summary>
        /// Returns a new column header. Unless sortable is set, the SortableHeader controller is
        /// removed, so clicking the header does not sort the grid.
        /// </summary>
        private SourceGrid.Cells.ColumnHeader GetHeader(bool sortable)
        {
            SourceGrid.Cells.Controllers.IController ic;
            SourceGrid.Cells.ColumnHeader header = new SourceGrid.Cells.ColumnHeader();

            if (!sortable)
            {
                ic = header.FindController(typeof(SourceGrid.Cells.Controllers.SortableHeader));
                if (ic != null) header.RemoveController(ic);
            }

            return header;
        }

        /// <summary>
        /// Sets up columns with no header row. Width rules work as in SetupHeader, but the columns'
        /// AutoSizeMode is not changed here.
        /// </summary>
        public void SetupColumns(int[] widths, int checkboxcol)
        {
            nColCheckBox = checkboxcol;
            gridProp.Redim(0, widths.Length);
            for (int j = 0; j < widths.Length; j++) gridProp.Columns[j].Tag = widths[j];
            nRowHeader = 0;
            bSetuped = true;
            FitWidth();
        }

        /// <summary>
        /// Removes all data rows and keeps the header rows. With AutoHeight on, the control shrinks
        /// to fit what is left.
        /// </summary>
        public void ClearProp()
        {
            if (gridProp.RowsCount > nRowHeader)
                gridProp.Rows.RemoveRange(nRowHeader, gridProp.RowsCount - nRowHeader);
            if (bAutoHeight) GrowControl(-1);
        }

        /// <summary>
        /// Adds a row and always auto-sizes its height. See AddRowAutoHeight.
        /// </summary>
        public int AddRow(int rowbefore, object[] values, object tag)
        {
            return AddRowAutoHeight(rowbefore, values, tag, true);
        }

        /// <summary>
        /// Inserts a row at rowbefore, or appends it when rowbefore is negative or past the end,
        /// and returns the index it used. The number of values must equal the number of columns.
        /// </summary>
        public int AddRowAutoHeight(int rowbefore, object[] values, object tag, bool auto)
        {
            if (values.Length != gridProp.Columns.Count) throw new ArgumentException("Число элементов в values и число колонок таблицы должны совпадать.");
            // The post-increment returns the old row count, which is the index of the new last
            // row. For example, with 5 rows the new row is row 5.
            if (rowbefore < 0 || rowbefore > gridProp.RowsCount) rowbefore = gridProp.RowsCount++;
            else gridProp.Rows.Insert(rowbefore);
            for (int j = 0; j < gridProp.Columns.Count; j++)
            {
                SourceGrid.Cells.ICell cell;
                if (j != nColCheckBox)
                {
                    // A ready-made Button cell is placed in the grid as it is and given the shared
                    // button view. Image values get a non-editable, centred image cell. Any other
                    // value goes into a plain text cell.
                    if (values[j] is SourceGrid.Cells.Button)
                    {
                        cell = (SourceGrid.Cells.Button)values[j];
                        cell.View = vButton;
                    }
                    else
                    {
                        if (values[j] is Image)
                        {
                            SourceGrid.Cells.Image image = new SourceGrid.Cells.Image(values[j]);
                            image.Editor.EnableEdit = false;
                            ((SourceGrid.Cells.Views.Cell)image.View).ImageAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                            cell = image;
                        }
                        else
                        {
                            cell = new SourceGrid.Cells.Cell();
                            cell.View = vCell;
                            cell.Value = values[j];
                        }
                    }
                }
                else
                {
                    // A checkbox can be edited only in edit mode and only when its value is
                    // non-null. A null value gives a row with a read-only checkbox.
                    cell = new SourceGrid.Cells.CheckBox();
                    cell.View = vCheckBox;
                    cell.Editor.EnableEdit = bEditMode && (values[j] != null);
                    cell.Value = values[j];
                }
                // Every cell gets the shared event and tooltip controllers, and the same row tag.
                // This is why GetTag can read column 0 and the click handlers can find the tag
                // from any cell.
                cell.AddController(cCustom);
                cell.AddController(cToolTip);
                cell.Tag = tag;
                gridProp[rowbefore, j] = cell;
            }
            if (auto) gridProp.Rows.AutoSizeRow(rowbefore);
            // A row left with zero height after sizing is shown explicitly, so it cannot stay
            // invisible.
            if (gridProp.Rows[rowbefore].Height == 0) gridProp.Rows.ShowRow(rowbefore);
            if (bAutoHeight) GrowControl(rowbefore);
            return rowbefore;
        }
        /// <summary>
        /// Fills an existing row in place. A missing cell is created by the same type rules as
        /// AddRowAutoHeight, and an existing one is reused. An existing plain cell gets vCell again
        /// so a changed CellView takes effect.
        /// </summary>
        public void SetRowOLD(int row, object[] values, object tag)
        {
            if (values.Length != gridProp.Columns.Count) throw new ArgumentException("Число элементов в values и число колонок таблицы должны совпадать.");
            for (int j = 0; j < gridProp.Columns.Count; j++)
            {
                SourceGrid.Cells.ICell cell = gridProp[row, j];
                if (cell == null)
                {
                    if (j != nColCheckBox)
                    {
                        if (values[j] is SourceGrid.Cells.Button)
                        {
                            cell = (SourceGrid.Cells.Button)values[j];
                            cell.View = vButton;
                        }
                        else
                        {
                            if (values[j] is Image)
                            {
                                SourceGrid.Cells.Image image = new SourceGrid.Cells.Image(values[j]);
                                image.Editor.EnableEdit = false;
                                ((SourceGrid.Cells.Views.Cell)image.View).ImageAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                                cell = image;
                            }
                            else
                            {
                                cell = new SourceGrid.Cells.Cell();
                                cell.View = vCell;
                            }
                        }
                    }
                    else
                    {
                        cell = new SourceGrid.Cells.CheckBox();
                        cell.View = vCheckBox;
                        cell.Editor.EnableEdit = bEditMode && (values[j] != null);
                    }
                    cell.AddController(cCustom);
                    cell.AddController(cToolTip);
                    gridProp[row, j] = cell;
                }
                else
                {
                    if ((j != nColCheckBox) && (!(values[j] is SC.Button)) && (!(values[j] is Image)))
                        cell.View = vCell;
                }
                // A Button cell keeps its own value. Every other cell takes the new value, and
                // every cell gets the new tag.
                if (!(cell is SC.Button)) cell.Value = values[j];
                cell.Tag = tag;
            }
            gridProp.Rows.AutoSizeRow(row);
            if (gridProp.Rows[row].Height == 0) gridProp.Rows.ShowRow(row);
            if (bAutoHeight) GrowControl(row);
        }

        /// <summary>
        /// Updates the values of a row and always auto-sizes its height. See UpdateRowAutoHeight.
        /// </summary>
        public void UpdateRow(int row, object[] values)
        {
            UpdateRowAutoHeight(row, values, true);
        }

        /// <summary>
        /// Writes new values into the existing cells of a row and leaves its tag and cell types
        /// unchanged. Button cells are skipped.
        /// </summary>
        public void UpdateRowAutoHeight(int row, object[] values, bool auto)
        {
            if (values.Length != gridProp.Columns.Count) throw new ArgumentException("Число элементов в values и число колонок таблицы должны совпадать.");
            for (int j = 0; j < gridProp.Columns.Count; j++)
            {
                if (!(gridProp[row, j] is SourceGrid.Cells.Button))
                {
                    // The checkbox's editability is worked out again from the new value, by the
                    // same rule used when the row was added.
                    if (j == nColCheckBox)
                    {
                        (gridProp[row, j] as SourceGrid.Cells.CheckBox).Editor.EnableEdit = (bEditMode && values[j] != null);
                        gridProp[row, j].Value = values[j];
                    }
                    else
                    {
                        gridProp[row, j].Value = values[j];
                        // Plain text cells get the current vCell view again. Image cells and other
                        // cell types keep their own view.
                        if (!(gridProp[row, j] is SC.Image) && (gridProp[row, j] is SC.Cell))
                            gridProp[row, j].View = vCell;
                    }
                }
            }
            if (auto) gridProp.Rows.AutoSizeRow(row);
            if (gridProp.Rows[row].Height == 0) gridProp.Rows.ShowRow(row);
            if (bAutoHeight) GrowControl(row);
        }

        /// <summary>
        /// The row's height is read before removal, because the control shrinks by that amount when
        /// AutoHeight is on.
        /// </summary>
        public void RemRow(int row)
        {
            int height = gridProp.Rows[row].Height;
            gridProp.Rows.Remove(row);
            if (bAutoHeight)
            {
                Height = Height - height;
            }
        }

        public object GetValue(int row, int col)
        {
            return gridProp[row, col].Value;
        }

        /// <summary>
        /// Reads the tag from column 0. Every cell of a row carries the same tag.
        /// </summary>
        public object GetTag(int row)
        {
            return gridProp[row, 0].Tag;
        }

        public T GetTagType<T>(int row)
        {
            return (T)gridProp[row, 0].Tag;
        }

        public void SetTag(int row, object tag)
        {
            gridProp[row, 0].Tag = tag;
        }

        /// <summary>
        /// Returns one tag per data row, in display order. Header rows are skipped by offsetting
        /// the row index by nRowHeader.
        /// </summary>
        public object[] GetTags()
        {
            object[] tags = new object[gridProp.RowsCount - nRowHeader];
            for (int j = 0; j < tags.Length; j++) tags[j] = gridProp[j + nRowHeader, 0].Tag;
            return tags;
        }

        public T[] GetTagsType<T>()
        {
            T[] tags = new T[gridProp.RowsCount - nRowHeader];
            for (int j = 0; j < tags.Length; j++) tags[j] = (T)gridProp[j + nRowHeader, 0].Tag;
            return tags;
        }
        /// <summary>
        /// Returns the tags of the selected rows, in the order the selection region reports their
        /// indexes.
        /// </summary>
        public T[] GetTagsTypeSel<T>()
        {
            int row;
            int[] rowsSel = SelectedRows;
            T[] tags = new T[rowsSel.Length];
            for (int j = 0; j < tags.Length; j++)
            {
                row = rowsSel[j];
                tags[j] = (T)gridProp[row, 0].Tag;
            }

            return tags;
        }

        /// <summary>
        /// Unboxes the value of the checkbox column in the given row.
        /// </summary>
        public bool GetCheck(int row)
        {
            return (bool)gridProp[row, nColCheckBox].Value;
        }

        public void SetCheck(int row, bool value)
        {
            gridProp[row, nColCheckBox].Value = value;
        }

        public void SetVisible(bool add, bool edit, bool del)
        {
            tsbPropEdit.Visible = tsmiPropEdit.Visible = edit;
            tsbPropAdd.Visible = tsmiPropAdd.Visible = add;
            tsbPropDel.Visible = tsmiPropDel.Visible = del;
        }

        public void SetVisibleAdd(bool add)
        {
            tsbPropAdd.Visible = tsmiPropAdd.Visible = add;
        }

        /// <summary>
        /// A null checkbox value counts as checked here, so rows without a checkbox do not affect
        /// the result. With no data rows the result is true.
        /// </summary>
        public bool IsAllChecked()
        {
            bool bCheck = true;
            for (int i = nRowHeader; i < gridProp.Rows.Count; i++)
                bCheck &= (gridProp[i, nColCheckBox].Value as bool?) ?? true;
            return bCheck;
        }
        /// <summary>
        /// A null value counts as unchecked here. With no data rows the result is also true.
        /// </summary>
        public bool IsAllUnChecked()
        {
            bool bCheck = true;
            for (int i = nRowHeader; i < gridProp.Rows.Count; i++)
                bCheck &= !((gridProp[i, nColCheckBox].Value as bool?) ?? false);
            return bCheck;
        }

        public void SetToolTip(int row, int col, string tooltip)
        {
            gridProp[row, col].ToolTipText = tooltip;
        }

        /// <summary>
        /// Gives the same tooltip to every cell in the row.
        /// </summary>
        public void SetToolTip(int row, string tooltip)
        {
            for (int i = 0; i < gridProp.Columns.Count; i++)
                gridProp[row, i].ToolTipText = tooltip;
        }

        /// <summary>
        /// Resolves the width rules stored in the column Tags. Fixed widths are taken as they are.
        /// The space left over is the client width minus the scrollbar width minus all fixed
        /// widths, and a negative Tag -p gets p percent of that space. Example: client 533,
        /// scrollbar 17, Tags {100,-50,-50} leave 416 pixels, so each percentage column gets 208.
        /// </summary>
        public void FitWidth()
        {
            if (!bSetuped) return;
            // Nothing to do if neither the grid width nor the scrollbar width has changed since
            // the last fit.
            if (nPrevTableWidth == gridProp.ClientSize.Width && nPrevScrollWidth == gridProp.VScrollBar.Width) return;
            nPrevTableWidth = gridProp.ClientSize.Width;
            nPrevScrollWidth = gridProp.VScrollBar.Width;
            int width = nPrevTableWidth - nPrevScrollWidth;
            int col;
            foreach (SourceGrid.ColumnInfo ci in gridProp.Columns)
            {
                col = (int)ci.Tag;
                if (col >= 0) width -= col;
            }
            foreach (SourceGrid.ColumnInfo ci in gridProp.Columns)
            {
                col = (int)ci.Tag;
                if (col < 0) ci.Width = -col * width / 100; else ci.Width = col;
            }
            gridProp.VScrollBar.Resize -= new EventHandler(VScrollBar_Resize);     // Иначе зацикливается
            // Column widths affect how text wraps, so each row's height is measured again unless
            // AutoSizeRow is off. Header rows are included.
            for (int r = 0; r < gridProp.RowsCount; r++)
            {
                if (!nNotAutoSizeRow)
                    gridProp.Rows.AutoSizeRow(r);
            }
            gridProp.VScrollBar.Resize += new EventHandler(VScrollBar_Resize);
        }

        /// <summary>
        /// Measures all data rows again in one layout pass. Rows with no cell in column 0 are
        /// skipped.
        /// </summary>
        public void FitHeight()
        {
            gridProp.Rows.SuspendLayout();
            for (int r = nRowHeader; r < gridProp.RowsCount; r++)
            {
                if (gridProp[r, 0] != null) gridProp.Rows.AutoSizeRow(r);
            }
            gridProp.Rows.ResumeLayout();
        }

        /// <summary>
        /// Sets the control's height to the total height of all rows, header rows included, plus
        /// the title and the grow/shrink button, so the grid needs no scrolling. The row argument
        /// is not used, and a total of 0 leaves the height unchanged.
        /// </summary>
        public void GrowControl(int row)
        {
            int height = 0;
            foreach (SourceGrid.RowInfo ri in gridProp.Rows) height += ri.Height;
            if (height > 0) Height = height + lbTitle.Height + btnGrowShrink.Height;
        }

        /// <summary>
        /// Returns the index of the row under the vertical coordinate y, or -1 when the coordinate
        /// is not on a row.
        /// </summary>
        public int GetRowY(int y)
        {
            int? row = gridProp.Rows.RowAtPoint(y);
            return row.HasValue ? row.GetValueOrDefault(): -1;
        }
        #region Обработчики Grid

        /// <summary>
        /// Switches between fitting all rows (AutoHeight on, arrow pointing up) and collapsing to
        /// MinimumSize.Height (AutoHeight off, arrow pointing down).
        /// </summary>
        private void btnGrowShrink_Click(object sender, EventArgs e)
        {
            if (bAutoHeight)
            {
                Height = MinimumSize.Height;
                btnGrowShrink.Image = Resources.Down;
                bAutoHeight = false;
            }
            else
            {
                GrowControl(-1);
                btnGrowShrink.Image = Resources.Up;
                bAutoHeight = true;
            }
        }

        private void gridProp_Resize(object sender, EventArgs e)
        {
            // The scrollbar's minimum height follows the grid, and the columns are fitted again to
            // the new width.
            gridProp.VScrollBar.MinimumSize = new Size(0, gridProp.Height);
            FitWidth();
        }

        private void VScrollBar_Resize(object sender, EventArgs e)
        {
            FitWidth();
        }

        /// <summary>
        /// A click below the last row clears the selection. The click arguments are cast to
        /// MouseEventArgs to get the Y coordinate.
        /// </summary>
        private void gridProp_Click(object sender, System.EventArgs e)
        {
            if (gridProp.Rows.RowAtPoint(((MouseEventArgs)e).Y) == null)
            {
                gridProp.Selection.ResetSelection(false);
            }
        }
        /// <summary>
        /// Toolbar and context menu share this path. An item's Tag holds its action, and items
        /// without a Tag do nothing.
        /// </summary>
        private void tsProp_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Tag == null) return;
            ZUDPropActions act = (ZUDPropActions)e.ClickedItem.Tag;
            OnPropEvent(act);
        }

        private void cmsProp_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Tag == null) return;
            ZUDPropActions act = (ZUDPropActions)e.ClickedItem.Tag;
            OnPropEvent(act);
        }

        /// <summary>
        /// Enables the menu items just before the menu opens. Delete needs exactly one selected
        /// row, or at least one when bMultiDel is set. Edit also needs bEnableEdit, with the same
        /// count rule under bMultiEdit. For example, with 3 rows selected and no multi flags, both
        /// items are disabled.
        /// </summary>
        private void cmsProp_Opening(object sender, CancelEventArgs e)
        {
            int nRowsSel = 0;
            if (!gridProp.Selection.IsEmpty())
            {
                nRowsSel = gridProp.Selection.GetSelectionRegion().GetRowsIndex().Length;
            }
            if (bMultiDel)
            {
                tsmiPropDel.Enabled = nRowsSel >= 1;
            } else {
                tsmiPropDel.Enabled = nRowsSel == 1;
            }
            if (bMultiEdit) {
                tsmiPropEdit.Enabled = (bEnableEdit && !(nRowsSel < 1));
            } else {
                tsmiPropEdit.Enabled = (bEnableEdit && (nRowsSel == 1));
            }
        }

        private void Selection_SelectionChanged(object sender, RangeRegionChangedEventArgs e)
        {
            // If any header row ends up in the selection, the whole selection is cleared, so
            // header rows are never reported as selected.
            for (int i = 0; i < nRowHeader; i++)
                if (gridProp.Selection.IsSelectedRow(i))
                    gridProp.Selection.ResetSelection(false);

            ChangeSelection();
        }

        /// <summary>
        /// A click on an image cell raises ImageClicked with the row, the tag and the column, in
        /// any mode. A click in the checkbox column raises CheckedChanged only in edit mode.
        /// </summary>
        private void cCustom_Click(object sender, System.EventArgs e)
        {
            SourceGrid.CellContext cc = (SourceGrid.CellContext)sender;
            if (cc.Value is Image)
            {
                ZUDPropControlEventsArg arg = new ZUDPropControlEventsArg(cc.Position.Row,
                    gridProp[cc.Position.Row, 0].Tag, ZUDPropActions.ImageClicked);
                    arg.Col = cc.Position.Column;
                if (PropEvent != null) PropEvent(this, arg);
            }
            if (!bEditMode) return;
            if (PropEvent != null)
            {
                if (cc.Position.Column == nColCheckBox)
                    PropEvent(this, new ZUDPropControlEventsArg(cc.Position.Row, gridProp[cc.Position.Row,0].Tag, ZUDPropActions.CheckedChanged));
            }
        }

        /// <summary>
        /// A double click raises Edit only when edit-on-activate, edit mode and editing are all
        /// enabled. Otherwise it raises Activated. The row comes from the clicked cell, not from
        /// the selection.
        /// </summary>
        private void cCustom_DoubleClick(object sender, System.EventArgs e)
        {
            SourceGrid.CellContext cc = (SourceGrid.CellContext)sender;
            if (PropEvent != null)
            {
                ZUDPropActions act;
                if (bEditOnActivate && bEditMode && bEnableEdit) act = ZUDPropActions.Edit;
                else act = ZUDPropActions.Activated;
                PropEvent(this, new ZUDPropControlEventsArg(cc.Position.Row, gridProp[cc.Position.Row,0].Tag, act));
            }
        }

        /// <summary>
        /// Selects the full column range from the Shift anchor to the row that has just received
        /// focus. This happens only when multi-selection is on and the anchor is a data row.
        /// </summary>
        private void Selection_FocusRowEntered(object sender, RowEventArgs e)
        {
            if (gridProp.Selection.EnableMultiSelection && nRowStartSel >= nRowHeader && nRowStartSel < gridProp.RowsCount)
                gridProp.Selection.SelectRange(new Range(nRowStartSel, 0, e.Row, gridProp.ColumnsCount - 1), true);
        }

        private void Selection_FocusRowLeave(object sender, RowEventArgs e)
        {
        }

        /// <summary>
        /// Releasing Shift drops the anchor, so later focus moves select single rows again.
        /// </summary>
        private void cCustom_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ShiftKey)
                nRowStartSel = -1;
        }

        /// <summary>
        /// Pressing Shift records the active row as the range anchor, if a cell is active.
        /// </summary>
        private void cCustom_KeyDown(object sender, KeyEventArgs e)
        {
            if (gridProp.Selection.ActivePosition != Position.Empty)
                if (e.KeyCode == Keys.ShiftKey)
                    nRowStartSel = gridProp.Selection.ActivePosition.Row;
        }
        /// <summary>
        /// Keyboard shortcuts: Insert adds, End edits, Delete deletes (the three editing keys work
        /// only in edit mode, and End also needs bEnableEdit), Return activates and Escape clears
        /// the selection.
        /// </summary>
        private void gridProp_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Insert: if (bEditMode) OnPropEvent(ZUDPropActions.Add); break;
                case Keys.End: if (bEnableEdit && bEditMode) OnPropEvent(ZUDPropActions.Edit); break;
                case Keys.Delete: if (bEditMode) OnPropEvent(ZUDPropActions.Del); break;
                case Keys.Return: OnPropEvent(ZUDPropActions.Activated); break;
                case Keys.Escape: gridProp.Selection.ResetSelection(false); break;
            }
        }
        #endregion Обработчики Grid

        #region PropEvent
        /// <summary>
        /// Finds the target row as the first index in the selection region, together with that
        /// row's tag. With no selection, row is -1 and tag is null.
        /// </summary>
        protected virtual void OnPropEvent(ZUDPropActions action)
        {
            int row = -1;
            object tag = null;

            if (!gridProp.Selection.IsEmpty())
            {
                int[] sel = gridProp.Selection.GetSelectionRegion().GetRowsIndex();
                // When several rows are selected, Edit and Del are dropped unless their
                // multi-selection flag allows them.
                if (sel.Length > 1 && !bMultiEdit && action == ZUDPropActions.Edit) return;
                if (sel.Length > 1 && !bMultiDel && action == ZUDPropActions.Del) return;
                if (sel.Length != 0)
                {
                    row = sel[0];
                    tag = gridProp[row, 0].Tag;
                }
            }
            else
            {
                // With nothing selected, any action ordered after Activated in the enum is
                // dropped, except SelectChanged. Those actions need a target row.
                if ((int)action > (int)(ZUDPropActions.Activated) && (action != ZUDPropActions.SelectChanged)) return;
            }

            if (!bEditMode)
            {
                // In read-only mode Edit is delivered as Activated, which matches the "Перейти к
                // объекту" caption shown in view mode.
                if (action == ZUDPropActions.Edit) action = ZUDPropActions.Activated;
            }

            if (PropEvent != null) PropEvent(this, new ZUDPropControlEventsArg(row, tag, action));
        }

        public event ZUDPropControlEventHandler PropEvent;

        /// <summary>
        /// Applies the same enabling rules as cmsProp_Opening to the toolbar buttons, using the
        /// current selection count.
        /// </summary>
        public void ChangeSelection()
        {
            int nRowsSel = 0;
            if (!gridProp.Selection.IsEmpty())
                nRowsSel = gridProp.Selection.GetSelectionRegion().GetRowsIndex().Length;

            if (bMultiDel)
            {
                tsbPropDel.Enabled = nRowsSel >= 1;
            } else {
                tsbPropDel.Enabled = nRowsSel == 1;
            }
            if (bMultiEdit) {
                tsbPropEdit.Enabled = (bEnableEdit && !(nRowsSel < 1));
            } else {
                tsbPropEdit.Enabled = (bEnableEdit && (nRowsSel == 1));
            }
            // Вызываем событие PropEvent для оповещения о смене выделения строк
            OnPropEvent(ZUDPropActions.SelectChanged);
        }
        #endregion PropEvent

        #region Свойства

        [Browsable(false)]
        public bool AutoHeight
        {
            // Setting this only changes the flag. The height is adjusted on the next row change or
            // grow/shrink click.
            get { return bAutoHeight; }
            set { bAutoHeight = value; }
        }

        // Текст для действий с объектами
        [Browsable(false)]
        public string AddActionText
        {
            set { tsbPropAdd.ToolTipText = tsmiPropAdd.Text = value; }
        }
        [Browsable(false)]
        public string EditActionText
        {
            // The caption is also stored in strEditActionText, so EnableEditMode can restore it
            // after view mode.
            set { tsmiPropEdit.Text = tsbPropEdit.ToolTipText = strEditActionText = value; }
        }
        [Browsable(false)]
        public string DelActionText
        {
            set { tsbPropDel.ToolTipText = tsmiPropDel.Text = value; }
        }

        // Выделять при уводе фокуса
        [Browsable(false)]
        public bool LeaveSelection
        {
            // When true, leaving the grid clears the selection. When false, only the focus cell is
            // removed, so the selected rows stay highlighted.
            set
            {
                if (value) 
                    gridProp.Selection.FocusStyle = (FocusStyle.FocusFirstCellOnEnter | FocusStyle.RemoveSelectionOnLeave);
                else
                    gridProp.Selection.FocusStyle = (FocusStyle.FocusFirstCellOnEnter | FocusStyle.RemoveFocusCellOnLeave);
            }
        }

        // Снимает выделение (всех строк) в таблице своиств
        public void UnSelectAll()
        {
            gridProp.Selection.ResetSelection(false);
        }
        // Выделяет строку в таблице своиств
        public void SelectRow(int IdRow)
        {
            // Adds the row to the selection, which raises SelectionChanged and from there
            // ChangeSelection.
            gridProp.Selection.SelectRow(IdRow, true);
        }
        // Прокручивает таблицу до позиции value
        public void FocusedSelectRow(int value)
        {
            // Sets the vertical scroll position, clamped to the scrollbar's range. For example,
            // with Maximum 400, a value of 500 scrolls to 400.
            if (value > gridProp.VScrollBar.Maximum)
                gridProp.VScrollBar.Value = gridProp.VScrollBar.Maximum;
            else
                if (value < gridProp.VScrollBar.Minimum)
                    gridProp.VScrollBar.Value = gridProp.VScrollBar.Minimum;
                else
                    gridProp.VScrollBar.Value = value;
        }

        [Browsable(false)]
        public SourceGrid.Grid PropGrid
        {
            get { return gridProp; }
        }
        [Browsable(false)]
        public int[] SelectedRows
        {
            get
            {
                // Returns an empty array rather than null when nothing is selected, so callers can
                // loop over the result directly.
                if (gridProp.Selection.IsEmpty()) return new int[0];
                return gridProp.Selection.GetSelectionRegion().GetRowsIndex();
            }
        }

        [System.Diagnostics.DebuggerNonUserCode,
        Browsable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        Category("Appearance"),
        Description("Заголовок")]
        public string TitleText
        {
            get { return this.lbTitle.Text; }
            set
            {
                this.lbTitle.Text = value;
                // The title label is hidden when the text is null or empty, which gives its space
                // to the grid.
                this.lbTitle.Visible = (value != null && value != string.Empty);
            }
        }

        [System.Diagnostics.DebuggerNonUserCode,
        Browsable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        Category("Appearance"),
        Description("Шрифт заголовока")]
        public Font TitleFont
        {
            get { return this.lbTitle.Font; }
            set { this.lbTitle.Font = value; }
        }

        [System.Diagnostics.DebuggerNonUserCode,
        Browsable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        Category("Appearance"),
        Description("Высота заголовока")]
        public int TitleHeight
        {
            get { return lbTitle.Height; }
            set { lbTitle.Height = value; }
        }

        [System.Diagnostics.DebuggerNonUserCode,
        Browsable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        Category("Appearance"),
        Description("Автовысота строки")]
        public bool AutoSizeRow
        {
            // The inverse of nNotAutoSizeRow. It affects only the row re-measuring in FitWidth.
            get { return !nNotAutoSizeRow; }
            set { nNotAutoSizeRow = !value; }
        }

        [System.Diagnostics.DebuggerNonUserCode,
        Browsable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        Category("Appearance"),
        Description("Высота заголовока")]
        public Color TitleColor 
        { 
            get {return this.lbTitle.ForeColor; }
            set {this.lbTitle.ForeColor = value; }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Cell HeaderView
        {
            // Replacing this view affects headers built by later SetupHeader calls. Existing
            // headers keep the view they were given.
            get { return vHeader; }
            set { vHeader = value; }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Cell CellView
        {
            // Replacing this view affects new cells, and existing plain cells when UpdateRow or
            // SetRowOLD next rewrites them.
            get { return vCell; }
            set { vCell = value; }
        }

        [Browsable(false)]
        public bool MultiSelect
        {
            get { return gridProp.Selection.EnableMultiSelection; }
            set { gridProp.Selection.EnableMultiSelection = value; }
        }

        [Browsable(false)]
        public int HeadRowsCount { get { return nRowHeader; } }
        [Browsable(false)]
        public int DataRowsCount
        {
            get { return gridProp.RowsCount - nRowHeader; }
            // The count includes the header rows. Setting 0 leaves only the headers, and raising
            // the count adds rows without any cells.
            set { gridProp.RowsCount = Math.Max(value + nRowHeader, 0); }
        }
        [Browsable(false)]
        public int RowsCount { get { return gridProp.RowsCount; } }
        [Browsable(false)]
        public int GridWidth { get { return PropGrid.Width; } }
        #endregion Свойства

        /// <summary>
        /// Lets outside code raise an action through the same filtering as the built-in buttons and
        /// keys.
        /// </summary>
        public void DoPropEvent(ZUDPropActions action)
        {
            OnPropEvent(action);
        }

        private void gridProp_RegionChanged(object sender, EventArgs e)
        {
        }

        private void tsmiView_Click(object sender, EventArgs e)
        {

        }
    }
}
