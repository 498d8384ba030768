/*
 * Shows a recArray as read-only full-row grid rows, with each row's Tag holding its recRecord, and
 * mirrors the selected row into Current. FillData builds the columns and rows and selects a row by
 * id, while EditData, AddData and DeleteData patch rows in place. Toolbar clicks become
 * SprActionEvent, selection changes become SprChangedEvent, and header sort comparisons become
 * SprSortedEvent. ucTextGridLK adds a width setter that can return a column to fill mode, and
 * frmSprGrid wraps the grid in a modal picker with an optional text filter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using xmlControl;

namespace alvaVel
{
    /// <summary>
    /// List of recRecord rows (one column per value) with a toolbar, in the manner of
    /// ucTextGridCODE: the toolbar raises SprActionEvent, the selection SprChangedEvent, a double
    /// click SprSelectEvent (or atEdit).
    /// </summary>
    public class ucTextGrid : UserControl
    {
        private recArray _dictionary = null;
        private recRecord _current = null;
        private bool _dblclickselect = true;
        /// <summary>
        /// Stays null when FillData finds no row with the wanted id. A row later removed from the
        /// grid is caught by the index check in SetSelection.
        /// </summary>
        private DataGridViewRow _selectrow = null;
        private int _copyIndex = 0;

        public DataGridView dataGrid;
        private ToolStrip tsMenu;
        private ToolStripButton tsRefresh;
        private ToolStripButton tsAdd;
        private ToolStripButton tsEdit;
        private ToolStripButton tsDel;
        private ToolStripButton tsCancel;
        private ToolStripButton tsSave;
        private ToolStripButton tsView;
        private ToolStripDropDownButton tsSort;
        private ToolStripDropDownButton tsFilter;
        private Panel panBottom;
        private Button btnCancel;
        private Button btnSelect;

        public recRecord Current
        {
            get { return _current; }
            // The Select button is enabled only while a record is current, so a modal picker
            // cannot confirm an empty choice.
            set { _current = value; btnSelect.Enabled = _current != null; }
        }
        public bool ucViewMenu
        {
            get { return tsMenu.Visible; }
            set { tsMenu.Visible = value; }
        }
        /// <summary>
        /// Enables or disables the editing buttons; sort and filter stay enabled.
        /// </summary>
        public bool ucViewMenuButton
        {
            set
            {
                foreach (ToolStripItem item in new ToolStripItem[] { tsRefresh, tsAdd, tsEdit, tsDel, tsCancel, tsSave, tsView })
                    item.Enabled = value;
            }
        }
        public bool ucViewButton
        {
            get { return panBottom.Visible; }
            set { panBottom.Visible = value; }
        }
        public bool ucDblClickSelect
        {
            get { return _dblclickselect; }
            set { _dblclickselect = value; }
        }
        public DockStyle ucDockMenu
        {
            get { return tsMenu.Dock; }
            set { tsMenu.Dock = value; }
        }
        public bool ucViewHeader
        {
            get { return dataGrid.ColumnHeadersVisible; }
            set { dataGrid.ColumnHeadersVisible = value; }
        }
        /// <summary>
        /// Column whose text Ctrl+C copies from the current row.
        /// </summary>
        public int copyIndex
        {
            get { return _copyIndex; }
            set { _copyIndex = value; }
        }

        public ToolStripButton btnAdd { get { return tsAdd; } }
        public ToolStripButton btnEdit { get { return tsEdit; } }
        public ToolStripButton btnDel { get { return tsDel; } }
        public ToolStripButton btnSave { get { return tsSave; } }
        public ToolStripButton btnUndo { get { return tsCancel; } }
        public ToolStripButton btnView { get { return tsView; } }
        public ToolStripButton btnRefresh { get { return tsRefresh; } }
        public ToolStripDropDownButton btnSort { get { return tsSort; } }
        public ToolStripDropDownButton btnFilter { get { return tsFilter; } }

        public event gkoSprChangedEvent SprChangedEvent;
        public event gkoSprActionEvent SprActionEvent;
        public event gkoSprSortedEvent SprSortedEvent;
        public event gkoSprSelectEvent SprSelectEvent;

        public ucTextGrid()
        {
            InitializeComponent();
            tsFilter.Visible = false;
            tsSort.Visible = false;
        }

        /// <summary>
        /// One column per caption (names are the column keys); sortable lets the user sort by a
        /// click on the header.
        /// </summary>
        public void FillData(recArray dictionary, long currentid, string[] captions, string[] names, bool sortable)
        {
            dataGrid.Columns.Clear();
            // names must hold at least captions.Length entries, because each column key comes from
            // names at the same index.
            for (int i = 0; i < captions.Length; i++)
            {
                dataGrid.Columns.Add(names[i], captions[i]);
                dataGrid.Columns[i].SortMode = sortable ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
            }
            FillData(dictionary, currentid);
        }

        public void FillData(recArray dictionary, long currentid, string[] captions, string[] names)
        {
            FillData(dictionary, currentid, captions, names, false);
        }

        /// <summary>
        /// FillData with columns the user can sort by a click on the header.
        /// </summary>
        public void FillDataSort(recArray dictionary, long currentid, string[] captions, string[] names)
        {
            FillData(dictionary, currentid, captions, names, true);
        }

        public void FillData(recArray dictionary, long currentid, string caption, string name)
        {
            FillData(dictionary, currentid, new string[] { caption }, new string[] { name }, false);
        }

        /// <summary>
        /// Keeps the columns and replaces the rows; the row with currentid is selected.
        /// </summary>
        public void FillData(recArray dictionary, long currentid)
        {
            _dictionary = dictionary;
            _selectrow = null;
            dataGrid.Rows.Clear();
            foreach (recRecord record in dictionary.Records)
            {
                DataGridViewRow row = AddRow(record);
                // Records are matched by Id, and with currentid -1 normally none matches. If
                // several rows share the id, each one is selected and the last one is kept in
                // _selectrow.
                if (record.Id == currentid)
                {
                    row.Selected = true;
                    _selectrow = row;
                }
            }
            if (_selectrow == null)
                dataGrid.ClearSelection();
            // Called directly so that Current and SprChangedEvent reflect the new rows, even when
            // the grid raised no selection change of its own.
            dataGrid_SelectionChanged(null, null);
        }

        public void FillData(recArray dictionary)
        {
            FillData(dictionary, -1);
        }

        /// <summary>
        /// Shows the records that hold the text (any case) in one of their values; current stays
        /// selected.
        /// </summary>
        public void FillDataFilter(recArray dictionary, recRecord current, string text)
        {
            recArray res = new recArray();
            foreach (recRecord record in dictionary.Records)
                if (Array.Exists(record.Value, v => v != null && v.ToUpper().Contains(text.ToUpper())))
                    res.Records.Add(record);
            FillData(res, current != null ? current.Id : -1);
            // FillData stored the filtered array, so this line restores the unfiltered set in
            // _dictionary.
            _dictionary = dictionary;
        }

        public void SetWidth(int val)
        {
            SetWidth(val, 0);
        }

        public void SetWidth(int val, int index)
        {
            dataGrid.Columns[index].Width = val;
            // AutoSizeMode None keeps the width fixed; otherwise the grid's Fill mode would resize
            // the column.
            dataGrid.Columns[index].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        }

        public void SetSelectionText(int col, string text)
        {
            if (dataGrid.SelectedRows.Count > 0)
                dataGrid.SelectedRows[0].Cells[col].Value = text;
        }

        public void SetAlingRight(int index)
        {
            dataGrid.Columns[index].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        public void EditData(recRecord rec)
        {
            foreach (DataGridViewRow row in dataGrid.Rows)
            {
                // Every row with the id is updated. Unlike AddRow, this applies the colour even
                // when it is white, so an earlier highlight can be removed.
                if ((row.Tag as recRecord).Id == rec.Id)
                {
                    row.SetValues(rec.Value);
                    row.DefaultCellStyle.BackColor = rec.Color;
                    row.Tag = rec;
                }
            }
            // Current is re-read from the replaced Tag, so it becomes the new record when the
            // edited row is selected.
            dataGrid_SelectionChanged(null, null);
        }

        public void AddData(recRecord rec)
        {
            // The row is appended at the end regardless of any sort order, and Current is set at
            // once.
            DataGridViewRow row = AddRow(rec);
            row.Selected = true;
            _selectrow = row;
            Current = rec;
        }

        public void DeleteData(long id)
        {
            // Walking backwards keeps the indices of unvisited rows valid while RemoveAt shifts
            // later rows up. Every row with the id is removed.
            for (int i = dataGrid.Rows.Count - 1; i >= 0; i--)
                if ((dataGrid.Rows[i].Tag as recRecord).Id == id)
                    dataGrid.Rows.RemoveAt(i);
        }

        /// <summary>
        /// Reapplies and scrolls to the row selected by FillData or AddData.
        /// </summary>
        public void SetSelection()
        {
            // Index is -1 once the row is no longer in the grid, for example after DeleteData
            // removed it.
            if (_selectrow == null || _selectrow.Index < 0)
                return;
            _selectrow.Selected = true;
            // Scrolls so that the row is the first one shown.
            dataGrid.FirstDisplayedScrollingRowIndex = _selectrow.Index;
        }

        /// <summary>
        /// Repaints the rows and brings the selected row back into view.
        /// </summary>
        public void RefreshView()
        {
            dataGrid.Refresh();
            SetSelection();
        }

        private DataGridViewRow AddRow(recRecord record)
        {
            // Rows.Add returns the index of the new row, and the record's values fill the columns
            // by position.
            DataGridViewRow row = dataGrid.Rows[dataGrid.Rows.Add(record.Value)];
            row.Tag = record;
            // White rows keep the grid's default style.
            if (record.Color != Color.White)
                row.DefaultCellStyle.BackColor = record.Color;
            return row;
        }

        protected virtual void OnSprSelectEvent(recRecord current)
        {
            if (SprSelectEvent != null) SprSelectEvent(current);
        }
        protected virtual void OnSprChangedEvent(recRecord current)
        {
            if (SprChangedEvent != null) SprChangedEvent(current);
        }
        protected virtual void OnSprActionEvent(euActionType action)
        {
            if (SprActionEvent != null) SprActionEvent(action);
        }
        protected virtual void OnSprSortedEvent(DataGridViewSortCompareEventArgs e)
        {
            if (SprSortedEvent != null) SprSortedEvent(e);
        }

        private void dataGrid_SelectionChanged(object sender, EventArgs e)
        {
            // The record is read from the row's Tag. With no selected row, Current becomes null
            // and the Select button is disabled.
            Current = dataGrid.SelectedRows.Count > 0 ? dataGrid.SelectedRows[0].Tag as recRecord : null;
            OnSprChangedEvent(Current);
        }

        private void dataGrid_DoubleClick(object sender, EventArgs e)
        {
            if (_current == null)
                return;
            if (_dblclickselect)
            {
                OnSprSelectEvent(_current);
                // Setting DialogResult on a modal form closes it, so a double click confirms the
                // choice just like the Select button.
                if (ParentForm != null)
                    ParentForm.DialogResult = DialogResult.OK;
            }
            else
                OnSprActionEvent(euActionType.atEdit);
        }

        private void dataGrid_KeyDown(object sender, KeyEventArgs e)
        {
            // Clipboard.SetText rejects null or empty text, hence the check. An index past the
            // record's values copies nothing.
            if (e.Control && e.KeyCode == Keys.C && _current != null && _copyIndex < _current.Value.Length
                && !string.IsNullOrEmpty(_current.Value[_copyIndex]))
                Clipboard.SetText(_current.Value[_copyIndex]);
        }

        private ToolStripButton MenuButton(string text, Image image, euActionType action)
        {
            ToolStripButton b = new ToolStripButton(text, image);
            b.ImageAlign = ContentAlignment.MiddleLeft;
            // The anonymous method captures this call's action, so each button raises its own
            // action type.
            b.Click += delegate { OnSprActionEvent(action); };
            return b;
        }

        /// <summary>
        /// The grid, docked Fill, is added first so it takes the space left after the later-added
        /// toolbar and bottom panel have docked. SortCompare is forwarded unchanged, so a
        /// SprSortedEvent handler must set Handled and SortResult to replace the default order.
        /// </summary>
        private void InitializeComponent()
        {
            tsMenu = new ToolStrip();
            tsRefresh = MenuButton("Обновить", Properties.Resources.refresh, euActionType.atRefresh);
            tsAdd = MenuButton("Добавить", Properties.Resources.add, euActionType.atAdd);
            tsEdit = MenuButton("Изменить", Properties.Resources.edit, euActionType.atEdit);
            tsDel = MenuButton("Удалить", Properties.Resources.remove, euActionType.atDel);
            tsCancel = MenuButton("Отменить", Properties.Resources.undo, euActionType.atUndo);
            tsSave = MenuButton("Сохранить", Properties.Resources.save, euActionType.atSave);
            tsView = MenuButton("Открыть", Properties.Resources.open, euActionType.atView);
            tsSort = new ToolStripDropDownButton("Сортировка", Properties.Resources.up);
            tsFilter = new ToolStripDropDownButton("Фильтр", Properties.Resources.zoom);
            panBottom = new Panel();
            btnCancel = new Button();
            btnSelect = new Button();
            dataGrid = new DataGridView();
            tsMenu.SuspendLayout();
            panBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGrid).BeginInit();
            SuspendLayout();
            tsMenu.Dock = DockStyle.Right;
            tsMenu.GripStyle = ToolStripGripStyle.Hidden;
            tsMenu.Items.AddRange(new ToolStripItem[] { tsRefresh, tsAdd, tsEdit, tsDel, tsCancel, tsSave, tsView, tsSort, tsFilter });
            btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(270, 5);
            btnCancel.Text = "Отмена";
            btnSelect.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnSelect.DialogResult = DialogResult.OK;
            btnSelect.Enabled = false;
            btnSelect.Location = new Point(189, 5);
            btnSelect.Text = "Выбрать";
            panBottom.Controls.Add(btnCancel);
            panBottom.Controls.Add(btnSelect);
            panBottom.Dock = DockStyle.Bottom;
            panBottom.Size = new Size(350, 34);
            dataGrid.AllowUserToAddRows = false;
            dataGrid.AllowUserToDeleteRows = false;
            dataGrid.AllowUserToResizeRows = false;
            dataGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGrid.BackgroundColor = SystemColors.Control;
            dataGrid.BorderStyle = BorderStyle.None;
            dataGrid.Dock = DockStyle.Fill;
            dataGrid.MultiSelect = false;
            dataGrid.ReadOnly = true;
            dataGrid.RowHeadersVisible = false;
            dataGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGrid.SelectionChanged += new EventHandler(dataGrid_SelectionChanged);
            dataGrid.DoubleClick += new EventHandler(dataGrid_DoubleClick);
            dataGrid.KeyDown += new KeyEventHandler(dataGrid_KeyDown);
            dataGrid.SortCompare += delegate(object sender, DataGridViewSortCompareEventArgs e) { OnSprSortedEvent(e); };
            Controls.Add(dataGrid);
            Controls.Add(tsMenu);
            Controls.Add(panBottom);
            Size = new Size(350, 250);
            tsMenu.ResumeLayout(false);
            tsMenu.PerformLayout();
            panBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dataGrid).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }

    /// <summary>
    /// ucTextGrid of the personal cabinets; SetWidth can leave a column to the grid's fill.
    /// </summary>
    public class ucTextGridLK : ucTextGrid
    {
        /// <summary>
        /// fix keeps the column at val; otherwise it takes the grid's size mode.
        /// </summary>
        public void SetWidth(int val, int index, bool fix)
        {
            dataGrid.Columns[index].Width = val;
            // NotSet makes the column follow the grid's Fill mode, so val holds only until the
            // grid next resizes the column.
            dataGrid.Columns[index].AutoSizeMode = fix ? DataGridViewAutoSizeColumnMode.None : DataGridViewAutoSizeColumnMode.NotSet;
        }
    }

    /// <summary>
    /// Modal dialog for picking one record of a recArray; after OK the caller reads Current.
    /// ucFilter, hidden until the caller shows it, narrows the list to rows holding its text.
    /// </summary>
    public class frmSprGrid : Form
    {
        private ucTextGrid ucSpr;
        public ucText ucFilter;
        /// <summary>
        /// Holds the full record set for the filter. It is set by InitData, which must run before
        /// the filter text changes.
        /// </summary>
        private recArray _dictionary;

        public recRecord Current
        {
            get { return ucSpr.Current; }
        }

        public frmSprGrid()
        {
            ucSpr = new ucTextGrid();
            ucFilter = new ucText();
            SuspendLayout();
            ucSpr.Dock = DockStyle.Fill;
            // The toolbar is hidden, so picking happens by double click or with the Select button.
            ucSpr.ucViewMenu = false;
            ucSpr.ucDblClickSelect = true;
            ucFilter.Dock = DockStyle.Top;
            ucFilter.ucTextLabel = "Фильтр";
            ucFilter.ucNullable = true;
            ucFilter.Visible = false;
            // Each change of the filter text refilters from the full set and keeps the current
            // record selected if it still matches.
            ucFilter.TextChangedEvent += delegate { ucSpr.FillDataFilter(_dictionary, ucSpr.Current, ucFilter.ucTextValue); };
            ClientSize = new Size(421, 459);
            Controls.Add(ucSpr);
            Controls.Add(ucFilter);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            // Reapplies the selection made during InitData and scrolls to it once the form loads.
            Load += delegate { ucSpr.SetSelection(); };
            ResumeLayout(false);
        }

        public void InitData(recArray dictionary, long id, string[] captions, string[] names)
        {
            _dictionary = dictionary;
            ucSpr.FillData(dictionary, id, captions, names);
            Text = dictionary.NameDictionary;
        }
    }
}
