/*
 * Reads and writes a subject's reserve-list entries through the stored procedures stSubWaitSelect,
 * stSubWaitAdd, stSubWaitUpdate and stSubWaitDelete, opening a new connection for each call. Rows
 * become immutable-looking objects whose fields change only through Update. GetList and GetLast
 * run the same select: one keeps every row and the other keeps only the last. Add returns an
 * object built from the caller's arguments plus the key that the procedure reports back. Delete
 * and Update need an object that already has its ID, so they follow GetList, GetLast or Add.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;

namespace soltaRix
{
    /// <summary>
    /// One reserve-list entry of a subject, kept through the stSubWait stored procedures; its
    /// layout and methods mirror stSUBJECT_RUN.
    /// </summary>
    public class stSUBJECT_WAIT
    {
        /// <summary>
        /// Values set by the constructor. Update replaces all of them except _id_wait, and _id_wait
        /// is the key that Delete and Update send.
        /// </summary>
        private long _id_wait;
        private long _id_subject;
        private DateTime _date_wait;
        private string _srok_wait;
        private string _num_prot;
        private DateTime _date_prot;
        private string _wait_osn;

        /// <summary>
        /// Builds the object in memory without touching the database; GetList, GetLast and Add all
        /// create entries through it.
        /// </summary>
        public stSUBJECT_WAIT(long id_wait, long id_subject, 
        DateTime date_wait, string srok_wait, string num_prot, DateTime date_prot, string wait_osn)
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
        /// Returns one object per row of stSubWaitSelect for the subject, in the order the
        /// procedure returns them. A subject with no rows gives an empty array, never null.
        /// </summary>
        public static stSUBJECT_WAIT[] GetList(long id)
        {
            List<stSUBJECT_WAIT> list = new List<stSUBJECT_WAIT>();

            // The using block disposes the connection when the rows have been read, so nothing
            // returned holds a connection open.
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand comm = conn.CreateCommand();

            comm.CommandType = System.Data.CommandType.StoredProcedure;
            comm.CommandText = "stSubWaitSelect";
            // The subject key is the only parameter; it is sent as BigInt to match the long ID.
            comm.Parameters.Add("@ID_SUBJECT", System.Data.SqlDbType.BigInt).Value = id;

            SqlDataReader reader = comm.ExecuteReader();
            while (reader.Read())
            {
                // Null dates are mapped by NullConvertor.DBToDateTime, and text columns come back
                // through ToString.
                stSUBJECT_WAIT item = new stSUBJECT_WAIT((long)reader["id_wait"], (long)reader["id_subject"],
                        NullConvertor.DBToDateTime(reader["date_wait"]), reader["srok_wait"].ToString(), reader["num_prot"].ToString(),
                        NullConvertor.DBToDateTime( reader["date_prot"]), reader["wait_osn"].ToString());
                list.Add(item);
            }
            // The reader is closed explicitly before the using block disposes the connection.
            reader.Close();
            }

            // The list is copied to an array, so callers get a fixed-size snapshot of the rows.
            return list.ToArray();
        }
        /// <summary>
        /// Keeps the row read last in the procedure's order; null when the subject has no entries.
        /// </summary>
        public static stSUBJECT_WAIT GetLast(long id)
        {
            stSUBJECT_WAIT item=null;

            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand comm = conn.CreateCommand();

            comm.CommandType = System.Data.CommandType.StoredProcedure;
            comm.CommandText = "stSubWaitSelect";
            comm.Parameters.Add("@ID_SUBJECT", System.Data.SqlDbType.BigInt).Value = id;

            SqlDataReader reader = comm.ExecuteReader();
            // Every row is built and each one replaces the previous, so the whole result set is
            // read even though only the last object survives.
            while (reader.Read())
            {
                item = new stSUBJECT_WAIT((long)reader["id_wait"], (long)reader["id_subject"],
                        NullConvertor.DBToDateTime(reader["date_wait"]), reader["srok_wait"].ToString(), reader["num_prot"].ToString(),
                        NullConvertor.DBToDateTime(reader["date_prot"]), reader["wait_osn"].ToString());
            }
            reader.Close();
            }

            // Stays null when the loop never ran.
            return item;
        }
        /// <summary>
        /// ID exposes the reserve-list key, not the subject key, which is ID_SUBJECT.
        /// </summary>
        public long ID { get { return _id_wait; } }
        public long ID_SUBJECT { get { return _id_subject; } }
        public DateTime DATE_WAIT { get { return _date_wait; } }
        public string SROK_WAIT { get { return _srok_wait; } }
        public string NUM_PROT { get { return _num_prot; } }
        public DateTime DATE_PROT { get { return _date_prot; } }
        public string WAIT_OSN { get { return _wait_osn; } }
        /// <summary>
        /// Built on every read from NUM_PROT and DATE_PROT, so after Update it reflects the new
        /// values.
        /// </summary>
        public string WAIT_PROT { get {
            // Minutes reference text, for example number 7 becomes "Протокол №7 от " plus the
            // formatted minutes date.
            return "Протокол №" + NUM_PROT + " от " + NullConvertor.DTtoSTR(DATE_PROT);
        } }

        /// <summary>
        /// Deletes only the row keyed by this.ID. The object keeps its values afterwards, so the
        /// caller must drop it from any list itself.
        /// </summary>
        public bool Delete()
        {
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand comm = conn.CreateCommand();

            comm.CommandType = System.Data.CommandType.StoredProcedure;
            comm.CommandText = "stSubWaitDelete";
            comm.Parameters.Add("@ID_WAIT", System.Data.SqlDbType.BigInt).Value = this.ID;

            comm.ExecuteNonQuery();
            }

            // Always true once the call returns; a failed delete throws.
            return true;
        }

        /// <summary>
        /// Inserts a row and returns it with the generated key. SqlClient binds stored-procedure
        /// parameters by name, so the order in which they are added here does not matter.
        /// </summary>
        public static stSUBJECT_WAIT Add(long id_subject,  DateTime date_wait, string srok_wait, string num_prot,  DateTime date_prot, string wait_osn)
        {

            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {

            SqlCommand comm = conn.CreateCommand();

            comm.CommandType = System.Data.CommandType.StoredProcedure;
            comm.CommandText = "stSubWaitAdd";

            comm.Parameters.Add("@id_subject", System.Data.SqlDbType.BigInt).Value = id_subject;
            comm.Parameters.Add("@srok_wait", System.Data.SqlDbType.NVarChar).Value = srok_wait;
            comm.Parameters.Add("@num_prot", System.Data.SqlDbType.NVarChar).Value = num_prot;
            comm.Parameters.Add("@wait_osn", System.Data.SqlDbType.NVarChar).Value = wait_osn;
            // Dates are passed through NullConvertor.DateTimeToDB, not sent as raw values.
            comm.Parameters.Add("@date_wait", System.Data.SqlDbType.Date).Value = NullConvertor.DateTimeToDB(date_wait);
            comm.Parameters.Add("@date_prot", System.Data.SqlDbType.Date).Value =NullConvertor.DateTimeToDB(date_prot);

            // Output parameter that receives the key of the inserted row; read it only after
            // execution.
            comm.Parameters.Add("@id_wait", System.Data.SqlDbType.BigInt).Direction = System.Data.ParameterDirection.Output;
            // Running the command fills the @id_wait output parameter that is read just below.
            comm.ExecuteNonQuery();

            // The object uses the caller's values, so anything the procedure alters is not seen
            // until the list is reloaded.
            stSUBJECT_WAIT item = new stSUBJECT_WAIT((long)comm.Parameters["@id_wait"].Value, 
                id_subject,  date_wait, srok_wait, num_prot, date_prot, wait_osn);
            // The return sits inside the using block; the connection is still disposed as control
            // leaves it.
            return item;
            }

        }

        /// <summary>
        /// Sends every column, id_subject included, so an entry can be moved to another subject;
        /// the key this.ID itself never changes.
        /// </summary>
        public void Update(long id_subject,  DateTime date_wait, string srok_wait, string num_prot,  DateTime date_prot, string wait_osn)
        {
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand comm = conn.CreateCommand();

            comm.CommandType = System.Data.CommandType.StoredProcedure;
            comm.CommandText = "stSubWaitUpdate";

            // The row is chosen by this object's key; the other parameters carry the new values.
            comm.Parameters.Add("@id_wait", System.Data.SqlDbType.BigInt).Value = this.ID;
            comm.Parameters.Add("@id_subject", System.Data.SqlDbType.BigInt).Value = id_subject;
            comm.Parameters.Add("@srok_wait", System.Data.SqlDbType.NVarChar).Value = srok_wait;
            comm.Parameters.Add("@num_prot", System.Data.SqlDbType.NVarChar).Value = num_prot;
            comm.Parameters.Add("@wait_osn", System.Data.SqlDbType.NVarChar).Value = wait_osn;
            comm.Parameters.Add("@date_wait", System.Data.SqlDbType.Date).Value = NullConvertor.DateTimeToDB(date_wait);
            comm.Parameters.Add("@date_prot", System.Data.SqlDbType.Date).Value = NullConvertor.DateTimeToDB(date_prot);
            comm.ExecuteNonQuery();
            }
            // The in-memory fields are replaced only after the database call returns without an
            // exception.
            _id_subject = id_subject;
            _date_wait = date_wait;
            _srok_wait = srok_wait;
            _num_prot = num_prot;
            _date_prot = date_prot;
            _wait_osn = wait_osn;
        }

    }
}
