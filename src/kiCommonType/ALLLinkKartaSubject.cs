/*
 * Maps links between a file and a subject, each with a coordination date, to database rows through
 * stored procedures. A row is inserted either by Save on an object whose nId is still
 * int.MinValue, or by the static Add. Add runs the same insert procedure and returns an object
 * that already holds the new key. GetList loads all links of a file, and Del removes one by key.
 * The Subject property looks the subject up on each read. Editing is allowed exactly when the
 * owning file allows it.
 */
namespace kiCommonType
{
	using System;
	using System.Data;
	using System.Collections.Generic;
	using System.Data.SqlClient;
	
	/// <summary>
	/// Субъекты, являющиеся правообладателями получивших новый КО земельных участков.
	/// </summary>
	public class ALLLinkKartaSubject : ALLBaseInfoItem
	{
		private ALLFileInfoItem _file;
		private long _subjectId;
		private DateTime _date_coord;

		/// <summary>
		/// Used by Add to wrap a row that already exists. nId is set to the key the insert
		/// returned, so a later Save updates rather than inserts.
		/// </summary>
		public ALLLinkKartaSubject(long id, ALLFileInfoItem file, long subjectid, DateTime date_coord)
		{
			_file = file;
			_subjectId = subjectid;
			nId = id;
			_date_coord = date_coord;
		}

		/// <summary>
		/// Unlike the id-taking constructor, this one leaves nId alone, so the first Save inserts
		/// the row.
		/// </summary>
		public ALLLinkKartaSubject(ALLFileInfoItem file, long subjectid, DateTime date_coord)
		{
			_file = file;
			_subjectId = subjectid;
			_date_coord = date_coord;
		}

		/// <summary>
		/// Конструктор создания объекта из базы данных.
		/// </summary>
		/// <param name="file"></param>
		/// <param name="r"></param>
		public ALLLinkKartaSubject(ALLFileInfoItem file, SqlDataReader r)
		{
			_file = file;
			nId = Convert.ToInt32(r["NLINKID"]);
			_subjectId = Convert.ToInt32(r["NSUBJECTID"]);
			// Save and Add write the date back through NullConvertorMS.DateTimeToDB, the
			// counterpart of this read.
			_date_coord = NullConvertorMS.DBToDateTime(r["DATE_COORD"]);
		}


		/// <summary>
		/// Сохранение связи.
		/// </summary>
		/// <returns></returns>
		public bool Save()
		{
			// Insert path for an object with no key yet. The new key comes back in @NLINKID and is
			// kept, so later calls update.
			if (nId == int.MinValue)
			{
				//соединение с базой
				SqlConnection cn = MSSQLConnections.GetConnectionDATA();
				SqlCommand cmd = cn.CreateCommand();
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "lnkKartaSubjectAdd";
				cmd.Parameters.Add("@NFILEID", SqlDbType.BigInt).Value = _file.Id;
				cmd.Parameters.Add("@NSUBJECTID", SqlDbType.BigInt).Value = _subjectId;
				cmd.Parameters.Add("@DATE_COORD", SqlDbType.Date).Value = NullConvertorMS.DateTimeToDB(_date_coord);
				cmd.Parameters.Add("@NLINKID", SqlDbType.BigInt).Direction = ParameterDirection.Output;

				cmd.ExecuteNonQuery();
				nId = Convert.ToInt32(cmd.Parameters["@NLINKID"].Value);
				return true;
			}
			else
			{
				//соединение с базой
				SqlConnection cn = MSSQLConnections.GetConnectionDATA();
				SqlCommand cmd = cn.CreateCommand();
				cmd.CommandType = CommandType.StoredProcedure;
				// The update leaves the file id as it was inserted; only the subject and the date
				// are rewritten.
				cmd.CommandText = "lnkKartaSubjectUpdate";
				cmd.Parameters.Add("@NLINKID", SqlDbType.BigInt).Value = nId;
				cmd.Parameters.Add("@NSUBJECTID", SqlDbType.BigInt).Value = _subjectId;
				cmd.Parameters.Add("@DATE_COORD", SqlDbType.Date).Value = NullConvertorMS.DateTimeToDB(_date_coord);

				cmd.ExecuteNonQuery();

				return true;
			}
		}

		/// <summary>
		/// Добавление Связь карты заданий с субъектами, для которых подготовлен КПТ
		/// </summary>
		/// <returns></returns>
		public static ALLLinkKartaSubject Add(ALLFileInfoItem file, long subjectid, DateTime date_coord)
		{
			//соединение с базой
			SqlConnection cn = MSSQLConnections.GetConnectionDATA();
			// Same insert as the first branch of Save, for callers that have no object yet. The
			// returned object already carries the key, so calling Save on it updates.
			SqlCommand cmd = cn.CreateCommand();
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "lnkKartaSubjectAdd";
			cmd.Parameters.Add("@NFILEID", SqlDbType.BigInt).Value = file.Id;
			cmd.Parameters.Add("@NSUBJECTID", SqlDbType.BigInt).Value = subjectid;
			cmd.Parameters.Add("@DATE_COORD", SqlDbType.Date).Value = NullConvertorMS.DateTimeToDB(date_coord);
			cmd.Parameters.Add("@NLINKID", SqlDbType.BigInt).Direction = ParameterDirection.Output;

			cmd.ExecuteNonQuery();
			int resultId = Convert.ToInt32(cmd.Parameters["@NLINKID"].Value);
			return new ALLLinkKartaSubject(resultId, file, subjectid, date_coord);
		}

		/// <summary>
		/// Удаление Связь карты заданий с субъектами, для которых подготовлен КПТ
		/// </summary>
		/// <returns></returns>
        public bool Del()
        {
            // Needs a stored key; an object that was never saved or loaded throws before any call.
            if (nId == int.MinValue)
                throw new Exception("Объект еще не создан в базе. Удаление невозможно.");

            //соединение с базой
            SqlConnection cn = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = cn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "lnkKartaSubjectDelete";
            cmd.Parameters.Add("@NLINKID", SqlDbType.BigInt).Value = nId;

            cmd.ExecuteNonQuery();

            return true;
        }

        /// <summary>
        /// Loads every link of the file, each sharing the passed file instance, or an empty array
        /// when there are none.
        /// </summary>
        public static ALLLinkKartaSubject[] GetList(ALLFileInfoItem fii)
        {
            List<ALLLinkKartaSubject> llks = new List<ALLLinkKartaSubject>();

            SqlConnection cn = MSSQLConnections.GetConnectionDATA();

            SqlCommand cmd = cn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "lnkKartaSubjectSelect";
            cmd.Parameters.Add("@nFileID", SqlDbType.BigInt).Value = fii.Id;

            SqlDataReader r = cmd.ExecuteReader();
            while (r.Read())
            {
                llks.Add(new ALLLinkKartaSubject(fii, r));
            }
            r.Close();

            return llks.ToArray();
        }

        public override bool CanEdit()
        {
            return _file.CanEdit();
        }

		/// <summary>
		/// Файл.
		/// </summary>
		public ALLFileInfoItem File { get { return _file; } }
		/// <summary>
		/// Уникальный идентификатор субъекта.
		/// </summary>
		public long SubjectId { get { return _subjectId; } }
		/// <summary>
		/// Дата выдачи КПТ.
		/// </summary>
		public DateTime DateCoord { get { return _date_coord; } }

        /// <summary>
        /// No subject object is kept here; each read of this property calls
        /// itSubjectItem.GetSubject with the stored id.
        /// </summary>
        public itSubjectItem Subject { get { return itSubjectItem.GetSubject(_subjectId); } }
    }
}
