/*
 * Shows a recArrayCODE as a one-column, read-only grid in which each row displays a record's Value
 * and keeps the record in its Tag, and offers it as a picker dialog. The grid's SelectionChanged
 * handler keeps Current in step with the selected row's Tag and raises SprChangedEvent. Toolbar
 * clicks and a double-click in edit mode reach the host only as SprActionEvent values, and the
 * filter box rebuilds the rows through FilterData from the dictionary stored by the four-argument
 * FillData. frmSprCODE wraps the control as a modal dialog. InitData fills it, Load reapplies the
 * remembered row, and an add action asks for a text and appends a record with an empty code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using xmlControl;

namespace alvaVel
{
    /// <summary>
    /// Grid picker over a recArrayCODE. Each row shows a record's Value and carries the record
    /// itself in Tag, so code lookups go through Tag and not the cell text.
    /// </summary>
    public class ucTextGridCODE : UserControl
    {
        /// <summary>
        /// Handlers receive the record behind the selected row, or null when no row is selected or
        /// the grid is being rebuilt.
        /// </summary>
        public delegate void gkoSprCodeChangedEvent(recRecordCODE current);
        /// <summary>
        /// Handlers receive the record the user confirmed by double-clicking while ucDblClickSelect
        /// is true.
        /// </summary>
        public delegate void gkoSprCodeSelectEvent(recRecordCODE current);

        /// <summary>
        /// Set by both FillData overloads. FilterData reads its Records, so it is null until a
        /// FillData call.
        /// </summary>
        private recArrayCODE _dictionary = null;
        private recRecordCODE _current = null;
        private bool _viewmenu = true;
        private bool _viewbutton = true;
        private bool _dblclickselect = true;
        /// <summary>
        /// Row remembered by FillData, when a record's Code matches currentcode, and by AddData.
        /// SetSelection and DelSelection act on it.
        /// </summary>
        private DataGridViewRow _selectrow = null;
        /// <summary>
        /// Column name and caption given to the four-argument FillData, kept so FilterData can
        /// rebuild the same column.
        /// </summary>
        private string _namecolumn = "";
        private string _captioncolumn = "";
        private System.ComponentModel.IContainer components = null;
        private ToolStrip tsMenu;
        private ToolStripButton tsAdd;
        private ToolStripButton tsEdit;
        private ToolStripButton tsDel;
        private Panel panBottom;
        private Button btnCancel;
        private Button btnSelect;
        private ToolStripButton tsSave;
        private ToolStripButton tsCancel;
        private DataGridView dataGrid;
        private ToolStripButton tsView;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private ToolStripButton tsRefresh;
        public ToolStripDropDownButton tsSort;
        private ToolStripDropDownButton tsFilter;
        private ToolStripSplitButton tsQuery;
        private ucText ucTextFilter;

        public recRecordCODE Current
        {
            get
            {
                return this._current;
            }
            set
            {
                this._current = value;
                // The Select button is usable only while a record is current.
                this.btnSelect.Enabled = this._current != null;
            }
        }

        /// <summary>
        /// Shows or hides the whole toolbar. The stored flag and the toolbar's visibility are set
        /// together.
        /// </summary>
        public bool ucViewMenu
        {
            get
            {
                return this._viewmenu;
            }
            set
            {
                this._viewmenu = value;
                this.tsMenu.Visible = this._viewmenu;
            }
        }

        /// <summary>
        /// Write-only. The index-based toggling depends on the item order fixed in
        /// InitializeComponent.
        /// </summary>
        public bool ucViewMenuButton
        {
            set
            {
                // Items 0 to 6 are refresh, add, edit, delete, undo, save and view, in that order.
                this.tsMenu.Items[0].Enabled = value;
                this.tsMenu.Items[1].Enabled = value;
                this.tsMenu.Items[2].Enabled = value;
                this.tsMenu.Items[3].Enabled = value;
                this.tsMenu.Items[4].Enabled = value;
                this.tsMenu.Items[5].Enabled = value;
                this.tsMenu.Items[6].Enabled = value;
                // Items 7 and 8 are tsSort and tsFilter by the AddRange order in
                // InitializeComponent. They stay enabled whatever the value, so reordering the
                // toolbar items changes what this setter toggles.
                this.tsMenu.Items[7].Enabled = true;
                this.tsMenu.Items[8].Enabled = true;
            }
        }

        /// <summary>
        /// Shows or hides the bottom panel that holds the Select and Cancel buttons.
        /// </summary>
        public bool ucViewButton
        {
            get
            {
                return this._viewbutton;
            }
            set
            {
                this._viewbutton = value;
                this.panBottom.Visible = this._viewbutton;
            }
        }

        /// <summary>
        /// When true, a double-click confirms the current record. When false, it asks the host to
        /// edit through SprActionEvent.
        /// </summary>
        public bool ucDblClickSelect
        {
            get
            {
                return this._dblclickselect;
            }
            set
            {
                this._dblclickselect = value;
            }
        }

        public DockStyle ucDockMenu
        {
            get
            {
                return this.tsMenu.Dock;
            }
            set
            {
                this.tsMenu.Dock = value;
            }
        }

        /// <summary>
        /// This is the grid's live column collection, so the four-argument FillData and FilterData
        /// clear anything a host adds here.
        /// </summary>
        public DataGridViewColumnCollection Columns
        {
            get
            {
                return this.dataGrid.Columns;
            }
        }

        public bool ucViewHeader
        {
            get
            {
                return this.dataGrid.ColumnHeadersVisible;
            }
            set
            {
                this.dataGrid.ColumnHeadersVisible = value;
            }
        }

        public bool ucViewFilter
        {
            get
            {
                return this.ucTextFilter.Visible;
            }
            set
            {
                this.ucTextFilter.Visible = value;
            }
        }

        /// <summary>
        /// FillData and FilterData raise it twice, once with null before the rows are rebuilt and
        /// once with the resynced selection.
        /// </summary>
        public event ucTextGridCODE.gkoSprCodeChangedEvent SprChangedEvent;

        /// <summary>
        /// Carries an euActionType for each toolbar click and for a double-click in edit mode. What
        /// the action does is left to the handler.
        /// </summary>
        public event gkoSprActionEvent SprActionEvent;

        /// <summary>
        /// Forwards the grid's SortCompare arguments, so a handler can set SortResult and Handled
        /// to control the order.
        /// </summary>
        public event gkoSprSortedEvent SprSortedEvent;

        public event ucTextGridCODE.gkoSprCodeSelectEvent SprSelectEvent;

        /// <summary>
        /// Accessors that expose the toolbar items, so a host can show, hide or enable each one.
        /// </summary>
        public ToolStripButton btnAdd
        {
            get
            {
                return this.tsAdd;
            }
        }

        public ToolStripButton btnEdit
        {
            get
            {
                return this.tsEdit;
            }
        }

        public ToolStripButton btnDel
        {
            get
            {
                return this.tsDel;
            }
        }

        public ToolStripButton btnSave
        {
            get
            {
                return this.tsSave;
            }
        }

        public ToolStripButton btnUndo
        {
            get
            {
                return this.tsCancel;
            }
        }

        public ToolStripButton btnView
        {
            get
            {
                return this.tsView;
            }
        }

        public ToolStripButton btnRefresh
        {
            get
            {
                return this.tsRefresh;
            }
        }

        public ToolStripDropDownButton btnSort
        {
            get
            {
                return this.tsSort;
            }
        }

        public ToolStripDropDownButton btnFilter
        {
            get
            {
                return this.tsFilter;
            }
        }

        public ucTextGridCODE()
        {
            this.InitializeComponent();
            // Sort and filter buttons start hidden. A host can show them through btnSort and
            // btnFilter.
            this.tsFilter.Visible = false;
            this.tsSort.Visible = false;
        }

        /// <summary>
        /// Throws if the grid has no rows. Selection is then pushed to Current and SprChangedEvent.
        /// </summary>
        public void SelectFirst()
        {
            // Marking row 0 selected may already raise SelectionChanged, and the explicit call
            // afterwards makes sure Current and listeners are updated.
            this.dataGrid.Rows[0].Selected = true;
            this.dataGrid_SelectionChanged((object)null, (EventArgs)null);
        }

        /// <summary>
        /// Example: for codes A, B and C with currentcode B, three rows are added, and row 1 is
        /// selected, remembered and scrolled into view.
        /// </summary>
        public void FillData(recArrayCODE dictionary, string currentcode, string caption, string name)
        {
            this._dictionary = dictionary;
            this.Current = (recRecordCODE)null;
            this._namecolumn = name;
            this._captioncolumn = caption;
            // Listeners learn that the selection was cleared before any rows exist.
            this.OnSprChangedEvent(this.Current);
            // Columns are rebuilt, which drops the designer's Column1 and Column2 and leaves one
            // column keyed by name.
            this.dataGrid.Columns.Clear();
            this.dataGrid.Rows.Clear();
            // The first argument is the column's key name and the second is its header text.
            this.dataGrid.Columns.Add(name, caption);
            // With NotSortable, header clicks do not reorder the rows, so grid order stays the
            // dictionary's order.
            this.dataGrid.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            foreach (recRecordCODE record in dictionary.Records)
            {
                this.dataGrid.Rows.Add((object)record.Value);
                // Count - 1 is the row just added. Its Tag is what Current, EditData and
                // GetAllData read, not the cell text.
                this.dataGrid.Rows[this.dataGrid.Rows.Count - 1].Tag = (object)record;
                if (record.Code == currentcode)
                {
                    this.dataGrid.Rows[this.dataGrid.Rows.Count - 1].Selected = true;
                    this._selectrow = this.dataGrid.Rows[this.dataGrid.Rows.Count - 1];
                    this.dataGrid.FirstDisplayedScrollingRowIndex = this.dataGrid.Rows.Count - 1;
                    // Only the row whose Code equals currentcode is marked. _selectrow keeps it so
                    // SetSelection can reapply and scroll to it later.
                    this.dataGrid.SelectAll();
                }
            }
            // Current is resynced from the grid after the loop, so SprChangedEvent fires even if
            // adding rows raised no SelectionChanged.
            this.dataGrid_SelectionChanged((object)null, (EventArgs)null);
        }

        /// <summary>
        /// Rebuilds the grid from the dictionary and column name and caption stored by the
        /// four-argument FillData, so that overload must run first.
        /// </summary>
        public void FilterData(string text)
        {
            // The previous selection is not carried over, and Current ends up as whatever row the
            // grid selects after the rebuild, or null.
            this.Current = (recRecordCODE)null;
            // Listeners see null before the rows are rebuilt, just as in FillData.
            this.OnSprChangedEvent(this.Current);
            this.dataGrid.Columns.Clear();
            this.dataGrid.Rows.Clear();
            this.dataGrid.Columns.Add(this._namecolumn, this._captioncolumn);
            this.dataGrid.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            // Example: with text "ab", Values "Cab", "ABC" and "xyz" give rows for "Cab" and "ABC"
            // only.
            foreach (recRecordCODE record in this._dictionary.Records)
            {
                // Case-insensitive substring match on Value. An empty text keeps every record, so
                // clearing the filter restores the full list.
                if (record.Value.ToUpper().Contains(text.ToUpper()))
                {
                    this.dataGrid.Rows.Add((object)record.Value);
                    this.dataGrid.Rows[this.dataGrid.Rows.Count - 1].Tag = (object)record;
                }
            }
            // Nothing is selected on purpose here, so Current ends up as whatever row the grid
            // itself selects, or null.
            this.dataGrid_SelectionChanged((object)null, (EventArgs)null);
        }

        public void SetWidth(int val)
        {
            // Always column 0, which after FillData is the only column.
            this.dataGrid.Columns[0].Width = val;
            // The grid uses AutoSizeColumnsMode.Fill, which would override Width unless this
            // column opts out with None.
            this.dataGrid.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        }

        public void SetWidth(int val, int index)
        {
            // index must name an existing column. Fixed width applies only to that column, and the
            // others keep filling the space.
            this.dataGrid.Columns[index].Width = val;
            this.dataGrid.Columns[index].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        }

        public void SetAlingRight(int index)
        {
            // Only the alignment changes, and the cell values stay as they are.
            this.dataGrid.Columns[index].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        /// <summary>
        /// Keeps the existing columns and only replaces rows, so the grid must already have at
        /// least one column.
        /// </summary>
        public void FillData(recArrayCODE dictionary, string currentcode)
        {
            this._dictionary = dictionary;
            this.Current = (recRecordCODE)null;
            // Rows are cleared but the columns are kept, and each record's Value goes into the
            // first column.
            this.dataGrid.Rows.Clear();
            foreach (recRecordCODE record in dictionary.Records)
            {
                this.dataGrid.Rows.Add((object)record.Value);
                this.dataGrid.Rows[this.dataGrid.Rows.Count - 1].Tag = (object)record;
                if (record.Code == currentcode)
                {
                    this.dataGrid.Rows[this.dataGrid.Rows.Count - 1].Selected = true;
                    this._selectrow = this.dataGrid.Rows[this.dataGrid.Rows.Count - 1];
                }
            }
            // Syncs Current and SprChangedEvent to whatever row ended up selected, or to null.
            this.dataGrid_SelectionChanged((object)null, (EventArgs)null);
        }

        public void EditData(recRecordCODE rec)
        {
            // Every row whose tag Code matches is updated, so duplicate codes all take the new
            // Value and record.
            for (int index = 0; index < this.dataGrid.RowCount; ++index)
            {
                recRecordCODE tag = this.dataGrid.Rows[index].Tag as recRecordCODE;
                // Every row's Tag is cast to recRecordCODE, so each row must come from FillData,
                // FilterData or AddData.
                if (tag.Code == rec.Code)
                {
                    // SetValues writes rec.Value into the first cell and leaves any others
                    // unchanged.
                    this.dataGrid.Rows[index].SetValues((object)rec.Value);
                    this.dataGrid.Rows[index].Tag = (object)rec;
                }
            }
            // The resync makes Current point at the new record object when the edited row is the
            // selected one.
            this.dataGrid_SelectionChanged((object)null, (EventArgs)null);
        }

        /// <summary>
        /// Looks rows up by the code they had before, so an edit can change the record's Code.
        /// </summary>
        public void EditData(string oldcode, recRecordCODE rec)
        {
            for (int index = 0; index < this.dataGrid.RowCount; ++index)
            {
                recRecordCODE tag = this.dataGrid.Rows[index].Tag as recRecordCODE;
                if (tag.Code == oldcode)
                {
                    this.dataGrid.Rows[index].SetValues((object)rec.Value);
                    this.dataGrid.Rows[index].Tag = (object)rec;
                }
            }
            this.dataGrid_SelectionChanged((object)null, (EventArgs)null);
        }

        /// <summary>
        /// The new row becomes the selection, the remembered row for SetSelection, and Current,
        /// which also enables the Select button.
        /// </summary>
        public void AddData(recRecordCODE rec)
        {
            // Unlike FillData, existing rows are kept and the new row goes at the end.
            this.dataGrid.Rows.Add((object)rec.Value);
            this.dataGrid.Rows[this.dataGrid.Rows.Count - 1].Tag = (object)rec;
            this.dataGrid.Rows[this.dataGrid.Rows.Count - 1].Selected = true;
            this._selectrow = this.dataGrid.Rows[this.dataGrid.Rows.Count - 1];
            // Setting Current directly does not raise SprChangedEvent by itself, but marking the
            // row selected can do so through SelectionChanged.
            this.Current = rec;
        }

        /// <summary>
        /// Removes rows whose tag Code equals code. The remembered row and Current are left as they
        /// were.
        /// </summary>
        public void DeleteData(string code)
        {
            for (int index = 0; index < this.dataGrid.RowCount; ++index)
            {
                if ((this.dataGrid.Rows[index].Tag as recRecordCODE).Code == code)
                    this.dataGrid.Rows.Remove(this.dataGrid.Rows[index]);
            }
        }

        protected virtual void OnSprSelectEvent(recRecordCODE current)
        {
            // Raising an event with no subscribers does nothing.
            if (this.SprSelectEvent == null)
                return;
            this.SprSelectEvent(current);
        }

        protected virtual void OnSprChangedEvent(recRecordCODE current)
        {
            if (this.SprChangedEvent == null)
                return;
            this.SprChangedEvent(current);
        }

        /// <summary>
        /// All toolbar handlers and the edit-mode double-click go through here.
        /// </summary>
        protected virtual void OnSprActionEvent(euActionType action)
        {
            if (this.SprActionEvent == null)
                return;
            this.SprActionEvent(action);
        }

        protected virtual void OnSprSortedEvent(DataGridViewSortCompareEventArgs e)
        {
            if (this.SprSortedEvent == null)
                return;
            this.SprSortedEvent(e);
        }

        /// <summary>
        /// Each toolbar handler maps its button to one euActionType and does nothing else.
        /// </summary>
        private void tsAdd_Click(object sender, EventArgs e)
        {
            this.OnSprActionEvent(euActionType.atAdd);
        }

        private void tsEdit_Click(object sender, EventArgs e)
        {
            this.OnSprActionEvent(euActionType.atEdit);
        }

        private void tsDel_Click(object sender, EventArgs e)
        {
            this.OnSprActionEvent(euActionType.atDel);
        }

        private void tsSave_Click(object sender, EventArgs e)
        {
            this.OnSprActionEvent(euActionType.atSave);
        }

        private void tsCancel_Click(object sender, EventArgs e)
        {
            this.OnSprActionEvent(euActionType.atUndo);
        }

        private void dataGrid_SelectionChanged(object sender, EventArgs e)
        {
            // MultiSelect is off, so the first selected row is the only one. SprChangedEvent fires
            // with null when nothing is selected.
            if (this.dataGrid.SelectedRows.Count > 0)
                this.Current = this.dataGrid.SelectedRows[0].Tag as recRecordCODE;
            else
                this.Current = (recRecordCODE)null;
            this.OnSprChangedEvent(this.Current);
        }

        /// <summary>
        /// Does nothing without a current record. In select mode it raises SprSelectEvent and sets
        /// the host form's DialogResult to OK, which closes a modal dialog. Otherwise it raises
        /// atEdit.
        /// </summary>
        private void dataGrid_DoubleClick(object sender, EventArgs e)
        {
            if (this._dblclickselect)
            {
                if (this._current == null)
                    return;
                this.OnSprSelectEvent(this._current);
                // Needs the control to sit on a form, since ParentForm is used here. Setting
                // DialogResult closes a form shown with ShowDialog.
                this.ParentForm.DialogResult = DialogResult.OK;
            }
            else
            {
                if (this._current == null)
                    return;
                // Edit mode reuses the same action value as the Edit toolbar button.
                this.OnSprActionEvent(euActionType.atEdit);
            }
        }

        /// <summary>
        /// frmSprCODE calls this from Load to reapply and scroll to the row remembered by FillData
        /// or AddData. It does nothing if none was remembered.
        /// </summary>
        public void SetSelection()
        {
            if (this._selectrow == null)
                return;
            this._selectrow.Selected = true;
            // Scrolls the remembered row to the top of the visible area.
            this.dataGrid.FirstDisplayedScrollingRowIndex = this._selectrow.Index;
        }

        public void SetSelectionTag(object obj)
        {
            if (this.dataGrid.SelectedRows.Count <= 0)
                return;
            (this.dataGrid.SelectedRows[0].Tag as clsDictionaryRecord).Tag = obj;
        }

        /// <summary>
        /// col is a cell index in the selected row. Only the shown text changes, and the record in
        /// Tag keeps its Value.
        /// </summary>
        public void SetSelectionText(int col, string text)
        {
            if (this.dataGrid.SelectedRows.Count <= 0)
                return;
            this.dataGrid.SelectedRows[0].Cells[col].Value = (object)text;
        }

        /// <summary>
        /// Removes only the remembered row, which need not be the row now selected.
        /// </summary>
        public void DelSelection()
        {
            if (this._selectrow == null)
                return;
            // Current is not recomputed here, and the remembered row is not reset.
            this.dataGrid.Rows.Remove(this._selectrow);
        }

        /// <summary>
        /// The values of all rows, in grid order, joined by separator.
        /// </summary>
        public string GetAllData(string separator)
        {
            // Values come from each row's Tag record, so text changed through SetSelectionText is
            // not included. Example: rows "a" and "b" with separator ";" give "a;b". An empty grid
            // gives "".
            List<string> values = new List<string>();
            foreach (DataGridViewRow row in this.dataGrid.Rows)
                values.Add((row.Tag as recRecordCODE).Value);
            return string.Join(separator, values.ToArray());
        }

        private void tsView_Click(object sender, EventArgs e)
        {
            this.OnSprActionEvent(euActionType.atView);
        }

        private void dataGrid_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            // Every comparison the grid makes during a sort is passed to the host.
            this.OnSprSortedEvent(e);
        }

        private void tsRefresh_Click(object sender, EventArgs e)
        {
            // Refresh only notifies the host, and reloading is the handler's job.
            this.OnSprActionEvent(euActionType.atRefresh);
        }

        /// <summary>
        /// Each change of the filter text rebuilds the whole grid through FilterData.
        /// </summary>
        private void ucText1_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            // Reads the filter box's current text on every change. Clearing it with the clear
            // button brings back every row.
            this.FilterData(this.ucTextFilter.ucTextValue);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The AddRange order fixes the toolbar indices that ucViewMenuButton uses. btnSelect
        /// carries DialogResult.OK and btnCancel carries Cancel, so clicking either closes a modal
        /// host form, and btnSelect starts disabled until Current is set. The grid fills the space
        /// left by the docked filter, panel and toolbar.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ucTextGridCODE));
            DataGridViewCellStyle gridViewCellStyle = new DataGridViewCellStyle();
            this.tsMenu = new ToolStrip();
            this.tsRefresh = new ToolStripButton();
            this.tsAdd = new ToolStripButton();
            this.tsEdit = new ToolStripButton();
            this.tsDel = new ToolStripButton();
            this.tsCancel = new ToolStripButton();
            this.tsSave = new ToolStripButton();
            this.tsView = new ToolStripButton();
            this.tsSort = new ToolStripDropDownButton();
            this.tsFilter = new ToolStripDropDownButton();
            this.tsQuery = new ToolStripSplitButton();
            this.panBottom = new Panel();
            this.btnCancel = new Button();
            this.btnSelect = new Button();
            this.dataGrid = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.ucTextFilter = new ucText();
            this.tsMenu.SuspendLayout();
            this.panBottom.SuspendLayout();
            ((ISupportInitialize)this.dataGrid).BeginInit();
            this.SuspendLayout();
            this.tsMenu.Dock = DockStyle.Right;
            this.tsMenu.GripStyle = ToolStripGripStyle.Hidden;
            this.tsMenu.Items.AddRange(new ToolStripItem[10]
      {
         (ToolStripItem) this.tsRefresh,
         (ToolStripItem) this.tsAdd,
         (ToolStripItem) this.tsEdit,
         (ToolStripItem) this.tsDel,
         (ToolStripItem) this.tsCancel,
         (ToolStripItem) this.tsSave,
         (ToolStripItem) this.tsView,
         (ToolStripItem) this.tsSort,
         (ToolStripItem) this.tsFilter,
         (ToolStripItem) this.tsQuery
      });
            this.tsMenu.Location = new Point(387, 24);
            this.tsMenu.Name = "tsMenu";
            this.tsMenu.Size = new Size(30, 359);
            this.tsMenu.TabIndex = 2;
            this.tsMenu.Text = "toolStrip1";
            this.tsRefresh.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsRefresh.Image = (Image)Properties.Resources.refresh;
            this.tsRefresh.ImageAlign = ContentAlignment.MiddleLeft;
            this.tsRefresh.ImageTransparentColor = Color.Magenta;
            this.tsRefresh.Name = "tsRefresh";
            this.tsRefresh.Size = new Size(27, 20);
            this.tsRefresh.Text = "Обновить";
            this.tsRefresh.Click += new EventHandler(this.tsRefresh_Click);
            this.tsAdd.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsAdd.Image = (Image)Properties.Resources.add;
            this.tsAdd.ImageAlign = ContentAlignment.MiddleLeft;
            this.tsAdd.ImageTransparentColor = Color.Magenta;
            this.tsAdd.Name = "tsAdd";
            this.tsAdd.Size = new Size(27, 20);
            this.tsAdd.Text = "Добавить";
            this.tsAdd.Click += new EventHandler(this.tsAdd_Click);
            this.tsEdit.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsEdit.Image = (Image)Properties.Resources.edit;
            this.tsEdit.ImageAlign = ContentAlignment.MiddleLeft;
            this.tsEdit.ImageTransparentColor = Color.Magenta;
            this.tsEdit.Name = "tsEdit";
            this.tsEdit.Size = new Size(27, 20);
            this.tsEdit.Text = "Изменить";
            this.tsEdit.Click += new EventHandler(this.tsEdit_Click);
            this.tsDel.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsDel.Image = (Image)Properties.Resources.remove;
            this.tsDel.ImageAlign = ContentAlignment.MiddleLeft;
            this.tsDel.ImageTransparentColor = Color.Magenta;
            this.tsDel.Name = "tsDel";
            this.tsDel.Size = new Size(27, 20);
            this.tsDel.Text = "Удалить";
            this.tsDel.Click += new EventHandler(this.tsDel_Click);
            this.tsCancel.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsCancel.Image = (Image)Properties.Resources.undo;
            this.tsCancel.ImageAlign = ContentAlignment.MiddleLeft;
            this.tsCancel.ImageTransparentColor = Color.Magenta;
            this.tsCancel.Name = "tsCancel";
            this.tsCancel.Size = new Size(27, 20);
            this.tsCancel.Text = "Отменить";
            this.tsCancel.Click += new EventHandler(this.tsCancel_Click);
            this.tsSave.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsSave.Image = (Image)Properties.Resources.save;
            this.tsSave.ImageAlign = ContentAlignment.MiddleLeft;
            this.tsSave.ImageTransparentColor = Color.Magenta;
            this.tsSave.Name = "tsSave";
            this.tsSave.Size = new Size(27, 20);
            this.tsSave.Text = "Сохранить";
            this.tsSave.Click += new EventHandler(this.tsSave_Click);
            this.tsView.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsView.Image = (Image)resources.GetObject("tsView.Image");
            this.tsView.ImageAlign = ContentAlignment.MiddleLeft;
            this.tsView.ImageTransparentColor = Color.Magenta;
            this.tsView.Name = "tsView";
            this.tsView.Size = new Size(27, 20);
            this.tsView.Text = "Открыть";
            this.tsView.Click += new EventHandler(this.tsView_Click);
            this.tsSort.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsSort.Image = (Image)Properties.Resources.up;
            this.tsSort.ImageAlign = ContentAlignment.MiddleLeft;
            this.tsSort.ImageTransparentColor = Color.Magenta;
            this.tsSort.Name = "tsSort";
            this.tsSort.Size = new Size(27, 20);
            this.tsSort.Text = "Сортировка";
            this.tsFilter.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsFilter.Image = (Image)Properties.Resources.zoom;
            this.tsFilter.ImageAlign = ContentAlignment.MiddleLeft;
            this.tsFilter.ImageTransparentColor = Color.Magenta;
            this.tsFilter.Name = "tsFilter";
            this.tsFilter.Size = new Size(27, 20);
            this.tsFilter.Text = "Фильтр";
            this.tsQuery.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsQuery.Image = (Image)Properties.Resources.fax;
            this.tsQuery.ImageTransparentColor = Color.Magenta;
            this.tsQuery.Name = "tsQuery";
            this.tsQuery.Size = new Size(30, 20);
            this.tsQuery.Text = "Выборка";
            this.tsQuery.Visible = false;
            this.panBottom.Controls.Add((Control)this.btnCancel);
            this.panBottom.Controls.Add((Control)this.btnSelect);
            this.panBottom.Dock = DockStyle.Bottom;
            this.panBottom.Location = new Point(0, 383);
            this.panBottom.Name = "panBottom";
            this.panBottom.Size = new Size(417, 30);
            this.panBottom.TabIndex = 4;
            this.btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(337, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnSelect.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSelect.DialogResult = DialogResult.OK;
            this.btnSelect.Enabled = false;
            this.btnSelect.Location = new Point(256, 4);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new Size(75, 23);
            this.btnSelect.TabIndex = 5;
            this.btnSelect.Text = "Выбрать";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.dataGrid.AllowUserToAddRows = false;
            this.dataGrid.AllowUserToDeleteRows = false;
            this.dataGrid.AllowUserToResizeRows = false;
            this.dataGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGrid.BackgroundColor = SystemColors.Control;
            this.dataGrid.BorderStyle = BorderStyle.None;
            this.dataGrid.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            this.dataGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid.Columns.AddRange((DataGridViewColumn)this.Column1, (DataGridViewColumn)this.Column2);
            this.dataGrid.Dock = DockStyle.Fill;
            this.dataGrid.Location = new Point(0, 24);
            this.dataGrid.MultiSelect = false;
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.ReadOnly = true;
            gridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            gridViewCellStyle.BackColor = SystemColors.ControlDark;
            gridViewCellStyle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
            gridViewCellStyle.ForeColor = SystemColors.WindowText;
            gridViewCellStyle.SelectionBackColor = SystemColors.Highlight;
            gridViewCellStyle.SelectionForeColor = SystemColors.HighlightText;
            gridViewCellStyle.WrapMode = DataGridViewTriState.True;
            this.dataGrid.RowHeadersDefaultCellStyle = gridViewCellStyle;
            this.dataGrid.RowHeadersVisible = false;
            this.dataGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGrid.ShowCellErrors = false;
            this.dataGrid.ShowCellToolTips = false;
            this.dataGrid.ShowEditingIcon = false;
            this.dataGrid.ShowRowErrors = false;
            this.dataGrid.Size = new Size(387, 359);
            this.dataGrid.TabIndex = 2;
            this.dataGrid.SelectionChanged += new EventHandler(this.dataGrid_SelectionChanged);
            this.dataGrid.SortCompare += new DataGridViewSortCompareEventHandler(this.dataGrid_SortCompare);
            this.dataGrid.DoubleClick += new EventHandler(this.dataGrid_DoubleClick);
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.Column2.HeaderText = "Column2";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.ucTextFilter.Dock = DockStyle.Top;
            this.ucTextFilter.Location = new Point(0, 0);
            this.ucTextFilter.MaximumSize = new Size(2000, 24);
            this.ucTextFilter.MinimumSize = new Size(150, 24);
            this.ucTextFilter.Name = "ucTextFilter";
            this.ucTextFilter.ParentControl = null;
            this.ucTextFilter.Size = new Size(417, 24);
            this.ucTextFilter.TabIndex = 0;
            this.ucTextFilter.ucChanged = false;
            this.ucTextFilter.ucCheckOK = true;
            this.ucTextFilter.ucClearButton = true;
            this.ucTextFilter.ucDataType = euDataType.dtText;
            this.ucTextFilter.ucDateValue = new DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucTextFilter.ucDoubleValue = double.MinValue;
            this.ucTextFilter.ucIntValue = int.MinValue;
            this.ucTextFilter.ucLabelAlign = ContentAlignment.MiddleLeft;
            this.ucTextFilter.ucLabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
            this.ucTextFilter.ucMask = "";
            this.ucTextFilter.ucNullable = true;
            this.ucTextFilter.ucOK = false;
            this.ucTextFilter.ucPassMask = false;
            this.ucTextFilter.ucProcentValue = int.MinValue;
            this.ucTextFilter.ucReadOnly = false;
            this.ucTextFilter.ucTextFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
            this.ucTextFilter.ucTextLabel = "Фильтр";
            this.ucTextFilter.ucTextValue = "";
            this.ucTextFilter.ucWidthLabel = 50;
            this.ucTextFilter.TextChangedEvent += new gkoTextChangedEvent(this.ucText1_TextChangedEvent);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add((Control)this.dataGrid);
            this.Controls.Add((Control)this.tsMenu);
            this.Controls.Add((Control)this.panBottom);
            this.Controls.Add((Control)this.ucTextFilter);
            this.Name = "ucTextGridCODE";
            this.Size = new Size(417, 413);
            this.tsMenu.ResumeLayout(false);
            this.tsMenu.PerformLayout();
            this.panBottom.ResumeLayout(false);
            ((ISupportInitialize)this.dataGrid).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Modal dialog for picking one record. After an OK result the caller reads Current.
    /// </summary>
    public class frmSprCODE : Form
    {
        /// <summary>
        /// The hosted picker. The form's selection and Current come from it.
        /// </summary>
        private ucTextGridCODE ucSpr;
        private System.ComponentModel.IContainer components = (System.ComponentModel.IContainer)null;

        /// <summary>
        /// Read-through to the control, so after the dialog closes it returns the record selected
        /// at closing time.
        /// </summary>
        public recRecordCODE Current
        {
            get
            {
                return this.ucSpr.Current;
            }
        }

        public frmSprCODE()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The window title comes from the dictionary's NameDictionary, replacing the design-time
        /// text.
        /// </summary>
        public void InitData(recArrayCODE dictionary, string code, string caption, string name)
        {
            // Rebuilds the single column and marks the row whose Code equals code, which
            // SetSelection then reapplies on Load.
            this.ucSpr.FillData(dictionary, code, caption, name);
            this.Text = dictionary.NameDictionary;
        }

        private void frmSprGrid_Load(object sender, EventArgs e)
        {
            // Reselects and scrolls to the row remembered during InitData once the form loads.
            this.ucSpr.SetSelection();
        }

        /// <summary>
        /// Only atAdd is handled; every other toolbar action is ignored by this form.
        /// </summary>
        private void ucSpr_SprActionEvent(euActionType action)
        {
            if (action == euActionType.atAdd)
            {
                // Asks for one text, starting empty. On OK the text becomes the new record's Value
                // with an empty Code, and AddData makes it Current.
                frmEditText frmEditText = new frmEditText();
                frmEditText.ucTextValue = string.Empty;
                if (frmEditText.ShowDialog() == DialogResult.OK)
                    this.ucSpr.AddData(new recRecordCODE("", frmEditText.ucTextValue));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The toolbar is hidden, while the filter, header and Select/Cancel buttons are shown. A
        /// double-click confirms the current record.
        /// </summary>
        private void InitializeComponent()
        {
            this.ucSpr = new ucTextGridCODE();
            this.SuspendLayout();
            this.ucSpr.Current = (recRecordCODE)null;
            this.ucSpr.Dock = DockStyle.Fill;
            this.ucSpr.Location = new Point(0, 0);
            this.ucSpr.Name = "ucSpr";
            this.ucSpr.Size = new Size(421, 459);
            this.ucSpr.TabIndex = 0;
            this.ucSpr.ucDblClickSelect = true;
            this.ucSpr.ucDockMenu = DockStyle.Right;
            this.ucSpr.ucViewButton = true;
            this.ucSpr.ucViewFilter = true;
            this.ucSpr.ucViewHeader = true;
            this.ucSpr.ucViewMenu = false;
            this.ucSpr.SprActionEvent += new gkoSprActionEvent(this.ucSpr_SprActionEvent);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(421, 459);
            this.Controls.Add((Control)this.ucSpr);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Name = "frmSprCODE";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "frmSprGrid";
            this.Load += new EventHandler(this.frmSprGrid_Load);
            this.ResumeLayout(false);
        }
    }
}
