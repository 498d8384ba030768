/*
 * Reads, creates, updates and deletes a subject's certificate records through stored procedures,
 * with each call opening its own connection from Connections.GetNewConnectionDATA and disposing it
 * at the end of its using block. GetList builds objects from the rows for one subject id. Add
 * returns an object made from its arguments plus the id read from an output parameter. Update and
 * Delete act on the row named by the object's ID. GetSpravType turns the stored type code into
 * display text.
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
    /// <summary>
    /// A certificate held by a subject. The type is a numeric code shown through GetSpravType; num
    /// is kept only in memory.
    /// </summary>
    public class objSUBJECT_SPRAV
    {
        private Int64 _id_sprav = 0;
        private Int64 _id_subject = 0;
        private Int64 _sprav_type;
        private DateTime _date_start=new DateTime();
        private DateTime _date_end = new DateTime();
        private string _rez_str = string.Empty;
        private string _num = string.Empty;

        #region Конструктор

        /// <summary>
        /// The parameter order differs from the field order, with num fourth between the type and
        /// the dates, so callers must pass arguments in this order.
        /// </summary>
        public objSUBJECT_SPRAV(Int64 id_sprav, Int64 id_subject, Int64 sprav_type, string num, DateTime date_start, DateTime date_end, string rez_str)
        {
            this._id_sprav = id_sprav;
            this._id_subject = id_subject;
            this._date_start = date_start;
            this._date_end = date_end;
            this._rez_str = rez_str;
            this._sprav_type = sprav_type;
            this._num = num;
        }
        #endregion

        #region Процедуры работы с базой

        public static objSUBJECT_SPRAV[] GetList(Int64 id)
        {
            List<objSUBJECT_SPRAV> Resulting = new List<objSUBJECT_SPRAV>();

            using (SqlConnection connection = Connections.GetNewConnectionDATA())
            {
            SqlCommand command = connection.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "objSubSpravSelect";
            command.Parameters.Add("@ID_SUBJECT", SqlDbType.BigInt).Value = id;


            // The reader is in a using block and is also closed explicitly, and the connection
            // stays open until its own using block ends.
            using (SqlDataReader reader = command.ExecuteReader())
            {
            while (reader.Read())
            {
                // num is always filled with an empty string here because the select does not read
                // it, so a reloaded list loses any NUM set through Add or Update. The three Int64
                // casts throw if those columns come back NULL, while the dates go through
                // NullConvertor.DBToDateTime and rez_str becomes an empty string on DBNull.
                objSUBJECT_SPRAV storage = new objSUBJECT_SPRAV (
                (Int64)reader["id_sprav"],
                (Int64)reader["id_subject"],
                (Int64)reader["sprav_type"],
                "",
                NullConvertor.DBToDateTime(reader["date_start"]),
                NullConvertor.DBToDateTime(reader["date_end"]),
                reader["rez_str"].ToString());
                Resulting.Add(storage);
            }
            reader.Close();
            }
            }

            // With no rows for the subject, the result is an empty array, not null.
            return Resulting.ToArray();
        }
        /// <summary>
        /// Maps the certificate type code to the text shown to the user. 1 and 2 have labels, and
        /// any other code gives an empty string.
        /// </summary>
        public static string GetSpravType(Int64 type)
        {
            if (type == 1) return "Справка об отсутствии дисквалификации";
            else if (type == 2) return "Справка об отсутствии судимости";
            else return string.Empty;
        }
        /// <summary>
        /// Deletes by id alone and always returns true. Failures surface only as exceptions.
        /// </summary>
        public bool Delete()
        {
            using (SqlConnection connection = Connections.GetNewConnectionDATA())
            {
            SqlCommand command = connection.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "objSubSpravDelete";
            command.Parameters.Add("@ID_sprav", SqlDbType.BigInt).Value = this.ID;
            command.ExecuteNonQuery();
            }

            return true;
        }

        /// <summary>
        /// num is not sent to objSubSpravAdd. It exists only in the returned object.
        /// </summary>
        public static objSUBJECT_SPRAV Add(Int64 id_subject, Int64 sprav_type, string num,  DateTime date_start, DateTime date_end, string rez_str)
        {
            using (SqlConnection connection = Connections.GetNewConnectionDATA())
            {
            SqlCommand command = connection.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "objSubSpravAdd";
            command.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id_subject;
            // SqlDbType.Date keeps only the date part, while the returned object keeps the full
            // value it was given. For example, 3 June at 10:45 is stored as 3 June, and the two
            // differ until the list is reloaded.
            command.Parameters.Add("@date_start", SqlDbType.Date).Value = date_start;
            command.Parameters.Add("@date_end", SqlDbType.Date).Value = date_end;
            command.Parameters.Add("@rez_str", SqlDbType.NVarChar).Value = rez_str;
            command.Parameters.Add("@sprav_type", SqlDbType.BigInt).Value = sprav_type;
            // The new id comes back through this output parameter, and the cast below throws if
            // the procedure leaves it unset.
            command.Parameters.Add("@id_sprav", SqlDbType.BigInt).Direction = ParameterDirection.Output;
            command.ExecuteNonQuery();

            objSUBJECT_SPRAV storage = new objSUBJECT_SPRAV(
                (Int64)command.Parameters["@id_sprav"].Value, id_subject,sprav_type,num, date_start, date_end, rez_str);

            return storage;
            }
        }
        /// <summary>
        /// num is kept in memory only. The stored procedure receives every other field.
        /// </summary>
        public void Update( Int64 id_subject, Int64 sprav_type,string num,  DateTime date_start,DateTime date_end,string rez_str)
        {
            using (SqlConnection connection = Connections.GetNewConnectionDATA())
            {
            SqlCommand command = connection.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "objSubSpravUpdate";
            // The row is found by this.ID, so the object must come from GetList or Add for the
            // update to reach an existing row.
            command.Parameters.Add("@id_sprav", SqlDbType.BigInt).Value = this.ID;
            command.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id_subject;
            command.Parameters.Add("@date_start", SqlDbType.Date).Value = date_start;
            command.Parameters.Add("@date_end", SqlDbType.Date).Value = date_end;
            command.Parameters.Add("@rez_str", SqlDbType.NVarChar).Value = rez_str;
            command.Parameters.Add("@sprav_type", SqlDbType.BigInt).Value = sprav_type;
            command.ExecuteNonQuery();
            }

            // The fields are assigned only after ExecuteNonQuery returns, so an exception leaves
            // the object holding its old values.
            this._id_subject = id_subject;
            this._date_start = date_start;
            this._date_end = date_end;
            this._rez_str = rez_str;
            this._sprav_type = sprav_type;
            this._num = num;
        }

        #endregion
        /// <summary>
        /// ID and ID_SUBJECT have no setters, so ID_SUBJECT changes only through Update. The
        /// setters below change only the object in memory.
        /// </summary>
        public Int64 ID { get { return _id_sprav; } }
        public Int64 ID_SUBJECT { get { return _id_subject; } }
        public DateTime DATE_START { set { _date_start = value; } get { return _date_start; } }
        public DateTime DATE_END { set { _date_end = value; } get { return _date_end; } }
        public string REZ_STR { set { _rez_str = value; } get { return _rez_str; } }
        public string NUM { set { _num = value; } get { return _num; } }
        public Int64 SPRAV_TYPE { set { _sprav_type = value; } get { return _sprav_type; } }
    }
}
