/*
 * A reusable list editor control: a two-column ListView whose first row is a fixed "add"
 * placeholder, with a floating TextBox for editing in place over a row. Toolbar buttons,
 * context-menu items, keys and double-clicks all go through PreprocessRefEvent, which either
 * starts or ends an in-place edit or raises RefEvent for the host. The host handles RefEvent, can
 * set Cancel, and for adds supplies the new row's Tag and NewName; it fills the list by calling
 * RefreshList, usually in answer to the Refresh event raised on Load. While an edit is open,
 * tbEdit.Tag holds its action and lviEdited the row being changed; listHidden holds rows that the
 * filter has taken out of the list.
 */
using System;

using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Collections;

namespace aldeLia
{
		/// <summary>
		/// Index 0 of lvRef is always the placeholder row, so every selection check here compares
		/// with 0 and the filter loop starts at 1.
		/// </summary>
		public class ZUDRefEdit : UserControl
		{
				private IContainer components = null;
				/// <summary>
				/// Rows removed from lvRef by the filter; they return when the filter matches
				/// again, and RefreshList empties this list.
				/// </summary>
				List<ListViewItem> listHidden;

				/// <summary>
				/// These flags are false until EnableFunctions or EnableButtons is called, so add,
				/// edit, delete, OK and filtering all stay off by default; ChangeSelection,
				/// cmsRef_Opening and the key handlers read them.
				/// </summary>
				bool bEnableAdd, bEnableEdit, bEnableDel,
						 bEnableImport, bEnableExport, bEnableFilter,
						 bEnableButtons;

				ListViewItem lviEdit, // фиктивный элемент для добавления
						 lviEdited;    // редактируемый элемент

				ToolStrip tsRef;				// Панель инструментов для работы со справочниками
				ToolStripButton tsbRefAdd,	// Добавление
						tsbRefEdit, // Изменение
						tsbRefDel;  // Удаление
				ToolStripSeparator tssRefSep1;
				public ToolStripButton tsbRefImport;
				public ToolStripButton tsbRefExport;

				ToolStripButton tsbRefRefresh;

				ContextMenuStrip cmsRef;
				ToolStripMenuItem tmiRefAdd,
						tmiRefEdit,
						tmiRefDel,
						tmiRefRefresh;

				Panel panBot;
				ListView lvRef;
				Panel panBtn;
				Button btnOk,
						btnCancel;

		ToolStripSeparator toolStripSeparator1;
		ToolStripLabel tslRefFilter;
		ToolStripTextBox tsbRefFilter;
		ColumnHeader colHidden;
		ColumnHeader colName;
		TextBox tbEdit;
		/// <summary>
		/// Read-only pane below the splitter that shows the full name of the selected row.
		/// </summary>
		TextBox textBox1;
		ToolStripButton tsbFilterClear;
		private Splitter splitter1;

		/// <summary>
		/// When true, double-clicking a real row edits it; when false, it acts as OK if the buttons
		/// are enabled. Set through EditDblClick.
		/// </summary>
		private bool EnableEdit = true;    // Разрешить редактирование по двойному кливку
				public ZUDRefEdit()
				{
						listHidden = new List<ListViewItem>();

						InitializeComponent();
						Dock = DockStyle.Fill;

						// Each toolbar button and menu item carries its action as Tag, so one
						// ItemClicked handler per strip can dispatch by casting the tag.
						tsbRefAdd.Tag = tmiRefAdd.Tag = ZUDRefActions.Add;
						tsbRefEdit.Tag = tmiRefEdit.Tag = ZUDRefActions.Edit;
						tsbRefDel.Tag = tmiRefDel.Tag = ZUDRefActions.Del;
						tsbRefRefresh.Tag = tmiRefRefresh.Tag = ZUDRefActions.Refresh;
						tsbRefImport.Tag = ZUDRefActions.Import;
						tsbRefExport.Tag = ZUDRefActions.Export;

						// The first sub-item stays empty because column 0 has zero width; the
						// visible text lives in column 1.
						lviEdit = new ListViewItem(new string[] { "", "Щелкните два раза для добавления" });
						lviEdit.Tag = lvRef;
		lviEdit.BackColor = Color.LightBlue;
		lviEdit.Font = new Font(lviEdit.Font, FontStyle.Italic);

						lvRef.Items.Add(lviEdit);

						lviEdited = null;
            EnableEdit = true;

            // Called last, so an override already sees every component and the placeholder row.
            OnRefCreate();
				}

