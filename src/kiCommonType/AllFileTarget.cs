/*
 * Holds the purpose text attached to a file, stored as one link row through the lnkFileTarget
 * procedures. GetFileTarget loads it. Add inserts a new row and returns an object carrying the key
 * from the output parameter. Update rewrites the text by that key, then mirrors it in memory.
 */
namespace kiCommonType
{
	using System;
	using System.Data;
	using System.Data.SqlTypes;
	using System.Data.SqlClient;

	/// <summary>
	/// Назначение файла.
	/// </summary>
	public class AllFileTarget
	{
		private long _id;
		private long _id_file;
		private string _text_target;

		public AllFileTarget(long id, long id_file, string text_target)
		{
			this._id = id;
			this._id_file = id_file;
			this._text_target = text_target;
		}

		public AllFileTarget(SqlDataReader r)
		{
			// The reader must hold NLINKID, NFILEID and TARGETTEXT; the text goes through
			// NullConvertorMS.ToString.
			_id = Convert.ToInt32(r["NLINKID"]);
			_id_file = Convert.ToInt32(r["NFILEID"]);
			_text_target = NullConvertorMS.ToString(r["TARGETTEXT"]);
		}

		public static AllFileTarget GetFileTarget(long id_file)
		{
			AllFileTarget pofile = null;
			SqlConnection cn = MSSQLConnections.GetConnectionDATA();

			SqlCommand cmd = cn.CreateCommand();
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "lnkFileTargetSelect";
			cmd.Parameters.Add("@NFILEID", SqlDbType.BigInt).Value = id_file;

			SqlDataReader r = cmd.ExecuteReader();
			// If the procedure returns several rows, each replaces the previous one, so the last
			// row is returned. When there is none, the result is null.
			while (r.Read())
			{
				pofile = new AllFileTarget(r);
			}
			r.Close();

			return pofile;
		}

		/// <summary>
		/// Сохранение назначения файла.
		/// </summary>
		/// <returns></returns>
		public bool Update(string text_target)
		{
			SqlConnection cn = MSSQLConnections.GetConnectionDATA();
			SqlCommand cmd = cn.CreateCommand();
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "lnkFileTargetUpdate";
			// Updates by link key only; the file id is not sent, so it cannot change here.
			cmd.Parameters.Add("@NLINKID", SqlDbType.BigInt).Value = Id;
			cmd.Parameters.Add("@TARGETTEXT", SqlDbType.NVarChar).Value = text_target;

			cmd.ExecuteNonQuery();
			// The field changes only after the procedure has run, so a thrown error leaves the old
			// text in place.
			_text_target = text_target;
			return true;
		}

		/// <summary>
		/// Добавление Описание назначения файла
		/// </summary>
		/// <returns></returns>
		public static AllFileTarget Add(long id_file, string text_target)
		{
			//соединение с базой
			SqlConnection cn = MSSQLConnections.GetConnectionDATA();
			SqlCommand cmd = cn.CreateCommand();
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "lnkFileTargetAdd";
			cmd.Parameters.Add("@NFILEID", SqlDbType.BigInt).Value = id_file;
			cmd.Parameters.Add("@TARGETTEXT", SqlDbType.NVarChar).Value = text_target;
			cmd.Parameters.Add("@NLINKID", SqlDbType.BigInt).Direction = ParameterDirection.Output;

			cmd.ExecuteNonQuery();
			// The new key arrives in the @NLINKID output parameter and becomes the returned
			// object's Id.
			int resultId = Convert.ToInt32(cmd.Parameters["@NLINKID"].Value);
			return new AllFileTarget(resultId, id_file, text_target);
		}

		/// <summary>
		/// Уникальный идентификатор связи.
		/// </summary>
		public long Id { get { return _id; } }
		/// <summary>
		/// Уникальный идентификатор объекта.
		/// </summary>
		public long Id_File { get { return _id_file; } }
		/// <summary>
		/// Назначение файла.
		/// </summary>
		public string Text_Target { get { return _text_target; } }
	}
}
