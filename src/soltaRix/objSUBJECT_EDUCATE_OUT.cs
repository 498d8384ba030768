/*
 * Stores and reads a subject's records that have a description, an out date, an in date and a type
 * code, through stored procedures, with each call on its own connection from
 * Connections.GetNewConnectionDATA. GetList and GetLast run the same select procedure for a
 * subject: GetList returns every row, and GetLast keeps only the final one. Add returns an
 * instance whose identifier is taken from the procedure's output parameter, and Update and Delete
 * address the row by that identifier. The properties are read-only, so an instance's values change
 * only through Update, which writes to the database before copying its arguments into the fields.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace soltaRix
{
    public class objSUBJECT_EDUCATE_OUT
    {
        // Приватные поля
        private Int64 _id_educate;
        private Int64 _id_subject;
        private String _desc_in;
        private DateTime _date_out;
        private DateTime _date_in;
        private Int32 _type_in;

        /// <summary>
        /// Конструктор класса "Образования организации (вне РК)" .
        /// </summary>
        /// <param name="id_educate"></param>
        /// <param name="id_subject"></param>
        /// <param name="desc_in"></param>
        /// <param name="date_out"></param>
        /// <param name="date_in"></param>
        /// <param name="type_in"></param>
        public objSUBJECT_EDUCATE_OUT(Int64 id_educate,
            Int64 id_subject,
            String desc_in,
            DateTime date_out,
            DateTime date_in,
            Int32 type_in)
        {
            // Values are stored as passed; this constructor is the only place _id_educate is set.
            this._id_educate = id_educate;
            this._id_subject = id_subject;
            this._desc_in = desc_in;
            this._date_out = date_out;
            this._date_in = date_in;
            this._type_in = type_in;
        }

        /// <summary>
        /// Получить список объектов "Образования организации (вне РК)".
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static objSUBJECT_EDUCATE_OUT[] GetList(Int64 id)
        {
            List<objSUBJECT_EDUCATE_OUT> list = new List<objSUBJECT_EDUCATE_OUT>();
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand com = conn.CreateCommand();
            com.CommandType = CommandType.StoredProcedure;
            // The same procedure feeds GetLast, so a change to its columns affects both readers.
            com.CommandText = "objSubEducateSelectOut";
            com.Parameters.Add("@ID_SUBJECT", SqlDbType.BigInt).Value = id;
            SqlDataReader reader = com.ExecuteReader();
            while (reader.Read())
            {
                // desc_in uses ToString, so DBNull becomes an empty string; both dates go through
                // NullConvertor.DBToDateTime and type_in through DBToInt; the two id columns are
                // unboxed directly and throw on DBNull.
                objSUBJECT_EDUCATE_OUT vazhnoeevent = new objSUBJECT_EDUCATE_OUT((Int64)reader["id_educate"],
                    (Int64)reader["id_subject"],

                     reader["desc_in"].ToString(),

                    NullConvertor.DBToDateTime(reader["date_out"]),
                    NullConvertor.DBToDateTime(reader["date_in"]),
                    NullConvertor.DBToInt(reader["type_in"]));
                list.Add(vazhnoeevent);
            }
            reader.Close();
            }
            // A subject with no rows gives a zero-length array, not null.
            return list.ToArray();
        }

        /// <summary>
        /// Получить последний объект "Образования организации (вне РК)".
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static objSUBJECT_EDUCATE_OUT GetLast(Int64 id)
        {
            // Remains null when the subject has no rows, so callers must check for null.
            objSUBJECT_EDUCATE_OUT vazhnoeevent = null;

            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand com = conn.CreateCommand();
            com.CommandType = CommandType.StoredProcedure;
            com.CommandText = "objSubEducateSelectOut";
            com.Parameters.Add("@ID_SUBJECT", SqlDbType.BigInt).Value = id;
            SqlDataReader reader = com.ExecuteReader();
            while (reader.Read())
            {
                objSUBJECT_EDUCATE_OUT download = new objSUBJECT_EDUCATE_OUT((Int64)reader["id_educate"],
                    (Int64)reader["id_subject"],
                    reader["desc_in"].ToString(),
                    NullConvertor.DBToDateTime(reader["date_out"]),
                    NullConvertor.DBToDateTime(reader["date_in"]),
                    NullConvertor.DBToInt(reader["type_in"]));
                // Each row overwrites the previous one, so with three rows the third is returned;
                // "last" means last in the procedure's result order, not by either date.
                vazhnoeevent = download;
            }

            reader.Close();
            }
            return vazhnoeevent;
        }

        /// <summary>
        /// Удаление "Образование организации (вне РК)".
        /// </summary>
        /// <returns></returns>
        public bool Delete()
        {
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand com = conn.CreateCommand();
            com.CommandType = CommandType.StoredProcedure;
            com.CommandText = "objSubEducateDeleteOut";
            // Uses this.ID; the affected-row count is ignored.
            com.Parameters.Add("@ID_EDUCATE", SqlDbType.BigInt).Value = this.ID;
            com.ExecuteNonQuery();
            }

            // Returned whenever the call above completes without an exception.
            return (true);
        }

        /// <summary>
        /// Добавление "Образование организации (вне РК)".
        /// </summary>
        /// <param name="id_subject"></param>
        /// <param name="desc_in"></param>
        /// <param name="date_out"></param>
        /// <param name="date_in"></param>
        /// <param name="type_in"></param>
        public static objSUBJECT_EDUCATE_OUT Add(Int64 id_subject,
            String desc_in,
            DateTime date_out,
            DateTime date_in,
            Int32 type_in)
        {
            // Coздание подключения с БД
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand com = conn.CreateCommand();
            com.CommandType = CommandType.StoredProcedure;
            com.CommandText = "objSubEducateAddOut";
            com.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id_subject;
            com.Parameters.Add("@desc_in", SqlDbType.NVarChar).Value = desc_in;
            // Sent as Date, so the time part of both dates is not stored, although the returned
            // instance keeps it.
            com.Parameters.Add("@date_out", SqlDbType.Date).Value = date_out;
            com.Parameters.Add("@date_in", SqlDbType.Date).Value = date_in;
            com.Parameters.Add("@type_in", SqlDbType.Int).Value = type_in;
            // Output filled by the procedure and read only after ExecuteNonQuery; a DBNull value
            // would make the Int64 cast throw.
            com.Parameters.Add("@id_educate", SqlDbType.BigInt).Direction = ParameterDirection.Output;
            com.ExecuteNonQuery();

            // Создание объекта "Образования организации (вне РК)" с заданными свойствами
            objSUBJECT_EDUCATE_OUT subj_edu = new objSUBJECT_EDUCATE_OUT((Int64)com.Parameters["@id_educate"].Value,
                id_subject,
                desc_in,
                date_out,
                date_in,
                type_in);
            // Built from the arguments and the returned id, not re-read from the row.
            return subj_edu;
            }
        }

        /// <summary>
        /// Обновление "Образование организации (вне РК)".
        /// </summary>
        /// <param name="id_subject"></param>
        /// <param name="desc_in"></param>
        /// <param name="date_out"></param>
        /// <param name="date_in"></param>
        /// <param name="type_in"></param>
        public void Update(Int64 id_subject,
            String desc_in,
            DateTime date_out,
            DateTime date_in,
            Int32 type_in)
        {
            // Coздание подключения с БД
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand com = conn.CreateCommand();
            com.CommandType = CommandType.StoredProcedure;
            com.CommandText = "objSubEducateUpdateOut";
            // The row is picked by this.ID, while id_subject can be changed to another subject.
            com.Parameters.Add("@id_educate", SqlDbType.BigInt).Value = this.ID;
            com.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id_subject;
            com.Parameters.Add("@desc_in", SqlDbType.NVarChar).Value = desc_in;
            com.Parameters.Add("@date_out", SqlDbType.Date).Value = date_out;
            com.Parameters.Add("@date_in", SqlDbType.Date).Value = date_in;
            com.Parameters.Add("@type_in", SqlDbType.Int).Value = type_in;
            com.ExecuteNonQuery();
            }

            // Присвоение объекту "Образования организации (вне РК)" новых свойств
            this._id_subject = id_subject;
            // Reached only after ExecuteNonQuery succeeds, so a failed update leaves the instance
            // unchanged.
            this._desc_in = desc_in;
            this._date_out = date_out;
            this._date_in = date_in;
            this._type_in = type_in;
        }

        public long ID
        {
            // Read-only; comes from the row or from the Add output parameter.
            get { return _id_educate; }
        }

        public long ID_SUBJECT
        {
            get { return _id_subject; }
        }

        public string DESC_IN
        {
            // No setter here or on the other value properties; Update is the only way to change
            // them.
            get { return _desc_in; }
        }

        public DateTime DATE_OUT
        {
            get { return _date_out; }
        }

        public DateTime DATE_IN
        {
            get { return _date_in; }
        }

        public int TYPE_IN
        {
            // Integer code read through NullConvertor.DBToInt and sent as an Int parameter.
            get { return _type_in; }
        }
    }
}
