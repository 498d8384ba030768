/*
 * Keeps one row in sync with the database through stored procedures; the row links a file to a
 * subject id, an agent id and a DOV id. Objects come either from the four-id constructor, which
 * leaves nId untouched so the first Save inserts, or from GetList, which reads every row of a file
 * through the reader constructor. Save inserts while nId is int.MinValue and keeps the returned
 * key, and it updates on later calls. Del needs that key. Edit rights come from the owning file.
 */
namespace kiCommonType
{
	using System;
	using System.Data;
	using System.Collections.Generic;
	using System.Data.SqlClient;
	
	/// <summary>
	/// Кадастровые инженеры, которым распределены КПТ.
	/// </summary>
	public class ALLLinkKartaIsp : ALLBaseInfoItem
	{
		/// <summary>
		/// Owning file. Its Id is sent only on insert, and its CanEdit decides CanEdit here.
		/// </summary>
		private ALLFileInfoItem _file;
        private long _subjectId;
        private long _agentId;
        private long _dovId;

        /// <summary>
        /// Builds an unsaved link. nId is not set here, so it keeps the value that Save compares
        /// with int.MinValue to choose an insert.
        /// </summary>
        public ALLLinkKartaIsp(ALLFileInfoItem file, long subjectid, long agentid, long dovid)
		{
			_file = file;
            _subjectId = subjectid;
            _agentId = agentid;
            _dovId = dovid;
        }

		/// <summary>
		/// Конструктор создания объекта из базы данных.
		/// </summary>
		/// <param name="file"></param>
		/// <param name="r"></param>
		public ALLLinkKartaIsp(ALLFileInfoItem file, SqlDataReader r)
		{
			_file = file;
			// The reader must expose NLINKID, NSUBJECTID, NAGENTID and NDOVID. Each value passes
			// through Convert.ToInt32 before it is stored, including into the long fields.
			nId = Convert.ToInt32(r["NLINKID"]);
            _subjectId = Convert.ToInt32(r["NSUBJECTID"]);
            _agentId = Convert.ToInt32(r["NAGENTID"]);
            _dovId = Convert.ToInt32(r["NDOVID"]);
		}


		/// <summary>
		/// Сохранение связи.
		/// </summary>
		/// <returns></returns>
		public bool Save()
		{
			// int.MinValue marks a link not yet in the database. In that case the row is inserted
			// and the key is taken from the @NLINKID output parameter; otherwise the row is
			// updated by that key.
			if (nId == int.MinValue)
			{
				//соединение с базой
				SqlConnection cn = MSSQLConnections.GetConnectionDATA();
				SqlCommand cmd = cn.CreateCommand();
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "lnkKartaIspAdd";
				cmd.Parameters.Add("@NFILEID", SqlDbType.BigInt).Value = _file.Id;
                cmd.Parameters.Add("@NSUBJECTID", SqlDbType.BigInt).Value = _subjectId;
                cmd.Parameters.Add("@NAGENTID", SqlDbType.BigInt).Value = _agentId;
                cmd.Parameters.Add("@NDOVID", SqlDbType.BigInt).Value = _dovId;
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
				cmd.CommandText = "lnkKartaIspUpdate";
				// The update sends no file id, so an existing link stays with the file it was
				// inserted for. Only the subject, agent and DOV ids are rewritten.
				cmd.Parameters.Add("@NLINKID", SqlDbType.BigInt).Value = nId;
                cmd.Parameters.Add("@NSUBJECTID", SqlDbType.BigInt).Value = _subjectId;
                cmd.Parameters.Add("@NAGENTID", SqlDbType.BigInt).Value = _agentId;
                cmd.Parameters.Add("@NDOVID", SqlDbType.BigInt).Value = _dovId;

				cmd.ExecuteNonQuery();

				return true;
			}
		}

		/// <summary>
		/// Удаление Кадастровые инженеры, которым распределены КПТ
		/// </summary>
		/// <returns></returns>
		public bool Del()
		{
			// Deleting needs the database key, so an object that was never saved or loaded throws
			// instead of calling the procedure.
			if (nId == int.MinValue)
				throw new Exception("Объект еще не создан в базе. Удаление невозможно.");

			//соединение с базой
			SqlConnection cn = MSSQLConnections.GetConnectionDATA();
			SqlCommand cmd = cn.CreateCommand();
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "lnkKartaIspDelete";
			cmd.Parameters.Add("@NLINKID", SqlDbType.BigInt).Value = nId;

			cmd.ExecuteNonQuery();

			return true;
		}

        /// <summary>
        /// Returns every link stored for the file, in the order the procedure yields them, or an
        /// empty array when there are none. Each item shares the passed file instance.
        /// </summary>
        public static ALLLinkKartaIsp[] GetList(ALLFileInfoItem fii)
        {
            List<ALLLinkKartaIsp> llks = new List<ALLLinkKartaIsp>();

            SqlConnection cn = MSSQLConnections.GetConnectionDATA();

            SqlCommand cmd = cn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "lnkKartaIspSelect";
            cmd.Parameters.Add("@nFileID", SqlDbType.BigInt).Value = fii.Id;

            SqlDataReader r = cmd.ExecuteReader();
            while (r.Read())
            {
                llks.Add(new ALLLinkKartaIsp(fii, r));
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
        /// Уникальный идентификатор связи агента и КО.
        /// </summary>
        public long AgentId { get { return _agentId; } }
        /// <summary>
        /// Уникальный идентификатор доверенного лица агента КО.
        /// </summary>
        public long DovId { get { return _dovId; } }
	}
}
