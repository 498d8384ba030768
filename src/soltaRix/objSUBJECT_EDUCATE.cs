/*
 * Reads, inserts, updates and deletes education records tied to a subject identifier through
 * stored procedures, with one objSUBJECT_EDUCATE per row. Both GetList overloads call the same
 * select procedure for a subject; the two-argument one keeps only rows whose type equals the given
 * status, filtering in memory after reading. Add and Update send every column as a named
 * parameter, with the use_pp flag written as 1 or 0 and read back by comparing with 1. Update
 * writes to the database first and only then copies the values into the fields. The computed
 * properties derive Да, Нет or a dash from NUM_NEW_SPEC length and TYPE_EDUCATION.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace soltaRix
{
    public class objSUBJECT_EDUCATE
    {
        // Приватные поля
        private Int64 _id_educate;
        private Int64 _id_subject;
        private String _name_uz;
        private String _spec;
        private String _num_spec;
        private String _num_new_spec;
        private String _kval;
        private Int32 _year_end;
        private String _diplom;
        private DateTime _date_diplom;
        /// <summary>
        /// Used by the status filter in GetList, by GetStatus for its dictionary lookup and by
        /// sPRYES.
        /// </summary>
        private Int32 _type_education;

        private Int32 _volumehour;
        /// <summary>
        /// Saved as 1 or 0 and read back as true only when the stored value equals 1.
        /// </summary>
        private bool _use_pp;
        private String _reg;
        private String _ser;
        private String _programm_pk;

        /// <summary>
        /// Конструктор класса "Образования организации" .
        /// </summary>
        /// <param name="id_educate"></param>
        /// <param name="id_subject"></param>
        /// <param name="name_uz"></param>
        /// <param name="spec"></param>
        /// <param name="kval"></param>
        /// <param name="year_end"></param>
        /// <param name="diplom"></param>
        /// <param name="date_diplom"></param>
        /// <param name="type_education"></param>
        public objSUBJECT_EDUCATE(Int64 id_educate,
            Int64 id_subject,
            String name_uz,
            String spec,
            String num_spec,
            String num_new_spec,
            String kval,
            Int32 year_end,
            String diplom,
            DateTime date_diplom,
            Int32 type_education,
            bool use_pp,
            String reg,
            String ser,
            Int32 volumehour,
            String programm_pk)
        {
            // Parameters arrive in a different order from the fields (volumehour comes after ser),
            // so callers must follow the constructor's order; swapping two same-typed strings
            // compiles silently.
            this._id_educate = id_educate;
            this._id_subject = id_subject;
            this._name_uz = name_uz;
            this._spec = spec;
            this._kval = kval;
            this._year_end = year_end;
            this._diplom = diplom;
            this._date_diplom = date_diplom;
            this._type_education = type_education;
            this._num_spec = num_spec;
            this._num_new_spec = num_new_spec;

            this._use_pp = use_pp;
            this._reg = reg;
            this._ser = ser;
            this._volumehour = volumehour;
            this._programm_pk = programm_pk;
        }

        public string GetStatus()
        {
            // Takes the display name for _type_education from the dictTypeEducation table that
            // AllDictionary.GetDictionary returns, so the text follows that dictionary rather than
            // this class.
            return AllDictionary.GetDictionary().dictTypeEducation.GetNameById(_type_education);
        }

        /// <summary>
        /// Получить список объектов "Образования организации".
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static objSUBJECT_EDUCATE[] GetList(Int64 id, int status)
        {
            List<objSUBJECT_EDUCATE> list = new List<objSUBJECT_EDUCATE>();
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand com = conn.CreateCommand();
            com.CommandType = CommandType.StoredProcedure;
            // Same procedure as the one-argument overload; the status filter is applied only after
            // each row is read.
            com.CommandText = "objSubEducateSelect";
            com.Parameters.Add("@ID_SUBJECT", SqlDbType.BigInt).Value = id;
            SqlDataReader reader = com.ExecuteReader();
            while (reader.Read())
            {
                // year_end, type_education, use_pp and volumehour go through
                // NullConvertor.DBToInt; use_pp becomes true only when that result is 1, and the
                // plain text columns use ToString, which gives an empty string for DBNull.
                objSUBJECT_EDUCATE vazhnoeevent = new objSUBJECT_EDUCATE((Int64)reader["id_educate"],
                    (Int64)reader["id_subject"],
                    reader["NAME_UZ"].ToString(),
                    reader["SPEC"].ToString(),
                    reader["num_SPEC"].ToString(),
                    reader["num_new_SPEC"].ToString(),
                    reader["KVAL"].ToString(),
                    NullConvertor.DBToInt(reader["year_end"]),
                    reader["diplom"].ToString(),
                    NullConvertor.DBToDateTime(reader["date_diplom"]),
                    NullConvertor.DBToInt(reader["type_education"]),
                    NullConvertor.DBToInt(reader["use_pp"]) == 1,
                    NullConvertor.ToString(reader["reg"]),
                    NullConvertor.ToString(reader["ser"]),
                    NullConvertor.DBToInt(reader["volumehour"]),
                    NullConvertor.ToString(reader["programm_pk"]));

                // Example: for rows typed 1, 2 and 1 with status 1, two objects are kept; a status
                // that matches no row gives an empty array, though every row was still fetched.
                if (vazhnoeevent.TYPE_EDUCATION == status)
                    list.Add(vazhnoeevent);
            }
            reader.Close();
            }
            return list.ToArray();
        }


        /// <summary>
        /// Unfiltered overload: returns every row the procedure gives for the subject, in its
        /// order.
        /// </summary>
        public static objSUBJECT_EDUCATE[] GetList(Int64 id)
        {
            List<objSUBJECT_EDUCATE> list = new List<objSUBJECT_EDUCATE>();
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand com = conn.CreateCommand();
            com.CommandType = CommandType.StoredProcedure;
            com.CommandText = "objSubEducateSelect";
            com.Parameters.Add("@ID_SUBJECT", SqlDbType.BigInt).Value = id;
            SqlDataReader reader = com.ExecuteReader();
            while (reader.Read())
            {
                objSUBJECT_EDUCATE vazhnoeevent = new objSUBJECT_EDUCATE((Int64)reader["id_educate"],
                                    (Int64)reader["id_subject"],
                                   reader["NAME_UZ"].ToString(),
                                   reader["SPEC"].ToString(),
                                   reader["num_SPEC"].ToString(),
                                   reader["num_new_SPEC"].ToString(),
                                   reader["KVAL"].ToString(),
                                   NullConvertor.DBToInt(reader["year_end"]),
                                   reader["diplom"].ToString(),
                                   NullConvertor.DBToDateTime(reader["date_diplom"]),
                                   NullConvertor.DBToInt(reader["type_education"]),
                                   NullConvertor.DBToInt(reader["use_pp"]) == 1,
                                   NullConvertor.ToString(reader["reg"]),
                                   NullConvertor.ToString(reader["ser"]),
                                   NullConvertor.DBToInt(reader["volumehour"]),
                                   NullConvertor.ToString(reader["programm_pk"]));

                // Every row is added here, unlike the overload above, which filters by type.
                list.Add(vazhnoeevent);
            }
            reader.Close();
            }
            return list.ToArray();
        }
        
        /// <summary>
        /// Удаление "Образование организации".
        /// </summary>
        /// <returns></returns>
        public bool Delete()
        {
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand com = conn.CreateCommand();
            com.CommandType = CommandType.StoredProcedure;
            com.CommandText = "objSubEducateDelete";
            // Addresses the row by this.ID; the instance's fields stay unchanged after deletion.
            com.Parameters.Add("@ID_EDUCATE", SqlDbType.BigInt).Value = this.ID;
            com.ExecuteNonQuery();
            }

            // True whenever the delete call completes; errors surface only as exceptions.
            return (true);
        }

        /// <summary>
        /// Добавление "Образование организации".
        /// </summary>
        /// <param name="id_subject"></param>
        /// <param name="name_uz"></param>
        /// <param name="spec"></param>
        /// <param name="kval"></param>
        /// <param name="year_end"></param>
        /// <param name="diplom"></param>
        /// <param name="date_diplom"></param>
        /// <param name="type_education"></param>
        public static objSUBJECT_EDUCATE Add(Int64 id_subject,
            String name_uz,
            String spec,
            String num_spec,
            String num_new_spec,
            String kval,
            Int32 year_end,
            String diplom,
            DateTime date_diplom,
            Int32 type_education,
            bool use_pp,
            String reg,
            String ser,
            Int32 volumehour,
            String programm_pk)
        {

            // Coздание подключения с БД
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand com = conn.CreateCommand();
            com.CommandType = CommandType.StoredProcedure;
            com.CommandText = "objSubEducateAdd";
            com.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id_subject;
            com.Parameters.Add("@name_uz", SqlDbType.NVarChar).Value = name_uz;
            com.Parameters.Add("@spec", SqlDbType.NVarChar).Value = spec;
            com.Parameters.Add("@num_spec", SqlDbType.NVarChar).Value = num_spec;
            com.Parameters.Add("@num_new_spec", SqlDbType.NVarChar).Value = num_new_spec;
            com.Parameters.Add("@kval", SqlDbType.NVarChar).Value = kval;
            com.Parameters.Add("@year_end", SqlDbType.Int).Value = year_end;
            com.Parameters.Add("@diplom", SqlDbType.NVarChar).Value = diplom;
            com.Parameters.Add("@date_diplom", SqlDbType.Date).Value = date_diplom;
            com.Parameters.Add("@type_education", SqlDbType.Int).Value = type_education;
            com.Parameters.Add("@volumehour", SqlDbType.Int).Value = volumehour;
            // Written as 1 or 0 into a BigInt parameter; GetList reads it back with == 1, so the
            // flag round-trips as the same bool.
            com.Parameters.Add("@use_pp", SqlDbType.BigInt).Value = use_pp ? 1 : 0;
            com.Parameters.Add("@reg", SqlDbType.NVarChar).Value = reg;
            com.Parameters.Add("@ser", SqlDbType.NVarChar).Value = ser;
            com.Parameters.Add("@version", SqlDbType.NVarChar).Value = "";
            com.Parameters.Add("@programm_pk", SqlDbType.NVarChar).Value = programm_pk;
            // The procedure must fill this output; it is read only after ExecuteNonQuery, and a
            // DBNull value would make the Int64 cast fail.
            com.Parameters.Add("@id_educate", SqlDbType.BigInt).Direction = ParameterDirection.Output;
            com.ExecuteNonQuery();

            // Создание объекта "Образования организации" с заданными свойствами
            objSUBJECT_EDUCATE subj_edu = new objSUBJECT_EDUCATE((Int64)com.Parameters["@id_educate"].Value,
                id_subject, name_uz, spec, num_spec, num_new_spec, kval, year_end, diplom, date_diplom, type_education, use_pp, reg, ser, volumehour, programm_pk);
            // The new instance holds the arguments as passed plus the returned id; it is returned
            // before the using block disposes the connection.
            return subj_edu;
            }
        }

        /// <summary>
        /// Обновление "Образование организации".
        /// </summary>
        /// <param name="id_subject"></param>
        /// <param name="name_uz"></param>
        /// <param name="spec"></param>
        /// <param name="kval"></param>
        /// <param name="year_end"></param>
        /// <param name="diplom"></param>
        /// <param name="date_diplom"></param>
        /// <param name="type_education"></param>
        public void Update(Int64 id_subject,
            String name_uz,
            String spec,
            String num_spec,
            String num_new_spec,
            String kval,
            Int32 year_end,
            String diplom,
            DateTime date_diplom,
            Int32 type_education,
            bool use_pp,
            String reg,
            String ser,
            Int32 volumehour,
            String programm_pk)
        {
            // Coздание подключения с БД
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand com = conn.CreateCommand();
            com.CommandType = CommandType.StoredProcedure;
            com.CommandText = "objSubEducateUpdate";
            // The row is chosen by this.ID, while id_subject is sent as a new value, so Update can
            // reassign the record to another subject.
            com.Parameters.Add("@id_educate", SqlDbType.BigInt).Value = this.ID;

            com.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id_subject;
            com.Parameters.Add("@name_uz", SqlDbType.NVarChar).Value = name_uz;
            // Parameters are bound by name, so sending them in a different order from Add has no
            // effect.
            com.Parameters.Add("@volumehour", SqlDbType.Int).Value = volumehour;
            com.Parameters.Add("@spec", SqlDbType.NVarChar).Value = spec;
            com.Parameters.Add("@num_spec", SqlDbType.NVarChar).Value = num_spec;
            com.Parameters.Add("@num_new_spec", SqlDbType.NVarChar).Value = num_new_spec;
            com.Parameters.Add("@kval", SqlDbType.NVarChar).Value = kval;
            com.Parameters.Add("@year_end", SqlDbType.Int).Value = year_end;
            com.Parameters.Add("@diplom", SqlDbType.NVarChar).Value = diplom;
            com.Parameters.Add("@date_diplom", SqlDbType.Date).Value = date_diplom;
            com.Parameters.Add("@type_education", SqlDbType.Int).Value = type_education;
            com.Parameters.Add("@use_pp", SqlDbType.BigInt).Value = use_pp ? 1 : 0;
            com.Parameters.Add("@reg", SqlDbType.NVarChar).Value = reg;
            com.Parameters.Add("@ser", SqlDbType.NVarChar).Value = ser;
            com.Parameters.Add("@programm_pk", SqlDbType.NVarChar).Value = programm_pk;
            com.Parameters.Add("@version", SqlDbType.NVarChar).Value = "";
            com.ExecuteNonQuery();
            }

            // Присвоение объекту "Образования организации" новых свойств
            this._id_subject = id_subject;
            // Fields change only after ExecuteNonQuery succeeds; an exception leaves the instance
            // with its previous values.
            this._name_uz = name_uz;
            this._spec = spec;
            this._kval = kval;
            this._year_end = year_end;
            this._diplom = diplom;
            this._date_diplom = date_diplom;
            this._type_education = type_education;
            this._num_spec = num_spec;
            this._num_new_spec = num_new_spec;
            this._use_pp = use_pp;
            this._reg = reg;
            this._ser = ser;
            this._volumehour = volumehour;
            this._programm_pk = programm_pk;
        }

        public long ID
        {
            // Read-only; set by the constructor from the row or from the Add output.
            get { return _id_educate; }
        }

        public long ID_SUBJECT
        {
            // No setter; it changes only through Update.
            get { return _id_subject; }
        }

        public string NAME_UZ
        {
            get { return _name_uz; }
            // Setters change memory only; Update takes its values as arguments, so a changed
            // property is stored only if it is passed there.
            set { _name_uz = value; }
        }

        public string PRYES
        {
            get
            {
                // Example: NUM_NEW_SPEC "123" has length 3 and yields Нет, while "1234" yields Да;
                // values from GetList are never null (DBNull becomes an empty string, giving Нет),
                // but a null passed to Add, Update or the setter throws here.
                if (NUM_NEW_SPEC.Length > 3)
                    return "Да";

                return "Нет";
            }
        }

        public string sPRYES
        {
            get
            {
                // The type check comes first, so a record of type 2 yields "-" even when
                // NUM_NEW_SPEC is longer than 3 characters.
                if (this.TYPE_EDUCATION == 2)
                    return "-";

                if (NUM_NEW_SPEC.Length > 3)
                    return "Да";

                return "Нет";
            }
        }

        public bool bPRYES
        {
            get
            {
                // Same length test as PRYES, returned as a bool; the two must change together to
                // agree.
                if (NUM_NEW_SPEC.Length > 3)
                    return true;

                return false;
            }
        }

        public string SPEC
        {
            get { return _spec; }
            set { _spec = value; }
        }

        public string NUM_SPEC
        {
            get { return _num_spec; }
            set { _num_spec = value; }
        }

        public string NUM_NEW_SPEC
        {
            get { return _num_new_spec; }
            set { _num_new_spec = value; }
        }

        public string KVAL
        {
            get { return _kval; }
            set { _kval = value; }
        }

        public DateTime DATE_DIPLOM
        {
            get { return _date_diplom; }
            set { _date_diplom = value; }
        }

        public int STATUS_EDUCATION
        {
            // Reads and writes _year_end, the value that comes from the year_end column and is
            // passed as year_end to Add and Update.
            get { return _year_end; }
            set { _year_end = value; }
        }

        public int TYPE_EDUCATION
        {
            get { return _type_education; }
            // Changing this in memory affects sPRYES and GetStatus at once, but it reaches the
            // database only through Update.
            set { _type_education = value; }
        }

        public Int32 VOLUMEHOUR
        {
            // Stored as Int and read through NullConvertor.DBToInt.
            get { return _volumehour; }
            set { _volumehour = value; }
        }

        public string DIPLOM
        {
            get { return _diplom; }
            set { _diplom = value; }
        }


        public bool USE_PP
        {
            get { return _use_pp; }
            // Only Add and Update turn this into the 1 or 0 that is stored.
            set { _use_pp = value; }
        }

        public string REG
        {
            get { return _reg; }
            set { _reg = value; }
        }

        public string SER
        {
            get { return _ser; }
            set { _ser = value; }
        }

        public string PROGRAMM_PK
        {
            get { return _programm_pk; }
            // Read through NullConvertor.ToString and sent as NVarChar.
            set { _programm_pk = value; }
        }

 
    }
}
