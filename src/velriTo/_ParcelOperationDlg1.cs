/*
 * Runs a Windows Forms dialog in which the user sets up a parcel operation (Division, Isolation,
 * Union, Reallocation or GpFormingZU) on source objects of one file and then writes the resulting
 * objects into a chosen project. Assigning Operation builds the grid's shared cell views, editors
 * and button controllers. The Load handler lays out the two header rows for that operation and
 * creates or seeds the data rows. Cell buttons store picked sources and MIF paths as Value/Tag
 * pairs in fixed columns. When the project selector raises its event, the current operation's
 * method reads those columns back by index and creates the new objects, so SetupHeaders, AddRow,
 * the cell handlers and the operation methods must agree on column positions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using kiCommonType;

namespace velriTo
{
    /// <summary>
    /// Callers set File, then Operation, then DivEZP if needed, add sources through ListSource, and
    /// only then show the form. Setting Operation resets DivEZP to false. Load throws
    /// ArgumentException when File is null or no source was added.
    /// </summary>
    public class _ParcelOperationDlg1 : Form
    {
        // variables for grid
        SourceGrid.Cells.Views.Cell vCell;
        /// <summary>
        /// These views, editors and controllers are created by SetupGrid and shared by every cell
        /// that AddRow builds. Because one controller serves all rows, each Executed handler gets
        /// its row from the CellContext it receives as sender.
        /// </summary>
        SourceGrid.Cells.Views.CheckBox vCheckBox;
        SourceGrid.Cells.Views.Button vButton;
        SourceGrid.Cells.Views.Cell vHeader;

        /// <summary>
        /// Single-click text editor for column 0 of every data row; CheckCadNum requires the values
        /// edited here to be non-empty before any operation runs.
        /// </summary>
        SourceGrid.Cells.Editors.TextBox eCondNum;
        SourceGrid.Cells.Views.ComboBox vComboBox;
        /// <summary>
        /// Combo editor over ALLZUNameClassificators.ObjectNames; the operation methods cast the
        /// chosen cell value to itIdNameItem and its Id to ALLZUName.
        /// </summary>
        SourceGrid.Cells.Editors.ComboBox eName;

        /// <summary>
        /// cReqSource picks one characteristics source for a row, cLandSource picks a row's list of
        /// sources, and cMifSource opens the MIF context menu for a row.
        /// </summary>
        SourceGrid.Cells.Controllers.Button cReqSource;
        SourceGrid.Cells.Controllers.Button cLandSource;
        SourceGrid.Cells.Controllers.Button cMifSource;
        /// <summary>
        /// Column widths as percentages of the grid width minus the vertical scroll bar, set per
        /// layout by SetupHeaders; FitWidth uses them only when their count equals the grid's
        /// column count.
        /// </summary>
        int[] widths = null;

        // variables
        ALLFileInfoItem fii = null;
        /// <summary>
        /// None until the Operation setter runs; for None most switches here do nothing, and
        /// SetupHeaders empties the grid.
        /// </summary>
        ALLZUOperation operation = 0;
        /// <summary>
        /// Source objects filled by the caller through ListSource. For Division without DivEZP,
        /// Isolation and GpFormingZU, the first item is the object every row is derived from.
        /// </summary>
        List<ALLObjectInfoItem> listSrc = null;

        /// <summary>
        /// One selection dialog is reused for every pick; each handler calls ClearObjects before
        /// adding candidates, so objects offered by an earlier pick do not carry over.
        /// </summary>
        SelObjectDlg dlgSelSource = null;

        // form controls
        private Panel panTop;
        private Label lbCount;
        private SourceGrid.Grid gridLand;
        private _ctrlObjectProjectSelect selObjProj;
        private Button btnFinish;
        private CheckBox cbOther;
        private CheckBox cbIsxChangeBorder;
        public NumericUpDown nudCount;
        public Button btnSetInheritance;
        private CheckBox cbCopyGeometry;
        private OpenFileDialog openFileDialog1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem toolStripMenuItem2;

        /// <summary>
        /// Switches Division to the 12-column layout with per-row source lists and characteristics
        /// sources; the Operation setter resets it to false.
        /// </summary>
        bool prDivEZP = false;

        private IContainer components = null;

        // constructor
        public _ParcelOperationDlg1()
        {
            InitializeComponent();

            // Grid views and editors are not built here; they come from SetupGrid once Operation
            // is assigned, and SetupHeaders and AddRow rely on them.
            operation = ALLZUOperation.None;

            ((SourceGrid.CustomScrollControl)gridLand).VScrollBar.Resize += 
                new EventHandler(VScrollBar_Resize);

            // The list exists from construction on, so ListSource never returns null and callers
            // can add to it before the form loads.
            listSrc = new List<ALLObjectInfoItem>();
            dlgSelSource = new SelObjectDlg();

            prDivEZP = false;
        }

        // event handlers
        private void ObjectOperationDlg1_Load(object sender, EventArgs e)
        {
            // Headers are laid out before the argument checks, so SetupHeaders sees the source
            // count for Division with DivEZP. An empty list then yields a row count of 0 just
            // before Load throws.
            SetupHeaders();

            // Project buttons start disabled; a source pick, btnSetInheritance_Click or
            // CheckOtherSources enables them later.
            selObjProj.ButtonsEnabled = false;
            // FillExistProjects runs here, so the File setter must already have handed the file to
            // selObjProj.
            selObjProj.FillExistProjects();
            cbIsxChangeBorder.Checked = false;
            cbIsxChangeBorder.Visible = false;

            if (fii == null)
                throw new ArgumentException("Для выполнения операции не задано дело.");

            if (listSrc.Count == 0)
                throw new ArgumentException("Для выполнения операции не заданы объекты.");

            selObjProj.ExistProjBtnText = "Перенести образуемые ЗУ в выбранный вариант проекта";
            selObjProj.NewProjBtnText = "Добавить новый вариант проекта и перенести в него образуемые ЗУ";
            // Each case sets the title and finish-button text. Union and Division with DivEZP also
            // create their data rows here, while the other operations wait for the user to press
            // btnSetInheritance.
            switch (operation)
            {
                case ALLZUOperation.Division:
                    this.Text = "Разделение земельного участка " + listSrc[0].zuVellenixlNumber;
                    btnFinish.Text = "Закончить процедуру разделения";
                    cbIsxChangeBorder.Visible = true;
                    // With DivEZP the title is rebuilt from the first source's Object number. One
                    // row per source is then created, because SetupHeaders set nudCount to the
                    // source count, and EZPDefaultIsx fills each row from its source.
                    if (prDivEZP)
                    {
                        this.Text = "Разделение земельного участка " + listSrc[0].Object.zuVellenixlNumber;
                        btnSetInheritance_Click(null, null);
                        EZPDefaultIsx();
                    }
                    break;
                case ALLZUOperation.Isolation:
                    this.Text = "Выдел земельного участка " + listSrc[0].zuVellenixlNumber;
                    btnFinish.Text = "Закончить процедуру выдела";
                    break;
                case ALLZUOperation.Union:
                    this.Text = "Объединение земельных участков";
                    btnFinish.Text = "Закончить процедуру объединения";
                    // Union always has exactly one data row, which is why the Union method reads
                    // row 2 only.
                    AddRow(0);
                    break;
                case ALLZUOperation.Reallocation:
                    this.Text = "Перераспределение земельных участков";
                    btnFinish.Text = "Закончить процедуру перераспределения";
                    // The changed-border option is offered for Reallocation only when the first
                    // source's file has target code "60" and at least one source is a vellenixl
                    // quarter.
                    if (ListSource.Count > 0)
                    {
                        if (ListSource[0].FileParent.flTargetCode == "60")
                        {
                            foreach (ALLObjectInfoItem s in ListSource)
                            {
                                if (s.zuName == ALLZUName.VellenixlQuartals)
                                    cbIsxChangeBorder.Visible = true;
                            }
                        }
                    }
                    break;
                case ALLZUOperation.GpFormingZU:
                    this.Text = "Формирование земельных участков из госсобственности";
                    btnFinish.Text = "Закончить процедуру формирования";
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Creates the shared header, cell, checkbox, button and combo views, the two editors and
        /// the three button controllers, and switches the grid to row selection. The Operation
        /// setter calls it on every assignment, so assigning Operation again replaces these objects
        /// for rows built afterwards.
        /// </summary>
        private void SetupGrid()
        {
            // cell view
            vHeader = new SourceGrid.Cells.Views.Cell();
            vHeader.BackColor = System.Drawing.Color.WhiteSmoke;
            vHeader.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
            vHeader.WordWrap = true;

            vCell = new SourceGrid.Cells.Views.Cell();
            vCell.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
            vCell.WordWrap = true;

                vCheckBox = new SourceGrid.Cells.Views.CheckBox();
                vCheckBox.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;

            vButton = new SourceGrid.Cells.Views.Button();
            vButton.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;

                vComboBox = new SourceGrid.Cells.Views.ComboBox();
                vComboBox.WordWrap = true;

            // cells editor
            eCondNum = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            eCondNum.EditableMode = SourceGrid.EditableMode.SingleClick;

            // ObjectNames supplies both the combo choices and, through index 0, the default name
            // that AddRow puts into each new row.
            eName = new SourceGrid.Cells.Editors.ComboBox(typeof(itIdNameItem),
                ALLZUNameClassificators.ObjectNames, true);
            eName.EditableMode = SourceGrid.EditableMode.SingleClick;
            eName.EnableEdit = false;

            // cells controller
            cReqSource = new SourceGrid.Cells.Controllers.Button();
            cReqSource.Executed += new EventHandler(cReqSource_Executed);

            cLandSource = new SourceGrid.Cells.Controllers.Button();
            cLandSource.Executed += new EventHandler(cLandSource_Executed);

            cMifSource = new SourceGrid.Cells.Controllers.Button();
            cMifSource.Executed += new EventHandler(cMifSource_Executed);

            // selection mode
            gridLand.SelectionMode = SourceGrid.GridSelectionMode.Row;
            gridLand.Selection.FocusStyle =
                SourceGrid.FocusStyle.RemoveFocusCellOnLostFocus |
                SourceGrid.FocusStyle.RemoveSelectionOnLostFocus;

            // For None, widths is cleared and the grid emptied, so FitWidth returns early and no
            // layout remains.
            if (operation == ALLZUOperation.None)
            {
                widths = null;
                gridLand.Redim(0, 0);
            }
            else
                gridLand.VerticalScroll.Visible = true;
        }
        /// <summary>
        /// Removes every row, then resizes to two fixed header rows and the operation's column
        /// count and places the spanning headers. AddHeader takes row, column, row span, column
        /// span. For example, Union's group header at row 0, column 4 with column span 4 sits above
        /// the four single-cell headers of row 1 in columns 4 to 7. It also sets the default row
        /// count and which top-panel controls show.
        /// </summary>
        private void SetupHeaders()
        {
            // Dropping all rows first discards any picks and MIF paths from an earlier layout.
            if (gridLand.Rows.Count > 0)
                gridLand.Rows.RemoveRange(0, gridLand.Rows.Count);

            switch (operation)
            {
                case ALLZUOperation.Union:
                    gridLand.Redim(2, 10);
                    gridLand.FixedRows = 2;

                            AddHeader("Условный номер",     0, 0, 2, 1);
                            AddHeader("Источник характеристик", 0, 1, 2, 2);
                            AddHeader("Наименование",       0, 3, 2, 1);
                            AddHeader("Наследовать",            0, 4, 1, 4);

                                AddHeader("Местоположение",     1, 4, 1, 1);
                                AddHeader("Вид использования",  1, 5, 1, 1);
                                AddHeader("Категория земель",   1, 6, 1, 1);
                                AddHeader("Система координат",  1, 7, 1, 1);

                            AddHeader("MIF",                0, 8, 2, 2);

                    // Example: with 869 pixels of usable width, column 3 at 21 percent gets 21 *
                    // 869 / 100 = 182 pixels after integer division.
                    widths = new int[] { 16, 16, 4, 21, 10, 13, 10, 10, 25, 4 };
                    // Union has no row-count control and no inheritance button. Its single row
                    // comes from Load, and the project buttons stay off until a characteristics
                    // source is picked.
                    cbOther.Visible = true;
                    cbIsxChangeBorder.Visible = false;
                    cbCopyGeometry.Visible = true;
                    lbCount.Visible = false;
                    nudCount.Visible = false;
                    btnSetInheritance.Visible = false;
                    selObjProj.ButtonsEnabled = false;
                    nudCount.Value = 1;
                    break;

                case ALLZUOperation.Reallocation:
                    gridLand.Redim(2, 12);
                    gridLand.FixedRows = 2;

                        AddHeader("Условный номер",     0, 0, 2, 1);
                        AddHeader("Наименование",       0, 1, 2, 1);
                        AddHeader("Исходные ЗУ",        0, 2, 2, 2);

                        AddHeader("Наследовать",            0, 4, 1, 6);

                            AddHeader("Источник характеристик",      1, 4, 1, 2);
                            AddHeader("Местоположение",     1, 6, 1, 1);
                            AddHeader("Вид использования",  1, 7, 1, 1);
                            AddHeader("Категория земель",   1, 8, 1, 1);
                            AddHeader("Система координат",  1, 9, 1, 1);

                        AddHeader("MIF",                0, 10, 2, 2);

                    // Reallocation uses the same 12-column layout as Division with DivEZP and
                    // starts with two rows.
                    widths = new int[] { 16, 16, 14, 4, 10, 4, 9, 9, 9, 9, 25, 4 };
                    panTop.Visible = true;
                    nudCount.Value = 2;
                    break;

                case ALLZUOperation.Division:
                    if (prDivEZP)
                    {
                        gridLand.Redim(2, 12);
                        gridLand.FixedRows = 2;

                            AddHeader("Условный номер",     0, 0, 2, 1);
                            AddHeader("Наименование",       0, 1, 2, 1);
                            AddHeader("Исходные ЗУ",        0, 2, 2, 2);

                            AddHeader("Наследовать",            0, 4, 1, 6);

                                AddHeader("Источник характеристик",      1, 4, 1, 2);
                                AddHeader("Местоположение",     1, 6, 1, 1);
                                AddHeader("Вид использования",  1, 7, 1, 1);
                                AddHeader("Категория земель",   1, 8, 1, 1);
                                AddHeader("Система координат",  1, 9, 1, 1);

                            AddHeader("MIF",                0, 10, 2, 2);

                        widths = new int[] { 16, 16, 14, 4, 10, 4, 9, 9, 9, 9, 25, 4 };
                        panTop.Visible = true;
                        // One row per source; EZPDefaultIsx later pairs row 2 + k with source k,
                        // which depends on this count.
                        nudCount.Value = (int)listSrc.Count;
                    }
                    else
                    {
                        gridLand.Redim(2, 8);
                        gridLand.FixedRows = 2;

                            AddHeader("Условный номер",     0, 0, 2, 1);
                            AddHeader("Наименование",       0, 1, 2, 1);
                            AddHeader("Наследовать",            0, 2, 1, 4);

                                AddHeader("Местоположение",     1, 2, 1, 1);
                                AddHeader("Вид использования",  1, 3, 1, 1);
                                AddHeader("Категория земель",   1, 4, 1, 1);
                                AddHeader("Система координат",  1, 5, 1, 1);

                            AddHeader("MIF",                0, 6, 2, 2);

                        widths = new int[] { 30, 22, 12, 12, 12, 12, 25, 4 };
                        panTop.Visible = true;
                        // Operation is Division in this branch, so the default count becomes 2.
                        if (Operation==ALLZUOperation.Division)
                            nudCount.Value = 2;
                        else
                            nudCount.Value = 1;
                    }
                    break;

                case ALLZUOperation.Isolation:
                case ALLZUOperation.GpFormingZU:
                    gridLand.Redim(2, 8);
                    gridLand.FixedRows = 2;

                            AddHeader("Условный номер",     0, 0, 2, 1);
                            AddHeader("Наименование",       0, 1, 2, 1);
                            AddHeader("Наследовать",            0, 2, 1, 4);

                                AddHeader("Местоположение",     1, 2, 1, 1);
                                AddHeader("Вид использования",  1, 3, 1, 1);
                                AddHeader("Категория земель",   1, 4, 1, 1);
                                AddHeader("Система координат",  1, 5, 1, 1);

                            AddHeader("MIF",                0, 6, 2, 2);

                    widths = new int[] { 30, 22, 12, 12, 12, 12, 25, 4 };
                    panTop.Visible = true;
                    // Operation is Isolation or GpFormingZU in this case, so the default count
                    // becomes 1.
                    if (Operation == ALLZUOperation.Division)
                        nudCount.Value = 2;
                    else
                        nudCount.Value = 1;
                    break;

                // Any other operation, None included, leaves an empty grid, hides the top panel
                // and skips width fitting.
                default:
                    gridLand.Redim(0, 0);
                    panTop.Visible = false;
                    return;
            }

            // Widths are applied only after Redim, because FitWidth checks the widths count
            // against the new column count; then the two header rows are sized to their wrapped
            // text.
            FitWidth();
            gridLand.Rows.AutoSizeRow(0);
            gridLand.Rows.AutoSizeRow(1);
        }
        /// <summary>
        /// Builds a header cell with the shared header view, stores it at row and col, and then
        /// applies the spans, so one cell covers a block of rowspan by colspan positions.
        /// </summary>
        private void AddHeader(string title, int row, int col, int rowspan, int colspan)
        {
            SourceGrid.Cells.Header cell = new SourceGrid.Cells.Header(title);
            SourceGrid.Cells.Controllers.IController sortableHeader =
                cell.FindController(typeof(SourceGrid.Cells.Controllers.SortableHeader));
            cell.View = vHeader;
            gridLand[row, col] = cell;
            cell.RowSpan = rowspan;
            cell.ColumnSpan = colspan;
        }
        /// <summary>
        /// Sets each column to its percentage of the grid width minus the vertical scroll bar,
        /// using integer division. It returns without change when no layout is set or the column
        /// count differs from the widths count, as after Redim(0, 0).
        /// </summary>
        private void FitWidth()
        {
            if (widths == null)
                return;
            if (widths.Length != gridLand.Columns.Count)
                return;

            int width = gridLand.Width - gridLand.VScrollBar.Width;
            for (int i = 0; i < gridLand.Columns.Count; i++)
            {
                gridLand.Columns[i].Width = (widths[i] * width) / 100;
            }
        }
        /// <summary>
        /// Builds one data row for the current layout and appends it below the existing rows. index
        /// only feeds the column 0 default, so row k gets the suffix ЗУ(k+1). Columns not set in a
        /// case are filled by the checkbox loop below.
        /// </summary>
        private void AddRow(int index)
        {
            SourceGrid.Cells.ICell[] arrCells;
            SourceGrid.Cells.Button cCell, cMifCell;
            // используется для задания столбца(Columns)
            // в котором необходимо установить по умолчанию галочку (CheckBox)
            int indnum;

            // имитация наследования
            bool sorName = false;

            // Union row: column 0 designation, 1 characteristics source text, 2 its pick button, 3
            // name, 4 to 7 checkboxes, 8 MIF file name, 9 MIF button.
            switch (operation)
            {
                case ALLZUOperation.Union:
                    arrCells = new SourceGrid.Cells.ICell[10];
                    arrCells[0] = new SourceGrid.Cells.Cell(GetCondNumUnion(index), eCondNum);
                    arrCells[0].View = vCell;
                    arrCells[1] = new SourceGrid.Cells.Cell(string.Empty);
                    arrCells[1].View = vCell;
                    cCell = new SourceGrid.Cells.Button("...");
                    cCell.AddController(cReqSource);
                    cCell.View = vButton;
                    arrCells[2] = cCell;
                        arrCells[3] = new SourceGrid.Cells.Cell(
                            ALLZUNameClassificators.ObjectNames[0], eName);
                        arrCells[3].View = vComboBox;
                    arrCells[8] = new SourceGrid.Cells.Cell(string.Empty);
                    arrCells[8].View = vCell;
                    cMifCell = new SourceGrid.Cells.Button("...");
                    cMifCell.AddController(cMifSource);
                    cMifCell.View = vButton;
                    arrCells[9] = cMifCell;
                    // indnum is the first of the four inheritance checkbox columns: 4 for Union, 6
                    // for Reallocation and Division with DivEZP, and 2 for the 8-column layouts.
                    indnum = 4;
                    break;
                // Reallocation row: 0 designation, 1 name, 2 source list text, 3 its button, 4
                // characteristics source text, 5 its button, 6 to 9 checkboxes, 10 MIF name, 11
                // MIF button.
                case ALLZUOperation.Reallocation:
                    arrCells = new SourceGrid.Cells.ICell[12];
                    arrCells[0] = new SourceGrid.Cells.Cell(
                        GetCondNumNo(listSrc[0], index), eCondNum);
                    arrCells[0].View = vCell;
                        arrCells[1] = new SourceGrid.Cells.Cell(
                            ALLZUNameClassificators.ObjectNames[0], eName);
                        arrCells[1].View = vComboBox;
                    arrCells[2] = new SourceGrid.Cells.Cell(string.Empty);
                    arrCells[2].View = vCell;
                    cCell = new SourceGrid.Cells.Button("...");
                    cCell.AddController(cLandSource);
                    cCell.View = vButton;
                    arrCells[3] = cCell;
                    arrCells[4] = new SourceGrid.Cells.Cell(string.Empty);
                    arrCells[4].View = vCell;
                    cCell = new SourceGrid.Cells.Button("...");
                    cCell.AddController(cReqSource);
                    cCell.View = vButton;
                    arrCells[5] = cCell;

                    arrCells[10] = new SourceGrid.Cells.Cell(string.Empty);
                    arrCells[10].View = vCell;
                    cMifCell = new SourceGrid.Cells.Button("...");
                    cMifCell.AddController(cMifSource);
                    cMifCell.View = vButton;
                    arrCells[11] = cMifCell;
                    indnum = 6;
                    break;
                case ALLZUOperation.Division:
                    if (prDivEZP)
                    {
                        arrCells = new SourceGrid.Cells.ICell[12];
                        arrCells[0] = new SourceGrid.Cells.Cell(
                            GetCondNumFullEZP(listSrc[0], index), eCondNum);
                        arrCells[0].View = vCell;
                            arrCells[1] = new SourceGrid.Cells.Cell(
                                ALLZUNameClassificators.ObjectNames[0], eName);
                            arrCells[1].View = vComboBox;
                        arrCells[2] = new SourceGrid.Cells.Cell(string.Empty);
                        arrCells[2].View = vCell;
                        cCell = new SourceGrid.Cells.Button("...");
                        cCell.AddController(cLandSource);
                        cCell.View = vButton;
                        arrCells[3] = cCell;
                        arrCells[4] = new SourceGrid.Cells.Cell(string.Empty);
                        arrCells[4].View = vCell;
                        cCell = new SourceGrid.Cells.Button("...");
                        cCell.AddController(cReqSource);
                        cCell.View = vButton;
                        arrCells[5] = cCell;

                        arrCells[10] = new SourceGrid.Cells.Cell(string.Empty);
                        arrCells[10].View = vCell;
                        cMifCell = new SourceGrid.Cells.Button("...");
                        cMifCell.AddController(cMifSource);
                        cMifCell.View = vButton;
                        arrCells[11] = cMifCell;
                        indnum = 6;
                    }
                    else
                    {
                        arrCells = new SourceGrid.Cells.ICell[8];
                        arrCells[0] = new SourceGrid.Cells.Cell(
                            GetCondNumFull(listSrc[0], index), eCondNum);
                        arrCells[0].View = vCell;
                            arrCells[1] = new SourceGrid.Cells.Cell(
                                ALLZUNameClassificators.ObjectNames[0], eName);
                            arrCells[1].View = vComboBox;
                        arrCells[6] = new SourceGrid.Cells.Cell(string.Empty);
                        arrCells[6].View = vCell;
                        cMifCell = new SourceGrid.Cells.Button("...");
                        cMifCell.AddController(cMifSource);
                        cMifCell.View = vButton;
                        arrCells[7] = cMifCell;
                        indnum = 2;
                        // When the single source is a LandParcel, the first inheritance checkbox
                        // starts unchecked and locked.
                        sorName = listSrc[0].zuName == ALLZUName.LandParcel;
                    }
                    break;
                case ALLZUOperation.Isolation:
                case ALLZUOperation.GpFormingZU:
                    arrCells = new SourceGrid.Cells.ICell[8];
                    arrCells[0] = new SourceGrid.Cells.Cell(
                        GetCondNumFull(listSrc[0], index), eCondNum);
                    arrCells[0].View = vCell;
                        arrCells[1] = new SourceGrid.Cells.Cell(
                            ALLZUNameClassificators.ObjectNames[0], eName);
                        arrCells[1].View = vComboBox;
                    arrCells[6] = new SourceGrid.Cells.Cell(string.Empty);
                    arrCells[6].View = vCell;
                    cMifCell = new SourceGrid.Cells.Button("...");
                    cMifCell.AddController(cMifSource);
                    cMifCell.View = vButton;
                    arrCells[7] = cMifCell;
                    indnum = 2;
                    sorName = listSrc[0].zuName == ALLZUName.LandParcel;
                    break;
                default:
                    return;
            }

            // Fills every column from indnum up to, but not including, the last two, which hold
            // the MIF name and button. For Union, with 10 cells, that is columns 4 to 7, all
            // checked.
            for (int i = indnum; i < arrCells.Length - 2; i++)
            {
                arrCells[i] = new SourceGrid.Cells.CheckBox(null, true);
                arrCells[i].View = vCheckBox;
            }

            // Example: Isolation from a LandParcel gives sorName true, so column 2 is unchecked
            // and its editor disabled. In all other cases the box stays checked and editable.
            arrCells[indnum].Editor.EnableEdit = !sorName;
            arrCells[indnum].Value = !sorName;

            // RowsCount++ appends a row and yields the old count as its index; after the two fixed
            // rows the first data row is therefore 2.
            int row = gridLand.RowsCount++;
            for (int i = 0; i < arrCells.Length; i++)
            {
                gridLand[row, i] = arrCells[i];
            }
            // Rows are auto-sized because the views wrap text, so long source lists make taller
            // rows.
            gridLand.Rows.AutoSizeRow(row);
        }
        /// <summary>
        /// Returns the text after the last ':'. For example, "12:34:5678:90" gives "90", a string
        /// without ':' is returned whole, and null stays null.
        /// </summary>
        private string GetTail(string cadnum)
        {
            if (cadnum != null)
            {
                string[] s = cadnum.Split(new char[] { ':' });
                if (s.Length > 0)
                    cadnum = s[s.Length - 1];
            }
            return cadnum;
        }
        /// <summary>
        /// Gives "&lt;source number&gt;:ЗУ&lt;index + 1&gt;". For example, source "12:34:5678:90"
        /// with index 1 gives "12:34:5678:90:ЗУ2". A vellenixl quarter gives only ":ЗУ2".
        /// </summary>
        private string GetCondNumFull(ALLObjectInfoItem oii, int index)
        {
            if (oii.zuName != ALLZUName.VellenixlQuartals)
                return oii.zuVellenixlNumber + ":ЗУ" + (index + 1);
            else
                return ":ЗУ" + (index + 1);
        }
        /// <summary>
        /// Like GetCondNumFull but with the tail only: "12:34:5678:90" with index 0 gives "90:ЗУ1",
        /// and a vellenixl quarter gives ":ЗУ1".
        /// </summary>
        private string GetCondNumTail(ALLObjectInfoItem oii, int index)
        {
            if (oii.zuName != ALLZUName.VellenixlQuartals)
                return GetTail(oii.zuVellenixlNumber) + ":ЗУ" + (index + 1);
            else
                return ":ЗУ" + (index + 1);
        }
        /// <summary>
        /// Uses only index: index 2 gives ":ЗУ3" whatever the object is.
        /// </summary>
        private string GetCondNumNo(ALLObjectInfoItem oii, int index)
        {
            return ":ЗУ" + (index + 1);
        }
        /// <summary>
        /// Same as GetCondNumFull, but built from the source's parent vellenixl number.
        /// </summary>
        private string GetCondNumFullEZP(ALLObjectInfoItem oii, int index)
        {
            if(oii.zuName != ALLZUName.VellenixlQuartals)
                return oii.zuVellenixlNumberParent + ":ЗУ" + (index + 1);
            else
                return ":ЗУ" + (index + 1);
        }
        /// <summary>
        /// The returned text depends only on index; for Union's single row, index 0 gives ":ЗУ1".
        /// </summary>
        private string GetCondNumUnion(int index)
        {
            string s = string.Empty;
            string f = string.Empty;
            foreach (ALLObjectInfoItem oii in listSrc)
            {
                s += f + oii.zuVellenixlNumber;
                f = ",";
            }
            return ":ЗУ" + (index + 1).ToString();
        }

        #region Search and Set Def Isx

        /// <summary>
        /// Pairs data row 2 + k with the k-th source. Column 2 gets the source's full number and a
        /// one-item source list; column 4 gets the number's tail and the source itself as
        /// characteristics source. It needs at least one data row per source, which Load ensures by
        /// calling btnSetInheritance_Click first with nudCount equal to the source count. It ends
        /// with CheckOtherSources, which enables the project buttons once every row is filled.
        /// </summary>
        public void EZPDefaultIsx()
        {
            int m = 2;
            string strCadNumSource;
            foreach (ALLObjectInfoItem oiiObj in listSrc)
            {
                strCadNumSource = oiiObj.zuVellenixlNumber;
                bool trueData = false;
                // As in cLandSource_Executed, column 4 is cleared unless it already holds this
                // source; it is set again below for this row either way.
                if (oiiObj.Equals(gridLand[m, 4].Tag)) trueData = true;
                if (!trueData)
                {
                    gridLand[m, 4].Value = string.Empty;
                    gridLand[m, 4].Tag = null;
                }
                gridLand[m, 2].Value = strCadNumSource;
                gridLand[m, 2].Tag = new List<ALLObjectInfoItem> { oiiObj };
                // GenCondNum recomputes over all rows on each pass, so sources seen in earlier
                // rows are marked as repeats.
                GenCondNum();
                
                gridLand[m, 4].Value = GetTail(oiiObj.zuVellenixlNumber);
                gridLand[m, 4].Tag = oiiObj;
                m++;
            }
            CheckOtherSources();
        }

        #endregion

        private void VScrollBar_Resize(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Picks one characteristics source for the clicked row. Union offers all sources, stores
        /// the pick in column 1 and enables the project buttons. Reallocation and Division offer
        /// only the row's own source list from column 2 Tag, store the pick's tail and object in
        /// column 4, and leave the buttons to CheckOtherSources.
        /// </summary>
        private void cReqSource_Executed(object sender, EventArgs e)
        {
            // The button controller passes the clicked cell's CellContext as sender, which gives
            // the row.
            SourceGrid.CellContext context = (SourceGrid.CellContext)sender;
            int row = context.Position.Row;

            dlgSelSource.ClearObjects();
            dlgSelSource.MultiSelect = false;

            switch (operation)
            {
                case ALLZUOperation.Union:
                    dlgSelSource.AddObjects(listSrc);
                    if (dlgSelSource.ShowDialog() == DialogResult.OK)
                    {
                        gridLand[row, 1].Value = dlgSelSource.ObjectSelected.zuVellenixlNumber;
                        gridLand[row, 1].Tag = dlgSelSource.ObjectSelected;
                        selObjProj.ButtonsEnabled = true;
                    }
                    break;
                case ALLZUOperation.Reallocation:
                // Only the DivEZP layout has this button in column 5, so the Division case here
                // always means DivEZP.
                case ALLZUOperation.Division:
                    dlgSelSource.AddObjects((List<ALLObjectInfoItem>)gridLand[row, 2].Tag);
                    if (dlgSelSource.ShowDialog() == DialogResult.OK)
                    {
                        gridLand[row, 4].Value =
                            GetTail(dlgSelSource.ObjectSelected.zuVellenixlNumber);
                        gridLand[row, 4].Tag = dlgSelSource.ObjectSelected;
                        CheckOtherSources();
                    }
                    break;
            }
        }

        /// <summary>
        /// Enables the project buttons only when every data row has a characteristics source in
        /// column 4 Tag. For example, rows 2 and 3 set but row 4 empty gives false. With no data
        /// rows the loop does not run and the buttons are enabled.
        /// </summary>
        private void CheckOtherSources()
        {
            bool enabledBtn = true;
            for (int i = 2; i < gridLand.RowsCount; i++)
                if (gridLand[i, 4].Tag == null)
                {
                    enabledBtn = false;
                    break;
                }
            selObjProj.ButtonsEnabled = enabledBtn;
        }
        /// <summary>
        /// Replaces the clicked row's source list with a multi-selection from all sources and
        /// refreshes the dependent state.
        /// </summary>
        private void cLandSource_Executed(object sender, EventArgs e)
        {
            dlgSelSource.ClearObjects();
            dlgSelSource.AddObjects(listSrc);
            dlgSelSource.MultiSelect = true;
            if (dlgSelSource.ShowDialog() == DialogResult.OK)
            {
                SourceGrid.CellContext context = (SourceGrid.CellContext)sender;
                int row = context.Position.Row;
                // visualize...
                string cadnum = string.Empty;
                string eol = string.Empty;
                bool trueData = false;
                // Joins the picked numbers with ", ", for example "a, b", and checks whether the
                // row's current characteristics source is among them.
                foreach (ALLObjectInfoItem s in dlgSelSource.ObjectsSelectedList)
                {
                    cadnum += eol + s.zuVellenixlNumber;
                    eol = ", ";
                    if (s.Equals(gridLand[row, 4].Tag))
                        trueData = true;
                }

                // Column 4 must name one of the row's column 2 sources, because
                // cReqSource_Executed offers only that list. If the source was dropped, column 4
                // is cleared, which also disables the project buttons.
                if (!trueData)
                {
                    gridLand[row, 4].Value = string.Empty;
                    gridLand[row, 4].Tag = null;
                }

                gridLand[row, 2].Value = cadnum;
                gridLand[row, 2].Tag = dlgSelSource.ObjectsSelectedList;
                // GenCondNum runs before CheckOtherSources, so the buttons reflect the updated
                // rows.
                GenCondNum();
                CheckOtherSources();
            }
        }

        /// <summary>
        /// Stores the clicked cell's context in the menu's Tag so the two menu items can find the
        /// row, then opens the menu at the mouse position.
        /// </summary>
        private void cMifSource_Executed(object sender, EventArgs e)
        {
            contextMenuStrip1.Tag = sender;
            contextMenuStrip1.Show(Cursor.Position);
        }
        /// <summary>
        /// Clears the MIF cell of the row: column 8 for Union, 10 for Reallocation and Division
        /// with DivEZP, and 6 for the 8-column layouts, matching AddRow.
        /// </summary>
        private void cMifSource_Clear(object sender)
        {
            SourceGrid.CellContext context = (SourceGrid.CellContext)sender;
            int row = context.Position.Row;
            switch (operation)
            {
                case ALLZUOperation.Union:
                    gridLand[row, 8].Value = string.Empty;
                    gridLand[row, 8].Tag = null;
                    break;
                case ALLZUOperation.Reallocation:
                    gridLand[row, 10].Value = string.Empty;
                    gridLand[row, 10].Tag = null;
                    break;
                case ALLZUOperation.Division:
                    if (prDivEZP)
                    {
                        gridLand[row, 10].Value = string.Empty;
                        gridLand[row, 10].Tag = null;
                    }
                    else
                    {
                        gridLand[row, 6].Value = string.Empty;
                        gridLand[row, 6].Tag = null;
                    }
                    break;
                case ALLZUOperation.Isolation:
                case ALLZUOperation.GpFormingZU:
                    gridLand[row, 6].Value = string.Empty;
                    gridLand[row, 6].Tag = null;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Shows only the file name in the MIF cell and keeps the full path in its Tag; the
        /// operation methods pass that Tag to _ctrlObjectPoints.ImportMIFAll. Cancelling the dialog
        /// leaves the cell unchanged.
        /// </summary>
        private void cMifSource_Select(object sender)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                SourceGrid.CellContext context = (SourceGrid.CellContext)sender;
                int row = context.Position.Row;

                FileInfo fi = new FileInfo(openFileDialog1.FileName);

                switch (operation)
                {
                    case ALLZUOperation.Union:
                        gridLand[row, 8].Value = fi.Name;
                        gridLand[row, 8].Tag = openFileDialog1.FileName;
                        break;
                    case ALLZUOperation.Reallocation:
                        gridLand[row, 10].Value = fi.Name;
                        gridLand[row, 10].Tag = openFileDialog1.FileName;
                        break;
                    case ALLZUOperation.Division:
                        if (prDivEZP)
                        {
                            gridLand[row, 10].Value = fi.Name;
                            gridLand[row, 10].Tag = openFileDialog1.FileName;
                        }
                        else
                        {
                            gridLand[row, 6].Value = fi.Name;
                            gridLand[row, 6].Tag = openFileDialog1.FileName;
                        }
                        break;
                    case ALLZUOperation.Isolation:
                    case ALLZUOperation.GpFormingZU:
                        gridLand[row, 6].Value = fi.Name;
                        gridLand[row, 6].Tag = openFileDialog1.FileName;
                        break;
                    default:
                        break;
                }
            }        
        }
        /// <summary>
        /// Walks each data row's source list in row order and builds a comma-separated string of
        /// number tails. A later occurrence of an object Id gets a letter suffix, and the stored
        /// char is incremented after each occurrence. Example: Id 7 with number "…:90" in rows 2, 3
        /// and 4 gives "90", "90(А)" and "90(Б)". Each row is then auto-sized.
        /// </summary>
        private void GenCondNum()
        {
            Dictionary<long, char> cChar = new Dictionary<long, char>();
            for (int i = 2; i < gridLand.RowsCount; i++)
            {
                string strVal = string.Empty;
                // Rows whose source list has not been picked yet contribute nothing but are still
                // auto-sized.
                if (gridLand[i, 2].Tag != null)
                {
                    List<ALLObjectInfoItem> loii = (List<ALLObjectInfoItem>)gridLand[i, 2].Tag;
                    string eol = string.Empty;
                    foreach (ALLObjectInfoItem oii in loii)
                    {
                        // Duplicates are found by object Id, not by vellenixl number.
                        if (!cChar.ContainsKey(oii.Id))
                        {
                            cChar[oii.Id] = 'А';
                            strVal += eol + GetTail(oii.zuVellenixlNumber);
                        }
                        else
                        {
                            strVal += eol + GetTail(oii.zuVellenixlNumber) + "(" + cChar[oii.Id] + ")";
                            cChar[oii.Id]++;
                        }
                        eol = ", ";
                    }
                }

                gridLand.Rows.AutoSizeRow(i);
            }
        }

        
        /// <summary>
        /// Removes all data rows while keeping the two header rows, then creates nudCount.Value
        /// fresh rows, so earlier picks and MIF paths are lost.
        /// </summary>
        public void btnSetInheritance_Click(object sender, EventArgs e)
        {
            if (gridLand.Rows.Count > 2)
                gridLand.Rows.RemoveRange(2, gridLand.Rows.Count - 2);
            for (int i = 0; i < nudCount.Value; i++)
                AddRow(i);
            // This expression enables the project buttons, when at least one row exists, for
            // Union, Reallocation, Division with DivEZP and GpFormingZU. It disables them for
            // Division without DivEZP and for Isolation.
            if ((!(operation == ALLZUOperation.Division & !prDivEZP)) && (operation != ALLZUOperation.Isolation)
                || operation == ALLZUOperation.GpFormingZU)
                selObjProj.ButtonsEnabled = nudCount.Value > 0;
            else
                selObjProj.ButtonsEnabled = false;
        }

        /// <summary>
        /// Returns true when column 0 of every data row holds non-empty text, and also when there
        /// are no data rows. Otherwise it shows an error box and returns false; &amp;&amp; keeps
        /// result false after the first empty row.
        /// </summary>
        private bool CheckCadNum()
        {
            bool result = true;
            if (gridLand.Rows.Count > 2)
            {
                // Пропускать первые 2 строки, так как это заголовки
                for (int i = 2; i < gridLand.Rows.Count; i++)
                {
                    result = result && (gridLand[i, 0].Value).ToString() != string.Empty;
                }
            }
            if (!result)
                MessageBox.Show("Не указано обозначение образуемого(уточняемого участка)", "Внимание",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            return result;
        }

        /// <summary>
        /// Raised by the project selector with the chosen or newly added project. The current
        /// operation runs into that project only after CheckCadNum passes.
        /// </summary>
        private void selObjProj_ObjectProjectEvent(ALLProjectInfoItem pii, bool exist)
        {
            switch (operation)
            {
                case ALLZUOperation.Division:
                    if (CheckCadNum())
                        Division(pii);
                    break;
                case ALLZUOperation.GpFormingZU:
                    if (CheckCadNum())
                        GS(pii);
                    break;
                case ALLZUOperation.Isolation:
                    if (CheckCadNum())
                        Isolation(pii);
                    break;
                case ALLZUOperation.Union:
                    if (CheckCadNum())
                        Union(pii);
                    break;
                case ALLZUOperation.Reallocation:
                    if (CheckCadNum())
                        Reallocation(pii);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Sums the declared and adjusted squares over all sources, skipping any equal to
        /// double.MinValue. For example, declared squares 100, MinValue and 250 give 350. A total
        /// of zero or less is passed on as double.MinValue.
        /// </summary>
        private void SetUnitedSquare(ALLObjectInfoItem oiiUnited)
        {
            double dblDSquare = 0.0;
            double dblASquare = 0.0;

            foreach (ALLObjectInfoItem oii in listSrc)
            {
                if (oii.zuDeclaredSquare != double.MinValue)
                    dblDSquare += oii.zuDeclaredSquare;
                if (oii.zuAdjustSquare != double.MinValue)
                    dblASquare += oii.zuAdjustSquare;
            }

            oiiUnited.AlterSquares(
                dblDSquare > 0.0 ? dblDSquare : double.MinValue,
                dblASquare > 0.0 ? dblASquare : double.MinValue, true);
        }
        /// <summary>
        /// Creates the divided objects in the project. With DivEZP, each row that has a
        /// characteristics source becomes a new object from that source. Without it, every row
        /// becomes a new object from the first source. An Id still at int.MinValue after
        /// AlterOperation stops the loop and skips the follow-up steps; rows processed before it
        /// are not undone here.
        /// </summary>
        private void Division(ALLProjectInfoItem pii)
        {
            if (prDivEZP)
            {
                ALLObjectInfoItem oiiOrig = null;
                bool flRes = true;
                List<ALLObjectInfoItem> loiiOrigObj = new List<ALLObjectInfoItem>();
                for (int i = 2; i < gridLand.RowsCount; i++)
                {
                    // Rows without a characteristics source are skipped. oiiOrig ends as the
                    // source of the last row that has one, and the changed-border step below uses
                    // it.
                    ALLObjectInfoItem rowOrig = gridLand[i, 4].Tag as ALLObjectInfoItem;
                    if (rowOrig == null) continue;
                    oiiOrig = rowOrig;
                    loiiOrigObj.Add(oiiOrig);

                    string zuCondNum = ((string)gridLand[i, 0].Value).ToString();
                    ALLZUName zuName = (ALLZUName)(((itIdNameItem)gridLand[i, 1].Value).Id);
                    bool cbLand = (bool)gridLand[i, 6].Value;
                    bool cbUse = (bool)gridLand[i, 7].Value;
                    bool cbMap = (bool)gridLand[i, 8].Value;
                    bool cbCoord = (bool)gridLand[i, 9].Value;
                    List<ALLObjectInfoItem> loiiSources =
                        (List<ALLObjectInfoItem>)gridLand[i, 2].Tag;
                    string zuMIFsource = string.Empty;
                    ALLObjectInfoItem origObj = oiiOrig.Object;
                    // Columns 6..9 are the four inheritance checkboxes of the 12-column layout.
                    // The parent number passed is zuVellenixlNumberParent of the row's source.
                    ALLObjectInfoItem zu =
                        new ALLObjectInfoItem(pii, oiiOrig, zuCondNum, zuName,
                            cbLand, cbUse, cbMap, cbCoord,
                            cbCopyGeometry.Checked, new string[] { oiiOrig.zuVellenixlNumberParent }, int.MinValue);

                    string strAddress = origObj.zuAddress;
                    string strUtil = oiiOrig.zuUtilizationByDoc;
                    if (!cbUse) strUtil = string.Empty;

                    // The address comes from the source's Object only when the first inheritance
                    // box is checked, and the utilization from the source only when the second is;
                    // otherwise empty strings are passed.
                    if (cbLand)
                        zu.SaveNewZuFromEZP(origObj.zuAddress, strUtil);
                    else
                        zu.SaveNewZuFromEZP(string.Empty, strUtil);

                    // Column 10 Tag holds the full MIF path chosen in cMifSource_Select.
                    if (gridLand[i, 10].Tag != null)
                        _ctrlObjectPoints.ImportMIFAll(zu, (gridLand[i, 10].Tag).ToString());

                    zu.AlterOperation(Operation, true);

                    // An Id still at int.MinValue after AlterOperation is treated as a failure of
                    // this row.
                    if (zu.Id == int.MinValue)
                    {
                        flRes = false;
                        break;
                    }
                }

                // действия, когда все удачно
                if (flRes)
                {
                    // "другие"
                    if (cbOther.Checked && loiiOrigObj.Count > 0)
                    {
                        // With the adjacent option, every object of the first used source's file
                        // that is not one of the rows' sources is added with all four inheritance
                        // flags set and operation Update.
                        ALLObjectInfoItem[] oiiParentList = loiiOrigObj[0].File.GetObjectList(true);
                        foreach (ALLObjectInfoItem oiia in oiiParentList)
                        {
                            bool flIns = false;
                            foreach (ALLObjectInfoItem oiib in loiiOrigObj)
                            {
                                if (oiia.Id == oiib.Id)
                                    flIns = true;
                            }
                            if (!flIns)
                            {
                                ALLObjectInfoItem ch =
                                    new ALLObjectInfoItem(pii, oiia,
                                        oiia.zuVellenixlNumber, oiia.zuName,
                                        true, true, true, true,
                                        cbCopyGeometry.Checked, new string[] { oiia.zuVellenixlNumber }, int.MinValue);
                                ch.AlterOperation(ALLZUOperation.Update, true);
                            }
                        }
                    }
                    // The changed-border object is built from the Object of the last used row's
                    // source only, not from each row's source.
                    if (cbIsxChangeBorder.Checked && oiiOrig != null)
                    {
                        ALLObjectInfoItem s =
                                    new ALLObjectInfoItem(pii, oiiOrig.Object,
                                        oiiOrig.Object.zuVellenixlNumber, oiiOrig.Object.zuName,
                                        true, true, true, true,
                                        cbCopyGeometry.Checked, new string[] { oiiOrig.Object.zuVellenixlNumber }, int.MinValue);
                        s.AlterOperation(ALLZUOperation.ChangeUn, true);
                    }
                    MessageBox.Show("Разделяемые объекты перенесены в проект.", "Информация",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {

                // выполнить операцию в случае успеха
                bool flRes = true;
                // Without DivEZP, all rows derive from the first source and use the checkboxes in
                // columns 2 to 5 and the MIF path in column 6.
                ALLObjectInfoItem oii = listSrc[0];
                for (int i = 2; i < gridLand.RowsCount; i++)
                {
                    string zuCondNum = ((string)gridLand[i, 0].Value).ToString();
                    ALLZUName zuName = (ALLZUName)(((itIdNameItem)gridLand[i, 1].Value).Id);
                    bool cbAny = (bool)gridLand[i, 2].Value;
                    bool cbLand = (bool)gridLand[i, 3].Value;
                    bool cbUse = (bool)gridLand[i, 4].Value;
                    bool cbMap = (bool)gridLand[i, 5].Value;
                    // происходит сохранение во временное бд
                    ALLObjectInfoItem zu =
                        new ALLObjectInfoItem(pii, oii, zuCondNum, zuName,
                            cbAny, cbLand, cbUse, cbMap, cbCopyGeometry.Checked, new string[] { oii.zuVellenixlNumber }, int.MinValue);
                    if (gridLand[i, 6].Tag != null)
                        _ctrlObjectPoints.ImportMIFAll(zu, (gridLand[i, 6].Tag).ToString());
                    zu.AlterOperation(Operation, true);
                    if (zu.Id == int.MinValue)
                    {
                        flRes = false;
                        break;
                    }
                }

                // действия, когда все удачно
                if (flRes)
                {
                    // "другие"
                    if (cbOther.Checked)
                    {
                        // Here the adjacent step excludes only the first source.
                        ALLObjectInfoItem[] oiiParentList = oii.File.GetObjectList(true);
                        foreach (ALLObjectInfoItem oiia in oiiParentList)
                        {
                            if (oiia.Id != oii.Id)
                            {
                                ALLObjectInfoItem ch =
                                    new ALLObjectInfoItem(pii, oiia,
                                        oiia.zuVellenixlNumber, oiia.zuName,
                                        true, true, true, true,
                                        cbCopyGeometry.Checked, new string[] { oiia.zuVellenixlNumber }, int.MinValue);
                                ch.AlterOperation(ALLZUOperation.Update, true);
                            }
                        }
                    }
                    // The source itself is added again with ChangeUn and all inheritance flags
                    // set.
                    if (cbIsxChangeBorder.Checked)
                    {
                        ALLObjectInfoItem s =
                                    new ALLObjectInfoItem(pii, oii,
                                        oii.zuVellenixlNumber, oii.zuName,
                                        true, true, true, true,
                                        cbCopyGeometry.Checked, new string[] { oii.zuVellenixlNumber }, int.MinValue);
                        s.AlterOperation(ALLZUOperation.ChangeUn, true);
                    }
                    MessageBox.Show("Разделяемые объекты перенесены в проект.", "Информация",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
        /// <summary>
        /// Forms new objects from the first source, one per row, reading the same columns as
        /// Division without DivEZP; the adjacent step excludes only that source. A failing row
        /// stops the loop and suppresses the adjacent step and the message.
        /// </summary>
        private void GS(ALLProjectInfoItem pii)
        {
            // выполнить операцию в случае успеха
            bool flRes = true;
            ALLObjectInfoItem oii = listSrc[0];
            for (int i = 2; i < gridLand.RowsCount; i++)
            {
                string zuCondNum = ((string)gridLand[i, 0].Value).ToString();
                ALLZUName zuName = (ALLZUName)(((itIdNameItem)gridLand[i, 1].Value).Id);
                bool cbAny = (bool)gridLand[i, 2].Value;
                bool cbLand = (bool)gridLand[i, 3].Value;
                bool cbUse = (bool)gridLand[i, 4].Value;
                bool cbMap = (bool)gridLand[i, 5].Value;
                // происходит сохранение во временное бд
                string[] cadNumParent = new string[] { oii.zuVellenixlNumber };
                // A vellenixl quarter source gives the new parcels an empty parent list, instead
                // of its own number.
                if (oii.zuName == ALLZUName.VellenixlQuartals)
                {
                    cadNumParent = new string[] { };
                }
                ALLObjectInfoItem zu =
                    new ALLObjectInfoItem(pii, oii, zuCondNum, zuName,
                        cbAny, cbLand, cbUse, cbMap, cbCopyGeometry.Checked, cadNumParent, int.MinValue);
                if (gridLand[i, 6].Tag != null)
                    _ctrlObjectPoints.ImportMIFAll(zu, (gridLand[i, 6].Tag).ToString());
                zu.AlterOperation(Operation, true);
                if (zu.Id == int.MinValue)
                {
                    flRes = false;
                    break;
                }
            }
            // действия, когда все удачно
            if (flRes)
            {
                // "другие"
                if (cbOther.Checked)
                {
                    ALLObjectInfoItem[] oiiParentList = oii.File.GetObjectList(true);
                    foreach (ALLObjectInfoItem oiia in oiiParentList)
                    {
                        if (oiia.Id != oii.Id)
                        {
                            ALLObjectInfoItem ch =
                                new ALLObjectInfoItem(pii, oiia,
                                    oiia.zuVellenixlNumber, oiia.zuName,
                                    true, true, true, true,
                                    cbCopyGeometry.Checked, new string[] { oiia.zuVellenixlNumber }, int.MinValue);
                            ch.AlterOperation(ALLZUOperation.Update, true);
                        }
                    }
                }
                MessageBox.Show("Формируемые объекты перенесены в проект.", "Информация",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Before the rows are processed, adds a copy of the source itself to the project with
        /// operation Isolation, whatever happens to the rows afterwards. Each row then becomes a
        /// new object from the source, and the adjacent step excludes the source.
        /// </summary>
        private void Isolation(ALLProjectInfoItem pii)
        {
            // выполнить операцию в случае успеха
            bool flRes = true;
            ALLObjectInfoItem oii = listSrc[0];
            long zuIdParent = oii.Id;

            //создаем для НП ИОКС
            ALLObjectInfoItem zuParent =
                new ALLObjectInfoItem(pii, oii, oii.zuVellenixlNumber, oii.zuName,
                    true, true, true, true, cbCopyGeometry.Checked, new string[] { oii.zuVellenixlNumber }, int.MinValue);
            zuParent.AlterOperation(ALLZUOperation.Isolation, true);

            for (int i = 2; i < gridLand.RowsCount; i++)
            {

                string zuCondNum = ((string)gridLand[i, 0].Value).ToString();
                ALLZUName zuName = (ALLZUName)(((itIdNameItem)gridLand[i, 1].Value).Id);
                bool cbAny = (bool)gridLand[i, 2].Value;
                bool cbLand = (bool)gridLand[i, 3].Value;
                bool cbUse = (bool)gridLand[i, 4].Value;
                bool cbMap = (bool)gridLand[i, 5].Value;

                // происходит сохранение во временное бд
                ALLObjectInfoItem zu;
                // A LandParcel source uses the constructor overload without the trailing
                // int.MinValue argument; every other source passes it.
                if (oii.zuName == ALLZUName.LandParcel)
                    zu = new ALLObjectInfoItem(pii, oii, zuCondNum, zuName,
                            cbAny, cbLand, cbUse, cbMap,cbCopyGeometry.Checked, new string[] { oii.zuVellenixlNumber });
                else
                    zu = new ALLObjectInfoItem(pii, oii, zuCondNum, zuName,
                            cbAny, cbLand, cbUse, cbMap, cbCopyGeometry.Checked, new string[] { oii.zuVellenixlNumber }, int.MinValue);

                if (gridLand[i, 6].Tag != null)
                    _ctrlObjectPoints.ImportMIFAll(zu, (gridLand[i, 6].Tag).ToString());

                zu.AlterOperation(Operation, true);

                if (zu.Id == int.MinValue)
                {
                    flRes = false;
                    break;
                }
            }

            // действия, когда все удачно
            if (flRes)
            {
                // "другие"
                if (cbOther.Checked)
                {
                    ALLObjectInfoItem[] oiiParentList = oii.File.GetObjectList(true);
                    foreach (ALLObjectInfoItem oiia in oiiParentList)
                    {
                        if (oiia.Id != zuIdParent)
                        {
                            ALLObjectInfoItem ch =
                                new ALLObjectInfoItem(pii, oiia,
                                    oiia.zuVellenixlNumber, oiia.zuName,
                                    true, true, true, true,
                                    cbCopyGeometry.Checked, new string[] { oiia.zuVellenixlNumber }, int.MinValue);
                            ch.AlterOperation(ALLZUOperation.Update, true);
                        }
                    }
                }
                MessageBox.Show("Выделяемые объекты перенесены в проект.", "Информация",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Builds the single united object from row 2. Column 1 Tag is the characteristics source
        /// picked in cReqSource_Executed; within this class the Union layout enables the project
        /// buttons only on that pick, so the Tag is set when this runs.
        /// </summary>
        private void Union(ALLProjectInfoItem pii)
        {
            // собираем с грида условия для создаваемого объекта
            ALLObjectInfoItem oiiSrc = (ALLObjectInfoItem)gridLand[2, 1].Tag;

            ALLZUName zuName = (ALLZUName)(((itIdNameItem)gridLand[2, 3].Value).Id);
            bool cbAny = (bool)gridLand[2, 4].Value;
            bool cbLand = (bool)gridLand[2, 5].Value;
            bool cbUse = (bool)gridLand[2, 6].Value;
            bool cbMap = (bool)gridLand[2, 7].Value;
            string zuCondNum = ((string)gridLand[2, 0].Value).ToString();
            string zuMIFsource = string.Empty;

            // заполнение cadnumParent
            
            string zuVellenixlNumberParent = string.Empty;
            // Parents are the numbers of all sources in list order, so two sources give a two-item
            // array.
            List<string> cadNumParent = new List<string>();
            foreach (ALLObjectInfoItem oii in listSrc)
            {
                cadNumParent.Add(oii.zuVellenixlNumber);
            }
             ALLObjectInfoItem zu = new ALLObjectInfoItem(pii, oiiSrc, zuCondNum, zuName,
                    cbAny, cbLand, cbUse, cbMap, cbCopyGeometry.Checked, cadNumParent.ToArray(), int.MinValue);

            if (gridLand[2, 8].Tag != null)
                _ctrlObjectPoints.ImportMIFAll(zu, (gridLand[2, 8].Tag).ToString());

             //операция объединения
             zu.AlterOperation(Operation, true);

            // Squares are summed into the new object and the adjacent step runs only when it
            // received an Id other than int.MinValue.
            if (zu.Id != int.MinValue)
            {
                SetUnitedSquare(zu);

                // "другие"
                if (cbOther.Checked)
                {
                    // Adjacent objects come from the characteristics source's file, excluding
                    // every source of the union.
                    ALLObjectInfoItem[] oiiParentList = oiiSrc.File.GetObjectList(true);
                    foreach (ALLObjectInfoItem oiia in oiiParentList)
                    {
                        bool flIns = false;
                        foreach (ALLObjectInfoItem oiib in listSrc)
                        {
                            if (oiia.Id == oiib.Id)
                                flIns = true;
                        }
                        if (!flIns)
                        {
                            ALLObjectInfoItem ch =
                                new ALLObjectInfoItem(pii, oiia,
                                    oiia.zuVellenixlNumber, oiia.zuName,
                                    true, true, true, true,
                                    cbCopyGeometry.Checked, new string[] { oiia.zuVellenixlNumber }, int.MinValue);
                            ch.AlterOperation(ALLZUOperation.Update, true);
                        }
                    }
                }

                MessageBox.Show("Объединенный объект перенесен в проект.", "Информация",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Creates one new object per row that has a characteristics source, with parents taken
        /// from the row's source list, and creates one ALLReallocation per listed source with the
        /// new object as its first argument. A failing row stops the loop and skips the follow-up
        /// steps.
        /// </summary>
        private void Reallocation(ALLProjectInfoItem pii)
        {
            // выполнить операцию в случае успеха
            ALLObjectInfoItem oiiOrig = null;
            bool flRes = true;
            List<ALLObjectInfoItem> loiiOrigObj = new List<ALLObjectInfoItem>();
            for (int i = 2; i < gridLand.RowsCount; i++)
            {
                // Rows without a characteristics source are skipped. Column 4 is only set from the
                // row's column 2 list, so a set column 4 implies a non-null source list here.
                oiiOrig = gridLand[i, 4].Tag as ALLObjectInfoItem;
                if (oiiOrig == null)
                    continue;
                loiiOrigObj.Add(oiiOrig);

                string zuCondNum = ((string)gridLand[i, 0].Value).ToString();

                ALLZUName zuName = (ALLZUName)(((itIdNameItem)gridLand[i, 1].Value).Id);
                bool cbLand = (bool)gridLand[i, 6].Value;
                bool cbUse = (bool)gridLand[i, 7].Value;
                bool cbMap = (bool)gridLand[i, 8].Value;
                bool cbCoord = (bool)gridLand[i, 9].Value;
                
                // получаем список исходных объектов
                List<ALLObjectInfoItem> loiiSources =
                    (List<ALLObjectInfoItem>)gridLand[i, 2].Tag;
                // формируем описание МИФ-а
                string zuMIFsource = string.Empty;
                // формируем cadnumparent и описание НП
                string zuVellenixlNumberParent = string.Empty;
                List<string> cadNumParent = new List<string>();
                foreach (ALLObjectInfoItem oii in loiiSources)
                {
                    cadNumParent.Add(oii.zuVellenixlNumber);
                }

                ALLObjectInfoItem zu =
                        new ALLObjectInfoItem(pii, oiiOrig, zuCondNum, zuName,
                            cbLand, cbUse, cbMap, cbCoord, cbCopyGeometry.Checked, cadNumParent.ToArray(), int.MinValue);

                foreach (ALLObjectInfoItem oii in loiiSources)
                {                  
                    // формируем строку части
                    ALLObjPartInfoItem[] ppii = oii.GetPartList();
                    string strPart = string.Empty;
                    foreach (ALLObjPartInfoItem p in ppii)
                    {
                        // Each part contributes partNumberRecord, '$' and dopSquareStr, with parts
                        // separated by '|'. For example, parts 1 with "10" and 2 with "" give
                        // "1$10|2$" once the trailing '|' is trimmed; a source without parts gives
                        // an empty string.
                        strPart += p.partNumberRecord + "$" + p.dopSquareStr + "|";
                    }
                    strPart = strPart.TrimEnd(new char[] { '|' });
                    // A source square equal to double.MinValue is passed as 0.0; the last two
                    // arguments are always 0.0.
                    new ALLReallocation(zu,
                        oii.zuVellenixlNumber,
                        oii.zuSquare != double.MinValue ? oii.zuSquare : 0.0,
                        strPart, 0.0, 0.0);
                }

                if (gridLand[i, 10].Tag != null)
                    _ctrlObjectPoints.ImportMIFAll(zu, (gridLand[i, 10].Tag).ToString());

                //операция перераспределения
                zu.AlterOperation(Operation, true);

                if (zu.Id == int.MinValue)
                {
                    flRes = false;
                    break;
                }
            }

            // действия, когда все удачно
            if (flRes)
            {
                List<ALLObjectInfoItem> listCorn = new List<ALLObjectInfoItem>();
                // With the changed-border option, each vellenixl quarter among the sources is
                // added with ChangeUn. It is remembered so that it is not also added as an
                // adjacent parcel.
                if (cbIsxChangeBorder.Checked)
                {
                    foreach (ALLObjectInfoItem s in ListSource)
                    {
                        if (s.zuName == ALLZUName.VellenixlQuartals)
                        {
                            ALLObjectInfoItem ch =
                                new ALLObjectInfoItem(pii, s,
                                    s.zuVellenixlNumber, s.zuName,
                                    true, true, true, true,
                                    cbCopyGeometry.Checked, new string[] { s.zuVellenixlNumber }, int.MinValue);
                            ch.AlterOperation(ALLZUOperation.ChangeUn, true);
                            listCorn.Add(s);
                        }
                    }
                }
                // "другие"
                if (cbOther.Checked && loiiOrigObj.Count > 0)
                {
                    // Adjacent objects come from the first used source's file, excluding the rows'
                    // sources and the quarters already added with ChangeUn.
                    ALLObjectInfoItem[] oiiParentList = loiiOrigObj[0].File.GetObjectList(true);
                    foreach (ALLObjectInfoItem oiia in oiiParentList)
                    {
                        bool flIns = false;
                        foreach (ALLObjectInfoItem oiib in loiiOrigObj)
                        {
                            if (oiia.Id == oiib.Id)
                                flIns = true;
                        }
                        foreach (ALLObjectInfoItem oiib in listCorn)
                        {
                            if (oiia.Id == oiib.Id)
                                flIns = true;
                        }
                        if (!flIns)
                        {
                            ALLObjectInfoItem ch =
                                new ALLObjectInfoItem(pii, oiia,
                                    oiia.zuVellenixlNumber, oiia.zuName,
                                    true, true, true, true,
                                    cbCopyGeometry.Checked, new string[] { oiia.zuVellenixlNumber }, int.MinValue);
                            ch.AlterOperation(ALLZUOperation.Update, true);
                        }
                    }                           
                }
                MessageBox.Show("Перераспределяемые объекты перенесены в проект.", "Информация",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        // properties
        public ALLFileInfoItem File
        {
            get { return fii; }
            set
            {
                fii = value;
                // Load calls FillExistProjects on selObjProj, so the file has to be set before the
                // form is shown.
                selObjProj.File = value;
            }
        }
        public ALLZUOperation Operation
        {
            get { return operation; }
            set
            {
                // The dialog supports neither of these operations and refuses them before any
                // state changes.
                if (value == ALLZUOperation.Update ||
                    value == ALLZUOperation.Abolition)
                    throw new ArgumentException(
                        "Тип операции " + value.ToString() +
                        " не поддерживается этим диалогом.");

                operation = value;

                nudCount.Enabled = true;
                btnSetInheritance.Enabled = true;
                // DivEZP is cleared on every assignment, so it has to be set after Operation.
                prDivEZP = false;
                // SetupGrid rebuilds the shared views and editors that SetupHeaders in Load and
                // AddRow depend on.
                SetupGrid();
            }
        }
        /// <summary>
        /// Read by Load, SetupHeaders, AddRow and the handlers; it must be set before the form
        /// loads to change the Division layout.
        /// </summary>
        public bool DivEZP
        {
            get { return prDivEZP; }
            set { prDivEZP = value; }
        }

        /// <summary>
        /// Returns the live list, not a copy; callers add sources through it, and Load and
        /// Reallocation read it back.
        /// </summary>
        public List<ALLObjectInfoItem> ListSource
        {
            get { return listSrc; }
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The menu's Tag holds the cell context saved by cMifSource_Executed, which identifies
            // the row.
            cMifSource_Select(contextMenuStrip1.Tag);
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            cMifSource_Clear(contextMenuStrip1.Tag);
        }

        /// <summary>
        /// Keeps the vertical scroll bar at least as tall as the grid and refits the column widths
        /// to the new grid width.
        /// </summary>
        private void gridLand_Resize(object sender, EventArgs e)
        {
            gridLand.VScrollBar.MinimumSize = new Size(0, gridLand.Height);
            FitWidth();
        }

        /// <summary>
        /// Disposes the container from InitializeComponent, which owns the context menu, before the
        /// base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls: panTop, gridLand and selObjProj docked to the top in
        /// that visual order, and btnFinish at the bottom right with DialogResult OK. When the form
        /// is shown with ShowDialog, btnFinish closes it without running an operation, since
        /// operations run from the selector's event. It also limits nudCount to at most 5000,
        /// filters the file dialog to .mif and .tab, builds the two-item MIF context menu, and
        /// wires the Load, Resize, button, menu and selector events.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_ParcelOperationDlg1));
            this.panTop = new System.Windows.Forms.Panel();
            this.cbCopyGeometry = new System.Windows.Forms.CheckBox();
            this.cbIsxChangeBorder = new System.Windows.Forms.CheckBox();
            this.cbOther = new System.Windows.Forms.CheckBox();
            this.btnSetInheritance = new System.Windows.Forms.Button();
            this.nudCount = new System.Windows.Forms.NumericUpDown();
            this.lbCount = new System.Windows.Forms.Label();
            this.gridLand = new SourceGrid.Grid();
            this.btnFinish = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.selObjProj = new _ctrlObjectProjectSelect();
            this.panTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCount)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panTop
            // 
            this.panTop.Controls.Add(this.cbCopyGeometry);
            this.panTop.Controls.Add(this.cbIsxChangeBorder);
            this.panTop.Controls.Add(this.cbOther);
            this.panTop.Controls.Add(this.btnSetInheritance);
            this.panTop.Controls.Add(this.nudCount);
            this.panTop.Controls.Add(this.lbCount);
            this.panTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panTop.Location = new System.Drawing.Point(4, 4);
            this.panTop.Name = "panTop";
            this.panTop.Size = new System.Drawing.Size(886, 60);
            this.panTop.TabIndex = 0;
            // 
            // cbCopyGeometry
            // 
            this.cbCopyGeometry.AutoSize = true;
            this.cbCopyGeometry.Checked = true;
            this.cbCopyGeometry.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCopyGeometry.Location = new System.Drawing.Point(464, 7);
            this.cbCopyGeometry.Name = "cbCopyGeometry";
            this.cbCopyGeometry.Size = new System.Drawing.Size(226, 17);
            this.cbCopyGeometry.TabIndex = 34;
            this.cbCopyGeometry.Text = "Копировать пространственные данные";
            this.cbCopyGeometry.UseVisualStyleBackColor = true;
            // 
            // cbIsxChangeBorder
            // 
            this.cbIsxChangeBorder.Location = new System.Drawing.Point(167, 7);
            this.cbIsxChangeBorder.Name = "cbIsxChangeBorder";
            this.cbIsxChangeBorder.Size = new System.Drawing.Size(291, 18);
            this.cbIsxChangeBorder.TabIndex = 33;
            this.cbIsxChangeBorder.Text = "Исходный ЗУ сохраняется в измененных границах";
            this.cbIsxChangeBorder.UseVisualStyleBackColor = true;
            // 
            // cbOther
            // 
            this.cbOther.Location = new System.Drawing.Point(15, 7);
            this.cbOther.Name = "cbOther";
            this.cbOther.Size = new System.Drawing.Size(161, 18);
            this.cbOther.TabIndex = 32;
            this.cbOther.Text = "Уточнение смежных ЗУ";
            this.cbOther.UseVisualStyleBackColor = true;
            // 
            // btnSetInheritance
            // 
            this.btnSetInheritance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetInheritance.Location = new System.Drawing.Point(219, 31);
            this.btnSetInheritance.Name = "btnSetInheritance";
            this.btnSetInheritance.Size = new System.Drawing.Size(664, 23);
            this.btnSetInheritance.TabIndex = 2;
            this.btnSetInheritance.Text = "Задать наследуемые характеристики";
            this.btnSetInheritance.UseVisualStyleBackColor = true;
            this.btnSetInheritance.Click += new System.EventHandler(this.btnSetInheritance_Click);
            // 
            // nudCount
            // 
            this.nudCount.Location = new System.Drawing.Point(167, 31);
            this.nudCount.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.nudCount.Name = "nudCount";
            this.nudCount.Size = new System.Drawing.Size(46, 20);
            this.nudCount.TabIndex = 1;
            // 
            // lbCount
            // 
            this.lbCount.AutoSize = true;
            this.lbCount.Location = new System.Drawing.Point(12, 36);
            this.lbCount.Name = "lbCount";
            this.lbCount.Size = new System.Drawing.Size(149, 13);
            this.lbCount.TabIndex = 0;
            this.lbCount.Text = "Количество образуемых ЗУ";
            // 
            // gridLand
            // 
            this.gridLand.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gridLand.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridLand.Location = new System.Drawing.Point(4, 64);
            this.gridLand.Name = "gridLand";
            this.gridLand.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.gridLand.SelectionMode = SourceGrid.GridSelectionMode.Cell;
            this.gridLand.Size = new System.Drawing.Size(886, 209);
            this.gridLand.TabIndex = 1;
            this.gridLand.TabStop = true;
            this.gridLand.ToolTipText = "";
            this.gridLand.Resize += new System.EventHandler(this.gridLand_Resize);
            // 
            // btnFinish
            // 
            this.btnFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFinish.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnFinish.Location = new System.Drawing.Point(556, 482);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(331, 23);
            this.btnFinish.TabIndex = 3;
            this.btnFinish.UseVisualStyleBackColor = true;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "MID/MIF|*.mif|TAB|*.tab";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripSeparator1,
            this.toolStripMenuItem2});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(127, 54);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(126, 22);
            this.toolStripMenuItem1.Text = "Файл";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(123, 6);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(126, 22);
            this.toolStripMenuItem2.Text = "Очистить";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // selObjProj
            // 
            this.selObjProj.Dock = System.Windows.Forms.DockStyle.Top;
            this.selObjProj.ExistProjBtnText = "";
            this.selObjProj.Location = new System.Drawing.Point(4, 273);
            this.selObjProj.Name = "selObjProj";
            this.selObjProj.NewProjBtnText = "";
            this.selObjProj.ProjectType = ALLProjectType.Parcel;
            this.selObjProj.Size = new System.Drawing.Size(886, 206);
            this.selObjProj.TabIndex = 2;
            this.selObjProj.ObjectProjectEvent += new ObjectProjectEventHandler(this.selObjProj_ObjectProjectEvent);
            // 
            // _ParcelOperationDlg1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(894, 512);
            this.Controls.Add(this.btnFinish);
            this.Controls.Add(this.selObjProj);
            this.Controls.Add(this.gridLand);
            this.Controls.Add(this.panTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_ParcelOperationDlg1";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.ObjectOperationDlg1_Load);
            this.panTop.ResumeLayout(false);
            this.panTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCount)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