				private void ZUDRefListView_Load(object sender, EventArgs e)
				{
						// Asks the host for data; the host answers by calling RefreshList.
						OnRefEvent(DefaultArg(ZUDRefActions.Refresh));
				}

				/// <summary>
				/// Включить/выключить отдельные функции
				/// </summary>
				/// <param name="add">Добавить элемент</param>
				/// <param name="edit">Изменить элемент</param>
				/// <param name="del">Удалить элемент</param>
				public void EnableFunctions(bool add, 
																	  bool edit, 
																	  bool del, 
																		bool import,
																		bool export,
																		bool filter,
																		bool buttons)
				{
						// Each line sets both the tool's visibility and the flag that later gates
						// its keys and enabled state.
						tsbRefAdd.Visible = bEnableAdd = add;
						tsbRefEdit.Visible = bEnableEdit = edit;
						tsbRefDel.Visible = bEnableDel = del;
						tsbRefImport.Visible = bEnableImport = import;
						tsbRefExport.Visible = bEnableExport = export;
						// Turning filtering off leaves rows already filtered out in listHidden
						// until the next RefreshList.
						tslRefFilter.Visible = tsbRefFilter.Visible = tsbFilterClear.Visible = bEnableFilter = filter;
						panBot.Visible = bEnableButtons = buttons;
				}

				public void EnableButtons(bool bEnabled)
				{
						panBot.Visible = bEnableButtons = bEnabled;
				}

				/// <summary>
				/// Вызывается после инициализации компонентов
				/// </summary>
        protected virtual void OnRefCreate() { }

				/// <summary>
				/// Подгоняет размер второй колонки, чтобы компенсировать сжатие первой.
				/// </summary>
				private void lvRef_ClientSizeChanged(object sender, EventArgs e)
				{
						// Column 0 is zero width, so column 1 takes the whole client width; for
						// example a client width of 571 gives column 1 a width of 571.
						if (lvRef.Columns.Count == 2) lvRef.Columns[1].Width = lvRef.ClientSize.Width;
				}

				/// <summary>
				/// Сохраняет редактирование при смене выбранного элемента.
				/// Включает или выключает интерфейсные элементы в зависимости
				/// от того, что выбрано - ничего, элемент списка или элемент добавления.
				/// </summary>
				private void lvRef_SelectedIndexChanged(object sender, EventArgs e)
				{
						// Moving the selection during an edit commits it with select=false, so the
						// new selection is not taken back.
						if (tbEdit.Tag != null)
						{
								SaveEdit(false);
						}
						ChangeSelection();

            // The placeholder counts as selected here too, so its prompt text can show in
            // textBox1.
            if (SelectedItem != null) textBox1.Text = SelectedItem.SubItems[1].Text;
				}

				// Изменение состояния кнопок/пунктов меню в зависимости от выделения
				void ChangeSelection()
				{
						// Only a single selected row that is not the placeholder counts as a
						// selection.
						bool bSelected = false;
						if (lvRef.SelectedIndices.Count == 1)
								if (lvRef.SelectedIndices[0] != 0) bSelected = true;
						tsbRefAdd.Enabled = bEnableAdd;
						tsbRefEdit.Enabled = bEnableEdit & bSelected;
						tsbRefDel.Enabled = bEnableDel & bSelected;
						btnOk.Enabled = bEnableButtons & bSelected;
						// Re-enables the tools that ActivateEdit switched off.
						tsbFilterClear.Enabled = tsbRefImport.Enabled = tsbRefExport.Enabled = true;
				}

				/// <summary>
				/// Сортировка по выбранной колонке
				/// </summary>
				private void lvRef_ColumnClick(object sender, ColumnClickEventArgs e)
				{
						// Each click wraps the previous sorter in a new comparer built with the
						// clicked column.
						lvRef.ListViewItemSorter = new ListViewItemEditComparer(e.Column, lvRef.ListViewItemSorter);
				}

