/*
 * Holds one record tied to a subject, made of a name and three dates, and loads, adds, changes and
 * deletes such records through stored procedures. GetList builds an instance from each row
 * returned for a subject id, and Add inserts a row and returns an instance carrying the key the
 * procedure assigns. Update and Delete address the row by this instance's ID. Each database call
 * gets a fresh connection from Connections.GetNewConnectionDATA, and the using block disposes it
 * when the call is done.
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
    public class objSUBJECT_STAG
    {
        /// <summary>
        /// Key of the row, set only in the constructor; Update and Delete read it through ID.
        /// </summary>
        private Int64 _id_stag = 0;
        private Int64 _id_subject = 0;
        private string _name_sro = string.Empty;
        /// <summary>
        /// The date fields default to DateTime.MinValue until the constructor runs.
        /// </summary>
        private DateTime _date_start=new DateTime();
        private DateTime _date_end = new DateTime();
        private DateTime _date_zak = new DateTime();

        #region Конструктор

        /// <summary>
        /// Copies the arguments into the fields without any checks.
        /// </summary>
        public objSUBJECT_STAG(Int64 id_stag, Int64 id_subject, 
                string name_sro, DateTime date_start, DateTime date_end,  DateTime date_zak)
        {
            this._id_stag = id_stag;
            this._id_subject = id_subject;
            this._name_sro = name_sro;
            this._date_start = date_start;
            this._date_end = date_end;
            this._date_zak = date_zak;
        }
        #endregion

        #region Процедуры работы с базой

        /// <summary>
        /// Returns all records of one subject, or an empty array when there are none. The id
        /// argument is the subject key.
        /// </summary>
        public static objSUBJECT_STAG[] GetList(Int64 id)
        {
            List<objSUBJECT_STAG> Resulting = new List<objSUBJECT_STAG>();

            using (SqlConnection connection = Connections.GetNewConnectionDATA())
            {
            SqlCommand command = connection.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "objSubStagSelect";
            command.Parameters.Add("@ID_SUBJECT", SqlDbType.BigInt).Value = id;


            SqlDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                // id_stag and id_subject are cast directly and throw InvalidCastException on NULL.
                // NAME_SRO uses ToString, so a NULL name becomes an empty string. The dates go
                // through NullConvertor.DBToDateTime.
                objSUBJECT_STAG storage = new objSUBJECT_STAG (
                (Int64)reader["id_stag"],
                (Int64)reader["id_subject"],
                reader["NAME_SRO"].ToString(),
                NullConvertor.DBToDateTime(reader["date_start"]),
                NullConvertor.DBToDateTime(reader["date_end"]),
                NullConvertor.DBToDateTime(reader["date_zak"]));
                Resulting.Add(storage);
            }
            reader.Close();
            }

            return Resulting.ToArray();
        }
        


        /// <summary>
        /// Deletes the row with this ID and returns true whenever ExecuteNonQuery does not throw.
        /// The instance's fields are left as they were.
        /// </summary>
        public bool Delete()
        {
            using (SqlConnection connection = Connections.GetNewConnectionDATA())
            {
            SqlCommand command = connection.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "objSubStagDelete";
            command.Parameters.Add("@ID_Stag", SqlDbType.BigInt).Value = this.ID;
            command.ExecuteNonQuery();
            }

            return true;
        }

        /// <summary>
        /// The dates are sent as SqlDbType.Date, so their time of day is not stored, while the
        /// returned instance keeps the DateTime values exactly as they were passed.
        /// </summary>
        public static objSUBJECT_STAG Add(Int64 id_subject, 
                string name_sro, DateTime date_start, DateTime date_end, DateTime date_zak)
        {
            using (SqlConnection connection = Connections.GetNewConnectionDATA())
            {
            SqlCommand command = connection.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "objSubStagAdd";
            command.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id_subject;
            command.Parameters.Add("@name_sro", SqlDbType.NVarChar).Value = name_sro;
            command.Parameters.Add("@date_start", SqlDbType.Date).Value = date_start;
            command.Parameters.Add("@date_end", SqlDbType.Date).Value = date_end;
            command.Parameters.Add("@date_zak", SqlDbType.Date).Value = date_zak;
            // The procedure fills this parameter, and the cast below throws InvalidCastException
            // if it comes back as DBNull.
            command.Parameters.Add("@id_stag", SqlDbType.BigInt).Direction = ParameterDirection.Output;
            command.ExecuteNonQuery();

            objSUBJECT_STAG storage = new objSUBJECT_STAG(
                (Int64)command.Parameters["@id_stag"].Value, id_subject, name_sro, date_start, date_end, date_zak);

            return storage;
            }
        }
        /// <summary>
        /// Sends all values for the row with this ID, then copies them into the fields.
        /// </summary>
        public void Update( Int64 id_subject, 
                string name_sro,DateTime date_start,DateTime date_end,DateTime date_zak)
        {
            using (SqlConnection connection = Connections.GetNewConnectionDATA())
            {
            SqlCommand command = connection.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "objSubStagUpdate";
            command.Parameters.Add("@id_stag", SqlDbType.BigInt).Value = this.ID;
            command.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id_subject;
            command.Parameters.Add("@name_sro", SqlDbType.NVarChar).Value = name_sro;
            command.Parameters.Add("@date_start", SqlDbType.Date).Value = date_start;
            command.Parameters.Add("@date_end", SqlDbType.Date).Value = date_end;
            command.Parameters.Add("@date_zak", SqlDbType.Date).Value = date_zak;
            command.ExecuteNonQuery();
            }

            // The fields change only after ExecuteNonQuery succeeds. If that call throws, the
            // instance keeps its old values.
            this._id_subject = id_subject;
            this._name_sro = name_sro;
            this._date_start = date_start;
            this._date_end = date_end;
            this._date_zak = date_zak;
        }

        #endregion
        /// <summary>
        /// ID and ID_SUBJECT are read-only. The other setters change only the in-memory copy until
        /// Update is called.
        /// </summary>
        public Int64 ID { get { return _id_stag; } }
        public Int64 ID_SUBJECT { get { return _id_subject; } }
        public string NAME_SRO { set { _name_sro = value; } get { return _name_sro; } }
        public DateTime DATE_START { set { _date_start = value; } get { return _date_start; } }
        public DateTime DATE_END { set { _date_end = value; } get { return _date_end; } }
        public DateTime DATE_ZAK { set { _date_zak = value; } get { return _date_zak; } }
    }
}
