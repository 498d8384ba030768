/*
 * Manages the document-name reference list. OnRefCreate labels the column and actions. OnRefEvent
 * turns each Add, Edit and Del action into a call to the matching sprNameDoc stored procedure on
 * the connection from MSSQLConnections.GetConnectionDATA, then updates arg.Tag or the item name in
 * memory. Refresh reloads every name through itIdNameItem.GetItem from sprNameDocSelect, reading
 * the nId and nName columns, and hands them to RefreshList before base.OnRefEvent runs.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using alvaVel;
using aldeLia;

namespace kiCommonType
{
  /// <summary>
  /// Класс-контрол, обеспечивающий работу справочника "Cправочник наименований документов"
  /// </summary>
  public partial class refDocName : ZUDRefEdit
  {
	/// <summary>
	/// Конструктор класса. Инициализирует компоненты
	/// </summary>
	public refDocName()
	{
	  InitializeComponent();
	}

	/// <summary>
	/// Подготовка контрола к выполнению запросов к базе данных
	/// </summary>
	protected override void OnRefCreate()
	{
	  base.OnRefCreate();
	  ColumnName = @"Наименование документа";
	  AddActionText = @"Добавить название документа";
	  EditActionText = @"Изменить название документа";
	  DelActionText = @"Удалить название документа";
	  RefreshActionText = @"Обновить список названий документов";
	  EnableFunctions(true, true, true, false, false, true, false);
	  EditDblClick = false;
	}

	/// <summary>
	/// Обрабатывает events справочника: обновить, добавить, изменить и удалить запись
	/// </summary>
	/// <param name="arg">Параметр события (действие) бновить, добавить, изменить и удалить</param>
	protected override void OnRefEvent(ZUDRefEditEventsArg arg)
	{
	  // The hard cast throws InvalidCastException if Tag holds another type. A null Tag casts to
	  // null and is dereferenced only by Edit and Del.
	  var idni = (itIdNameItem)arg.Tag;
	  switch (arg.Action)
	  {
		case ZUDRefActions.Refresh:
		  {
			RefreshDocList();
			break;
		  }
		case ZUDRefActions.Add:
		  {
			SqlConnection _conn = MSSQLConnections.GetConnectionDATA();
			SqlCommand _cmd = _conn.CreateCommand();
			_cmd.CommandType = CommandType.StoredProcedure;
			_cmd.CommandText = @"sprNameDocAdd";
			_cmd.Parameters.Add(@"@nName", SqlDbType.NVarChar).Value = arg.NewName;
			_cmd.Parameters.Add(@"@nID", SqlDbType.BigInt).Direction = ParameterDirection.Output;
			_cmd.ExecuteNonQuery();
			// The id comes back as BigInt, and Convert.ToInt32 throws OverflowException for values
			// beyond the int range. The new item replaces arg.Tag so that it carries the database
			// id.
			var _id = Convert.ToInt32(_cmd.Parameters["@nID"].Value);
			arg.Cancel = false;
			arg.Tag = new itIdNameItem(_id, arg.NewName);
			break;
		  }
		case ZUDRefActions.Edit:
		  {
			SqlConnection _conn = MSSQLConnections.GetConnectionDATA();
			SqlCommand _cmd = _conn.CreateCommand();
			_cmd.CommandType = CommandType.StoredProcedure;
			_cmd.CommandText = "sprNameDocUpdate";
			_cmd.Parameters.Add("@nName", SqlDbType.NVarChar).Value = arg.NewName;
			_cmd.Parameters.Add("@nID", SqlDbType.BigInt).Value = idni.Id;
			_cmd.ExecuteNonQuery();
			arg.Cancel = false;
			// The in-memory name changes only after the update procedure returns, so a call that
			// throws leaves the old name in place.
			idni.Name = arg.NewName;
			break;
		  }
		case ZUDRefActions.Del:
		  {
			if (MessageBox.Show(@"Вы действительно хотите удалить название документа """ + idni.Name + @""" из справочника?", @"Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
			  SqlConnection _conn = MSSQLConnections.GetConnectionDATA();
			  SqlCommand _cmd = _conn.CreateCommand();
			  _cmd.CommandType = CommandType.StoredProcedure;
			  _cmd.CommandText = @"sprNameDocDelete";
			  _cmd.Parameters.Add(@"@nID", SqlDbType.BigInt).Value = idni.Id;
			  _cmd.ExecuteNonQuery();
			  // Cancel is cleared only after the delete has run; answering No leaves it as it was.
			  arg.Cancel = false;
			}
			break;
		  }
	  }
	  base.OnRefEvent(arg);
	}

	private void RefreshDocList()
	{
	  RefreshList(itIdNameItem.GetItem(@"sprNameDocSelect", @"nId", @"nName"));
	}
  }
}
