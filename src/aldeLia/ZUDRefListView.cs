/*
 * A list control for reference-book data: a ListView with a toolbar, a context menu and an
 * optional OK/Cancel panel. Toolbar and menu clicks, keys, item activation, the buttons and Load
 * all end in OnRefEvent, which raises RefEvent with the selected item and a ZUDRefActions value;
 * the host does the actual work in that handler. EnableFunctions sets flags that decide both which
 * controls are visible and which actions may fire. Typing a filter moves rows between lvRef and
 * listHidden. Clicking a column header installs a ListViewItemComparer whose direction flips on
 * each click.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace aldeLia
{
	public class ZUDRefListView : System.Windows.Forms.UserControl
	{
		#region Events
		[Browsable(true),
		Category("Operations"),
		Description("События при операциях с элементами")]
		public event ZUDRefControlEventHandler RefEvent;
		#endregion
	
		#region Variables
		/// <summary>
		/// Rows the filter has taken out of lvRef.Items. They come back when the filter text
		/// changes, and only ClearAll empties this list; SetRow, SetItem, RemRow and RemItem work
		/// on visible rows only.
		/// </summary>
		private List<ListViewItem> listHidden;
		/// <summary>
		/// Must be a valid subitem index for every row, visible or hidden, because the filter
		/// handler reads SubItems[FilterIndex] of each item and would throw otherwise.
		/// </summary>
		private int nFilterIndex;
		/// <summary>
		/// These flags start false and are set only by EnableFunctions and EnableButtons. Until one
		/// of them is called, every key, button and activation action except Refresh stays blocked.
		/// </summary>
		private bool bEnableAdd;		
		private bool bEnableEdit;
		private bool bEnableDel;
		private bool bEnableImport;
		private bool bEnableExport;
		private bool bEnableFilter;
		private bool bEnableButtons;
		#endregion
	
		#region Properties
		/// <summary>
		/// Колонка по которой фильтруется таблица
		/// </summary>
		[DebuggerNonUserCode, Browsable(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		Category("Modes"),
		Description("Колонка по которой фильтруется таблица")]
		public int FilterIndex { get { return nFilterIndex; } set { nFilterIndex = value; } }

		/// <summary>
		/// Активировать/деактивировать кнопки добавления, изменения и удаления элементов в зависимости от количества выделенных элементов
		/// </summary>
		public void ChangeSelection()
		{
			// MultiSelect is off, so at most one item is selected and "any selected" means exactly
			// one.
			bool bOneItemSelected = lvRef.SelectedItems.Count > 0;
			tsbRefAdd.Enabled = bEnableAdd;
			tsbRefEdit.Enabled = bEnableEdit && bOneItemSelected;
			tsbRefDel.Enabled = bEnableDel && bOneItemSelected;
			btnOk.Enabled = bEnableButtons && bOneItemSelected;
		}

		/// <summary>
		/// Описание действия для Add
		/// </summary>
		[DebuggerNonUserCode, Browsable(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		Category("Modes"),
		Description("Описание действия для Add")]
		public string AddActionText { set { tsbRefAdd.ToolTipText = tmiRefAdd.Text = value; } }

		/// <summary>
		/// Описание действия для Edit
		/// </summary>
		[DebuggerNonUserCode, Browsable(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		Category("Modes"),
		Description("Описание действия для Edit")]
		public string EditActionText { set { tsbRefEdit.ToolTipText = tmiRefEdit.Text = value; } }

		/// <summary>
		/// Описание действия для Del
		/// </summary>
		[DebuggerNonUserCode, Browsable(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		Category("Modes"),
		Description("Описание действия для Del")]
		public string DelActionText { set { tsbRefDel.ToolTipText = tmiRefDel.Text = value; } }

		/// <summary>
		/// Описание действия для Refresh
		/// </summary>
		[DebuggerNonUserCode, Browsable(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		Category("Modes"),
		Description("Описание действия для Refresh")]
		public string RefreshActionText { set { tsbRefRefresh.ToolTipText = tmiRefRefresh.Text = value; } }

		/// <summary>
		/// Коллекция выделенных элементов
		/// </summary>
		public ListView.SelectedListViewItemCollection SelectedItems
		{
			get { return lvRef.SelectedItems; }
		}

		/// <summary>
		/// Первый выделенный элемент коллекции
		/// </summary>										
		public ListViewItem SelectedItem
		{
			get
			{
				if (lvRef.SelectedItems.Count > 0)
					return lvRef.SelectedItems[0];
				else
					return null;
			}
		}
		
		/// <summary>
		/// Контрол ListView из этого компонента
		/// </summary>
		public ListView RefView { get { return lvRef; } }

		#endregion

		#region Constructors
		/// <summary>
		/// Docks to fill its parent and tags each toolbar button and menu item with the action it
		/// stands for.
		/// </summary>
		public ZUDRefListView()
		{
			listHidden = new List<ListViewItem>();
			InitializeComponent();
			this.Dock = System.Windows.Forms.DockStyle.Fill;
			// These Tags must be set after InitializeComponent, which assigns "" to the same Tags;
			// setting them first would lose them and make the casts in the click handlers fail.
			tsbRefAdd.Tag = tmiRefAdd.Tag = ZUDRefActions.Add;
			tsbRefEdit.Tag = tmiRefEdit.Tag = ZUDRefActions.Edit;
			tsbRefDel.Tag = tmiRefDel.Tag = ZUDRefActions.Del;
			tsbRefRefresh.Tag = tmiRefRefresh.Tag = ZUDRefActions.Refresh;
			tsbRefImport.Tag = ZUDRefActions.Import;
			tsbRefExport.Tag = ZUDRefActions.Export;
			// Hook for subclasses, called once the child controls exist and are tagged.
			OnRefCreate();
		}

		#endregion

		#region Events Processing
		/// <summary>
		/// Asks the host to fill the list by raising Refresh with no item.
		/// </summary>
		private void ZUDRefListView_Load(object sender, EventArgs e)
		{
			//Обработчик требований по обновлению списка элементов
			OnRefEvent(null, ZUDRefActions.Refresh);
		}		

		/// <summary>
		/// Изменить режим компонента (включить/выключить функции и отобразить компонент с обновленными режимами)
		/// </summary>
		/// <param name="add">Функция добавления элемента</param>
		/// <param name="edit">Функция изменения элемента</param>
		/// <param name="del">Функция удаления элемента</param>
		/// <param name="import">Функция Импорта данных из справочника</param>
		/// <param name="export">Функция Экспорта данных в справочник </param>
		/// <param name="filter">Функция Фильтрации справочника</param>
		/// <param name="buttons">Ok and Cancel</param>
		public void EnableFunctions(bool add, bool edit, bool del, bool import, bool export, bool filter, bool buttons)
		{
			// Each flag and the matching Visible share one value. Enabled is not touched here, so
			// call ChangeSelection afterwards to bring Edit, Del and OK in line.
			tsbRefAdd.Visible = bEnableAdd = add;
			tsbRefEdit.Visible = bEnableEdit = edit;
			tsbRefDel.Visible = bEnableDel = del;
			tsbRefImport.Visible = bEnableImport = import;
			tsbRefExport.Visible = bEnableExport = export;
			// The filter label, text box and clear button are shown or hidden together.
			tslRefFilter.Visible = tsbRefFilter.Visible = tsbFilterClear.Visible = bEnableFilter = filter; 
			panBot.Visible = bEnableButtons = buttons;
		}

		public void EnableButtons(bool bEnabled)
		{
			panBot.Visible = bEnableButtons = bEnabled;
		}

		protected virtual void OnRefCreate()
		{
		}

		private void tsRef_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			// Separators, the filter label, the text box and the clear button get no Tag in the
			// constructor, so clicks on them are ignored here.
			if (e.ClickedItem.Tag == null)
				return;

			ZUDRefActions action = (ZUDRefActions)e.ClickedItem.Tag;
			//Обработчик требований по изменению элементов списка
			OnRefEvent(SelectedItem, action);
		}

		private void lvRef_SelectedIndexChanged(object sender, EventArgs e)
		{
			ChangeSelection();
		}

		private void lvRef_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			// Passes the current sorter in so the new comparer can reverse its direction. The flip
			// happens even when a different column is clicked.
			this.lvRef.ListViewItemSorter =
				new ListViewItemComparer(e.Column, this.lvRef.ListViewItemSorter);
		}
		
		/// <summary>
		/// Repeats the ChangeSelection rules each time the menu opens. Refresh is never disabled.
		/// </summary>
		private void cmsRef_Opening(object sender, CancelEventArgs e)
		{
			bool bOneItemSelected = lvRef.SelectedItems.Count > 0;
			tmiRefAdd.Enabled = bEnableAdd;
			tmiRefEdit.Enabled = bEnableEdit && bOneItemSelected;
			tmiRefDel.Enabled = bEnableDel && bOneItemSelected;
		}

		private void tsbFilterClear_Click(object sender, EventArgs e)
		{
			// Emptying the text raises TextChanged. With an empty filter every Contains test is
			// true, so all hidden rows are restored.
			tsbRefFilter.Text = string.Empty;
		}

		private void cmsRef_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			//Обработчик требований по изменению элементов списка
			OnRefEvent(SelectedItem, (ZUDRefActions)e.ClickedItem.Tag);
		}

		/// <summary>
		/// Insert needs no selection and may pass a null item. End, Delete and Enter act only on a
		/// selected item and only when their flag allows it.
		/// </summary>
		private void lvRef_KeyDown(object sender, KeyEventArgs e)
		{
			ListViewItem lvi = SelectedItem;
			switch (e.KeyCode)
			{
				case Keys.Insert:
					if (bEnableAdd)
						OnRefEvent(lvi, ZUDRefActions.Add);
					break;

				case Keys.End:
					if (lvi != null && bEnableEdit)
						OnRefEvent(lvi, ZUDRefActions.Edit);
					break;

				case Keys.Delete:
					if (lvi != null && bEnableDel)
						OnRefEvent(lvi, ZUDRefActions.Del);
					break;

				case Keys.Enter:
					if (lvi != null && bEnableButtons)
						OnRefEvent(lvi, ZUDRefActions.BtnOk);
					break;
			}
		}

		/// <summary>
		/// Lets the user filter by typing in the list itself. Letters and digits are appended to
		/// the filter box, and backspace (0x08) removes its last character; each change runs
		/// tsbRefFilter_TextChanged.
		/// </summary>
		private void lvRef_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!bEnableFilter)
				return;

			if (Char.IsLetterOrDigit(e.KeyChar))
			{
				tsbRefFilter.Text += e.KeyChar.ToString();
			}
			if(e.KeyChar == 0x08)
				if (tsbRefFilter.Text.Length > 0)
					tsbRefFilter.Text = tsbRefFilter.Text.Substring(0, tsbRefFilter.Text.Length-1);
		}

		/// <summary>
		/// Two passes. The first hides visible rows that fail the filter, the second restores
		/// hidden rows that pass it. A row passes when subitem 0 or subitem 1 contains the filter
		/// text, ignoring case. Example, filter "ab": row {"Cab","x"} passes because "CAB" contains
		/// "AB"; row {"x","y"} fails and goes to listHidden.
		/// </summary>
		private void tsbRefFilter_TextChanged(object sender, EventArgs e)
		{
			if (!bEnableFilter)
				return;

			List<ListViewItem> oldItems = new List<ListViewItem>(lvRef.Items.Count);
			List<ListViewItem> newItems = new List<ListViewItem>(listHidden.Count);
			// BeginUpdate and EndUpdate wrap all the moves, so the list redraws once instead of
			// once per row.
			lvRef.BeginUpdate();
			string strFilter = tsbRefFilter.Text.ToLower();
			// i advances only when the row is kept: Remove shifts the next row down into index i.
			for (int i = 0; i < lvRef.Items.Count; )
			{
				ListViewItem lvi = lvRef.Items[i];
				string strSubItemText = lvi.SubItems[this.FilterIndex].Text;
				strSubItemText = strSubItemText.Substring(0, Math.Min(strFilter.Length, strSubItemText.Length)).ToLower();
				bool bOldB = false;
				// A row with a single column can match only through subitem 0.
				if (lvi.SubItems.Count > 1)
				{
					bOldB = lvi.SubItems[1].Text.ToUpper().Contains(strFilter.ToUpper());
                    }
                                bool bOldA = true;
                                if (lvi.SubItems.Count > 0)
                                {
                                    bOldA = lvi.SubItems[0].Text.ToUpper().Contains(strFilter.ToUpper());
                                }

				if (!bOldA && !bOldB)
				{
					oldItems.Add(lvi);
					lvRef.Items.Remove(lvi);
				}
				else
					i++;
			}
			// Works the same way: Remove shifts the next row into index i, so i advances only when
			// the row stays hidden.
			for (int i = 0; i < listHidden.Count; )
			{
				ListViewItem lvi = listHidden[i];
				string strSubItemText = lvi.SubItems[this.FilterIndex].Text;
				strSubItemText = strSubItemText.Substring(0, Math.Min(strFilter.Length, strSubItemText.Length)).ToLower();
				bool bOldB = false;
				if (lvi.SubItems.Count > 1)
				{
					bOldB = lvi.SubItems[1].Text.ToUpper().Contains(strFilter.ToUpper());
                    }
                                bool bOldA = true;
                                if (lvi.SubItems.Count > 0)
                                {
                                    bOldA = lvi.SubItems[0].Text.ToUpper().Contains(strFilter.ToUpper());
                                }

				if (bOldA || bOldB)
				{
					newItems.Add(lvi);
					listHidden.Remove(lvi);
				}
				else
					i++;
			}
			// Rows hidden in the first pass join listHidden only now, so the second pass does not
			// test them again.
			lvRef.Items.AddRange(newItems.ToArray());
			listHidden.AddRange(oldItems);
			lvRef.EndUpdate();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// The buttons can be hidden while still present, so the flag is checked again here.
			if (!bEnableButtons)
				return;
			OnRefEvent(SelectedItem, ZUDRefActions.BtnCancel);
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			if (!bEnableButtons)
				return;
			OnRefEvent(SelectedItem, ZUDRefActions.BtnOk);
		}

		/// <summary>
		/// Raises BtnOk when the selected item is activated, provided the OK/Cancel panel is
		/// enabled.
		/// </summary>
		private void lvRef_ItemActivate(object sender, EventArgs e)
		{
			ListViewItem lvi = SelectedItem;
			if (lvi != null && bEnableButtons)
				OnRefEvent(lvi, ZUDRefActions.BtnOk);
		}
		#endregion

		#region Event Triggering
		/// <summary>
		/// Subclasses may override this to handle or filter actions before RefEvent subscribers see
		/// them. With no subscriber the call does nothing.
		/// </summary>
		protected virtual void OnRefEvent(ListViewItem lvi, ZUDRefActions action)
		{
			if (RefEvent != null) RefEvent(this, new ZUDRefControlEventsArg(lvi, action));
		}

		#endregion

		#region Actions

		/// <summary>
		/// Создать колонки для списка
		/// </summary>
		/// <param name="arrColName">Массив наименований колонок</param>
		/// <param name="arrColSize">Массив ширин колонок</param>
		public void CreateColumns(string[] arrColName, int[] arrColSize)
		{
			// If there are fewer widths than names, the extra columns are 50 wide. With three
			// names and widths {100, 80}, the columns are 100, 80 and 50.
			if (arrColName == null)
				throw new ArgumentNullException("arrColName should not be null.");
			if (arrColSize == null)
				throw new ArgumentNullException("arrColSize should not be null.");

			lvRef.Columns.Clear();
			for (int i = 0; i < arrColName.Length; i++)
				if (i < arrColSize.Length)
					lvRef.Columns.Add(arrColName[i], arrColSize[i]);
				else
					lvRef.Columns.Add(arrColName[i], 50);
		}

		/// <summary>
		/// Добавить (если nRow &lt; 0) либо заменить строку nRow строкой arrText, имеющей значение tag
		/// </summary>
		/// <param name="nRow">Номер строки, -1 добавить</param>
		/// <param name="arrText">Массив текста в ячейках строки</param>
		/// <param name="tag">Tag строки</param>
		public void SetRow(int nRow, string[] arrText, object tag)
		{ 
			if (arrText == null)
				throw new ArgumentNullException("arrText should not be null.");
			// Row numbers count only visible rows, so hidden rows cannot be addressed. Any
			// negative nRow appends a new row; a row index equal to or past the count throws.
			if(nRow >= lvRef.Items.Count)
				throw new ArgumentNullException("arrText should not exceed list length.");		
			
			ListViewItem lvi = new ListViewItem(arrText);
			lvi.Tag = tag;

			if(nRow < 0)
				lvRef.Items.Add(lvi);
			else
				lvRef.Items[nRow] = lvi;
		}

		/// <summary>
		/// Добавить ListViewItem lvi
		/// </summary>
		/// <param name="lvi">ListViewItem</param>
		public void SetItem(ListViewItem lvi)
		{
			// The new item skips the current filter and stays visible until the filter text
			// changes again.
			lvRef.Items.Add(lvi);
		}

		/// <summary>
		/// Удалить строку nRow
		/// </summary>
		/// <param name="nRow">Номер удаляемой строки</param>
		public void RemRow(int nRow)
		{
			// Index into visible rows only; hidden rows are unaffected.
			lvRef.Items.RemoveAt(nRow);
		}

		/// <summary>
		/// Удалить ListViewItem lvi
		/// </summary>
		/// <param name="lvi">ListViewItem</param>
		public void RemItem(ListViewItem lvi)
		{
			lvRef.Items.Remove(lvi);
		}
		
		/// <summary>
		/// Удалить все строки
		/// </summary>
		public void ClearAll()
		{
			// Both lists must be cleared, or hidden rows would reappear the next time the filter
			// changes.
			lvRef.Items.Clear();
			listHidden.Clear();
		}

		#endregion

		#region Component Designer generated code
		private System.Windows.Forms.ToolStrip tsRef;
		private System.Windows.Forms.ToolStripButton tsbRefAdd;
		private System.Windows.Forms.ToolStripButton tsbRefEdit;
		private System.Windows.Forms.ToolStripButton tsbRefDel;
		private System.Windows.Forms.ToolStripSeparator tssRefSep1;
		public System.Windows.Forms.ToolStripButton tsbRefImport;
		public System.Windows.Forms.ToolStripButton tsbRefExport;
		private System.Windows.Forms.ToolStripButton tsbRefRefresh;
		private System.Windows.Forms.ContextMenuStrip cmsRef;
		private System.Windows.Forms.ToolStripMenuItem tmiRefAdd;
		private System.Windows.Forms.ToolStripMenuItem tmiRefEdit;
		private System.Windows.Forms.ToolStripMenuItem tmiRefDel;
		private System.Windows.Forms.ToolStripMenuItem tmiRefRefresh;
		private System.Windows.Forms.Panel panBot;
		private System.Windows.Forms.ListView lvRef;
		private System.Windows.Forms.Panel panBtn;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripLabel tslRefFilter;
		private System.Windows.Forms.ToolStripTextBox tsbRefFilter;
		private System.Windows.Forms.ToolStripButton tsbFilterClear;
		public System.Windows.Forms.Button btnOk;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// components holds the context menu, so disposing it releases the menu.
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
		/// Designer layout and event wiring. The Tag = "" values set here are replaced with actions
		/// in the constructor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZUDRefListView));
			this.tsRef = new System.Windows.Forms.ToolStrip();
			this.tsbRefAdd = new System.Windows.Forms.ToolStripButton();
			this.tsbRefEdit = new System.Windows.Forms.ToolStripButton();
			this.tsbRefDel = new System.Windows.Forms.ToolStripButton();
			this.tssRefSep1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbRefRefresh = new System.Windows.Forms.ToolStripButton();
			this.tsbRefImport = new System.Windows.Forms.ToolStripButton();
			this.tsbRefExport = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tslRefFilter = new System.Windows.Forms.ToolStripLabel();
			this.tsbRefFilter = new System.Windows.Forms.ToolStripTextBox();
			this.tsbFilterClear = new System.Windows.Forms.ToolStripButton();
			this.cmsRef = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tmiRefAdd = new System.Windows.Forms.ToolStripMenuItem();
			this.tmiRefEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.tmiRefDel = new System.Windows.Forms.ToolStripMenuItem();
			this.tmiRefRefresh = new System.Windows.Forms.ToolStripMenuItem();
			this.panBot = new System.Windows.Forms.Panel();
			this.panBtn = new System.Windows.Forms.Panel();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.lvRef = new System.Windows.Forms.ListView();
			this.tsRef.SuspendLayout();
			this.cmsRef.SuspendLayout();
			this.panBot.SuspendLayout();
			this.panBtn.SuspendLayout();
			this.SuspendLayout();
			// 
			// tsRef
			// 
			this.tsRef.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsRef.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.tsbRefAdd,
				this.tsbRefEdit,
				this.tsbRefDel,
				this.tssRefSep1,
				this.tsbRefRefresh,
				this.tsbRefImport,
				this.tsbRefExport,
				this.toolStripSeparator1,
				this.tslRefFilter,
				this.tsbRefFilter,
				this.tsbFilterClear});
			this.tsRef.Location = new System.Drawing.Point(0, 0);
			this.tsRef.Name = "tsRef";
			this.tsRef.Size = new System.Drawing.Size(571, 25);
			this.tsRef.TabIndex = 0;
			this.tsRef.Text = "Панель инструментов для работы со справочниками";
			this.tsRef.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsRef_ItemClicked);
			// 
			// tsbRefAdd
			// 
			this.tsbRefAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbRefAdd.Image = aldeLia.Properties.Resources.Add;
			this.tsbRefAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbRefAdd.Name = "tsbRefAdd";
			this.tsbRefAdd.Size = new System.Drawing.Size(23, 22);
			this.tsbRefAdd.Tag = "";
			this.tsbRefAdd.Text = "Добавить";
			this.tsbRefAdd.ToolTipText = "Добавить";
			// 
			// tsbRefEdit
			// 
			this.tsbRefEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbRefEdit.Enabled = false;
			this.tsbRefEdit.Image = aldeLia.Properties.Resources.Edit;
			this.tsbRefEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbRefEdit.Name = "tsbRefEdit";
			this.tsbRefEdit.Size = new System.Drawing.Size(23, 22);
			this.tsbRefEdit.Tag = "";
			this.tsbRefEdit.Text = "Изменить";
			this.tsbRefEdit.ToolTipText = "Изменить";
			// 
			// tsbRefDel
			// 
			this.tsbRefDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbRefDel.Enabled = false;
			this.tsbRefDel.Image = aldeLia.Properties.Resources.Delete;
			this.tsbRefDel.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbRefDel.Name = "tsbRefDel";
			this.tsbRefDel.Size = new System.Drawing.Size(23, 22);
			this.tsbRefDel.Tag = "";
			this.tsbRefDel.Text = "Удалить";
			// 
			// tssRefSep1
			// 
			this.tssRefSep1.Name = "tssRefSep1";
			this.tssRefSep1.Size = new System.Drawing.Size(6, 25);
			// 
			// tsbRefRefresh
			// 
			this.tsbRefRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbRefRefresh.Image = aldeLia.Properties.Resources.Refresh;
			this.tsbRefRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbRefRefresh.Name = "tsbRefRefresh";
			this.tsbRefRefresh.Size = new System.Drawing.Size(23, 22);
			this.tsbRefRefresh.Tag = "";
			this.tsbRefRefresh.Text = "Обновить";
			this.tsbRefRefresh.ToolTipText = "Обновить";
			// 
			// tsbRefImport
			// 
			this.tsbRefImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsbRefImport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbRefImport.Name = "tsbRefImport";
			this.tsbRefImport.Size = new System.Drawing.Size(48, 22);
			this.tsbRefImport.Tag = "";
			this.tsbRefImport.Text = "Импорт";
			this.tsbRefImport.ToolTipText = "Импортировать данные из справочника";
			// 
			// tsbRefExport
			// 
			this.tsbRefExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsbRefExport.Image = ((System.Drawing.Image)(resources.GetObject("tsbRefExport.Image")));
			this.tsbRefExport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbRefExport.Name = "tsbRefExport";
			this.tsbRefExport.Size = new System.Drawing.Size(53, 22);
			this.tsbRefExport.Tag = "";
			this.tsbRefExport.Text = "Экспорт";
			this.tsbRefExport.ToolTipText = "Экспорт данных из справочника";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// tslRefFilter
			// 
			this.tslRefFilter.Name = "tslRefFilter";
			this.tslRefFilter.Size = new System.Drawing.Size(69, 22);
			this.tslRefFilter.Text = "Фильтрация";
			// 
			// tsbRefFilter
			// 
			this.tsbRefFilter.Name = "tsbRefFilter";
			this.tsbRefFilter.Size = new System.Drawing.Size(200, 25);
			this.tsbRefFilter.TextChanged += new System.EventHandler(this.tsbRefFilter_TextChanged);
			// 
			// tsbFilterClear
			// 
			this.tsbFilterClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbFilterClear.Image = aldeLia.Properties.Resources.Delete;
			this.tsbFilterClear.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbFilterClear.Name = "tsbFilterClear";
			this.tsbFilterClear.Size = new System.Drawing.Size(23, 22);
			this.tsbFilterClear.Text = "Очистить фильтр";
			this.tsbFilterClear.Click += new System.EventHandler(this.tsbFilterClear_Click);
			// 
			// cmsRef
			// 
			this.cmsRef.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.tmiRefAdd,
				this.tmiRefEdit,
				this.tmiRefDel,
				this.tmiRefRefresh});
			this.cmsRef.Name = "cmsRef";
			this.cmsRef.Size = new System.Drawing.Size(136, 92);
			this.cmsRef.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsRef_ItemClicked);
			this.cmsRef.Opening += new System.ComponentModel.CancelEventHandler(this.cmsRef_Opening);
			// 
			// tmiRefAdd
			// 
			this.tmiRefAdd.Name = "tmiRefAdd";
			this.tmiRefAdd.Size = new System.Drawing.Size(135, 22);
			this.tmiRefAdd.Text = "Добавить";
			// 
			// tmiRefEdit
			// 
			this.tmiRefEdit.Name = "tmiRefEdit";
			this.tmiRefEdit.Size = new System.Drawing.Size(135, 22);
			this.tmiRefEdit.Text = "Изменить";
			// 
			// tmiRefDel
			// 
			this.tmiRefDel.Name = "tmiRefDel";
			this.tmiRefDel.Size = new System.Drawing.Size(135, 22);
			this.tmiRefDel.Text = "Удалить";
			// 
			// tmiRefRefresh
			// 
			this.tmiRefRefresh.Name = "tmiRefRefresh";
			this.tmiRefRefresh.Size = new System.Drawing.Size(135, 22);
			this.tmiRefRefresh.Text = "Обновить";
			// 
			// panBot
			// 
			this.panBot.Controls.Add(this.panBtn);
			this.panBot.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panBot.Location = new System.Drawing.Point(0, 460);
			this.panBot.Name = "panBot";
			this.panBot.Size = new System.Drawing.Size(571, 40);
			this.panBot.TabIndex = 1;
			// 
			// panBtn
			// 
			this.panBtn.Controls.Add(this.btnOk);
			this.panBtn.Controls.Add(this.btnCancel);
			this.panBtn.Dock = System.Windows.Forms.DockStyle.Right;
			this.panBtn.Location = new System.Drawing.Point(404, 0);
			this.panBtn.Name = "panBtn";
			this.panBtn.Size = new System.Drawing.Size(167, 40);
			this.panBtn.TabIndex = 0;
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(8, 8);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 2;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(84, 8);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Отмена";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// lvRef
			// 
			this.lvRef.Activation = System.Windows.Forms.ItemActivation.TwoClick;
			this.lvRef.ContextMenuStrip = this.cmsRef;
			this.lvRef.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvRef.FullRowSelect = true;
			this.lvRef.GridLines = true;
			this.lvRef.HideSelection = false;
			this.lvRef.Location = new System.Drawing.Point(0, 25);
			this.lvRef.MultiSelect = false;
			this.lvRef.Name = "lvRef";
			this.lvRef.Size = new System.Drawing.Size(571, 435);
			this.lvRef.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.lvRef.TabIndex = 2;
			this.lvRef.UseCompatibleStateImageBehavior = false;
			this.lvRef.View = System.Windows.Forms.View.Details;
			this.lvRef.ItemActivate += new System.EventHandler(this.lvRef_ItemActivate);
			this.lvRef.SelectedIndexChanged += new System.EventHandler(this.lvRef_SelectedIndexChanged);
			this.lvRef.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvRef_ColumnClick);
			this.lvRef.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lvRef_KeyPress);
			this.lvRef.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvRef_KeyDown);
			// 
			// ZUDRefListView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lvRef);
			this.Controls.Add(this.panBot);
			this.Controls.Add(this.tsRef);
			this.Name = "ZUDRefListView";
			this.Size = new System.Drawing.Size(571, 500);
			this.Load += new System.EventHandler(this.ZUDRefListView_Load);
			this.tsRef.ResumeLayout(false);
			this.tsRef.PerformLayout();
			this.cmsRef.ResumeLayout(false);
			this.panBot.ResumeLayout(false);
			this.panBtn.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}

	/// <summary>
	/// Sorts ListView rows by one column's text; _inv is 1 or -1 and sets the direction.
	/// </summary>
	public class ListViewItemComparer : IComparer
	{
		private int _col;
		private int _inv;
		public ListViewItemComparer()
		{
			_inv = 1;
			_col = 0;
		}
		/// <summary>
		/// The new direction is the reverse of the previous ListViewItemComparer's direction. If
		/// the previous sorter is null or some other type, the direction is -1.
		/// </summary>
		public ListViewItemComparer(int col, object objOld)
		{
			_col = col;
			_inv = -1;
			if (objOld != null)
			{
				ListViewItemComparer objPrev = objOld as ListViewItemComparer;
				if (objPrev != null)
					_inv = -objPrev._inv;
			}
		}
		public int Compare(object x, object y)
		{
			ListViewItem lviLeft = (ListViewItem)x;
			ListViewItem lviRight = (ListViewItem)y;

			// Rows that lack the column compare as equal.
			if (_col < lviLeft.SubItems.Count && _col < lviRight.SubItems.Count)
			{
				// Left-padding with '0' to 40 characters makes shorter digit strings sort first.
				// "9" and "10" become 39 zeros plus "9" and 38 zeros plus "10", so 10 comes after
				// 9.
				int nSign = string.Compare(lviLeft.SubItems[_col].Text.PadLeft(40,'0'),
					lviRight.SubItems[_col].Text.PadLeft(40,'0'));

				return _inv * nSign;
			}

			return 0;
		}
	}

	/// <summary>
	/// Toggles direction like ListViewItemComparer but compares raw subitem text without padding,
	/// and places rows whose Tag is a ListView before all others.
	/// </summary>
	internal class ListViewItemEditComparer : IComparer
	{
		private int _col;
		private int _inv;
		public ListViewItemEditComparer()
		{
			_inv = 1;
			_col = 0;
		}
		public ListViewItemEditComparer(int col, object objOld)
		{
			_col = col;
			_inv = -1;
			if (objOld != null)
			{
				ListViewItemEditComparer objPrev = objOld as ListViewItemEditComparer;
				if (objPrev != null)
					_inv = -objPrev._inv;
			}
		}
		public int Compare(object x, object y)
		{
			ListViewItem lviLeft = (ListViewItem)x;
			ListViewItem lviRight = (ListViewItem)y;
			ListView lvLeft = lviLeft.Tag as ListView;
			ListView lvRight = lviRight.Tag as ListView;

			// Both branches return a negative value when the left row has a ListView Tag. With
			// _inv = -1 it returns -1, and with _inv = 1 it returns -1 as well, so such rows stay
			// first in either direction.
			if(_inv < 0)
			{
				//слева элемент с ListView в Tag
				if (lvLeft != null)
					return _inv;
				//справа элемент с ListView в Tag
				if (lvRight != null)
					return -_inv;
			}
			else
			{
				//слева элемент с ListView в Tag
				if (lvLeft != null)
					return -_inv;
				//справа элемент с ListView в Tag
				if (lvRight != null)
					return _inv;
			}

			int nSign = 0;
			// Rows that lack the column give nSign 0 and compare as equal.
			if (_col < lviLeft.SubItems.Count && _col < lviRight.SubItems.Count)
				nSign = string.Compare(lviLeft.SubItems[_col].Text, lviRight.SubItems[_col].Text);
			
			return _inv * nSign;
		}
    }
}