				private void tsRef_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
				{
						// Separators, the filter label, the filter box and the clear button have
						// no action tag and are ignored here.
						if (e.ClickedItem.Tag == null) return;
						ZUDRefActions action = (ZUDRefActions)e.ClickedItem.Tag;
						PreprocessRefEvent(action);
				}

				/// <summary>
				/// Разрешает изменения в контекстном меню перед его открытием
				/// </summary>
				private void cmsRef_Opening(object sender, CancelEventArgs e)
				{
						// Same selection rule as ChangeSelection; Refresh is never disabled in the
						// menu.
						bool bSelected = false;
						if (lvRef.SelectedIndices.Count == 1)
								if (lvRef.SelectedIndices[0] != 0) bSelected = true;
						tmiRefAdd.Enabled = bEnableAdd;
						tmiRefEdit.Enabled = bEnableEdit & bSelected;
						tmiRefDel.Enabled = bEnableDel & bSelected;
				}

				/// <summary>
				/// Отправка события по выбранному действию
				/// </summary>
				private void cmsRef_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
				{
						PreprocessRefEvent((ZUDRefActions)e.ClickedItem.Tag);
				}

				/// <summary>
				/// Некоторые действия по клавишам
				/// </summary>
				private void lvRef_KeyDown(object sender, KeyEventArgs e)
				{
						// The keys mirror the toolbar; edit, delete and select all skip the
						// placeholder row at index 0.
						switch (e.KeyCode)
						{
								case Keys.Insert:  // Добавление элемента
										if (bEnableAdd) PreprocessRefEvent(ZUDRefActions.Add);
										break;
								case Keys.End:	// Редактирование элемента
										if (bEnableEdit && lvRef.SelectedIndices.Count > 0 && lvRef.SelectedIndices[0] != 0) PreprocessRefEvent(ZUDRefActions.Edit);
										break;
								case Keys.Delete:				// Удаление элемента
										if (bEnableDel && lvRef.SelectedIndices.Count > 0)
												if (lvRef.SelectedIndices[0] != 0)
														PreprocessRefEvent(ZUDRefActions.Del);
										break;
								case Keys.Return:			// Выбрать
										if (bEnableButtons && lvRef.SelectedIndices.Count > 0)
												if (lvRef.SelectedIndices[0] != 0)
												{
														PreprocessRefEvent(ZUDRefActions.BtnOk);
														e.Handled = true;
												}
										break;
						}
				}

				/// <summary>
				/// Нажатие на кнопку, если они включены - это может найти родитель
				/// </summary>
				private void btnCancel_Click(object sender, EventArgs e)
				{
						if (bEnableButtons) PreprocessRefEvent(ZUDRefActions.BtnCancel);
				}
				private void btnOk_Click(object sender, EventArgs e)
				{
						if (bEnableButtons) PreprocessRefEvent(ZUDRefActions.BtnOk);
				}

				/// <summary>
				/// Предварительная обработка событий:
				/// добавление и изменение - редактирование по месту,
				/// удаление - через Del,
				/// остальные - отмена редактирования и отправка события
				/// </summary>
				/// <param name="action">выбранное действие</param>
				void PreprocessRefEvent(ZUDRefActions action)
				{
						// Add and Edit open the in-place editor, Del goes through Del(), Cancel,
						// Import and Export first close any open edit, and Refresh only raises the
						// event.
						switch (action)
						{
								case ZUDRefActions.Add: 
								case ZUDRefActions.Edit:
										ActivateEdit(action);
										break;
								case ZUDRefActions.Del:
										Del();
										break;
								case ZUDRefActions.BtnCancel:
										CancelEdit();
										OnRefEvent(DefaultArg(ZUDRefActions.BtnCancel));
										break;
								case ZUDRefActions.BtnOk:
										// With an edit open, BtnOk is raised only if the commit
										// succeeds, carrying the edited row's tag; blank text or a
										// cancelled commit raises nothing.
										if ((tbEdit.Tag) != null)
										{
												if (SaveEdit(false))
														OnRefEvent(new ZUDRefEditEventsArg(lviEdited.Tag, ZUDRefActions.BtnOk, null));
										}
										else
												OnRefEvent(DefaultArg(ZUDRefActions.BtnOk));
										break;
								case ZUDRefActions.Import:
										CancelEdit();
										OnRefEvent(DefaultArg(ZUDRefActions.Import));
										break;
								case ZUDRefActions.Export:
										CancelEdit();
										OnRefEvent(DefaultArg(ZUDRefActions.Export));
										break;
								case ZUDRefActions.Refresh:
										// Any open edit is closed by RefreshList when the host
										// calls it.
										OnRefEvent(DefaultArg(ZUDRefActions.Refresh));
										break;
						}
				}

