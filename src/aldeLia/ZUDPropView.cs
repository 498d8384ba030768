/*
 * A user control that shows a read-only grid with a side toolbar and a context menu offering add,
 * edit, delete and locate-on-drawing commands. Each toolbar button and menu item carries a
 * ZUDPropActions value in its Tag, and clicks, keys and selection changes go through OnPropEvent,
 * which attaches the first selected row index and that row's first-cell tag and raises PropEvent.
 * Flags set by EnableFunctions, EnableEditMode, EnableMultiEditDel and EnableEditOnActivate decide
 * which commands are shown or enabled and whether an edit request reaches subscribers as
 * Activated. SetupHeader and SetupColumns store column widths in column Tags and record whether
 * the top row is a header.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using kiCommonType;

namespace aldeLia
{
    public partial class ZUDPropView : UserControl
    {
        /// <summary>
        /// bEditMode off turns Edit requests into Activated and blocks the Insert and Delete keys;
        /// bMultiEditDel keeps edit and delete enabled with several rows selected; bEnableEdit off
        /// hides the edit command and keeps it disabled.
        /// </summary>
        private bool bEnableEdit,bEnableGS, bEditMode, bEditOnActivate, bMultiEditDel, bAutoHeight;
        /// <summary>
        /// nRowHeader is the number of leading header rows (0 or 1) skipped by the check-state
        /// scans; nColCheckBox is the checkbox column index, -1 until SetupHeader or SetupColumns
        /// supplies one.
        /// </summary>
        private int nRowHeader, nColCheckBox;
        /// <summary>
        /// Holds the edit caption so EnableEditMode can put it back after view mode has overwritten
        /// both edit captions with the go-to-object text.
        /// </summary>
        private string strEditActionText;
        public bool ViewEnable { set { tsmiView.Enabled = value; } }
        /// <summary>
        /// Both EnableEditMode overloads copy this into the locate item's visibility, so it must be
        /// set before they are called to take effect.
        /// </summary>
        public bool bViewMap = false;
        //**********************************************************
        // Функции управления
        //**********************************************************
        public event ZUDPropControlEventHandler PropEvent;
        public void ChangeSelection()
        {
        }
        //**********************************************************
        // Конструктор
        //**********************************************************
        public ZUDPropView()
        {
            InitializeComponent();

            nColCheckBox = -1;
            nRowHeader = 0;
            
            // A button and its matching menu item share one action value, so both ItemClicked
            // handlers only have to cast the Tag; the locate item has no toolbar twin.
            tsbPropAdd.Tag = tsmiPropAdd.Tag = ZUDPropActions.Add;
            tsbPropEdit.Tag = tsmiPropEdit.Tag = ZUDPropActions.Edit;
            tsbPropDel.Tag = tsmiPropDel.Tag = ZUDPropActions.Del;
            tsmiView.Tag = ZUDPropActions.ViewMap;
            bEnableEdit = true;
            bEnableGS = true;
            bEditOnActivate = false;
            bMultiEditDel = false;
            bAutoHeight = false;
            bEditMode = true;

            strEditActionText = "Изменить";

            gridProp.Click += new EventHandler(gridProp_Click);
        }
        private void ZUDPropGrid_Load(object sender, EventArgs e)
        {
        }

        //**********************************************************
        // Обработчики событий exp
        //**********************************************************
        public void EnableFunctions(bool edit, bool gsbutton)
        {
            // Hiding edit also clears bEnableEdit, which keeps edit disabled in the selection and
            // menu-opening updates and stops the End key and double-click from requesting Edit.
            tsbPropEdit.Visible = tsmiPropEdit.Visible = bEnableEdit = edit;
            bEnableGS = gsbutton;
        }
        public void EnableFunctions(bool visible)
        {
            tsProp.Visible = visible;
        }
        public void EnableEditOnActivate(bool enabled)
        {
            bEditOnActivate = enabled;
        }
        public void EnableMultiEditDel(bool enabled)
        {
            bMultiEditDel = enabled;
        }

        /// <summary>
        /// Edit mode shows the toolbar and all commands and attaches the context menu; view mode
        /// with bView keeps only the edit entry, renamed to go to the object, which OnPropEvent
        /// then reports as Activated; with both false the toolbar is hidden and the grid loses its
        /// menu.
        /// </summary>
        public void EnableEditMode(bool bEnable, bool bView)
        {
            bEditMode = bEnable;
            tsmiView.Visible = bViewMap;
            if (bEditMode)
            {
                tsProp.Visible = true;
                tsbPropAdd.Visible = tsbPropDel.Visible = true;
                tsmiPropAdd.Visible = tsmiPropEdit.Visible = tsmiPropDel.Visible = true;
                tsmiPropEdit.Text = tsbPropEdit.ToolTipText;
                // Both edit captions end up as strEditActionText, undoing the go-to-object text
                // that the view branch writes into them.
                tsbPropEdit.ToolTipText = tsmiPropEdit.Text = strEditActionText;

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
        }
        /// <summary>
        /// Works like the two-argument overload, except that in edit mode bAdd decides whether the
        /// add button and add menu item appear, while delete and edit stay shown.
        /// </summary>
        public void EnableEditMode(bool bEnable, bool bView, bool bAdd)
        {
            bEditMode = bEnable;
            tsmiView.Visible = bViewMap;
            if (bEditMode)
            {
                tsProp.Visible = true;
                tsbPropDel.Visible = true;

                tsbPropAdd.Visible = tsmiPropAdd.Visible = bAdd;

                tsmiPropEdit.Visible = tsmiPropDel.Visible = true;
                tsmiPropEdit.Text = tsbPropEdit.ToolTipText;
                tsbPropEdit.ToolTipText = tsmiPropEdit.Text = strEditActionText;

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
        }
        /// <summary>
        /// Widths are stored in each column's Tag with autosizing switched off, and titles only
        /// contributes its count here; the grid must already have at least that many columns or the
        /// indexer throws. Throws ArgumentException when the two arrays differ in length.
        /// </summary>
        public void SetupHeader(string[] titles, int[] widths, int checkboxcol, bool bsortable)
        {
            if (titles.Length != widths.Length)
                throw new ArgumentException("Число элементов titles и widths должно быть одинаковым.");

            // Ужимаем или подгоняем ширину столбцов
            for (int i = 0; i < titles.Length; i++)
            {
                gridProp.Columns[i].Tag = widths[i];
                gridProp.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            }
            // Marks the top row as a header, so IsAllChecked and IsAllUnChecked start scanning at
            // index 1.
            nRowHeader = 1;
            nColCheckBox = checkboxcol;
            FitWidth();
        }
        public void SetupColumns(int[] widths, int checkboxcol)
        {
            // Ужимаем или подгоняем ширину столбцов
            for (int i = 0; i < widths.Length; i++)
                gridProp.Columns[i].Tag = widths[i];
            // Unlike SetupHeader, no header row is assumed and there is no length check on the
            // input.
            nRowHeader = 0;
            nColCheckBox = checkboxcol;
            FitWidth();
        }

        public void ClearProp()
        {
            gridProp.Rows.Clear();
        }
        public void AddRow(int rowbefore, object[] values, object tag)
        {
        }

        public void SetRow(int row, object[] values, object tag)
        {
        }
        public void UpdateRow(int row, object[] values)
        {
        }
        public void RemRow(int row)
        {
        }
        public object GetValue(int row, int col)
        {
            return gridProp[row, col].Value;
        }
        public object GetTag(int row)
        {
            return gridProp[row, 0].Tag;
        }
        public T GetTagType<T>(int row)
        {
            return (T) gridProp[row, 0].Tag;
        }
        public void SetTag(int row, object tag)
        {
            gridProp[row, 0].Tag = tag;
        }
        public object[] GetTags()
        {
            return new object[0];
        }
        public T[] GetTagsType<T>()
        {
            T[] tags = new T[0];
            for (int i = 0; i < tags.Length; i++)
                tags[i] = (T)gridProp[i + nRowHeader, 0].Tag;
            return tags;
        }

        /// <summary>
        /// Requires a checkbox column set by SetupHeader or SetupColumns; with the default -1 the
        /// grid indexer throws, and the cast throws if the cell value is not a bool.
        /// </summary>
        public bool GetCheck(int row)
        {
            return (bool)gridProp[row, nColCheckBox].Value;
        }
        public void SetCheck(int row, bool value)
        {
            gridProp[row, nColCheckBox].Value = value;
        }
        /// <summary>
        /// Starts from true and ANDs in every value from index nRowHeader to Rows.Count, so with
        /// nothing past the header it returns true; IsAllUnChecked does the same, so both can be
        /// true at once.
        /// </summary>
        public bool IsAllChecked()
        {
            bool checkall = true;
            for (int i = nRowHeader; i < gridProp.Rows.Count; i++)
                checkall &= (bool)gridProp[i, nColCheckBox].Value;
            return checkall;
        }
        public bool IsAllUnChecked()
        {
            bool checkall = true;
            for (int i = nRowHeader; i < gridProp.Rows.Count; i++)
                checkall &= !(bool)gridProp[i, nColCheckBox].Value;
            return checkall;
        }

        public void SetToolTip(int row, int col, string tooltip)
        {
            gridProp[row, col].ToolTipText = tooltip;
        }
        public void SetToolTip(int row, string tooltip)
        {
            for (int i = 0; i < gridProp.Columns.Count; i++)
                gridProp[row, i].ToolTipText = tooltip;
        }

        public void FitWidth()
        {
        }
        public void FitHeight()
        {
        }
        public void GrowControl(int row)
        {
        }
        private void gridProp_Resize(object sender, EventArgs e)
        {
            FitWidth();
        }

        private void VScrollBar_Resize(object sender, EventArgs e)
        {
            FitWidth();
        }
        //**********************************************************
        // Обработчики событий
        //**********************************************************
        private void gridProp_Click(object sender, EventArgs e)
        {
        }
        private void tsProp_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Items without an action tag are ignored instead of failing the cast.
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
        private void cmsProp_Opening(object sender, CancelEventArgs e)
        {
            // Recomputed each time the menu opens, so its items follow the selection at that
            // moment, by the same rules gridProp_SelectionChanged applies to the toolbar; for
            // example three selected rows with bMultiEditDel false give nSelRow 3 and disable both
            // edit and delete.
            int nSelRow = gridProp.SelectedRows.Count;
            if (bMultiEditDel)
            {
                tsmiPropEdit.Enabled = bEnableEdit && (nSelRow >= 1);
                tsmiPropDel.Enabled = (nSelRow >= 1);
            }
            else
            {
                tsmiPropEdit.Enabled = bEnableEdit && (nSelRow == 1);
                tsmiPropDel.Enabled = (nSelRow == 1);
            }
        }
        private void cCustom_DoubleClick(object sender, EventArgs e)
        {
            if (PropEvent != null)
            {
                ZUDPropActions pa;
                // A double-click edits only when edit-on-activate, edit mode and edit permission
                // all hold, else it is Activated; it uses CurrentRow and raises PropEvent
                // directly, so it skips OnPropEvent's no-selection filter and view-mode
                // conversion.
                if (bEditOnActivate && bEditMode && bEnableEdit)
                    pa = ZUDPropActions.Edit;
                else
                    pa = ZUDPropActions.Activated;
                int row = gridProp.CurrentRow != null ? gridProp.CurrentRow.Index : -1;
                object tag = row >= 0 ? gridProp.Rows[row].Cells[0].Tag : null;
                PropEvent(this, new ZUDPropControlEventsArg(row, tag, pa));
            }
        }
        private void cCustom_KeyUp(object sender, KeyEventArgs e)
        {

        }
        private void gridProp_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Insert, End and Delete map to Add, Edit and Del only in edit mode, End also needing
            // edit permission; Return always asks for Activated; all of these still pass
            // OnPropEvent's selection filter.
            switch (e.KeyCode)
            {
                case Keys.Insert:
                    if (bEditMode)
                        OnPropEvent(ZUDPropActions.Add);
                    break;
                case Keys.End:
                    if (bEnableEdit && bEditMode)
                        OnPropEvent(ZUDPropActions.Edit);
                    break;
                case Keys.Delete:
                    if (bEditMode)
                        OnPropEvent(ZUDPropActions.Del);
                    break;
                case Keys.Return:
                    OnPropEvent(ZUDPropActions.Activated);
                    break;
                case Keys.Escape:
                    break;

            }
        }

        protected virtual void OnPropEvent(ZUDPropActions action)
        {
            // Only the first selected row is reported even when several are selected; the tag is
            // read from that row's first cell, and with no selection the row is -1 and the tag
            // null.
            int row = gridProp.SelectedRows.Count > 0 ? gridProp.SelectedRows[0].Index : -1;
            object tag = row >= 0 ? gridProp.Rows[row].Cells[0].Tag : null;
            // With nothing selected, any action ordered after Add in ZUDPropActions is dropped
            // except SelectChanged, so a cleared selection still reaches listeners with row -1.
            if (gridProp.SelectedRows.Count == 0)
                // ничего не выбрано
                if (action > ZUDPropActions.Add && action != ZUDPropActions.SelectChanged)
                    return;

            // In view mode an edit request reaches subscribers as Activated, matching the
            // go-to-object caption that view mode gives the edit command.
            if (!bEditMode)
                if (action == ZUDPropActions.Edit)
                    action = ZUDPropActions.Activated;

            if (PropEvent != null)
                PropEvent(this, new ZUDPropControlEventsArg(row, tag, action));
        }
        //**********************************************************
        // Доступ извне
        //**********************************************************
        [Browsable(false)]
        public bool AutoHeight
        {
            get { return bAutoHeight; }
            set { bAutoHeight = value; }
        }
        [Browsable(false)]
        public string AddActionText
        {
            // One value sets both the button tooltip and the menu caption, keeping the two entries
            // for the action in step.
            set{ tsbPropAdd.ToolTipText = tsmiPropAdd.Text = value; }
        }
        [Browsable(false)]
        public string EditActionText
        {
            // Also stored in strEditActionText so that a later EnableEditMode call into edit mode
            // re-applies this caption instead of the default.
            set{ tsmiPropEdit.Text = tsbPropEdit.ToolTipText = strEditActionText = value; }
        }
        [Browsable(false)]
        public string DelActionText
        {
            set { tsbPropDel.ToolTipText = tsmiPropDel.Text = value; }
        }
        [Browsable(false)]
        public DataGridView PropGrid
        {
            // Hands out the inner grid itself, so callers can change its rows, columns and
            // selection directly.
            get { return gridProp; }
        }
        [
        DebuggerNonUserCode,
        Browsable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        Category("Appearance"),
        Description("Заголовок")
        ]
        public string TitleText
        {
            get{ return lbTitle.Text; }
            set
            {
                lbTitle.Text = value;
                // The label docks at the top and the grid fills the rest, so hiding the label for
                // a null or empty title lets the grid take that space.
                lbTitle.Visible = ((value != null) && (value != string.Empty));
            }
        }
        [
        DebuggerNonUserCode,
        Browsable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        Category("Appearance"),
        Description("Шрифт заголовока")
        ]
        public Font TitleFont
        {
            get{ return lbTitle.Font; }
            set{ lbTitle.Font = value; }
        }
        [
        DebuggerNonUserCode,
        Browsable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        Category("Appearance"),
        Description("Высота заголовока")
        ]
        public int TitleHeight
        {
            get { return lbTitle.Height; }
            set { lbTitle.Height = value; }
        }
        [
        DebuggerNonUserCode,
        Browsable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        Category("Appearance"),
        Description("Высота заголовока")
        ]
        public Color TitleColor
        {
            get { return lbTitle.ForeColor; }
            set { lbTitle.ForeColor = value; }
        }
        [Browsable(false)]
        public bool MultiSelect
        {
            get { return gridProp.MultiSelect; }
            set { gridProp.MultiSelect = value; }
        }
        [Browsable(false)]
        public int HeadRowsCount
        {
            // Reads 1 after SetupHeader and 0 after SetupColumns or when neither has been called.
            get { return nRowHeader; }
        }
        [Browsable(false)]
        public int GridWidth
        {
            get { return PropGrid.Width; }
        }

        /// <summary>
        /// Toolbar buttons are updated on every selection change, then SelectChanged is raised
        /// through OnPropEvent, which forwards it even when the selection is now empty.
        /// </summary>
        private void gridProp_SelectionChanged(object sender, EventArgs e)
        {
            int nSelRow = 0;
            nSelRow = gridProp.SelectedRows.Count;
            if (bMultiEditDel)
            {
                tsbPropEdit.Enabled = bEnableEdit && (nSelRow >= 1);
                tsbPropDel.Enabled = (nSelRow >= 1);
            }
            else
            {
                tsbPropEdit.Enabled = bEnableEdit && (nSelRow == 1);
                tsbPropDel.Enabled = (nSelRow == 1);
            }
            OnPropEvent(ZUDPropActions.SelectChanged);
        }
    }
}
