/*
 * Stores extra position data for an object as rows keyed by object id and a type from
 * ALLTypePositionInObject. Each row holds a level number, a level type and a number on a plan.
 * Three readers use the same select procedure and differ only in filtering: all rows of the type,
 * the single row with an empty level type, or the rows with a non-empty one. Add inserts a row and
 * returns an object with the new key. Update rewrites the three texts by key, and Del removes the
 * row.
 */
namespace kiCommonType
{
	using System;
	using System.Data;
	using System.Data.SqlTypes;
	using System.Collections.Generic;
	using System.Data.SqlClient;

	/// <summary>
	/// Дополнительная информация о положении объекта.
	/// </summary>
	public class AllPositionInObject                                                                 
	{
		private long _id;
		private long _id_object;
        /// <summary>
        /// Kind of object the row belongs to. Every reader keeps only rows whose type equals the
        /// requested one.
        /// </summary>
        private ALLTypePositionInObject _type_object;
		private string _numberonplan;
		private string _numberlevel;
		private string _typelevel;

        public AllPositionInObject(long id, long id_object, ALLTypePositionInObject type_object, string numberlevel, string typelevel, string numberonplan)
		{
			_id = id;
			_id_object = id_object;
			_type_object = type_object;
			_numberonplan = numberonplan;
			_numberlevel = numberlevel;
			_typelevel = typelevel;
		}

		public AllPositionInObject(SqlDataReader r)
		{
			// The reader must hold NID, NIDOBJECT, NTYPEOBJECT and the three text columns. The
			// text columns use ToString, so a database null becomes an empty string.
			_id = Convert.ToInt64(r["NID"]);
            _id_object = Convert.ToInt64(r["NIDOBJECT"]);
            // The column value is unboxed directly to the enum, so it must come back as the enum's
            // underlying numeric type.
            _type_object = (ALLTypePositionInObject)r["NTYPEOBJECT"];
            _numberlevel = r["Cnumberlevel"].ToString();
            _typelevel = r["Ctypelevel"].ToString();
            _numberonplan = r["Cnumberonplan"].ToString();
		}

        public static AllPositionInObject[] GetPositionInObject(long id_object, ALLTypePositionInObject type_object)
		{
			List<AllPositionInObject> olof = new List<AllPositionInObject>();
			SqlConnection cn = MSSQLConnections.GetConnectionDATA();

			SqlCommand cmd = cn.CreateCommand();
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "lnkPositionInObjectSelect";
			cmd.Parameters.Add("@nIDObject", SqlDbType.BigInt).Value = id_object;
            cmd.Parameters.Add("@NTYPEOBJECT", SqlDbType.Int).Value = (int)type_object;

			SqlDataReader r = cmd.ExecuteReader();
			while (r.Read())
			{
                AllPositionInObject lof = new AllPositionInObject(r);
                // The procedure already receives the type, and the type is checked again here, so
                // only matching rows enter the array.
                if ((lof.Type_Object == type_object))
                    olof.Add(lof);
			}
			r.Close();

			return olof.ToArray();
		}

        public static AllPositionInObject GetPosition(long id_object, ALLTypePositionInObject type_object)
        {
            AllPositionInObject lof = null;
            SqlConnection cn = MSSQLConnections.GetConnectionDATA();

            SqlCommand cmd = cn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "lnkPositionInObjectSelect";
            cmd.Parameters.Add("@nIDObject", SqlDbType.BigInt).Value = id_object;
            cmd.Parameters.Add("@NTYPEOBJECT", SqlDbType.Int).Value = (int)type_object;

            SqlDataReader r = cmd.ExecuteReader();
            while (r.Read())
            {
                AllPositionInObject l = new AllPositionInObject(r);
                // The row with an empty level type is treated as the object's main position. If
                // several rows match, the last one read wins; null is returned when none does.
                if (l.Type_Object == type_object && l._typelevel == string.Empty)
                    lof = l;
            }
            r.Close();

            return lof;
        }

        public static AllPositionInObject[] GetLevels(long id_object, ALLTypePositionInObject type_object)
        {
            List<AllPositionInObject> olof = new List<AllPositionInObject>();
            SqlConnection cn = MSSQLConnections.GetConnectionDATA();

            SqlCommand cmd = cn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "lnkPositionInObjectSelect";
            cmd.Parameters.Add("@nIDObject", SqlDbType.BigInt).Value = id_object;
            cmd.Parameters.Add("@NTYPEOBJECT", SqlDbType.Int).Value = (int)type_object;

            SqlDataReader r = cmd.ExecuteReader();
            while (r.Read())
            {
                AllPositionInObject lof = new AllPositionInObject(r);
                // Rows with a non-empty level type are the level entries, the complement of the
                // row GetPosition picks.
                if (lof.Type_Object == type_object && lof._typelevel != string.Empty)
                    olof.Add(lof);
            }
            r.Close();

            return olof.ToArray();
        }