				/// <summary>
				/// Формирует стандартный аргумент события по выделенному элементу
				/// </summary>
				/// <param name="action">выбранное действие</param>
				ZUDRefEditEventsArg DefaultArg(ZUDRefActions action)
				{
						// SelectedTag is null when nothing is selected or when the placeholder is
						// selected.
						return new ZUDRefEditEventsArg(SelectedTag, action, null);
				}

				/// <summary>
				/// Событие при операциях с элементами
				/// </summary>
				[Browsable(true), Category("Operations"), Description("События при операциях с элементами")]
				public event ZUDRefEditEventHandler RefEvent;
				protected virtual void OnRefEvent(ZUDRefEditEventsArg arg)
				{
						// With no subscriber nothing is raised and the argument keeps its initial
						// Cancel value.
						if (RefEvent != null)
						{
								RefEvent(this, arg);
						}
				}

				/// <summary>
				/// Редактирование по двойному клику
				/// </summary>
				private void lvRef_ItemActivate(object sender, EventArgs e)
				{
						// The placeholder starts an add; other rows are checked against
						// EnableEdit, not bEnableEdit.
						if (lvRef.SelectedIndices.Count > 0)
						{
								if (lvRef.SelectedIndices[0] == 0)
								{ if (bEnableAdd) ActivateEdit(ZUDRefActions.Add); }
								else if (EnableEdit)
								{
										ActivateEdit(ZUDRefActions.Edit);
								}
								else
								{
										if (bEnableButtons) PreprocessRefEvent(ZUDRefActions.BtnOk);
								}
						}
				}

				/// <summary>
				/// Окончание ввода при любой работе
				/// </summary>
				private void tbEdit_Leave(object sender, EventArgs e)
				{
						// With a row selected the box is only hidden, and tbEdit.Tag stays set, so
						// a later selection change or OK still commits the text; with nothing
						// selected the text is committed and the new row selected.
						if (lvRef.SelectedIndices.Count > 0)
						{
								tbEdit.Visible = false;
						}
						else SaveEdit(true);
						lvRef.Focus();
				}

				/// <summary>
				/// <strong>Enter</strong> сохраняет ввод, <strong>Esc</strong> отменяет его
				/// </summary>
				private void tbEdit_KeyPress(object sender, KeyPressEventArgs e)
				{
						switch (e.KeyChar)
						{
								// Carriage return commits and selects the row; escape drops the
								// typed text.
								case '\u000d':  // Enter - сохранить
										SaveEdit(true);
										break;
								case '\u001b':  // Esc - отменить
										CancelEdit();
										break;
						}
				}

				/// <summary>
				/// Активировать редактирование - делает видимым TextBox и перемещает его
				/// на соответствующий пункт List View.
				/// </summary>
				/// <param name="action">что редактируется - добавление или изменение</param>
				void ActivateEdit(ZUDRefActions action)
				{
						// While editing, only delete stays usable, because Del cancels an open
						// edit instead of removing a row.
						tsbRefAdd.Enabled = tsbRefEdit.Enabled = tsbRefImport.Enabled =
		          tsbRefExport.Enabled = tsbFilterClear.Enabled = false;
						tsbRefDel.Enabled = true;

						ListViewItem lvi;

						switch (action)
						{
								case ZUDRefActions.Add:
										lviEdited = null;
										// An add edits over the placeholder row; lviEdited stays
										// null so SaveEdit creates a new row.
										lvi = lvRef.Items[0];
										tbEdit.Text = string.Empty;
										break;
								case ZUDRefActions.Edit:
										lvi = lviEdited = SelectedItem;
										if (lvi != null)
												tbEdit.Text = lvi.SubItems[1].Text;
										else
												throw new ArgumentNullException("Для редактирования должен быть выбран элемент.");
										break;
								default:
										throw new ArgumentException("Редактирование по месту поддерживается только для действий создания и изменения.");
						}

						// Position is relative to the list's client area, so the list's offset is
						// added: a row at (0, 17) in a list at (0, 25) puts the box at (0, 42).
						tbEdit.Left = lvi.Position.X + lvRef.Left;
						tbEdit.Top = lvi.Position.Y + lvRef.Top;
						tbEdit.Width = lvRef.Columns[1].Width;
						// This tag is the marker that the rest of the control checks to see
						// whether an edit is open and of which kind.
						tbEdit.Tag = action;
						tbEdit.Visible = true;
						tbEdit.Focus();
				}

