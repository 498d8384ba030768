/*
 * Handles dated records tied to a subject id, each carrying a protocol number and date, through
 * the stSubRun* stored procedures, with a fresh connection for each call. GetList returns every
 * row the select yields, and GetLast runs the same select but keeps only the final row. Dates are
 * read through NullConvertor.DBToDateTime and written through NullConvertor.DateTimeToDB in both
 * Add and Update. All properties are read-only, so an existing object changes only through Update,
 * which copies the new values into its fields after the database call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;

namespace soltaRix
{
    public class stSUBJECT_RUN
    {
        private long _id_wait;
        private long _id_subject;
        private DateTime _date_wait;
        private string _srok_wait;
        private string _num_prot;
        private DateTime _date_prot;
        private string _wait_osn;

        /// <summary>
        /// Copies values without checks. It is used by both readers and by Add.
        /// </summary>
        public stSUBJECT_RUN(long id_wait, long id_subject, DateTime date_wait, string srok_wait, string num_prot, DateTime date_prot, string wait_osn)
        {
            _id_wait = id_wait;
            _id_subject = id_subject;
            _date_wait = date_wait;
            _srok_wait = srok_wait;
            _num_prot = num_prot;
            _date_prot = date_prot;
            _wait_osn = wait_osn;
        }

        /// <summary>
        /// Builds one object per row in the procedure's order. No rows gives an empty array.
        /// </summary>
        public static stSUBJECT_RUN[] GetList(long id)
        {
            List<stSUBJECT_RUN> list = new List<stSUBJECT_RUN>();

            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand comm = conn.CreateCommand();

            comm.CommandType = System.Data.CommandType.StoredProcedure;
            comm.CommandText = "stSubRunSelect";
            comm.Parameters.Add("@ID_SUBJECT", System.Data.SqlDbType.BigInt).Value = id;

            SqlDataReader reader = comm.ExecuteReader();
            while (reader.Read())
            {
                // The id columns are unboxed directly and need bigint values. Dates go through
                // NullConvertor, and text goes through ToString, so DBNull text becomes an empty
                // string.
                stSUBJECT_RUN item = new stSUBJECT_RUN((long)reader["id_wait"], (long)reader["id_subject"],
                        NullConvertor.DBToDateTime(reader["date_wait"]), reader["srok_wait"].ToString(), reader["num_prot"].ToString(),
                        NullConvertor.DBToDateTime( reader["date_prot"]), reader["wait_osn"].ToString());
                list.Add(item);
            }
            reader.Close();
            }

            return list.ToArray();
        }
        /// <summary>
        /// Builds an object for every row and overwrites the previous one, so the result is
        /// whichever row the procedure returns last. Three rows give the third. No rows gives null,
        /// which callers must handle.
        /// </summary>
        public static stSUBJECT_RUN GetLast(long id)
        {
            stSUBJECT_RUN item = null;

            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand comm = conn.CreateCommand();

            comm.CommandType = System.Data.CommandType.StoredProcedure;
            comm.CommandText = "stSubRunSelect";
            comm.Parameters.Add("@ID_SUBJECT", System.Data.SqlDbType.BigInt).Value = id;

            SqlDataReader reader = comm.ExecuteReader();
            while (reader.Read())
            {
                 item = new stSUBJECT_RUN((long)reader["id_wait"], (long)reader["id_subject"],
                        NullConvertor.DBToDateTime(reader["date_wait"]), reader["srok_wait"].ToString(), reader["num_prot"].ToString(),
                        NullConvertor.DBToDateTime(reader["date_prot"]), reader["wait_osn"].ToString());
            }
            reader.Close();
            }

            return item;
        }
        /// <summary>
        /// Key used by Delete and Update. It has no setter.
        /// </summary>
        public long ID { get { return _id_wait; } }
        public long ID_SUBJECT { get { return _id_subject; } }
        public DateTime DATE_WAIT { get { return _date_wait; } }
        public string SROK_WAIT { get { return _srok_wait; } }
        public string NUM_PROT { get { return _num_prot; } }
        public DateTime DATE_PROT { get { return _date_prot; } }
        public string WAIT_OSN { get { return _wait_osn; } }
        /// <summary>
        /// Combines NUM_PROT and the date formatted by NullConvertor.DTtoSTR. For example, NUM_PROT
        /// "12" gives "Протокол №12 от " followed by the formatted date.
        /// </summary>
        public string WAIT_PROT
        {
            get
            {
                return "Протокол №" + NUM_PROT + " от " + NullConvertor.DTtoSTR(DATE_PROT);
            }
        }

        /// <summary>
        /// Deletes the row by this.ID and returns true unless the call throws. The object itself is
        /// left unchanged.
        /// </summary>
        public bool Delete()
        {
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand comm = conn.CreateCommand();

            comm.CommandType = System.Data.CommandType.StoredProcedure;
            comm.CommandText = "stSubRunDelete";
            comm.Parameters.Add("@ID_WAIT", System.Data.SqlDbType.BigInt).Value = this.ID;

            comm.ExecuteNonQuery();
            }

            return true;
        }

        public static stSUBJECT_RUN Add(long id_subject,  DateTime date_wait, string srok_wait, string num_prot,  DateTime date_prot, string wait_osn)
        {

            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {

            SqlCommand comm = conn.CreateCommand();

            comm.CommandType = System.Data.CommandType.StoredProcedure;
            comm.CommandText = "stSubRunAdd";

            comm.Parameters.Add("@id_subject", System.Data.SqlDbType.BigInt).Value = id_subject;
            comm.Parameters.Add("@srok_wait", System.Data.SqlDbType.NVarChar).Value = srok_wait;
            comm.Parameters.Add("@num_prot", System.Data.SqlDbType.NVarChar).Value = num_prot;
            comm.Parameters.Add("@wait_osn", System.Data.SqlDbType.NVarChar).Value = wait_osn;
            // Dates pass through DateTimeToDB here, unlike the reader side, which converts with
            // DBToDateTime.
            comm.Parameters.Add("@date_wait", System.Data.SqlDbType.Date).Value = NullConvertor.DateTimeToDB(date_wait);
            comm.Parameters.Add("@date_prot", System.Data.SqlDbType.Date).Value =NullConvertor.DateTimeToDB(date_prot);

            // Registered as output before execution. Its Value is read after ExecuteNonQuery, and
            // the unbox requires a bigint to be returned.
            comm.Parameters.Add("@id_wait", System.Data.SqlDbType.BigInt).Direction = System.Data.ParameterDirection.Output;
            comm.ExecuteNonQuery();

            stSUBJECT_RUN item = new stSUBJECT_RUN((long)comm.Parameters["@id_wait"].Value, 
                id_subject,  date_wait, srok_wait, num_prot, date_prot, wait_osn);
            return item;
            }

        }

        /// <summary>
        /// Rewrites every column for this.ID with the same date conversion as Add, then updates the
        /// fields.
        /// </summary>
        public void Update(long id_subject,  DateTime date_wait, string srok_wait, string num_prot,  DateTime date_prot, string wait_osn)
        {
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand comm = conn.CreateCommand();

            comm.CommandType = System.Data.CommandType.StoredProcedure;
            comm.CommandText = "stSubRunUpdate";

            comm.Parameters.Add("@id_wait", System.Data.SqlDbType.BigInt).Value = this.ID;
            comm.Parameters.Add("@id_subject", System.Data.SqlDbType.BigInt).Value = id_subject;
            comm.Parameters.Add("@srok_wait", System.Data.SqlDbType.NVarChar).Value = srok_wait;
            comm.Parameters.Add("@num_prot", System.Data.SqlDbType.NVarChar).Value = num_prot;
            comm.Parameters.Add("@wait_osn", System.Data.SqlDbType.NVarChar).Value = wait_osn;
            comm.Parameters.Add("@date_wait", System.Data.SqlDbType.Date).Value = NullConvertor.DateTimeToDB(date_wait);
            comm.Parameters.Add("@date_prot", System.Data.SqlDbType.Date).Value = NullConvertor.DateTimeToDB(date_prot);
            comm.ExecuteNonQuery();
            }
            // Reached only after the using block ends without an exception. A failed update leaves
            // the fields as they were.
            _id_subject = id_subject;
            _date_wait = date_wait;
            _srok_wait = srok_wait;
            _num_prot = num_prot;
            _date_prot = date_prot;
            _wait_osn = wait_osn;
        }

    }
}
