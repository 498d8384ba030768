/*
 * Keeps two kinds of per-subject records, job entries and payment entries, and moves them to and
 * from the database through stored procedures. Each data call opens its own connection from
 * Connections.GetNewConnectionDATA inside a using block, so nothing is held between calls. Loaders
 * read rows with a SqlDataReader and turn nullable columns into plain values through
 * NullConvertor. Add returns a new object whose key comes back from an output parameter. Update
 * writes to the database first and only then copies the new values into the object, and Delete
 * removes the row that matches the object's ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace soltaRix
{
    /// <summary>
    /// One job row tied to a subject. Its fields are private with read-only properties, so after
    /// construction they change only through Update, and only after the database call succeeds.
    /// </summary>
    public class stSUBJECT_JOB
    {
        private Int64 _id_job;
        private Int64 _id_subject;
        private string _num_td;
        private DateTime _date_td;
        private DateTime _date_stop;
        private string _text_stop;
        private string _adres_job;
        private string _name_job;
        private string _num_prot;
        private DateTime _date_prot;

        /// <summary>
        /// Stores the values as given, with no checks. GetList, GetLast and Add all build instances
        /// through this constructor, so its argument order must match theirs.
        /// </summary>
        public stSUBJECT_JOB(Int64 id_job,
            Int64 id_subject,
            string num_td,
            DateTime date_td,
            DateTime date_stop,
            string text_stop,
            string adres_job,
            string name_job,
            string num_prot,
            DateTime date_prot
            )
        {
            _id_job = id_job;
            _id_subject = id_subject;
            _num_td = num_td;
            _date_td = date_td;
            _date_stop = date_stop;
            _text_stop = text_stop;
            _adres_job = adres_job;
            _name_job = name_job;
            _num_prot = num_prot;
            _date_prot = date_prot;
        }

        /// <summary>
        /// Runs stSubJobSelect for one subject and returns one object per row, in the order the
        /// procedure yields them. If there are no rows the result is an empty array, not null.
        /// </summary>
        public static stSUBJECT_JOB[] GetList(Int64 id)
        {
            List<stSUBJECT_JOB> rc = new List<stSUBJECT_JOB>();
            // создаем подключение
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "stSubJobSelect";
            cmd.Parameters.Add("@ID_SUBJECT",SqlDbType.BigInt).Value=id;
            SqlDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                // Both id columns are unboxed straight to Int64, so a NULL there throws
                // InvalidCastException. Text columns go through ToString, which turns DBNull into
                // an empty string. Date columns pass through NullConvertor.DBToDateTime.
                stSUBJECT_JOB st = new stSUBJECT_JOB(
                    (Int64)reader["id_job"],
                    (Int64)reader["id_subject"],
                    reader["num_td"].ToString(),
                    NullConvertor.DBToDateTime(reader["date_td"]),
                    NullConvertor.DBToDateTime(reader["date_stop"]),
                    reader["text_stop"].ToString(),
                    reader["adres_job"].ToString(),
                    reader["name_job"].ToString(),
                    reader["num_prot"].ToString(),
                    NullConvertor.DBToDateTime(reader["date_prot"]));
                rc.Add(st);
            }
            // The reader is closed inside the using block, so it ends before the connection is
            // disposed.
            reader.Close();
            }
            return rc.ToArray();
        }

        /// <summary>
        /// Runs the same procedure as GetList but keeps only the row it reads last, replacing rc on
        /// each pass. The result therefore depends on the procedure's row order, and it is null
        /// when the subject has no rows.
        /// </summary>
        public static stSUBJECT_JOB GetLast(Int64 id)
        {
            stSUBJECT_JOB rc = null;
            // создаем подключение
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "stSubJobSelect";
            cmd.Parameters.Add("@ID_SUBJECT", SqlDbType.BigInt).Value = id;
            SqlDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                stSUBJECT_JOB st = new stSUBJECT_JOB(
                    (Int64)reader["id_job"],
                    (Int64)reader["id_subject"],
                    reader["num_td"].ToString(),
                    NullConvertor.DBToDateTime(reader["date_td"]),
                    NullConvertor.DBToDateTime(reader["date_stop"]),
                    reader["text_stop"].ToString(),
                    reader["adres_job"].ToString(),
                    reader["name_job"].ToString(),
                    reader["num_prot"].ToString(),
                    NullConvertor.DBToDateTime(reader["date_prot"]));
                rc = st;
            }
            reader.Close();
            }
            return rc;
        }

        /// <summary>
        /// Deletes by this object's ID only, and the object itself remains usable in memory
        /// afterwards. It returns true whenever ExecuteNonQuery does not throw, and a database
        /// error reaches the caller as an exception.
        /// </summary>
        public bool Delete()
        {
            // создаем подключение
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "stSubJobDelete";
            cmd.Parameters.Add("@ID_JOB", SqlDbType.BigInt).Value = ID;
            cmd.ExecuteNonQuery();
            }
            return true;
        }

        /// <summary>
        /// Inserts a row and returns a new object holding the key the database assigned. date_td
        /// and date_stop go through DateTimeToDBNotNull, while date_prot goes through DateTimeToDB.
        /// Update uses the same pairing, so keep the two methods in step.
        /// </summary>
        public static stSUBJECT_JOB Add(
            Int64 id_subject,
            string num_td,
            DateTime date_td,
            DateTime date_stop,
            string text_stop,
            string adres_job,
            string name_job,
            string num_prot,
            DateTime date_prot
            )
        {
            // создаем подключение
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "stSubJobAdd";
            cmd.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id_subject;
            cmd.Parameters.Add("@num_td", SqlDbType.NVarChar).Value = num_td;
            cmd.Parameters.Add("@date_td", SqlDbType.Date).Value = NullConvertor.DateTimeToDBNotNull(date_td);
            cmd.Parameters.Add("@date_stop", SqlDbType.Date).Value = NullConvertor.DateTimeToDBNotNull(date_stop);
            cmd.Parameters.Add("@text_stop", SqlDbType.NVarChar).Value = text_stop;
            cmd.Parameters.Add("@adres_job", SqlDbType.NVarChar).Value = adres_job;
            cmd.Parameters.Add("@name_job", SqlDbType.NVarChar).Value = name_job;
            cmd.Parameters.Add("@num_prot", SqlDbType.NVarChar).Value = num_prot;
            cmd.Parameters.Add("@date_prot", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(date_prot);
            // After execution the output value is unboxed to Int64. The procedure must set
            // @id_job, or the cast on DBNull throws after the row may already be stored.
            cmd.Parameters.Add("@id_job", SqlDbType.BigInt).Direction = ParameterDirection.Output;
            // а выполняем, потому что ничего не возвращаем - ExecuteNonQuery
            cmd.ExecuteNonQuery();
            // The object is built from the caller's arguments, not read back from the table. Any
            // change the procedure makes to the stored values does not show up in the returned
            // instance.
            stSUBJECT_JOB rc = new stSUBJECT_JOB((Int64)cmd.Parameters["@id_job"].Value, id_subject, num_td, date_td, date_stop, text_stop, adres_job, name_job, num_prot, date_prot);
            return rc;
            }
        }

        /// <summary>
        /// Sends this object's ID together with every new value. The subject id can also change, so
        /// the row can be moved to another subject.
        /// </summary>
        public void Update(
            Int64 id_subject,
            string num_td,
            DateTime date_td,
            DateTime date_stop,
            string text_stop,
            string adres_job,
            string name_job,
            string num_prot,
            DateTime date_prot
            )
        {
            // создаем подключение
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "stSubJobUpdate";
            cmd.Parameters.Add("@id_job", SqlDbType.BigInt).Value = ID;
            cmd.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id_subject;
            cmd.Parameters.Add("@num_td", SqlDbType.NVarChar).Value = num_td;
            cmd.Parameters.Add("@date_td", SqlDbType.Date).Value = NullConvertor.DateTimeToDBNotNull(date_td);
            cmd.Parameters.Add("@date_stop", SqlDbType.Date).Value = NullConvertor.DateTimeToDBNotNull(date_stop);
            cmd.Parameters.Add("@text_stop", SqlDbType.NVarChar).Value = text_stop;
            cmd.Parameters.Add("@adres_job", SqlDbType.NVarChar).Value = adres_job;
            cmd.Parameters.Add("@name_job", SqlDbType.NVarChar).Value = name_job;
            cmd.Parameters.Add("@num_prot", SqlDbType.NVarChar).Value = num_prot;
            cmd.Parameters.Add("@date_prot", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(date_prot);
            // а выполняем, потому что ничего не возвращаем - ExecuteNonQuery
            cmd.ExecuteNonQuery();
            }
            // The fields are assigned only after ExecuteNonQuery returns. If the call throws, the
            // object keeps its old values and stays consistent with what was last loaded or saved.
            _id_subject = id_subject;
            _num_td = num_td;
            _date_td = date_td;
            _date_stop = date_stop;
            _text_stop = text_stop;
            _adres_job = adres_job;
            _name_job = name_job;
            _num_prot = num_prot;
            _date_prot = date_prot;
        }

        public Int64 ID { get { return _id_job; } }
        public Int64 ID_SUBJECT { get { return _id_subject; } }
        public string NUM_TD { get { return _num_td; } }
        public DateTime DATE_TD { get { return _date_td; } }
        public DateTime DATE_STOP { get { return _date_stop; } }
        public string TEXT_STOP { get { return _text_stop; } }
        /// <summary>
        /// Text for the contract term. If DATE_STOP falls before 1960-01-01 (for example
        /// DateTime.MinValue, year 1), this returns the free text TEXT_STOP; otherwise it returns
        /// DATE_STOP formatted by NullConvertor.DTtoSTR.
        /// </summary>
        public string SROK_TD { get { if (DATE_STOP < new DateTime(1960,1,1)) return TEXT_STOP; else return NullConvertor.DTtoSTR(DATE_STOP); } }
        public string ADRES_JOB { get { return _adres_job; } }
        public string NAME_JOB { get { return _name_job; } }
        public string NUM_PROT { get { return _num_prot; } }
        public DateTime DATE_PROT { get { return _date_prot; } }
        /// <summary>
        /// Joins the number and date into one label. For NUM_TD "15" it gives "15 от " followed by
        /// DTtoSTR(DATE_TD), and for an empty NUM_TD the label starts with a space.
        /// </summary>
        public string REK_TD { get { return NUM_TD + " от " + NullConvertor.DTtoSTR(DATE_TD); } }
    }

    /// <summary>
    /// One payment row tied to a subject, with a company key and two amounts. Unlike stSUBJECT_JOB,
    /// several of its properties have setters that change only the in-memory object.
    /// </summary>
    public class stSUBJECT_VZNOS
    {
        private Int64 _id_vznos;
        private Int64 _id_subject;
        private Int64 _id_company;
        private string _num_pp;
        /// <summary>
        /// Held as double but sent to the database in Decimal-typed parameters.
        /// </summary>
        private double _sum_pp;
        private DateTime _date_pp;
        private DateTime _date_pay;
        private bool _pr_pay;
        private double _real_pp;

        /// <summary>
        /// The parameter order differs from the field order: num_pp and date_pp come before sum_pp,
        /// then id_company, with real_pp last. Positional callers must follow this signature.
        /// </summary>
        public stSUBJECT_VZNOS(Int64 id_vznos, Int64 id_subject, string num_pp, DateTime date_pp, double sum_pp, Int64 id_company, DateTime date_pay,bool pr_pay,double real_pp)
        {
            _id_vznos = id_vznos;
            _id_subject = id_subject;
            _num_pp = num_pp;
            _sum_pp = sum_pp;
            _real_pp = real_pp;
            _date_pp = date_pp;
            _id_company = id_company;
            _date_pay = date_pay;
            _pr_pay = pr_pay;
        }

        /// <summary>
        /// Runs stSubVznosSelect for one subject and keeps only the last row read. It returns null
        /// when there are none.
        /// </summary>
        public static stSUBJECT_VZNOS GetVznos(Int64 id)
        {

            stSUBJECT_VZNOS rc = null;
            // создаем подключение
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "stSubVznosSelect";
            cmd.Parameters.Add("@ID_SUBJECT", SqlDbType.BigInt).Value = id;
            SqlDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                // Only a pr_pay value of exactly 1 becomes true. Zero, any other number, or
                // whatever DBToInt yields for NULL becomes false.
                rc = new stSUBJECT_VZNOS(
                    (Int64)reader["id_vznos"],
                    (Int64)reader["id_subject"],
                    reader["num_pp"].ToString(),
                    NullConvertor.DBToDateTime(reader["date_pp"]),
                    NullConvertor.DBToDouble(reader["sum_pp"]),
                    NullConvertor.DBToInt64(reader["id_org"]),
                    NullConvertor.DBToDateTime(reader["date_pay"]),
                    (NullConvertor.DBToInt(reader["pr_pay"])==1?true:false),
                    NullConvertor.DBToDouble(reader["real_pp"])
                    );
            }
            reader.Close();
            }
            return rc;
        }

        /// <summary>
        /// Loads every payment row, for all subjects, with no parameter. GetNumSchet relies on this
        /// full list.
        /// </summary>
        public static stSUBJECT_VZNOS[] GetVznos()
        {
            List<stSUBJECT_VZNOS> rc = new List<stSUBJECT_VZNOS>();
            // создаем подключение
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "stSubVznosSelectAll";
            SqlDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                rc.Add(new stSUBJECT_VZNOS(
                    (Int64)reader["id_vznos"],
                    (Int64)reader["id_subject"],
                    reader["num_pp"].ToString(),
                    NullConvertor.DBToDateTime(reader["date_pp"]),
                    NullConvertor.DBToDouble(reader["sum_pp"]),
                    NullConvertor.DBToInt64(reader["id_org"]),
                    NullConvertor.DBToDateTime(reader["date_pay"]),
                    (NullConvertor.DBToInt(reader["pr_pay"]) == 1 ? true : false),
                    NullConvertor.DBToDouble(reader["real_pp"])
                    ));
            }
            reader.Close();
            }
            return rc.ToArray();
        }

        /// <summary>
        /// Builds the next document number from the largest numeric NUM_PP across all payments. For
        /// example, "00041", "7" and "A-3" give 41, so the result is "00042". If nothing parses,
        /// the result is "00001". Each call reloads the whole table.
        /// </summary>
        public static string GetNumSchet()
        {
            string rc = string.Empty;
            stSUBJECT_VZNOS[] vz_s = GetVznos();
            Int64 max=0;
            foreach(var v in vz_s)
            {
                Int64 id=0;
                // TryParse accepts leading zeros and a sign, so "00041" counts as 41. Negative
                // values never beat the starting max of 0, and text that does not parse is
                // skipped.
                bool Konv=Int64.TryParse(v.NUM_PP, out id);
                if (Konv)
                    {
                    if (id > max) max = id;
                    }
            }
            // PadLeft only adds zeros up to five characters and never cuts. A max of 123456 gives
            // "123457".
            return (max + 1).ToString().PadLeft(5,'0');
        }

        /// <summary>
        /// Deletes by this object's ID and returns true unless an exception is thrown. The object
        /// remains in memory.
        /// </summary>
        public bool Delete()
        {
            // создаем подключение
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "stSubVznosDelete";
            cmd.Parameters.Add("@ID_vznos", SqlDbType.BigInt).Value = ID;
            cmd.ExecuteNonQuery();
            }
            return true;
        }

        public static stSUBJECT_VZNOS Add(
            Int64 id_subject,
            string num_pp,
            DateTime date_pp,
            double sum_pp,
            Int64 id_company,
            DateTime date_pay,
            bool pr_pay,
            double real_pp
            )
        {
            // создаем подключение
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "stSubVznosAdd";
            cmd.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id_subject;
            cmd.Parameters.Add("@id_org", SqlDbType.BigInt).Value = id_company;
            cmd.Parameters.Add("@num_pp", SqlDbType.NVarChar).Value = num_pp;
            cmd.Parameters.Add("@date_pp", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(date_pp);
            cmd.Parameters.Add("@date_pay", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(date_pay);
            // A double passed to a Decimal-typed parameter, so the value is converted to decimal
            // when sent. sum_pp and real_pp share this path.
            cmd.Parameters.Add("@sum_pp", SqlDbType.Decimal).Value = sum_pp;
            cmd.Parameters.Add("@real_pp", SqlDbType.Decimal).Value = real_pp;
            cmd.Parameters.Add("@pr_pay", SqlDbType.Int).Value = (pr_pay ? 1 : 0);
            cmd.Parameters.Add("@id_vznos", SqlDbType.BigInt).Direction = ParameterDirection.Output;
            // а выполняем, потому что ничего не возвращаем - ExecuteNonQuery
            cmd.ExecuteNonQuery();
            stSUBJECT_VZNOS rc = new stSUBJECT_VZNOS((Int64)cmd.Parameters["@id_vznos"].Value, id_subject, num_pp, date_pp, sum_pp, id_company, date_pay,pr_pay,real_pp);
            return rc;
            }
        }

        /// <summary>
        /// Sends this object's ID together with every new value, using the same date and flag
        /// conversions as Add.
        /// </summary>
        public void Update(
            Int64 id_subject,
            string num_pp,
            DateTime date_pp,
            double sum_pp,
            Int64 id_company,
            DateTime date_pay,
            bool pr_pay,
            double real_pp
            )
        {
            // создаем подключение
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "stSubVznosUpdate";
            cmd.Parameters.Add("@id_vznos", SqlDbType.BigInt).Value = ID;
            cmd.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id_subject;
            cmd.Parameters.Add("@id_org", SqlDbType.BigInt).Value = id_company;
            cmd.Parameters.Add("@num_pp", SqlDbType.NVarChar).Value = num_pp;
            cmd.Parameters.Add("@date_pp", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(date_pp);
            cmd.Parameters.Add("@date_pay", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(date_pay);
            cmd.Parameters.Add("@sum_pp", SqlDbType.Decimal).Value = sum_pp;
            cmd.Parameters.Add("@real_pp", SqlDbType.Decimal).Value = real_pp;
            cmd.Parameters.Add("@pr_pay", SqlDbType.Int).Value = (pr_pay ? 1 : 0);
            // а выполняем, потому что ничего не возвращаем - ExecuteNonQuery
            cmd.ExecuteNonQuery();
            }
            // The object's fields are copied only after the database call returns without
            // throwing.
            _id_subject = id_subject;
            _num_pp = num_pp;
            _sum_pp = sum_pp;
            _real_pp = real_pp;
            _date_pp = date_pp;
            _id_company = id_company;
            _date_pay = date_pay;
            _pr_pay = pr_pay;
        }

        public Int64 ID { get { return _id_vznos; } }
        public Int64 ID_SUBJECT { get { return _id_subject; } }
        public Int64 ID_COMPANY { get { return _id_company; } }
        /// <summary>
        /// These setters change only the object in memory. The values reach the database only when
        /// they are passed to Add or Update.
        /// </summary>
        public string NUM_PP { get { return _num_pp; } set { _num_pp = value; } }
        public DateTime DATE_PP { get { return _date_pp; } set { _date_pp = value; } }
        public DateTime DATE_PAY { get { return _date_pay; } set { _date_pay = value; } }
        /// <summary>
        /// Derived from DATE_PAY alone, so the pr_pay passed to the constructor, Add or Update does
        /// not affect what this returns. The literal is parsed with the current culture on every
        /// read, and because its day and month are both 01, day-first and month-first cultures read
        /// it the same way.
        /// </summary>
        public bool PR_PAY { get { return (DATE_PAY > Convert.ToDateTime("01.01.2001")); } }
        public double SUM_PP { get { return _sum_pp; } set { _sum_pp = value; } }
        public double REAL_PP { get { return _real_pp; } set { _real_pp = value; } }

    }
}