				/// <summary>
				/// Прекратить редактирование - спрятать TextBox и обновить
				/// доступность кнопок
				/// </summary>
				private void CancelEdit()
				{
						lviEdited = null;
						tbEdit.Visible = false;
						tbEdit.Tag = null;
						ChangeSelection();
				}

				/// <summary>
				/// Если введен непустой текст, передать его событием и при согласии
				/// обновить список; в любом случае закончить ввод и спрятать TextBox
				/// </summary>
				/// <param name="select">Когда true,то выбираем свежевведенный элемент, иначе сбрасываем выделения</param>
				/// <returns>Удалось ли сохранить правку в списке</returns>
				bool SaveEdit(bool select)
				{
						bool result = false;
						// No open edit, or only spaces typed: nothing is raised, the editor still
						// closes, and the method returns false.
						if (tbEdit.Tag != null && tbEdit.Text.Trim().Length > 0)
						{
								ZUDRefActions action = (ZUDRefActions)tbEdit.Tag;

								// An add passes a null tag since no object exists yet; an edit
								// passes the row's object. After the event, arg.NewName and
								// arg.Tag are read back.
								ZUDRefEditEventsArg arg = new ZUDRefEditEventsArg(action == ZUDRefActions.Add ? null : lviEdited.Tag, action, tbEdit.Text);
								OnRefEvent(arg);
								if (!arg.Cancel)
								{
										if (action == ZUDRefActions.Add)
										{
												lviEdited = new ListViewItem(new string[] { "", arg.NewName });
												lviEdited.Tag = arg.Tag;
												// New rows go to index 1, right after the
												// placeholder.
												lvRef.Items.Insert(1, lviEdited);
										}
										else
										{
												lviEdited.SubItems[1].Text = arg.NewName;
										}

										tbEdit.Tag = null;
										if (select) // когда иницировано сохранение события, то выбираем, 
																// иначе - сбрасываем
										{
												lviEdited.Selected = true;
												lviEdited.Focused = true;
										}
										else ChangeSelection();
										result = true;
								}
						}
						tbEdit.Tag = null;
						tbEdit.Visible = false;
						return result;
				}

				/// <summary>
				/// По изменению содержимого окна ввода, если оно не пустое включать кнопку
				/// </summary>
				private void tbEdit_ModifiedChanged(object sender, EventArgs e)
				{
						// Clearing Modified lets the next keystroke raise ModifiedChanged again;
						// OK is enabled only for non-blank text, so "  " leaves it off.
						if (tbEdit.Modified)
						{
								tbEdit.Modified = false;
								btnOk.Enabled = bEnableButtons & tbEdit.Text.Trim().Length > 0;
						}
				}

				/// <summary>
				/// Удаление выбранного элемента, либо отмена редактирования
				/// </summary>
				public void Del()
				{
						// During an edit, delete only cancels it; otherwise the first selected row
						// is offered to the host and removed unless it sets Cancel.
						if (tbEdit.Tag != null) CancelEdit();
						else
						{
								int i = lvRef.SelectedIndices[0];
								ZUDRefEditEventsArg arg = new ZUDRefEditEventsArg(lvRef.Items[i].Tag, ZUDRefActions.Del, null);
								OnRefEvent(arg);
								if (!arg.Cancel)
								{
										lvRef.Items.RemoveAt(i);
								}
						}
				}