		/// <summary>
		/// Overwrites all three texts by key. Passing an empty typelevel turns a level row into the
		/// row GetPosition returns. The fields change only after the procedure has run.
		/// </summary>
		public bool Update(string numberlevel, string typelevel, string numberonplan)
		{
			//соединение с базой
			SqlConnection cn = MSSQLConnections.GetConnectionDATA();
			SqlCommand cmd = cn.CreateCommand();
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "lnkPositionInObjectUpdate";
			cmd.Parameters.Add("@NID", SqlDbType.BigInt).Value = Id;
			cmd.Parameters.Add("@Cnumberlevel", SqlDbType.NVarChar).Value = numberlevel;
			cmd.Parameters.Add("@Ctypelevel", SqlDbType.NVarChar).Value = typelevel;
			cmd.Parameters.Add("@Cnumberonplan", SqlDbType.NVarChar).Value = numberonplan;

			cmd.ExecuteNonQuery();

			_numberonplan = numberonplan;
			_numberlevel = numberlevel;
			_typelevel = typelevel;

			return true;
		}

        public static AllPositionInObject Add(long id_object, ALLTypePositionInObject type_object, string numberlevel, string typelevel, string numberonplan)
		{
			//соединение с базой
			SqlConnection cn = MSSQLConnections.GetConnectionDATA();
			SqlCommand cmd = cn.CreateCommand();
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "lnkPositionInObjectAdd";
            // An empty typelevel makes the new row the one GetPosition returns; a non-empty one
            // makes it a level that GetLevels returns.
            cmd.Parameters.Add("@Cnumberlevel", SqlDbType.NVarChar).Value = numberlevel;
            cmd.Parameters.Add("@Ctypelevel", SqlDbType.NVarChar).Value = typelevel;
            cmd.Parameters.Add("@Cnumberonplan", SqlDbType.NVarChar).Value = numberonplan;
			cmd.Parameters.Add("@NIDOBJECT", SqlDbType.BigInt).Value = id_object;
            cmd.Parameters.Add("@NTYPEOBJECT", SqlDbType.Int).Value = (int)type_object;
			cmd.Parameters.Add("@NID", SqlDbType.BigInt).Direction = ParameterDirection.Output;

			cmd.ExecuteNonQuery();
			// The key comes from the @NID output. The returned object holds the passed values as
			// given; they are not reread from the database.
			int resultId = Convert.ToInt32(cmd.Parameters["@NID"].Value);
            return new AllPositionInObject(resultId, id_object, type_object, numberlevel, typelevel, numberonplan);
		}

		/// <summary>
		/// Удаление Дополнительная информация о положении объекта
		/// </summary>
		/// <returns></returns>
		public bool Del()
		{
			// Needs a stored key; an object whose Id is int.MinValue throws before any call.
			if (this.Id == int.MinValue)
				throw new Exception("Объект еще не создан в базе. Удаление невозможно.");

			//соединение с базой
			SqlConnection cn = MSSQLConnections.GetConnectionDATA();
			SqlCommand cmd = cn.CreateCommand();
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "lnkPositionInObjectDelete";
			cmd.Parameters.Add("@NID", SqlDbType.BigInt).Value = Id;

			cmd.ExecuteNonQuery();

			return true;
		}

		/// <summary>
		/// Уникальный идентификатор связи.
		/// </summary>
		public long Id { get { return _id; } }
		/// <summary>
		/// id объекта, к которому принадлежат дополнительные характеристики.
		/// </summary>
		public long Id_Object { get { return _id_object; } }
		/// <summary>
		/// Номер этажа, на котором расположен объект (например, 1, 2).
		/// </summary>
		public string NumberLevel { get { return _numberlevel; } }
		/// <summary>
		/// Объект помещения (например, этаж, подвал, мансарда).
		/// </summary>
		public string TypeLevelCode { get { return _typelevel; } }
		/// <summary>
		/// Номер помещения на плане.
		/// </summary>
		public string NumberOnPlan { get { return _numberonplan; } }
        /// <summary>
        /// Тип объекта.
        /// </summary>
        public ALLTypePositionInObject Type_Object { get { return _type_object; } }
	}
}
