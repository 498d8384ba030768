/*
 * Maps subject change entries between SQL Server stored procedures and read-only objects. GetList
 * and GetLast both run stSubChangeSelect for a subject id and build one object per row. Add
 * inserts through stSubChangeAdd and builds an object from the returned id, while Delete and
 * Update act on the row named by ID. Each method opens its own connection from
 * Connections.GetNewConnectionDATA inside a using block, so calls share no connection. Fields are
 * set only by the constructor and by Update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;

namespace soltaRix
{
    /// <summary>
    /// A change entry for a subject, identified by protocol number and date.
    /// </summary>
    public class stSUBJECT_CHANGE
    {
        private long _id_change;
        private long _id_subject;
        private string _num_prot;
        private DateTime _date_prot;
        public stSUBJECT_CHANGE(long id_change, long id_subject, string num_prot, DateTime date_prot)
        {
            _id_change = id_change;
            _id_subject = id_subject;
            _num_prot = num_prot;
            _date_prot = date_prot;
        }
        /// <summary>
        /// All change entries for subject id; the array is empty when there are none.
        /// </summary>
        public static stSUBJECT_CHANGE[] GetList(long id)
        {
            List<stSUBJECT_CHANGE> intList = new List<stSUBJECT_CHANGE>();

            using (SqlConnection dbConnection = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = dbConnection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "stSubChangeSelect";

            cmd.Parameters.Add("@ID_SUBJECT", SqlDbType.BigInt).Value = id;

            SqlDataReader dr = cmd.ExecuteReader();

            while (dr.Read())
            {
                // id_change and id_subject are cast straight to long, so a NULL in either column
                // throws InvalidCastException. A NULL num_protokol becomes an empty string through
                // ToString, and the date goes through DBToDateTime.
                stSUBJECT_CHANGE item = new stSUBJECT_CHANGE((long)dr["id_change"], (long)dr["id_subject"], dr["num_protokol"].ToString(), NullConvertor.DBToDateTime(dr["date_protokol"]));
                intList.Add(item);
            }
            // Closing the reader here releases it, and the connection itself is closed when the
            // using block ends.
            dr.Close();
            }
            return intList.ToArray();
        }
        /// <summary>
        /// Returns the final row of stSubChangeSelect, or null for no rows. Which row counts as
        /// latest depends on the procedure's ORDER BY.
        /// </summary>
        public static stSUBJECT_CHANGE GetLast(long id)
        {
            stSUBJECT_CHANGE item = null;

            using (SqlConnection dbConnection = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = dbConnection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "stSubChangeSelect";

            cmd.Parameters.Add("@ID_SUBJECT", SqlDbType.BigInt).Value = id;

            SqlDataReader dr = cmd.ExecuteReader();

            while (dr.Read())
            {
                // Each row builds a new object that replaces the previous one, so the whole result
                // set is read even though only the final object is returned.
                stSUBJECT_CHANGE tempItem = new stSUBJECT_CHANGE((long)dr["id_change"], (long)dr["id_subject"], dr["num_protokol"].ToString(), NullConvertor.DBToDateTime(dr["date_protokol"]));
                item = tempItem;
            }
            dr.Close();
            }
            return item;
        }
        /// <summary>
        /// Sends only ID to stSubChangeDelete and always returns true, because a database error
        /// comes out as an exception from ExecuteNonQuery instead. The object keeps its fields
        /// after the call.
        /// </summary>
        public Boolean Delete()
        {
            using (SqlConnection dbConnection = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = dbConnection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "stSubChangeDelete";

            cmd.Parameters.Add("@ID_change", SqlDbType.BigInt).Value = ID;

            cmd.ExecuteNonQuery();
            }
            return true;
        }

        /// <summary>
        /// The returned object takes id_subject, num_prot and date_prot from the arguments, not
        /// from the database. It therefore keeps any time of day that the Date parameter drops in
        /// storage.
        /// </summary>
        public static stSUBJECT_CHANGE Add(long id_subject, string num_prot, DateTime date_prot)
        {
            using (SqlConnection dbConnection = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = dbConnection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "stSubChangeAdd";

            cmd.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id_subject;
            // No size is given, so ADO.NET infers it from the string length, and a null num_prot
            // is passed as is rather than turned into DBNull.
            cmd.Parameters.Add("@num_protokol", SqlDbType.NVarChar).Value = num_prot;
            cmd.Parameters.Add("@date_protokol", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(date_prot);
            // @id_change is an output parameter and is read only after ExecuteNonQuery. The cast
            // to long throws if the procedure leaves it unset, because the value would then be
            // DBNull.
            cmd.Parameters.Add("@id_change", SqlDbType.BigInt).Direction = ParameterDirection.Output;

            cmd.ExecuteNonQuery();

            stSUBJECT_CHANGE item = new stSUBJECT_CHANGE((long)cmd.Parameters["@id_change"].Value, id_subject, num_prot, date_prot);

            return item;
            }
        }
        /// <summary>
        /// The protocol date is sent as SqlDbType.Date. Fields change only after the database call
        /// succeeds.
        /// </summary>
        public void Update(long id_subject,string num_prot,DateTime date_prot)
        {
            using (SqlConnection dbConnection = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = dbConnection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "stSubChangeUpdate";

            // The row is chosen by ID, so Update cannot change id_change itself.
            cmd.Parameters.Add("@id_change", SqlDbType.BigInt).Value = ID;
            cmd.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id_subject;
            cmd.Parameters.Add("@num_protokol", SqlDbType.NVarChar).Value = num_prot;
            cmd.Parameters.Add("@date_protokol", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(date_prot);

            cmd.ExecuteNonQuery();
            }
            _id_subject = id_subject;
            _num_prot = num_prot;
            _date_prot = date_prot;
        }
        /// <summary>
        /// ID holds the id_change read in GetList or GetLast or returned by Add, and Delete and
        /// Update use it as their key.
        /// </summary>
        public long ID
        {
            get { return _id_change; }
        }
        public long ID_SUBJECT
        {
            get { return _id_subject; }
        }
        public string NUM_PROT
        {
            get { return _num_prot; }
        }
        public DateTime DATE_PROT
        {
            get { return _date_prot; }
        }
        /// <summary>
        /// Display text in the form "Протокол №&lt;number&gt; от &lt;date&gt;". An empty number or
        /// date still leaves its surrounding words in place.
        /// </summary>
        public string WAIT_PROT
        {
            get { return "Протокол №"+NUM_PROT+" от "+NullConvertor.DTtoSTR(DATE_PROT); }
        }
    }
}