				public void RefreshList(ICollection list)
				{
						// Rebuilds the list from scratch: closes any edit, empties rows and hidden
						// rows, puts the placeholder back first, then adds one row per element
						// with its ToString as text and the element itself as Tag.
						CancelEdit();
						lvRef.BeginUpdate();
						lvRef.Items.Clear();


						listHidden.Clear();

						lvRef.Items.Add(lviEdit);

						IEnumerator e = list.GetEnumerator();
						while (e.MoveNext())
						{
								ListViewItem lvi = new ListViewItem(new string[] { "", e.Current.ToString() });
								lvi.Tag = e.Current;
								lvRef.Items.Add(lvi);
						}

						lvRef.EndUpdate();
						ChangeSelection();
				}

				/// <summary>
				/// Unlike SelectedTag, this includes the placeholder row.
				/// </summary>
				private ListViewItem SelectedItem
				{
						get
						{
								if (lvRef.SelectedItems.Count > 0) return lvRef.SelectedItems[0];
								else return null;
						}
				}

				private object SelectedTag
				{
						get
						{
								if (lvRef.SelectedItems.Count > 0)
										if (lvRef.SelectedIndices[0] != 0)
												return lvRef.SelectedItems[0].Tag;
								return null;
						}
				}

				[Browsable(true), Category("Modes"), Description("Наименование колонки"),
 System.Diagnostics.DebuggerNonUserCode(), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public string ColumnName
				{
						// Returns null when the list has fewer than two columns.
						get { return (lvRef.Columns.Count > 1) ? lvRef.Columns[1].Text : null; }
						set { if (lvRef.Columns.Count > 1) lvRef.Columns[1].Text = value; }
				}

				[Browsable(true), Category("Modes"), Description("Описание действия для Add"),
 System.Diagnostics.DebuggerNonUserCode(), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public string AddActionText
				{
						// Sets the button tooltip and the menu item text at once; there is no
						// getter.
						set { tsbRefAdd.ToolTipText = tmiRefAdd.Text = value; }
				}

				[Browsable(true), Category("Modes"), Description("Описание действия для Edit"),
 System.Diagnostics.DebuggerNonUserCode(), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public string EditActionText
				{
						set { tsbRefEdit.ToolTipText = tmiRefEdit.Text = value; }
				}

				[Browsable(true), Category("Modes"), Description("Описание действия для Del"),
 System.Diagnostics.DebuggerNonUserCode(), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public string DelActionText
				{
						set { tsbRefDel.ToolTipText = tmiRefDel.Text = value; }
				}

				[Browsable(true), Category("Modes"), Description("Описание действия для Refresh"),
 System.Diagnostics.DebuggerNonUserCode(), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public string RefreshActionText
				{
						set { tsbRefRefresh.ToolTipText = tmiRefRefresh.Text = value; }
				}

        public bool EditDblClick
        {
            set { EnableEdit = value; }
        }

				/// <summary>
				/// Если нажата клавиша
				/// </summary>
				/// <param name="sender">источник события</param>
				/// <param name="e">описание события</param>
				private void lvRef_KeyPress(object sender, KeyPressEventArgs e)
				{
						// Typing in the list edits the filter text: letters and digits are
						// appended and backspace (char 8) removes the last one, so "ab" followed
						// by backspace becomes "a"; each change reapplies the filter.
						if(!bEnableFilter) return;
						if(char.IsLetterOrDigit(e.KeyChar))
						{
								tsbRefFilter.Text += e.KeyChar;
						}
						if(e.KeyChar == 8)
								if(tsbRefFilter.Text.Length > 0)
										tsbRefFilter.Text = tsbRefFilter.Text.Substring(0, tsbRefFilter.Text.Length - 1);
				}

				/// <summary>
				/// При изменении текста фильтра
				/// </summary>
				private void tsbRefFilter_TextChanged(object sender, EventArgs e)
				{
						// Matching is a case-insensitive substring test on column 1, so the filter
						// "an" keeps "Bank" and hides "Road"; an empty filter matches every row.
						if(!bEnableFilter) return;
						// для всех видимых элементов
						List<ListViewItem> moveToHide = new List<ListViewItem>(lvRef.Items.Count);
						List<ListViewItem> moveToShow = new List<ListViewItem>(listHidden.Count);

						lvRef.BeginUpdate();
						string fl = tsbRefFilter.Text.ToLower();
						// The index advances only when a row stays, since removing a row moves the
						// next one into the same index.
						for(int i = 1; i < lvRef.Items.Count; )
						{
								ListViewItem lvi = lvRef.Items[i];
								string s = lvi.SubItems[1].Text;
								s = s.Substring(0, Math.Min(fl.Length, s.Length)).ToLower();
								bool bShow = true;
										if(lvi.SubItems.Count > 1)
										{
												bShow = lvi.SubItems[1].Text.ToUpper().Contains(fl.ToUpper());
										}
								if(!bShow)
								{
										moveToHide.Add(lvi);
										lvRef.Items.Remove(lvi);
								}
								else i++;
						}
						for(int i = 0; i < listHidden.Count; )
						{
								ListViewItem lvi = listHidden[i];
								string s = lvi.SubItems[1].Text;
								s = s.Substring(0, Math.Min(fl.Length, s.Length)).ToLower();
								bool bShow = true;
										if(lvi.SubItems.Count > 1)
										{
												bShow = lvi.SubItems[1].Text.ToUpper().Contains(fl.ToUpper());
										}
								if(bShow)
								{
										moveToShow.Add(lvi);
										listHidden.Remove(lvi);
								}
								else i++;
						}
						// Newly hidden rows are added to listHidden only after both loops, so this
						// pass does not check them again.
						lvRef.Items.AddRange(moveToShow.ToArray());
						listHidden.AddRange(moveToHide);

						lvRef.EndUpdate();
				}

				/// <summary>
				/// по клику на кнопку
				/// </summary>
				private void tsbFilterClear_Click(object sender, EventArgs e)
				{
						// The empty text raises TextChanged, and an empty filter brings every
						// hidden row back.
						tsbRefFilter.Text = string.Empty;
				}

			private void tsbRefAdd_Click(object sender, EventArgs e)
			{

			}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: the control owns the toolbar, the bottom button panel, the read-only
		/// text pane with its splitter, and the list that fills the rest. The docked controls are
		/// added last-first, so the toolbar docks at the top before the others. tbEdit is added
		/// first, so it sits above the list in z-order and can cover a row. The list allows one
		/// selection, sorts ascending and has a zero-width first column.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZUDRefEdit));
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
			this.tbEdit = new System.Windows.Forms.TextBox();
			this.lvRef = new System.Windows.Forms.ListView();
			this.colHidden = new System.Windows.Forms.ColumnHeader();
			this.colName = new System.Windows.Forms.ColumnHeader();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.splitter1 = new System.Windows.Forms.Splitter();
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
			this.tsbRefAdd.Image = global::aldeLia.Properties.Resources.Add;
			this.tsbRefAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbRefAdd.Name = "tsbRefAdd";
			this.tsbRefAdd.Size = new System.Drawing.Size(23, 22);
			this.tsbRefAdd.Tag = "";
			this.tsbRefAdd.Text = "Добавить";
			this.tsbRefAdd.ToolTipText = "Добавить";
			this.tsbRefAdd.Click += new System.EventHandler(this.tsbRefAdd_Click);
			// 
			// tsbRefEdit
			// 
			this.tsbRefEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbRefEdit.Enabled = false;
			this.tsbRefEdit.Image = global::aldeLia.Properties.Resources.Edit;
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
			this.tsbRefDel.Image = global::aldeLia.Properties.Resources.Delete;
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
			this.tsbRefRefresh.Image = global::aldeLia.Properties.Resources.Refresh;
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
			this.tsbRefImport.Size = new System.Drawing.Size(55, 22);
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
			this.tsbRefExport.Size = new System.Drawing.Size(56, 22);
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
			this.tslRefFilter.Size = new System.Drawing.Size(74, 22);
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
			this.tsbFilterClear.Image = global::aldeLia.Properties.Resources.Delete;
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
			this.cmsRef.Size = new System.Drawing.Size(129, 92);
			this.cmsRef.Opening += new System.ComponentModel.CancelEventHandler(this.cmsRef_Opening);
			this.cmsRef.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsRef_ItemClicked);
			// 
			// tmiRefAdd
			// 
			this.tmiRefAdd.Name = "tmiRefAdd";
			this.tmiRefAdd.Size = new System.Drawing.Size(128, 22);
			this.tmiRefAdd.Text = "Добавить";
			// 
			// tmiRefEdit
			// 
			this.tmiRefEdit.Name = "tmiRefEdit";
			this.tmiRefEdit.Size = new System.Drawing.Size(128, 22);
			this.tmiRefEdit.Text = "Изменить";
			// 
			// tmiRefDel
			// 
			this.tmiRefDel.Name = "tmiRefDel";
			this.tmiRefDel.Size = new System.Drawing.Size(128, 22);
			this.tmiRefDel.Text = "Удалить";
			// 
			// tmiRefRefresh
			// 
			this.tmiRefRefresh.Name = "tmiRefRefresh";
			this.tmiRefRefresh.Size = new System.Drawing.Size(128, 22);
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
			this.panBtn.Location = new System.Drawing.Point(350, 0);
			this.panBtn.Name = "panBtn";
			this.panBtn.Size = new System.Drawing.Size(221, 40);
			this.panBtn.TabIndex = 0;
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(8, 8);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(100, 23);
			this.btnOk.TabIndex = 2;
			this.btnOk.Text = "Выбрать";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(114, 8);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(100, 23);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Отменить";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// tbEdit
			// 
			this.tbEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbEdit.Location = new System.Drawing.Point(3, 47);
			this.tbEdit.Multiline = true;
			this.tbEdit.Name = "tbEdit";
			this.tbEdit.Size = new System.Drawing.Size(167, 20);
			this.tbEdit.TabIndex = 3;
			this.tbEdit.Visible = false;
			this.tbEdit.ModifiedChanged += new System.EventHandler(this.tbEdit_ModifiedChanged);
			this.tbEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbEdit_KeyPress);
			this.tbEdit.Leave += new System.EventHandler(this.tbEdit_Leave);
			// 
			// lvRef
			// 
			this.lvRef.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colHidden,
            this.colName});
			this.lvRef.ContextMenuStrip = this.cmsRef;
			this.lvRef.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvRef.FullRowSelect = true;
			this.lvRef.GridLines = true;
			this.lvRef.HideSelection = false;
			this.lvRef.Location = new System.Drawing.Point(0, 25);
			this.lvRef.MultiSelect = false;
			this.lvRef.Name = "lvRef";
			this.lvRef.Size = new System.Drawing.Size(571, 304);
			this.lvRef.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.lvRef.TabIndex = 2;
			this.lvRef.UseCompatibleStateImageBehavior = false;
			this.lvRef.View = System.Windows.Forms.View.Details;
			this.lvRef.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvRef_ColumnClick);
			this.lvRef.ItemActivate += new System.EventHandler(this.lvRef_ItemActivate);
			this.lvRef.SelectedIndexChanged += new System.EventHandler(this.lvRef_SelectedIndexChanged);
			this.lvRef.ClientSizeChanged += new System.EventHandler(this.lvRef_ClientSizeChanged);
			this.lvRef.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvRef_KeyDown);
			this.lvRef.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lvRef_KeyPress);
			// 
			// colHidden
			// 
			this.colHidden.Width = 0;
			// 
			// colName
			// 
			this.colName.Text = "Наименование";
			this.colName.Width = 300;
			// 
			// textBox1
			// 
			this.textBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.textBox1.Location = new System.Drawing.Point(0, 332);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBox1.Size = new System.Drawing.Size(571, 128);
			this.textBox1.TabIndex = 4;
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitter1.Location = new System.Drawing.Point(0, 329);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(571, 3);
			this.splitter1.TabIndex = 5;
			this.splitter1.TabStop = false;
			// 
			// ZUDRefEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tbEdit);
			this.Controls.Add(this.lvRef);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.panBot);
			this.Controls.Add(this.tsRef);
			this.Name = "ZUDRefEdit";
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
	}
}   
