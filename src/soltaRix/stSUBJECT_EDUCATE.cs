/*
 * Stores education records tied to a subject id and reads and writes them through the
 * stSubEducate* stored procedures. Each database method opens its own connection from
 * Connections.GetNewConnectionDATA inside a using block, so no connection is shared between calls.
 * Both GetList overloads run the same select and build one object per row, and one of them filters
 * by type code in memory. Add returns an object built from its arguments plus the key the database
 * hands back, and Update changes the fields only after the database call finishes. The yes/no
 * properties are all derived from the length of NUM_NEW_SPEC.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;

namespace soltaRix
{
    public class stSUBJECT_EDUCATE
    {
        private long _id_educate;
        private long _id_subject;
        private string _name_uz;
        private string _spec;
        private string _num_spec;
        private string _num_new_spec;
        private string _kval;
        private int _year_end;
        private string _diplom;
        private DateTime _date_diplom;
        /// <summary>
        /// Type code used in three places: GetStatus turns it into a display name, GetList(id,
        /// status) filters on it, and sPRYES tests it against 2.
        /// </summary>
        private int _type_education;
        /// <summary>
        /// Stored as 1 or 0 in the database. When read back it becomes true only if the column
        /// converts to exactly 1.
        /// </summary>
        private bool _use_pp;

        /// <summary>
        /// Copies every value as given without checks. The GetList readers and Add are the shown
        /// callers.
        /// </summary>
        public stSUBJECT_EDUCATE(long id_educate, long id_subject,
            string name_uz, string spec, string num_spec,string num_new_spec, string kval, int year_end, string diplom,
        DateTime date_diplom, int type_education, bool use_pp)
        {
            _id_educate = id_educate;
            _id_subject = id_subject;
            _name_uz = name_uz;
            _spec = spec;
            _kval = kval;
            _year_end = year_end;
            _diplom = diplom;
            _date_diplom = date_diplom;
            _type_education = type_education;
            _num_spec = num_spec;
            _num_new_spec = num_new_spec;
            _use_pp = use_pp;
        }

        public string GetStatus()
        {
            // Resolves the type code to its display name through the shared AllDictionary
            // instance.
            return AllDictionary.GetDictionary().dictTypeEducation.GetNameById(_type_education);
        }

        /// <summary>
        /// Runs the same procedure as GetList(id) and builds every row, but keeps only rows whose
        /// TYPE_EDUCATION equals status. For example, rows with types 1, 2 and 1 queried with
        /// status 1 give two items. No match gives an empty array, not null.
        /// </summary>
        public static stSUBJECT_EDUCATE[] GetList(long id, int status)
        {
            List<stSUBJECT_EDUCATE> list = new List<stSUBJECT_EDUCATE>();

            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand comm = conn.CreateCommand();

            comm.CommandType = System.Data.CommandType.StoredProcedure;
            comm.CommandText = "stSubEducateSelect";
            comm.Parameters.Add("@ID_SUBJECT", System.Data.SqlDbType.BigInt).Value = id;

            // The reader is closed after the loop, and the connection when the using block ends.
            SqlDataReader reader = comm.ExecuteReader();
            while (reader.Read())
            {
                // The two id columns are unboxed straight to long, so each must hold a bigint
                // value. Text columns go through ToString, which turns DBNull into an empty
                // string. Integer and date columns go through NullConvertor.
                stSUBJECT_EDUCATE item = new stSUBJECT_EDUCATE((long)reader["id_educate"], (long)reader["id_subject"],
                    reader["NAME_UZ"].ToString(), reader["SPEC"].ToString(), reader["num_SPEC"].ToString(), reader["num_new_SPEC"].ToString(), reader["KVAL"].ToString(),
                    NullConvertor.DBToInt(reader["year_end"]), reader["diplom"].ToString(),
                    NullConvertor.DBToDateTime(reader["date_diplom"]), NullConvertor.DBToInt(reader["type_education"]), NullConvertor.DBToInt(reader["use_pp"]) == 1);
                if (item.TYPE_EDUCATION == status)
                    list.Add(item);
            }
            reader.Close();
            }

            return list.ToArray();
        }

        /// <summary>
        /// Returns every row for the subject in the order the procedure yields them. A subject with
        /// no rows gives an empty array.
        /// </summary>
        public static stSUBJECT_EDUCATE[] GetList(long id)
        {
            List<stSUBJECT_EDUCATE> list = new List<stSUBJECT_EDUCATE>();

            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {

            SqlCommand comm = conn.CreateCommand();

            comm.CommandType = System.Data.CommandType.StoredProcedure;
            comm.CommandText = "stSubEducateSelect";
            comm.Parameters.Add("@ID_SUBJECT", System.Data.SqlDbType.BigInt).Value = id;

            SqlDataReader reader = comm.ExecuteReader();
            while (reader.Read())
            {
                stSUBJECT_EDUCATE item = new stSUBJECT_EDUCATE((long)reader["id_educate"], (long)reader["id_subject"],
                    reader["NAME_UZ"].ToString(), reader["SPEC"].ToString(), reader["num_SPEC"].ToString(), reader["num_new_SPEC"].ToString(), reader["KVAL"].ToString(),
                    NullConvertor.DBToInt(reader["year_end"]), reader["diplom"].ToString(),
                    NullConvertor.DBToDateTime(reader["date_diplom"]), NullConvertor.DBToInt(reader["type_education"]), NullConvertor.DBToInt(reader["use_pp"]) == 1);
                list.Add(item);
            }
            reader.Close();
            }

            return list.ToArray();
        }
        

        public long ID { get { return _id_educate; } }
        public long ID_SUBJECT { get { return _id_subject; } }
        public string NAME_UZ { get { return _name_uz; } set { _name_uz = value; } }
        public string SPEC { get { return _spec; } set { _spec = value; } }
        public string NUM_SPEC { get { return _num_spec; } set { _num_spec = value; } }
        public string NUM_NEW_SPEC { get { return _num_new_spec; } set { _num_new_spec = value; } }
        public string KVAL { get { return _kval; } set { _kval = value; } }
        public DateTime DATE_DIPLOM { get { return _date_diplom; } set { _date_diplom = value; } }
        public int STATUS_EDUCATION
        {
            get
            { return _year_end; }
            set
            { _year_end = value; }
        }
        public int TYPE_EDUCATION 
        {
            get
            { return _type_education; }
            set
            { _type_education = value; }
        }
        public string DIPLOM { get { return _diplom; } set
            { _diplom = value; }
        }

        /// <summary>
        /// Gives "Да" when NUM_NEW_SPEC is longer than three characters and "Нет" otherwise. For
        /// example, "5A1" (length 3) gives "Нет". NUM_NEW_SPEC must not be null here. GetList
        /// always supplies a string, but values set through the property or passed to Add may not
        /// be.
        /// </summary>
        public string PRYES { get { return (NUM_NEW_SPEC.Length > 3) ? "Да" : "Нет"; } }
        /// <summary>
        /// When TYPE_EDUCATION is 2 this returns "-" before the length test runs. Otherwise it
        /// gives the same result as PRYES.
        /// </summary>
        public string sPRYES { get { return (TYPE_EDUCATION==2)?"-": (NUM_NEW_SPEC.Length > 3) ? "Да" : "Нет"; } }
        /// <summary>
        /// Boolean form of the length test used by PRYES.
        /// </summary>
        public bool bPRYES { get { return (NUM_NEW_SPEC.Length > 3)?true:false; } }
        public bool USE_PP { get { return _use_pp; } set { _use_pp = value; } }

        /// <summary>
        /// Deletes the row by this.ID. It returns true whenever the call does not throw. The
        /// in-memory object keeps its field values afterwards.
        /// </summary>
        public bool Delete()
        {
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand comm = conn.CreateCommand();

            comm.CommandType = System.Data.CommandType.StoredProcedure;
            comm.CommandText = "stSubEducateDelete";
            comm.Parameters.Add("@ID_EDUCATE", System.Data.SqlDbType.BigInt).Value = this.ID;

            comm.ExecuteNonQuery();
            }

            return true;
        }

        /// <summary>
        /// Inserts a row and builds the result from the arguments as passed plus the generated key.
        /// No values are read back from the database.
        /// </summary>
        public static stSUBJECT_EDUCATE Add(long id_subject, 
        string name_uz, string spec, string num_spec, string num_new_spec, string kval, int year_end, string diplom,
        DateTime date_diplom, int type_education, bool use_pp)
        {

            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {

            SqlCommand comm = conn.CreateCommand();

            comm.CommandType = System.Data.CommandType.StoredProcedure;
            comm.CommandText = "stSubEducateAdd";

            comm.Parameters.Add("@id_subject", System.Data.SqlDbType.BigInt).Value = id_subject;
            comm.Parameters.Add("@name_uz", System.Data.SqlDbType.NVarChar).Value = name_uz;
            comm.Parameters.Add("@spec", System.Data.SqlDbType.NVarChar).Value = spec;
            comm.Parameters.Add("@num_spec", System.Data.SqlDbType.NVarChar).Value = num_spec;
            comm.Parameters.Add("@num_new_spec", System.Data.SqlDbType.NVarChar).Value = num_new_spec;
            comm.Parameters.Add("@kval", System.Data.SqlDbType.NVarChar).Value = kval;
            comm.Parameters.Add("@year_end", System.Data.SqlDbType.Int).Value = year_end;
            comm.Parameters.Add("@diplom", System.Data.SqlDbType.NVarChar).Value = diplom;
            // Passed as given. SqlDbType.Date keeps only the date part.
            comm.Parameters.Add("@date_diplom", System.Data.SqlDbType.Date).Value = date_diplom;
            comm.Parameters.Add("@type_education", System.Data.SqlDbType.Int).Value = type_education;
            // Encodes the flag as 1 or 0, matching the == 1 test used when reading.
            comm.Parameters.Add("@use_pp", System.Data.SqlDbType.BigInt).Value = use_pp==true?1:0;

            // The output parameter must be registered before execution, and its Value is filled
            // only afterwards. The unbox to long below requires the procedure to set it to a
            // bigint.
            comm.Parameters.Add("@id_educate", System.Data.SqlDbType.BigInt).Direction = System.Data.ParameterDirection.Output;
            comm.ExecuteNonQuery();

            stSUBJECT_EDUCATE item = new stSUBJECT_EDUCATE((long)comm.Parameters["@id_educate"].Value, id_subject,
                name_uz, spec, num_spec, num_new_spec, kval, year_end, diplom, date_diplom, type_education, use_pp);
            return item;
            }

        }

        /// <summary>
        /// Writes every column for this.ID and then mirrors the arguments into the fields. Passing
        /// a different id_subject moves the record to that subject in both places. ID itself never
        /// changes.
        /// </summary>
        public void Update(long id_subject,
        string name_uz, string spec, string num_spec, string num_new_spec, string kval, int year_end, string diplom,
        DateTime date_diplom, int type_education, bool use_pp)
        {
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand comm = conn.CreateCommand();

            comm.CommandType = System.Data.CommandType.StoredProcedure;
            comm.CommandText = "stSubEducateUpdate";

            comm.Parameters.Add("@id_educate", System.Data.SqlDbType.BigInt).Value = this.ID;
            comm.Parameters.Add("@id_subject", System.Data.SqlDbType.BigInt).Value = id_subject;
            comm.Parameters.Add("@name_uz", System.Data.SqlDbType.NVarChar).Value = name_uz;
            comm.Parameters.Add("@spec", System.Data.SqlDbType.NVarChar).Value = spec;
            comm.Parameters.Add("@num_spec", System.Data.SqlDbType.NVarChar).Value = num_spec;
            comm.Parameters.Add("@num_new_spec", System.Data.SqlDbType.NVarChar).Value = num_new_spec;
            comm.Parameters.Add("@kval", System.Data.SqlDbType.NVarChar).Value = kval;
            comm.Parameters.Add("@year_end", System.Data.SqlDbType.Int).Value = year_end;
            comm.Parameters.Add("@diplom", System.Data.SqlDbType.NVarChar).Value = diplom;
            comm.Parameters.Add("@date_diplom", System.Data.SqlDbType.Date).Value = date_diplom;
            comm.Parameters.Add("@type_education", System.Data.SqlDbType.Int).Value = type_education;
            comm.Parameters.Add("@use_pp", System.Data.SqlDbType.BigInt).Value = use_pp == true ? 1 : 0;

            comm.ExecuteNonQuery();
            }
            // These assignments are outside the using block. If ExecuteNonQuery throws, they are
            // skipped and the object keeps its previous values.
            _id_subject = id_subject;
            _name_uz = name_uz;
            _spec = spec;
            _kval = kval;
            _year_end = year_end;
            _diplom = diplom;
            _date_diplom = date_diplom;
            _type_education = type_education;
            _num_spec = num_spec;
            _num_new_spec = num_new_spec;
            _use_pp = use_pp;
        }

    }
}
