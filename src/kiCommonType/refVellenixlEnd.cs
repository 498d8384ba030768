/*
 * Manages the reference list of cadastral engineer conclusions against the sprVellenixlEnd
 * procedures. Add, Edit and Del each run one stored procedure on the connection from
 * MSSQLConnections.GetConnectionDATA and then adjust arg.Tag or the cached item's name. Refresh
 * reloads every entry from sprVellenixlEndSelect via itIdNameItem.GetItem, using the nId and nName
 * columns, and passes them to RefreshList before base.OnRefEvent runs.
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
  /// Класс-контрол, обеспечивающий работу справочника "Справочник заключений кадастрового инженера"
  /// </summary>
  public partial class refVellenixlEnd : ZUDRefEdit
  {
	/// <summary>
	/// Реализует конструктор класса. Инициализирует компоненты
	/// </summary>
	public refVellenixlEnd()
	{
	  InitializeComponent();
	}

	/// <summary>
	/// Подготовка контрола к выполнению запросов к базе данных
	/// </summary>
	protected override void OnRefCreate()
	{
	  base.OnRefCreate();
	  ColumnName = @"Заключение кадастрового инженера";
	  AddActionText = @"Добавить заключение";
	  EditActionText = @"Изменить заключение";
	  DelActionText = @"Удалить заключение";
	  RefreshActionText = @"Обновить список заключений";
	  EnableFunctions(true, true, true, false, false, true, false);
	  EditDblClick = false;
	}

	/// <summary>
	/// Обрабатывает events справочника: обновить, добавить, изменить и удалить запись
	/// </summary>
	/// <param name="arg">Параметр события (действие) бновить, добавить, изменить и удалить</param>
	protected override void OnRefEvent(ZUDRefEditEventsArg arg)
	{
	  // Tag is cast before the switch for every action, so a Tag that is not an itIdNameItem
	  // throws even for Refresh, though only Edit and Del use it.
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
			_cmd.CommandText = @"sprVellenixlEndAdd";
			_cmd.Parameters.Add(@"@nName", SqlDbType.NVarChar).Value = arg.NewName;
			// The output parameter receives the id assigned by the procedure. It is read after
			// ExecuteNonQuery and wrapped with the new name into a fresh itIdNameItem stored in
			// arg.Tag.
			_cmd.Parameters.Add(@"@nID", SqlDbType.BigInt).Direction = ParameterDirection.Output;
			_cmd.ExecuteNonQuery();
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
			_cmd.CommandText = "sprVellenixlEndUpdate";
			_cmd.Parameters.Add("@nName", SqlDbType.NVarChar).Value = arg.NewName;
			_cmd.Parameters.Add("@nID", SqlDbType.BigInt).Value = idni.Id;
			_cmd.ExecuteNonQuery();
			arg.Cancel = false;
			// Keeps the cached item in step with the row just updated, so the list shows the new
			// text without a refresh.
			idni.Name = arg.NewName;
			break;
		  }
		case ZUDRefActions.Del:
		  {
			// The prompt does not include the entry's text. On No, the procedure is skipped and
			// Cancel is left untouched.
			if (MessageBox.Show(@"Вы действительно хотите удалить заключение из справочника?", @"Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
			  SqlConnection _conn = MSSQLConnections.GetConnectionDATA();
			  SqlCommand _cmd = _conn.CreateCommand();
			  _cmd.CommandType = CommandType.StoredProcedure;
			  _cmd.CommandText = @"sprVellenixlEndDelete";
			  _cmd.Parameters.Add(@"@nID", SqlDbType.BigInt).Value = idni.Id;
			  _cmd.ExecuteNonQuery();
			  arg.Cancel = false;
			}
			break;
		  }
	  }
	  base.OnRefEvent(arg);
	}

	private void RefreshDocList()
	{
	  RefreshList(itIdNameItem.GetItem(@"sprVellenixlEndSelect", @"nId", @"nName"));
	}
  }
}
