/*
 * Stores rows that join a subject id to a second subject id, with a protocol number, a protocol
 * date and a work id, through four stored procedures. GetList and GetLast read rows by subject id.
 * Add inserts a row and builds the object from the id that the procedure returns in an output
 * parameter. Update writes the row first and then copies the arguments into the fields, and Delete
 * removes the row by the object's ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;

namespace soltaRix
{
    public class stSUBJECT_RUK
    {
        private long _id_ruk;
        private long _id_work;
        private long _id_subject;
        private long _id_subject_ruk;
        private string _num_prot;
        private DateTime _date_prot;
        /// <summary>
        /// The parameter order differs from the field order, with id_work last. Callers must follow
        /// this signature, because the four long parameters would accept a swapped argument without
        /// any error.
        /// </summary>
        public stSUBJECT_RUK(long id_ruk, long id_subject,long id_subject_ruk, string num_prot, DateTime date_prot,long id_work)
        {
            _id_ruk = id_ruk;
            _id_work = id_work;
            _id_subject = id_subject;
            _id_subject_ruk = id_subject_ruk;
            _num_prot = num_prot;
            _date_prot = date_prot;
        }
        public static stSUBJECT_RUK[] GetList(long id)
        {
            List<stSUBJECT_RUK> intList = new List<stSUBJECT_RUK>();

            using (SqlConnection dbConnection = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = dbConnection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "stSubRukSelect";

            cmd.Parameters.Add("@ID_SUBJECT", SqlDbType.BigInt).Value = id;

            SqlDataReader dr = cmd.ExecuteReader();

            while (dr.Read())
            {
                // The three id columns are cast straight to long and throw on DBNull. id_work goes
                // through NullConvertor.DBToInt64, and num_protokol uses ToString, which gives an
                // empty string for DBNull.
                stSUBJECT_RUK item = new stSUBJECT_RUK((long)dr["id_ruk"], (long)dr["id_subject"],(long) dr["id_subject_ruk"], dr["num_protokol"].ToString(), NullConvertor.DBToDateTime(dr["date_protokol"]),NullConvertor.DBToInt64(dr["id_work"]));
                intList.Add(item);
            }
            dr.Close();
            }
            return intList.ToArray();
        }
        /// <summary>
        /// Reads the same procedure as GetList, and each row overwrites item, so the object from
        /// the final row is returned. It returns null when no rows come back.
        /// </summary>
        public static stSUBJECT_RUK GetLast(long id)
        {
            stSUBJECT_RUK item = null;

            using (SqlConnection dbConnection = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = dbConnection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "stSubRukSelect";

            cmd.Parameters.Add("@ID_SUBJECT", SqlDbType.BigInt).Value = id;

            SqlDataReader dr = cmd.ExecuteReader();

            while (dr.Read())
            {
                item = new stSUBJECT_RUK((long)dr["id_ruk"], (long)dr["id_subject"], (long)dr["id_subject_ruk"], dr["num_protokol"].ToString(), NullConvertor.DBToDateTime(dr["date_protokol"]), NullConvertor.DBToInt64(dr["id_work"]));
               
            }
            dr.Close();
            }
            return item;
        }
        /// <summary>
        /// Deletes by this object's ID through stSubRukDelete and returns true once ExecuteNonQuery
        /// completes without throwing. The object itself is not changed.
        /// </summary>
        public Boolean Delete()
        {
            using (SqlConnection dbConnection = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = dbConnection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "stSubRukDelete";

            cmd.Parameters.Add("@ID_ruk", SqlDbType.BigInt).Value = ID;

            cmd.ExecuteNonQuery();
            }
            return true;
        }
        /// <summary>
        /// Inserts through stSubRukAdd and returns a new object rather than changing any existing
        /// one. The return sits inside the using block, so the connection is disposed only after
        /// the object is built.
        /// </summary>
        public static stSUBJECT_RUK Add( long id_subject,long id_subject_ruk, string num_prot, DateTime date_prot,long id_work)
        {
            using (SqlConnection dbConnection = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = dbConnection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "stSubRukAdd";

            cmd.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id_subject;
            cmd.Parameters.Add("@id_subject_ruk", SqlDbType.BigInt).Value = id_subject_ruk;
            cmd.Parameters.Add("@id_work", SqlDbType.BigInt).Value = id_work;
            cmd.Parameters.Add("@num_protokol", SqlDbType.NVarChar).Value = num_prot;
            cmd.Parameters.Add("@date_protokol", SqlDbType.Date).Value =  NullConvertor.DateTimeToDB(date_prot);
            // The procedure must fill @id_ruk. Its value is cast to long after the call, so a
            // DBNull value left there makes the cast throw.
            cmd.Parameters.Add("@id_ruk", SqlDbType.BigInt).Direction = ParameterDirection.Output;

            cmd.ExecuteNonQuery();

            // Uses the caller's date_prot unchanged in the returned object, even though the
            // database stores it as a Date without the time of day.
            stSUBJECT_RUK item = new stSUBJECT_RUK((long)cmd.Parameters["@id_ruk"].Value, id_subject,id_subject_ruk, num_prot, date_prot, id_work);

            return item;
            }
        }
        /// <summary>
        /// Writes to the row keyed by this instance's ID and then copies all five arguments into
        /// the fields. If ExecuteNonQuery throws, the fields keep their old values.
        /// </summary>
        public void Update(long id_subject, long id_subject_ruk, string num_prot, DateTime date_prot,long id_work)
        {
            using (SqlConnection dbConnection = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = dbConnection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "stSubRukUpdate";

            cmd.Parameters.Add("@id_ruk", SqlDbType.BigInt).Value = ID;
            cmd.Parameters.Add("@id_work", SqlDbType.BigInt).Value = id_work;
            cmd.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id_subject;
            cmd.Parameters.Add("@id_subject_ruk", SqlDbType.BigInt).Value = id_subject_ruk; 
            cmd.Parameters.Add("@num_protokol", SqlDbType.NVarChar).Value = num_prot;
            cmd.Parameters.Add("@date_protokol", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(date_prot);
            cmd.ExecuteNonQuery();
            }
            _id_subject = id_subject;
            _id_subject_ruk = id_subject_ruk;
            _num_prot = num_prot;
            _date_prot = date_prot;
            _id_work = id_work;
        }
        public long ID
        {
            get { return _id_ruk; }
        }
        public long ID_SUBJECT
        {
            get { return _id_subject; }
        }
        public long ID_WORK
        {
            get { return _id_work; }
        }
        public long ID_SUBJECT_RUK
        {
            get { return _id_subject_ruk; }
        }
        public string NUM_PROT
        {
            get { return _num_prot; }
        }
        public DateTime DATE_PROT
        {
            get { return _date_prot; }
        }
        
    }
}
