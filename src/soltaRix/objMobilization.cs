/*
 * Wraps one row of the mobilization table, linked to a subject by its id, and maps it to four
 * stored procedures: tbMobilizationSelect, tbMobilizationAdd, tbMobilizationUpdate and
 * tbMobilizationDelete. GetSUBJECT and Add build instances that carry a database id, while the
 * constructor alone only stores the values it is given. Each database method gets its own
 * connection from Connections.GetNewConnectionDATA and disposes it before returning, so calls
 * share no connection state. Update and the instance Delete act on the row named by the stored
 * _id, so the instance must hold a real key before they are used.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data;

namespace soltaRix
{
    /// <summary>
    /// Объект заведончий мобилизацию
    /// </summary>
    public class objMobilization
    {
        /// <summary>
        /// Database key of this row, set only by the constructor; Update and the instance Delete
        /// use it to address the row.
        /// </summary>
        private long _id;
        /// <summary>
        /// Key of the subject the row belongs to; Update sends this stored value, so the owning
        /// subject cannot be changed through Update.
        /// </summary>
        private long _id_subject;
        private string _f_subject;
        private string _i_subject;
        private string _o_subject;
        private string _telephone;
        private string _email;
        private string _address;
        /// <summary>
        /// Date range of the record; it is read through NullConvertor.DBToDateTime and written back
        /// through NullConvertor.DateTimeToDB.
        /// </summary>
        private DateTime _date_begin;
        private DateTime _date_end;
        /// <summary>
        /// Конструктор класса
        /// </summary>
        public objMobilization(
            long id, 
            long id_subject, 
            string f_subject, 
            string i_subject, 
            string o_subject,  
            string telephone, 
            string email,
            string address,
            DateTime date_begin, 
            DateTime date_end)
        {
            // Values are stored as given, with no validation or database access; the ID is
            // whatever the caller passes.
            _id_subject = id_subject;
            _f_subject = f_subject;
            _i_subject = i_subject;
            _o_subject = o_subject;
            _telephone = telephone;
            _email = email;
            _address = address;
            _date_begin = date_begin;
            _date_end = date_end;
            _id = id;
        }
        /// <summary>
        /// Список объетов по подписанту
        /// </summary>
        /// <param name="id_subject"></param>
        /// <returns></returns>
        public static List<objMobilization> GetSUBJECT(long id_subject)
        {
            // Stays empty when the procedure returns no rows, so callers receive an empty list
            // rather than null.
            List<objMobilization> ret = new List<objMobilization>();
            using (SqlConnection Connection = Connections.GetNewConnectionDATA())
            {
            SqlCommand curCommand = Connection.CreateCommand();
            curCommand.CommandType = CommandType.StoredProcedure;
            curCommand.CommandText = "tbMobilizationSelect";
            curCommand.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id_subject;
            // Rows are turned into objects one by one while the connection is still open; the
            // reader and the connection are both disposed when their using blocks end.
            using (SqlDataReader curReader = curCommand.ExecuteReader())
            {
            while (curReader.Read())
            {
                // The (long) casts need a non-null bigint in Id and Id_subject, and a DBNull or
                // another type there throws InvalidCastException; the text and date columns go
                // through NullConvertor first instead.
                ret.Add(new objMobilization(
                    (long)curReader["Id"],
                    (long)curReader["Id_subject"],
                    NullConvertor.ToString(curReader["f_subject"]),
                    NullConvertor.ToString(curReader["i_subject"]),
                    NullConvertor.ToString(curReader["o_subject"]),
                    NullConvertor.ToString(curReader["telephone"]),
                    NullConvertor.ToString(curReader["email"]),
                    NullConvertor.ToString(curReader["address"]),
                    NullConvertor.DBToDateTime(curReader["date_begin"]),
                    NullConvertor.DBToDateTime(curReader["date_end"])));
            }
            curReader.Close();
            }
            }
            return ret;
        }
        /// <summary>
        /// Добавление объекта
        /// </summary>
        public static objMobilization Add(
            long id_subject,
            string f_subject,
            string i_subject,
            string o_subject,
            string telephone,
            string email,
            string address,
            DateTime date_begin,
            DateTime date_end)
        {
            using (SqlConnection Connection = Connections.GetNewConnectionDATA())
            {
            SqlCommand curCommand = Connection.CreateCommand();
            curCommand.CommandType = CommandType.StoredProcedure;
            curCommand.CommandText = "tbMobilizationAdd";
            curCommand.Parameters.Add("@F_subject", SqlDbType.NVarChar).Value = f_subject;
            curCommand.Parameters.Add("@I_subject", SqlDbType.NVarChar).Value = i_subject;
            curCommand.Parameters.Add("@O_subject", SqlDbType.NVarChar).Value = o_subject;
            curCommand.Parameters.Add("@telephone", SqlDbType.NVarChar).Value = telephone;
            curCommand.Parameters.Add("@email", SqlDbType.NVarChar).Value = email;
            curCommand.Parameters.Add("@address", SqlDbType.NVarChar).Value = address;
            // Both dates pass through DateTimeToDB and are sent as NVarChar parameters; the text
            // fields are sent exactly as the caller gave them.
            curCommand.Parameters.Add("@date_begin", SqlDbType.NVarChar).Value = NullConvertor.DateTimeToDB(date_begin);
            curCommand.Parameters.Add("@date_end", SqlDbType.NVarChar).Value = NullConvertor.DateTimeToDB(date_end);
            curCommand.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id_subject;
            // @id is an output parameter filled by tbMobilizationAdd, and its value can be read
            // only after ExecuteNonQuery has run.
            curCommand.Parameters.Add("@id", SqlDbType.BigInt).Direction = ParameterDirection.Output;
            curCommand.ExecuteNonQuery();
            // The returned instance is built from the caller's arguments plus the new key and is
            // not re-read from the table, so it reflects the arguments; the (long) cast throws if
            // @id comes back as DBNull.
            objMobilization newobj = new objMobilization((long)curCommand.Parameters["@id"].Value, id_subject, f_subject, i_subject, o_subject, telephone, email, address, date_begin, date_end);
            return newobj;
            }
        }
        /// <summary>
        /// Обновление объекта
        /// </summary>
        public void Update(
            string f_subject,
            string i_subject,
            string o_subject,
            string telephone,
            string email,
            string address,
            DateTime date_begin,
            DateTime date_end)
        {
            using (SqlConnection Connection = Connections.GetNewConnectionDATA())
            {
            SqlCommand curCommand = Connection.CreateCommand();
            curCommand.CommandType = CommandType.StoredProcedure;
            curCommand.CommandText = "tbMobilizationUpdate";
            curCommand.Parameters.Add("@F_subject", SqlDbType.NVarChar).Value = f_subject;
            curCommand.Parameters.Add("@I_subject", SqlDbType.NVarChar).Value = i_subject;
            curCommand.Parameters.Add("@O_subject", SqlDbType.NVarChar).Value = o_subject;
            curCommand.Parameters.Add("@telephone", SqlDbType.NVarChar).Value = telephone;
            curCommand.Parameters.Add("@email", SqlDbType.NVarChar).Value = email;
            curCommand.Parameters.Add("@address", SqlDbType.NVarChar).Value = address;
            curCommand.Parameters.Add("@date_begin", SqlDbType.NVarChar).Value = NullConvertor.DateTimeToDB(date_begin);
            curCommand.Parameters.Add("@date_end", SqlDbType.NVarChar).Value = NullConvertor.DateTimeToDB(date_end);
            // The row is identified by the stored _id together with the stored _id_subject, not by
            // any argument.
            curCommand.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = _id_subject;
            curCommand.Parameters.Add("@id", SqlDbType.BigInt).Value = _id;
            curCommand.ExecuteNonQuery();
            }
            // Fields change only after ExecuteNonQuery returns; if the call throws, the instance
            // keeps its previous values.
            _f_subject = f_subject;
            _i_subject = i_subject;
            _o_subject = o_subject;
            _telephone = telephone;
            _email = email;
            _address = address;
            _date_begin = date_begin;
            _date_end = date_end;
        }
        /// <summary>
        /// Удаление объекта
        /// </summary>
        /// <returns></returns>
        public static bool Delete(long id)
        {
            using (SqlConnection Connection = Connections.GetNewConnectionDATA())
            {
            SqlCommand curCommand = Connection.CreateCommand();
            curCommand.CommandType = CommandType.StoredProcedure;
            curCommand.CommandText = "tbMobilizationDelete";
            curCommand.Parameters.Add("@ID", SqlDbType.BigInt).Value = id;
            curCommand.ExecuteNonQuery();
            }
            // Returns true whenever ExecuteNonQuery completes, whether or not a row matched the
            // id; a database error surfaces as an exception rather than as false.
            return true;
        }
        /// <summary>
        /// Удаление объекта
        /// </summary>
        /// <returns></returns>
        public bool Delete()
        {
            // Deletes the row by the stored id; the instance itself keeps all its values
            // afterwards.
            return Delete(_id);
        }
        /// <summary>
        /// ID
        /// </summary>
        public long ID
        {
            get { return _id; }
        }
        /// <summary>
        /// ID_SUBJECT
        /// </summary>
        public long ID_SUBJECT
        {
            get { return _id_subject; }
        }
        /// <summary>
        /// F_subject
        /// </summary>
        public string F_Subject
        {
            get { return _f_subject; }
        }
        /// <summary>
        /// I_subject
        /// </summary>
        public string I_Subject
        {
            get { return _i_subject; }
        }
        /// <summary>
        /// O_subject
        /// </summary>
        public string O_Subject
        {
            get { return _o_subject; }
        }
        /// <summary>
        /// Telephone
        /// </summary>
        public string Telephone
        {
            get { return _telephone; }
        }
        /// <summary>
        /// Email
        /// </summary>
        public string Email
        {
            get { return _email; }
        }
        /// <summary>
        /// Address
        /// </summary>
        public string Address
        {
            get { return _address; }
        }
        /// <summary>
        /// Date_Begin
        /// </summary>
        public DateTime Date_Begin
        {
            get { return _date_begin; }
        }
        /// <summary>
        /// Date_End
        /// </summary>
        public DateTime Date_End
        {
            get { return _date_end; }
        }
    }
}
