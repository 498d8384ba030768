using System;
using aldeLia;

namespace kiCommonType
{
  /// <summary>
  /// Класс-контрол, обеспечивающий работу справочника "Cправочник наименований типов документов"
  /// </summary>
  public partial class refDocTypeClass : aldeLia.ZUDRefEdit
  {
	/// <summary>
	/// Конструктор класса. Инициализирует компоненты
	/// </summary>
	public refDocTypeClass()
	{
	  InitializeComponent();
	}

	/// <summary>
	/// Подготовка контрола к выполнению запросов к базе данных
	/// </summary>
	protected override void OnRefCreate()
	{
	  base.OnRefCreate();
	  ColumnName = @"Наименование типа документа";
	  AddActionText = @"Добавить название типа документа";
	  EditActionText = @"Изменить название типа документа";
	  DelActionText = @"Удалить название типа документа";
	  RefreshActionText = @"Обновить список типов документов";
	  // Only the sixth flag is true here, unlike the other reference editors, which pass true for
	  // the first three as well.
	  EnableFunctions(false, false, false, false, false, true, false);
	  EditDblClick = false;
	}

	/// <summary>
	/// Обрабатывает events справочника: обновить, добавить, изменить и удалить запись
	/// </summary>
	/// <param name="arg">Параметр события (действие) бновить, добавить, изменить и удалить</param>
	protected override void OnRefEvent(aldeLia.ZUDRefEditEventsArg arg)
	{
	  var idni = (itIdNameItem)arg.Tag;
	  switch (arg.Action)
	  {
		case aldeLia.ZUDRefActions.Refresh:
		  {
			RefreshDocList();
			break;
		  }
		// Add, Edit and Delete make no database call and leave Cancel as it arrived, so only
		// Refresh changes this list.
		case aldeLia.ZUDRefActions.Add:
		  {
			break;
		  }
		case aldeLia.ZUDRefActions.Edit:
		  {
			break;
		  }
		case aldeLia.ZUDRefActions.Del:
		  {
			break;
		  }
	  }
	  base.OnRefEvent(arg);
	}

	private void RefreshDocList()
	{
	  // This procedure names its key and name columns NTYPEDOCID and CNAME, not the nId and nName
	  // used by the other lists.
	  itIdNameItem[] _items = itIdNameItem.GetItem(@"sprTypeDocSelect", @"NTYPEDOCID", @"CNAME");
	  RefreshList(_items);
	}
  }
}
