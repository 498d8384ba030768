/*
 * Reads, updates and deletes database rows through stored procedures and holds each row as an
 * object with five repeated stage groups (numbered 0 to 4) plus three end fields. Each stage group
 * has an in date, an out date and two integer values. GetList and GetFirst look rows up by subject
 * id. Update writes the row and then copies the new values into the object, and Delete removes the
 * row by the object's own ID. The static helpers GDP, GPS, GPSE and GOS turn a date pair or an
 * integer flag into display text and do not touch the database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
namespace soltaRix
{
    public class stSUBJECT_ETAP
    {
        private long _id_etap;
        private long _id_subject;
        /// <summary>
        /// The _e0_* to _e4_* fields repeat one four-field group per stage. Only the constructor
        /// and Update assign them, and the properties below expose them with no setters.
        /// </summary>
        private DateTime _e0_date_in;
        private DateTime _e0_date_out;
        private int _e0_otmetka;
        private int _e0_otchet;
        private DateTime _e1_date_in;
        private DateTime _e1_date_out;
        private int _e1_otmetka;
        private int _e1_otchet;
        private DateTime _e2_date_in;
        private DateTime _e2_date_out;
        private int _e2_otmetka;
        private int _e2_otchet;
        private DateTime _e3_date_in;
        private DateTime _e3_date_out;
        private int _e3_otmetka;
        private int _e3_otchet;
        private DateTime _e4_date_in;
        private DateTime _e4_date_out;
        private int _e4_otmetka;
        private int _e4_otchet;
        /// <summary>
        /// These end fields are set alongside the stage groups and are not tied to any single
        /// stage.
        /// </summary>
        private string _end_otchet;
        private string _end_zak;
        private int _end_otmetka;
        /// <summary>
        /// Stores every argument unchanged with no checks. Callers must keep the long argument list
        /// in the same order as the declared parameters, because many neighbouring arguments share
        /// a type and a swap would compile without error.
        /// </summary>
        public stSUBJECT_ETAP(long id_etap, long id_subject, DateTime e0_date_in, DateTime e0_date_out, int e0_otmetka, int e0_otchet, DateTime e1_date_in, DateTime e1_date_out, int e1_otmetka, int e1_otchet, DateTime e2_date_in, DateTime e2_date_out, int e2_otmetka, int e2_otchet, DateTime e3_date_in, DateTime e3_date_out, int e3_otmetka, int e3_otchet, DateTime e4_date_in, DateTime e4_date_out, int e4_otmetka, int e4_otchet, string end_otchet, string end_zak, int end_otmetka)
        {
            _id_etap = id_etap;
            _id_subject = id_subject;
            _end_otchet = end_otchet;
            _end_zak = end_zak;
            _end_otmetka = end_otmetka;
            _e0_date_in = e0_date_in;
            _e0_date_out = e0_date_out;
            _e0_otmetka = e0_otmetka;
            _e0_otchet = e0_otchet;
            _e1_date_in = e1_date_in;
            _e1_date_out = e1_date_out;
            _e1_otmetka = e1_otmetka;
            _e1_otchet = e1_otchet;
            _e2_date_in = e2_date_in;
            _e2_date_out = e2_date_out;
            _e2_otmetka = e2_otmetka;
            _e2_otchet = e2_otchet;
            _e3_date_in = e3_date_in;
            _e3_date_out = e3_date_out;
            _e3_otmetka = e3_otmetka;
            _e3_otchet = e3_otchet;
            _e4_date_in = e4_date_in;
            _e4_date_out = e4_date_out;
            _e4_otmetka = e4_otmetka;
            _e4_otchet = e4_otchet;
        }
        public static stSUBJECT_ETAP[] GetList(long id)
        {
            List<stSUBJECT_ETAP> intList = new List<stSUBJECT_ETAP>();

            using (SqlConnection dbConnection = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = dbConnection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "stSubEtapSelect";

            cmd.Parameters.Add("@ID_SUBJECT", SqlDbType.BigInt).Value = id;

            SqlDataReader dr = cmd.ExecuteReader();

            while (dr.Read())
            {
                // The two id columns are cast straight to long, so a DBNull value there throws
                // InvalidCastException. The other date and int columns go through NullConvertor,
                // and 0 is passed as the second argument for every int. The two string columns use
                // ToString, which gives an empty string for DBNull.
                stSUBJECT_ETAP item = new stSUBJECT_ETAP((long)dr["id_etap"], (long)dr["id_subject"], NullConvertor.DBToDateTime(dr["e0_date_in"]), NullConvertor.DBToDateTime(dr["e0_date_out"]), NullConvertor.DBToInt(dr["e0_otmetka"], 0), NullConvertor.DBToInt(dr["e0_otchet"], 0), NullConvertor.DBToDateTime(dr["e1_date_in"]), NullConvertor.DBToDateTime(dr["e1_date_out"]), NullConvertor.DBToInt(dr["e1_otmetka"], 0), NullConvertor.DBToInt(dr["e1_otchet"], 0), NullConvertor.DBToDateTime(dr["e2_date_in"]), NullConvertor.DBToDateTime(dr["e2_date_out"]), NullConvertor.DBToInt(dr["e2_otmetka"], 0), NullConvertor.DBToInt(dr["e2_otchet"], 0), NullConvertor.DBToDateTime(dr["e3_date_in"]), NullConvertor.DBToDateTime(dr["e3_date_out"]), NullConvertor.DBToInt(dr["e3_otmetka"], 0), NullConvertor.DBToInt(dr["e3_otchet"], 0), NullConvertor.DBToDateTime(dr["e4_date_in"]), NullConvertor.DBToDateTime(dr["e4_date_out"]), NullConvertor.DBToInt(dr["e4_otmetka"], 0), NullConvertor.DBToInt(dr["e4_otchet"], 0), dr["end_otchet"].ToString(), dr["end_zak"].ToString(), NullConvertor.DBToInt(dr["end_otmetka"], 0));
                intList.Add(item);
            }
            // The reader is closed here, and the connection when the using block ends.
            dr.Close();
            }
            return intList.ToArray();
        }

        /// <summary>
        /// Runs the same procedure as GetList, but keeps only one object. It returns null when the
        /// procedure returns no rows.
        /// </summary>
        public static stSUBJECT_ETAP GetFirst(long id)
        {
            stSUBJECT_ETAP item = null;
            
            using (SqlConnection dbConnection = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = dbConnection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "stSubEtapSelect";

            cmd.Parameters.Add("@ID_SUBJECT", SqlDbType.BigInt).Value = id;

            SqlDataReader dr = cmd.ExecuteReader();

            while (dr.Read())
            {
                // Each row read replaces item, so with three rows the method returns the object
                // built from the third row.
                item = new stSUBJECT_ETAP((long)dr["id_etap"], (long)dr["id_subject"], NullConvertor.DBToDateTime(dr["e0_date_in"]), NullConvertor.DBToDateTime(dr["e0_date_out"]), NullConvertor.DBToInt(dr["e0_otmetka"], 0), NullConvertor.DBToInt(dr["e0_otchet"], 0), NullConvertor.DBToDateTime(dr["e1_date_in"]), NullConvertor.DBToDateTime(dr["e1_date_out"]), NullConvertor.DBToInt(dr["e1_otmetka"], 0), NullConvertor.DBToInt(dr["e1_otchet"], 0), NullConvertor.DBToDateTime(dr["e2_date_in"]), NullConvertor.DBToDateTime(dr["e2_date_out"]), NullConvertor.DBToInt(dr["e2_otmetka"], 0), NullConvertor.DBToInt(dr["e2_otchet"], 0), NullConvertor.DBToDateTime(dr["e3_date_in"]), NullConvertor.DBToDateTime(dr["e3_date_out"]), NullConvertor.DBToInt(dr["e3_otmetka"], 0), NullConvertor.DBToInt(dr["e3_otchet"], 0), NullConvertor.DBToDateTime(dr["e4_date_in"]), NullConvertor.DBToDateTime(dr["e4_date_out"]), NullConvertor.DBToInt(dr["e4_otmetka"], 0), NullConvertor.DBToInt(dr["e4_otchet"], 0), dr["end_otchet"].ToString(), dr["end_zak"].ToString(), NullConvertor.DBToInt(dr["end_otmetka"], 0));
            }
            dr.Close();
            }
            return item;
        }

        /// <summary>
        /// Deletes by this object's ID through stSubEtapDelete. It returns true whenever
        /// ExecuteNonQuery returns without throwing, whatever the number of rows affected, and it
        /// leaves the object's fields as they were.
        /// </summary>
        public Boolean Delete()
        {
            using (SqlConnection dbConnection = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = dbConnection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "stSubEtapDelete";

            cmd.Parameters.Add("@ID_ETAP", SqlDbType.BigInt).Value = ID;

            cmd.ExecuteNonQuery();
            }
            return true;
        }

        /// <summary>
        /// The row key comes from this instance's ID rather than from a parameter. Every other
        /// column is sent from the arguments, so a caller must pass all values, including the
        /// unchanged ones.
        /// </summary>
        public void Update(long id_subject, DateTime e0_date_in, DateTime e0_date_out, int e0_otmetka, int e0_otchet, DateTime e1_date_in, DateTime e1_date_out, int e1_otmetka, int e1_otchet, DateTime e2_date_in, DateTime e2_date_out, int e2_otmetka, int e2_otchet, DateTime e3_date_in, DateTime e3_date_out, int e3_otmetka, int e3_otchet, DateTime e4_date_in, DateTime e4_date_out, int e4_otmetka, int e4_otchet, string end_otchet, string end_zak, int end_otmetka)
        {
            using (SqlConnection dbConnection = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = dbConnection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "stSubEtapUpdate";

            cmd.Parameters.Add("@id_etap", SqlDbType.BigInt).Value = ID;
            
            cmd.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id_subject;

            // SqlDbType.Date keeps only the date part, so any time of day in these DateTime values
            // is not stored.
            cmd.Parameters.Add("@e0_date_in", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(e0_date_in);
            cmd.Parameters.Add("@e0_date_out", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(e0_date_out);
            cmd.Parameters.Add("@e0_otmetka", SqlDbType.Int).Value = e0_otmetka;
            cmd.Parameters.Add("@e0_otchet", SqlDbType.Int).Value = e0_otchet;
            
            cmd.Parameters.Add("@e1_date_in", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(e1_date_in);
            cmd.Parameters.Add("@e1_date_out", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(e1_date_out);
            cmd.Parameters.Add("@e1_otmetka", SqlDbType.Int).Value = e1_otmetka;
            cmd.Parameters.Add("@e1_otchet", SqlDbType.Int).Value = e1_otchet;
            
            cmd.Parameters.Add("@e2_date_in", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(e2_date_in);
            cmd.Parameters.Add("@e2_date_out", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(e2_date_out);
            cmd.Parameters.Add("@e2_otmetka", SqlDbType.Int).Value = e2_otmetka;
            cmd.Parameters.Add("@e2_otchet", SqlDbType.Int).Value = e2_otchet;
            
            cmd.Parameters.Add("@e3_date_in", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(e3_date_in);
            cmd.Parameters.Add("@e3_date_out", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(e3_date_out);
            cmd.Parameters.Add("@e3_otmetka", SqlDbType.Int).Value = e3_otmetka;
            cmd.Parameters.Add("@e3_otchet", SqlDbType.Int).Value = e3_otchet;
            
            cmd.Parameters.Add("@e4_date_in", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(e4_date_in);
            cmd.Parameters.Add("@e4_date_out", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(e4_date_out);
            cmd.Parameters.Add("@e4_otmetka", SqlDbType.Int).Value = e4_otmetka;
            cmd.Parameters.Add("@e4_otchet", SqlDbType.Int).Value = e4_otchet;

            // These text parameters are declared without a size.
            cmd.Parameters.Add("@end_otchet", SqlDbType.NVarChar).Value = end_otchet;
            cmd.Parameters.Add("@end_zak", SqlDbType.NVarChar).Value = end_zak;
            cmd.Parameters.Add("@end_otmetka", SqlDbType.Int).Value = end_otmetka;

            cmd.ExecuteNonQuery();
            }

            // The fields are assigned only after ExecuteNonQuery returns, so if the database call
            // throws, the object keeps its previous values and stays in line with what was last
            // read or written.
            _end_otchet = end_otchet;
            _end_zak = end_zak;
            _end_otmetka = end_otmetka;

            _e0_date_in = e0_date_in;
            _e0_date_out = e0_date_out;
            _e0_otmetka = e0_otmetka;
            _e0_otchet = e0_otchet;
            _e1_date_in = e1_date_in;
            _e1_date_out = e1_date_out;
            _e1_otmetka = e1_otmetka;
            _e1_otchet = e1_otchet;
            _e2_date_in = e2_date_in;
            _e2_date_out = e2_date_out;
            _e2_otmetka = e2_otmetka;
            _e2_otchet = e2_otchet;
            _e3_date_in = e3_date_in;
            _e3_date_out = e3_date_out;
            _e3_otmetka = e3_otmetka;
            _e3_otchet = e3_otchet;
            _e4_date_in = e4_date_in;
            _e4_date_out = e4_date_out;
            _e4_otmetka = e4_otmetka;
            _e4_otchet = e4_otchet;
        }
        /// <summary>
        /// Joins the two converted dates with a dash. When both conversions give empty strings, str
        /// is exactly "-" and the method returns an empty string instead. When only one is empty,
        /// the dash stays: a non-empty first value X with an empty second gives "X-".
        /// </summary>
        public static string GDP(DateTime e0_date_in, DateTime e0_date_out)
        {
            string str = NullConvertor.DTtoSTR(e0_date_in) + "-" + NullConvertor.DTtoSTR(e0_date_out);
            if (str != "-") return str; else return string.Empty;
        }
        /// <summary>
        /// Returns the fixed label only when the value is exactly 1. Any other value, such as 0 or
        /// 2, gives an empty string.
        /// </summary>
        public static string GPS(int e0_otmetka)
        {
            return e0_otmetka == 1 ? "Пройден" : "";
        }
        /// <summary>
        /// Has the same rule as GPS and differs only in the label text.
        /// </summary>
        public static string GPSE(int e0_otmetka)
        {
            return e0_otmetka == 1 ? "Пройдена" : "";
        }
        /// <summary>
        /// Returns its label when the value is exactly 1 and an empty string otherwise.
        /// </summary>
        public static string GOS(int e0_otchet)
        {
            return e0_otchet == 1 ? "Наличие" : "";
        }
        /// <summary>
        /// The row key used by Delete and Update. It is set once in the constructor, and nothing in
        /// the class changes it later.
        /// </summary>
        public long ID
        {
            get { return _id_etap; }
        }
        public long ID_SUBJECT
        {
            get { return _id_subject; }
        }
        public DateTime E0_date_in
        {
            get { return _e0_date_in; }
        }
        public DateTime E0_date_out
        {
            get { return _e0_date_out; }
        }
        public int E0_otmetka
        {
            get { return _e0_otmetka; }
        }
        public int E0_otchet
        {
            get { return _e0_otchet; }
        }
        public DateTime E1_date_in
        {
            get { return _e1_date_in; }
        }
        public DateTime E1_date_out
        {
            get { return _e1_date_out; }
        }
        public int E1_otmetka
        {
            get { return _e1_otmetka; }
        }
        public int E1_otchet
        {
            get { return _e1_otchet; }
        }
        public DateTime E2_date_in
        {
            get { return _e2_date_in; }
        }
        public DateTime E2_date_out
        {
            get { return _e2_date_out; }
        }
        public int E2_otmetka
        {
            get { return _e2_otmetka; }
        }
        public int E2_otchet
        {
            get { return _e2_otchet; }
        }
        public DateTime E3_date_in
        {
            get { return _e3_date_in; }
        }
        public DateTime E3_date_out
        {
            get { return _e3_date_out; }
        }
        public int E3_otmetka
        {
            get { return _e3_otmetka; }
        }
        public int E3_otchet
        {
            get { return _e3_otchet; }
        }
        public DateTime E4_date_in
        {
            get { return _e4_date_in; }
        }
        public DateTime E4_date_out
        {
            get { return _e4_date_out; }
        }
        public int E4_otmetka
        {
            get { return _e4_otmetka; }
        }
        public int E4_otchet
        {
            get { return _e4_otchet; }
        }
        public string End_otchet
        {
            get { return _end_otchet; }
        }
        public string End_zak
        {
            get { return _end_zak; }
        }
        public int End_otmetka
        {
            get { return _end_otmetka; }
        }
    }
}
