/*
 * Holds one complaint record tied to a subject and moves it to and from the database through
 * stored procedures. Each static GetList gets its own connection from
 * Connections.GetNewConnectionDATA, runs a select procedure for one subject id and turns every
 * returned row into an instance, in row order. Add inserts a record and builds the instance from
 * its arguments plus the key the procedure hands back. Update and Delete act on the row named by
 * this instance's ID. The property setters change only the in-memory copy, and nothing reaches the
 * database until Update is called with the new values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
//Карта ПК КИ

namespace soltaRix
{
    public class objSUBJECT_JALOB
    {
        /// <summary>
        /// Key of the row. It is set only by the constructor, so Update and Delete always address
        /// the row this instance was loaded or created with.
        /// </summary>
        private Int64 _id_jalob = 0;
        private Int64 _id_subject = 0;
        private string _num_in = string.Empty;
        /// <summary>
        /// The DateTime fields start as DateTime.MinValue (new DateTime()) until the constructor
        /// overwrites them.
        /// </summary>
        private DateTime _date_in = new DateTime();
        private string _num_out = string.Empty;
        private DateTime _date_out = new DateTime();
        private string _owner_in = string.Empty;
        private string _desc_in = string.Empty;
        private DateTime _date_end = new DateTime();
        private string _rez_str = string.Empty;
        private Int64 _rez_type = 0;
        private int _pr_type = 0;
        private int _pr_mail = 0;
        #region Конструктор

        /// <summary>
        /// Copies every argument into its field without checking it, so a null string or
        /// DateTime.MinValue is kept as it is.
        /// </summary>
        public objSUBJECT_JALOB(Int64 id_jalob, Int64 id_subject, string num_in, DateTime date_in, string num_out, DateTime date_out, string owner_in, string desc_in, DateTime date_end, string rez_str, Int64 rez_type, int pr_type, int pr_mail)
        {
            this._id_jalob = id_jalob;
            this._id_subject = id_subject;
            this._num_in = num_in;
            this._date_in = date_in;
            this._num_out = num_out;
            this._date_out = date_out;
            this._owner_in = owner_in;
            this._desc_in = desc_in;
            this._date_end = date_end;
            this._rez_str = rez_str;
            this._rez_type = rez_type;
            this._pr_type =pr_type;
            this._pr_mail = pr_mail;
        }
        #endregion
        /// <summary>
        /// Builds the display text from the incoming number and date, joined by the literal " от ".
        /// The date text comes from NullConvertor.DTtoSTR.
        /// </summary>
        public override string ToString()
        {
            return _num_in + " от " + NullConvertor.DTtoSTR(_date_in);
        }
        #region Процедуры работы с базой

        /// <summary>
        /// Returns all complaints of one subject as an array, and an empty result set yields an
        /// empty array rather than null. The id argument is the subject key, not a complaint key.
        /// </summary>
        public static objSUBJECT_JALOB[] GetList(Int64 id)
        {
            List<objSUBJECT_JALOB> Resulting = new List<objSUBJECT_JALOB>();

            using (SqlConnection connection = Connections.GetNewConnectionDATA())
            {
            SqlCommand command = connection.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "objSubJalobSelect";
            command.Parameters.Add("@ID_SUBJECT", SqlDbType.BigInt).Value = id;


            // ExecuteReader throws InvalidOperationException unless the connection is open, and no
            // Open call is made here, so the connection must come back from GetNewConnectionDATA
            // already open.
            SqlDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                // id_jalob and id_subject are cast directly, so a NULL or non-bigint value there
                // throws InvalidCastException. Num_in, owner_in, desc_in and rez_str use ToString,
                // which turns a database NULL (DBNull) into an empty string. The other columns go
                // through NullConvertor helpers.
                objSUBJECT_JALOB storage = new objSUBJECT_JALOB (
                (Int64)reader["id_jalob"],
                (Int64)reader["id_subject"],
                reader["Num_in"].ToString(),
                NullConvertor.DBToDateTime(reader["date_in"]),
                NullConvertor.ToString(reader["Num_out"]),
                NullConvertor.DBToDateTime(reader["date_out"]),
                reader["owner_in"].ToString(),
                reader["desc_in"].ToString(),
                NullConvertor.DBToDateTime(reader["date_end"]),
                reader["rez_str"].ToString(), 
                NullConvertor.DBToInt64(reader["rez_type"]),
                NullConvertor.DBToInt(reader["pr_type"]),
                NullConvertor.DBToInt(reader["pr_mail"])
                );
                Resulting.Add(storage);
            }
            reader.Close();
            }

            return Resulting.ToArray();
        }
        
        /// <summary>
        /// Uses the same row mapping as the one-argument GetList, but the rows come from a
        /// procedure that also takes a date range.
        /// </summary>
        public static objSUBJECT_JALOB[] GetList(Int64 id, DateTime start, DateTime stop)
        {
            List<objSUBJECT_JALOB> Resulting = new List<objSUBJECT_JALOB>();

            using (SqlConnection connection = Connections.GetNewConnectionDATA())
            {
            SqlCommand command = connection.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "objSubJalobSelectPeriod";
            command.Parameters.Add("@ID_SUBJECT", SqlDbType.BigInt).Value = id;
            // Only the calendar date is sent, because .Date drops the time of day. For example, a
            // start at 14:30 and a stop at 09:00 both reach the procedure as midnight of their
            // days. Whether the stop day itself is included is decided by the procedure.
            command.Parameters.Add("@date_start", SqlDbType.DateTime).Value = start.Date;
            command.Parameters.Add("@date_stop", SqlDbType.DateTime).Value = stop.Date;


            SqlDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                objSUBJECT_JALOB storage = new objSUBJECT_JALOB (
                (Int64)reader["id_jalob"],
                (Int64)reader["id_subject"],
                reader["Num_in"].ToString(),
                NullConvertor.DBToDateTime(reader["date_in"]),
                NullConvertor.ToString(reader["Num_out"]),
                NullConvertor.DBToDateTime(reader["date_out"]),
                reader["owner_in"].ToString(),
                reader["desc_in"].ToString(),
                NullConvertor.DBToDateTime(reader["date_end"]),
                reader["rez_str"].ToString(),
                NullConvertor.DBToInt64(reader["rez_type"]), 
                NullConvertor.DBToInt(reader["pr_type"]),
                NullConvertor.DBToInt(reader["pr_mail"])
                );
                Resulting.Add(storage);
            }
            reader.Close();
            }

            return Resulting.ToArray();
        }


        /// <summary>
        /// Removes this complaint's row by ID and returns true whenever ExecuteNonQuery returns; a
        /// failure surfaces as an exception instead. The instance's fields are left unchanged after
        /// the delete.
        /// </summary>
        public bool Delete()
        {
            using (SqlConnection connection = Connections.GetNewConnectionDATA())
            using (SqlCommand command = connection.CreateCommand())
            {
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "objSubJalobDelete";
            command.Parameters.Add("@ID_jalob", SqlDbType.BigInt).Value = this.ID;
            command.ExecuteNonQuery();
            }

            return true;
        }

        /// <summary>
        /// Inserts a new complaint and returns an instance for it. The dates are sent as
        /// SqlDbType.Date, so their time of day is not stored, while the returned object keeps the
        /// full DateTime values that were passed in.
        /// </summary>
        public static objSUBJECT_JALOB Add(Int64 id_subject, string num_in,DateTime date_in, string num_out, DateTime date_out, string owner_in, string desc_in, DateTime date_end, string rez_str, Int64 rez_type, int pr_type, int pr_mail)
        {
            using (SqlConnection connection = Connections.GetNewConnectionDATA())
            {
            SqlCommand command = connection.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "objSubJalobAdd";
            command.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id_subject;
            command.Parameters.Add("@num_in", SqlDbType.NVarChar).Value = num_in;
            command.Parameters.Add("@date_in", SqlDbType.Date).Value = date_in;
            command.Parameters.Add("@date_end", SqlDbType.Date).Value = date_end;
            command.Parameters.Add("@num_out", SqlDbType.NVarChar).Value = num_out;
            command.Parameters.Add("@date_out", SqlDbType.Date).Value = date_out;
            command.Parameters.Add("@owner_in", SqlDbType.NVarChar).Value = owner_in;
            command.Parameters.Add("@desc_in", SqlDbType.NVarChar).Value = desc_in;
            command.Parameters.Add("@rez_str", SqlDbType.NVarChar).Value = rez_str;
            command.Parameters.Add("@rez_type", SqlDbType.BigInt).Value = rez_type;
            command.Parameters.Add("@pr_type", SqlDbType.Int).Value = pr_type;
            command.Parameters.Add("@pr_mail", SqlDbType.Int).Value = pr_mail;
            // This output parameter is filled by the procedure with the new key, and it is read
            // only after ExecuteNonQuery returns.
            command.Parameters.Add("@id_jalob", SqlDbType.BigInt).Direction = ParameterDirection.Output;
            command.ExecuteNonQuery();

            // The (Int64) cast throws InvalidCastException if the procedure leaves @id_jalob as
            // DBNull.
            objSUBJECT_JALOB storage = new objSUBJECT_JALOB(
                (Int64)command.Parameters["@id_jalob"].Value, id_subject, num_in, date_in, num_out, date_out, owner_in, desc_in, date_end, rez_str,rez_type,pr_type, pr_mail);

            return storage;
            }
        }
        /// <summary>
        /// Writes the given values to the row with this instance's ID, then copies them into the
        /// fields. ID itself never changes.
        /// </summary>
        public void Update( Int64 id_subject, string num_in,DateTime date_in, string num_out,DateTime date_out, string owner_in,string desc_in,DateTime date_end,string rez_str,Int64 rez_type,int pr_type, int pr_mail)
        {
            using (SqlConnection connection = Connections.GetNewConnectionDATA())
            {
            SqlCommand command = connection.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "objSubJalobUpdate";
            command.Parameters.Add("@id_jalob", SqlDbType.BigInt).Value = this.ID;
            command.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id_subject;
            command.Parameters.Add("@num_out", SqlDbType.NVarChar).Value = num_out;
            command.Parameters.Add("@date_out", SqlDbType.Date).Value = date_out;
            command.Parameters.Add("@num_in", SqlDbType.NVarChar).Value = num_in;
            command.Parameters.Add("@date_in", SqlDbType.Date).Value = date_in;
            command.Parameters.Add("@date_end", SqlDbType.Date).Value = date_end;
            command.Parameters.Add("@owner_in", SqlDbType.NVarChar).Value = owner_in;
            command.Parameters.Add("@desc_in", SqlDbType.NVarChar).Value = desc_in;
            command.Parameters.Add("@rez_str", SqlDbType.NVarChar).Value = rez_str;
            command.Parameters.Add("@rez_type", SqlDbType.BigInt).Value = rez_type;
            command.Parameters.Add("@pr_type", SqlDbType.Int).Value = pr_type;
            command.Parameters.Add("@pr_mail", SqlDbType.Int).Value = pr_mail;
            command.ExecuteNonQuery();
            }

            // The fields are overwritten only after ExecuteNonQuery succeeds. If that call throws,
            // the instance keeps its previous values.
            this._id_subject = id_subject;
            this._num_in = num_in;
            this._date_in = date_in;
            this._owner_in = owner_in;
            this._desc_in = desc_in;
            this._date_end = date_end;
            this._rez_str = rez_str;
            this._rez_type = rez_type;
            this._pr_type = pr_type;
            this._pr_mail = pr_mail;
            this._num_out = num_out;
            this._date_out = date_out;
        }

        #endregion
        /// <summary>
        /// The key and the subject are read-only here; the subject can change only through Update.
        /// </summary>
        public Int64 ID { get { return _id_jalob; } }
        public Int64 ID_SUBJECT { get { return _id_subject; } }
        /// <summary>
        /// The setters from here on change only the in-memory value. To store a change, pass the
        /// values to Update.
        /// </summary>
        public string NUM_IN{ set { _num_in = value; } get { return _num_in; } }
        public DateTime DATE_IN { set { _date_in = value; } get { return _date_in; } }
        public string NUM_OUT { set { _num_out = value; } get { return _num_out; } }
        public DateTime DATE_OUT { set { _date_out = value; } get { return _date_out; } }
        public string OWNER_IN { set { _owner_in = value; } get { return _owner_in; } }
        public string DESC_IN { set { _desc_in = value; } get { return _desc_in; } }
        public DateTime DATE_END { set { _date_end = value; } get { return _date_end; } }
        public string REZ_STR { set { _rez_str = value; } get { return _rez_str; } }
        public Int64 REZ_TYPE { set { _rez_type = value; } get { return _rez_type; } }
        public int PR_TYPE { set { _pr_type = value; } get { return _pr_type; } }
        public int PR_MAIL { set { _pr_mail = value; } get { return _pr_mail; } }
    }
}
