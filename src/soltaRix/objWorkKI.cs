/*
 * Holds three small data classes backed by stored procedures. objWorkKI is a tag with a name, a
 * description and a count. objWorkKIsub is a tag tied to one subject together with a status.
 * objParam is a text parameter fetched by number. Each method gets a connection from
 * Connections.GetNewConnectionDATA, runs one procedure and then calls Close on the connection
 * itself. Updates change the in-memory fields only after ExecuteNonQuery returns, so a failed call
 * leaves the object as it was.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace soltaRix
{
    /// <summary>
    /// Тэг работ кадастровых инженеров
    /// </summary>
    public class objWorkKI
    {
        private long _id;
        private string _tag_name;
        private string _tag_desc;
        /// <summary>
        /// Set only by the constructor. Update never changes it, so it keeps the value it had at
        /// load time.
        /// </summary>
        private int _tag_count;

        public objWorkKI(long id, string tag_name, string tag_desc, int tag_count)
        {
            _id = id;
            _tag_name = tag_name;
            _tag_desc = tag_desc;
            _tag_count = tag_count;
        }

        public static objWorkKI[] GetList()
        {
            List<objWorkKI> ret = new List<objWorkKI>();
            SqlConnection conn = Connections.GetNewConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "objWorkKISelect";
            // The id is cast directly and needs a non-NULL bigint, while the name, description and
            // count pass through NullConvertor before use.
            SqlDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
                ret.Add(new objWorkKI((long)dr["id_workki"], NullConvertor.ToString(dr["tag_name"]), NullConvertor.ToString(dr["tag_desc"]), NullConvertor.DBToInt(dr["tag_count"], 0)));
            // The reader is closed before its connection.
            dr.Close();
            conn.Close();
            return ret.ToArray();
        }

        public static objWorkKI Add(string tag_name, string tag_desc)
        {
            SqlConnection conn = Connections.GetNewConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "objWorkKIAdd";
            cmd.Parameters.Add("@tag_name", SqlDbType.NVarChar).Value = tag_name;
            cmd.Parameters.Add("@tag_desc", SqlDbType.NVarChar).Value = tag_desc;
            // The procedure fills this parameter with the new key.
            cmd.Parameters.Add("@id_workki", SqlDbType.BigInt).Direction = ParameterDirection.Output;
            cmd.ExecuteNonQuery();
            // The output value stays on the command's parameter after the connection is closed, so
            // it is read only afterwards.
            conn.Close();
            // A new tag starts here with a count of 0.
            return new objWorkKI((long)cmd.Parameters["@id_workki"].Value, tag_name, tag_desc, 0);
        }

        public void Update(string tag_name, string tag_desc)
        {
            SqlConnection conn = Connections.GetNewConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "objWorkKIUpdate";
            cmd.Parameters.Add("@id_workki", SqlDbType.BigInt).Value = _id;
            cmd.Parameters.Add("@tag_name", SqlDbType.NVarChar).Value = tag_name;
            cmd.Parameters.Add("@tag_desc", SqlDbType.NVarChar).Value = tag_desc;
            cmd.ExecuteNonQuery();
            conn.Close();
            // The count is left alone and stays at its loaded value.
            _tag_name = tag_name;
            _tag_desc = tag_desc;
        }

        public long ID { get { return _id; } }
        public string TAG_NAME { get { return _tag_name; } }
        public string TAG_DESC { get { return _tag_desc; } }
        public int TAG_COUNT { get { return _tag_count; } }
    }

    /// <summary>
    /// Тэг работ, выбранный членом СРО, и его статус
    /// </summary>
    public class objWorkKIsub
    {
        /// <summary>
        /// Tag key. Together with _id_subject it forms the pair that Update sends to pick the row.
        /// </summary>
        private long _id;
        private long _id_subject;
        private string _tag_name;
        private string _tag_desc;
        private WorkKIStatus _status;

        public objWorkKIsub(long id, long id_subject, string tag_name, string tag_desc, WorkKIStatus status)
        {
            _id = id;
            _id_subject = id_subject;
            _tag_name = tag_name;
            _tag_desc = tag_desc;
            _status = status;
        }

        public static List<objWorkKIsub> GetList(long id_subject)
        {
            List<objWorkKIsub> ret = new List<objWorkKIsub>();
            SqlConnection conn = Connections.GetNewConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "objWorkKIsubSelect";
            // Only tags for this subject are listed. Each object takes the subject id from this
            // argument, not from the row.
            cmd.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id_subject;
            SqlDataReader dr = cmd.ExecuteReader();
            // status_workki goes through DBToInt with 0 as its second argument, then through an
            // unchecked cast to WorkKIStatus, so any integer becomes a status even without a named
            // member.
            while (dr.Read())
                ret.Add(new objWorkKIsub((long)dr["id_workki"], id_subject, NullConvertor.ToString(dr["tag_name"]), NullConvertor.ToString(dr["tag_desc"]),
                    (WorkKIStatus)NullConvertor.DBToInt(dr["status_workki"], 0)));
            dr.Close();
            conn.Close();
            // Returns a List, while objWorkKI.GetList returns an array.
            return ret;
        }

        public void Update(WorkKIStatus status)
        {
            SqlConnection conn = Connections.GetNewConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "objWorkKIsubUpdate";
            // Both keys are sent, so the status belongs to the pair of subject and tag, not to the
            // tag alone.
            cmd.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = _id_subject;
            cmd.Parameters.Add("@id_workki", SqlDbType.BigInt).Value = _id;
            // The enum is sent as its underlying int, the form GetList casts back.
            cmd.Parameters.Add("@status_workki", SqlDbType.Int).Value = (int)status;
            cmd.ExecuteNonQuery();
            conn.Close();
            _status = status;
        }

        public long ID { get { return _id; } }
        public string TAG_NAME { get { return _tag_name; } }
        public string TAG_DESC { get { return _tag_desc; } }
        public WorkKIStatus STATUS_WORKKI { get { return _status; } }
    }

    /// <summary>
    /// Текстовые параметры программы (тексты писем и т.п.)
    /// </summary>
    public class objParam
    {
        private long _id;
        private string _txt;

        public objParam(long id, string txt)
        {
            _id = id;
            _txt = txt;
        }

        /// <summary>Параметр по номеру; отсутствующий - с пустым текстом</summary>
        public static objParam GetParam(long id)
        {
            // Pre-filled, so the method never returns null.
            objParam ret = new objParam(id, string.Empty);
            SqlConnection conn = Connections.GetNewConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "objParamSelect";
            cmd.Parameters.Add("@id_param", SqlDbType.BigInt).Value = id;
            // Every row overwrites the text, so the last row wins. The private field is set
            // directly, since this code is inside objParam.
            SqlDataReader dr = cmd.ExecuteReader();
            while (dr.Read()) ret._txt = NullConvertor.ToString(dr["txt_param"]);
            dr.Close();
            conn.Close();
            return ret;
        }

        public void Update(string txt)
        {
            SqlConnection conn = Connections.GetNewConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "objParamUpdate";
            cmd.Parameters.Add("@id_param", SqlDbType.BigInt).Value = _id;
            // The whole text is sent as nvarchar, and the local copy changes only after the call
            // returns.
            cmd.Parameters.Add("@txt_param", SqlDbType.NVarChar).Value = txt;
            cmd.ExecuteNonQuery();
            conn.Close();
            _txt = txt;
        }

        /// <summary>
        /// Read-only; after GetParam, the text changes only through Update.
        /// </summary>
        public string TXT { get { return _txt; } }
    }
}
