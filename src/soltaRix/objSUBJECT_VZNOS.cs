/*
 * Represents payment records for subjects, each tied to a period, an osnovanie entry and two
 * organization keys. It loads, numbers, adds, updates and deletes them through the objSubVznos
 * stored procedures. GetVznos(long) returns one subject's records with the osnovanie name and
 * period text filled in. GetVznos(long, long) returns all records for a period and osnovanie with
 * those two texts left empty, and GetNumSchet builds the next document number on top of it.
 * Whether a record counts as paid is derived from DATE_PAY, not from the stored flag.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using alvaVel;

namespace soltaRix
{
    public class objSUBJECT_VZNOS
    {
        /// <summary>
        /// Static, so one value is shared by every instance. As a writable public field, any
        /// assignment changes it for the whole process.
        /// </summary>
        public static double LgotSum = 750;

        private long _id_vznos;
        private long _id_subject;
        private long _id_period;
        private long _id_osnovanie;
        private long _id_company;
        private long _id_companydisc;

        /// <summary>
        /// Filled from name_osnovanie and period when reading by subject. The Add and Update
        /// procedures never receive this or _year, so both live only in memory.
        /// </summary>
        private string _osnovanie_vznos;
        private string _year;
        private string _num_pp;

        private DateTime _date_pp;
        private DateTime _date_pay;

        /// <summary>
        /// Set by the constructor and Update, but PR_PAY does not read it; it looks at _date_pay.
        /// </summary>
        private bool _pr_pay;
        private double _sum_pp;
        private double _real_pp;

        /// <summary>
        /// Argument order differs from field order. id_osnovanie, id_company and id_companydisc
        /// come after sum_pp, and date_pay and pr_pay sit before real_pp, so positional calls must
        /// follow this list.
        /// </summary>
        public objSUBJECT_VZNOS(long id_vznos, long id_subject, long id_period, string osnovanie_vznos, string year, string num_pp, DateTime date_pp, double sum_pp,
            long id_osnovanie, long id_company, long id_companydisc, DateTime date_pay, bool pr_pay, double real_pp)
        {
            _id_vznos = id_vznos;
            _id_subject = id_subject;
            _id_period = id_period;
            _osnovanie_vznos = osnovanie_vznos;
            _num_pp = num_pp;
            _sum_pp = sum_pp;
            _real_pp = real_pp;
            _date_pp = date_pp;
            _year = year;
            _id_osnovanie = id_osnovanie;
            _id_company = id_company;
            _date_pay = date_pay;
            _pr_pay = pr_pay;
            _id_companydisc = id_companydisc;
        }

        /// <summary>
        /// Loads one subject's records via objSubVznosSelect, taking YEAR from the period column
        /// and OSNOVANIE from name_osnovanie. id_vznos, id_subject and id_period are cast directly
        /// and must be non-null bigints. The other ids, the dates and the sums go through
        /// NullConvertor. pr_pay is true only for a value of 1.
        /// </summary>
        public static objSUBJECT_VZNOS[] GetVznos(long id)
        {
            List<objSUBJECT_VZNOS> list = new List<objSUBJECT_VZNOS>();
            using (SqlConnection Conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand Cmd = Conn.CreateCommand();
            Cmd.CommandType = System.Data.CommandType.StoredProcedure;
            Cmd.CommandText = "objSubVznosSelect";
            Cmd.Parameters.Add("@ID_SUBJECT", System.Data.SqlDbType.BigInt).Value = id;
            SqlDataReader Rdr = Cmd.ExecuteReader();
            while (Rdr.Read())
            {
                list.Add(new objSUBJECT_VZNOS((long)Rdr["id_vznos"], (long)Rdr["id_subject"], (long)Rdr["id_period"],
                    Rdr["name_osnovanie"].ToString(), Rdr["period"].ToString(), Rdr["num_pp"].ToString(), NullConvertor.DBToDateTime(Rdr["date_pp"]), NullConvertor.DBToDouble(Rdr["sum_pp"]),
                    NullConvertor.DBToInt64(Rdr["id_osnovanie"]), NullConvertor.DBToInt64(Rdr["id_org"]), NullConvertor.DBToInt64(Rdr["id_orgdisc"]),
                    NullConvertor.DBToDateTime(Rdr["date_pay"]), NullConvertor.DBToInt(Rdr["pr_pay"]) == 1, NullConvertor.DBToDouble(Rdr["real_pp"])));
            }
            Rdr.Close();
            }

            return list.ToArray();
        }
        /// <summary>
        /// Same mapping for every record of one period and osnovanie. The name and period columns
        /// are not read here, so OSNOVANIE and YEAR are empty strings on these objects.
        /// </summary>
        public static objSUBJECT_VZNOS[] GetVznos(long idperiod, long idosnovanie)
        {
            List<objSUBJECT_VZNOS> list = new List<objSUBJECT_VZNOS>();
            using (SqlConnection Conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand Cmd = Conn.CreateCommand();
            Cmd.CommandType = System.Data.CommandType.StoredProcedure;
            Cmd.CommandText = "objSubVznosSelectAll";
            Cmd.Parameters.Add("@ID_period", System.Data.SqlDbType.BigInt).Value = idperiod;
            Cmd.Parameters.Add("@ID_OSNOVANIE", System.Data.SqlDbType.BigInt).Value = idosnovanie;
            SqlDataReader Rdr = Cmd.ExecuteReader();
            while (Rdr.Read())
            {
                list.Add(new objSUBJECT_VZNOS((long)Rdr["id_vznos"], (long)Rdr["id_subject"], (long)Rdr["id_period"],
                    "", "", Rdr["num_pp"].ToString(), NullConvertor.DBToDateTime(Rdr["date_pp"]), NullConvertor.DBToDouble(Rdr["sum_pp"]),
                    NullConvertor.DBToInt64(Rdr["id_osnovanie"]), NullConvertor.DBToInt64(Rdr["id_org"]), NullConvertor.DBToInt64(Rdr["id_orgdisc"]),
                    NullConvertor.DBToDateTime(Rdr["date_pay"]), NullConvertor.DBToInt(Rdr["pr_pay"]) == 1, NullConvertor.DBToDouble(Rdr["real_pp"])));
            }
            Rdr.Close();
            }

            return list.ToArray();
        }

        /// <summary>
        /// Takes the largest NUM_PP in the period and osnovanie that parses as a whole number, adds
        /// one and pads to at least five digits. Example: "00007", "12" and "A3" give a maximum of
        /// 12 and return "00013". No records, or none numeric, returns "00001". Negative numbers
        /// never beat the starting 0, and PadLeft does not cut longer values, so 123456 yields
        /// "123457".
        /// </summary>
        public static string GetNumSchet(long idperiod, long idosnovanie)
        {
            string ret = string.Empty;
            objSUBJECT_VZNOS[] list = GetVznos(idperiod, idosnovanie);
            long val = 0;
            foreach (objSUBJECT_VZNOS el in list)
            {
                long i = 0;
                // TryParse returns false for text such as "A3", so such numbers are skipped.
                bool result = Int64.TryParse(el.NUM_PP, out i);
                if (result)
                {
                    if (i > val) val = i;
                }
            }
            return (val + 1).ToString().PadLeft(5, '0');                
        }


        /// <summary>
        /// Returns true from inside the using block. A failing delete throws instead, and the
        /// object is not changed.
        /// </summary>
        public bool Delete()
        {
            using (SqlConnection Conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand Cmd = Conn.CreateCommand();
            Cmd.CommandType = System.Data.CommandType.StoredProcedure;
            Cmd.CommandText = "objSubVznosDelete";
            Cmd.Parameters.Add("@ID_vznos", System.Data.SqlDbType.BigInt).Value = this.ID;
            Cmd.ExecuteNonQuery();
            return true;
            }
        }

        public static objSUBJECT_VZNOS Add(long id_subject, long id_period, string osnovanie_vznos, string year, string num_pp, DateTime date_pp, double sum_pp,
            long id_osnovanie, long id_company, long id_companydisc, DateTime date_pay, bool pr_pay, double real_pp)
        {
            using (SqlConnection Conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand Cmd = Conn.CreateCommand();
            Cmd.CommandType = System.Data.CommandType.StoredProcedure;
            Cmd.CommandText = "objSubVznosAdd";
            Cmd.Parameters.Add("@id_subject", System.Data.SqlDbType.BigInt).Value = id_subject;
            Cmd.Parameters.Add("@id_period", System.Data.SqlDbType.BigInt).Value = id_period;
            Cmd.Parameters.Add("@id_osnovanie", System.Data.SqlDbType.BigInt).Value = id_osnovanie;
            Cmd.Parameters.Add("@id_org", System.Data.SqlDbType.BigInt).Value = id_company;
            Cmd.Parameters.Add("@id_orgdisc", System.Data.SqlDbType.BigInt).Value = id_companydisc;
            // type_vznos is always sent as 0, here and in Update.
            Cmd.Parameters.Add("@type_vznos", System.Data.SqlDbType.Int).Value = 0;
            Cmd.Parameters.Add("@num_pp", System.Data.SqlDbType.NVarChar).Value = num_pp;
            // Both dates go through NullConvertor.DateTimeToDB as SqlDbType.Date, so only the date
            // part is sent.
            Cmd.Parameters.Add("@date_pp", System.Data.SqlDbType.Date).Value = NullConvertor.DateTimeToDB(date_pp);
            Cmd.Parameters.Add("@date_pay", System.Data.SqlDbType.Date).Value = NullConvertor.DateTimeToDB(date_pay);
            Cmd.Parameters.Add("@sum_pp", System.Data.SqlDbType.Decimal).Value = sum_pp;
            Cmd.Parameters.Add("@real_pp", System.Data.SqlDbType.Decimal).Value = real_pp;
            Cmd.Parameters.Add("@id_vznos", System.Data.SqlDbType.BigInt).Direction = System.Data.ParameterDirection.Output;
            Cmd.ExecuteNonQuery();
            // pr_pay, osnovanie_vznos and year are not sent to the procedure. The object keeps the
            // two texts as passed and gets true for the flag, whatever pr_pay was.
            objSUBJECT_VZNOS ret = new objSUBJECT_VZNOS((long)Cmd.Parameters["@id_vznos"].Value,
                        id_subject, id_period, osnovanie_vznos, year, num_pp, date_pp, sum_pp, id_osnovanie, id_company,
                        id_companydisc, date_pay, true, real_pp);
            return ret;
            }
        }

        /// <summary>
        /// Rewrites every stored column for this ID, including the subject and period keys, so a
        /// record can be moved to another subject or period. The fields change only after the call
        /// returns.
        /// </summary>
        public void Update(long id_subject, long id_period, string osnovanie_vznos, string year, string num_pp, DateTime date_pp, double sum_pp,
            long id_osnovanie, long id_company, long id_companydisc, DateTime date_pay, bool pr_pay, double real_pp)
        {
            using (SqlConnection Conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand Cmd = Conn.CreateCommand();
            Cmd.CommandType = System.Data.CommandType.StoredProcedure;
            Cmd.CommandText = "objSubVznosUpdate";
            Cmd.Parameters.Add("@id_vznos", System.Data.SqlDbType.BigInt).Value = this.ID;
            Cmd.Parameters.Add("@id_subject", System.Data.SqlDbType.BigInt).Value = id_subject;
            Cmd.Parameters.Add("@id_period", System.Data.SqlDbType.BigInt).Value = id_period;
            Cmd.Parameters.Add("@id_osnovanie", System.Data.SqlDbType.BigInt).Value = id_osnovanie;
            Cmd.Parameters.Add("@id_org", System.Data.SqlDbType.BigInt).Value = id_company;
            Cmd.Parameters.Add("@id_orgdisc", System.Data.SqlDbType.BigInt).Value = id_companydisc;
            Cmd.Parameters.Add("@type_vznos", System.Data.SqlDbType.Int).Value = 0;
            Cmd.Parameters.Add("@num_pp", System.Data.SqlDbType.NVarChar).Value = num_pp;
            Cmd.Parameters.Add("@date_pp", System.Data.SqlDbType.Date).Value = NullConvertor.DateTimeToDB(date_pp);
            Cmd.Parameters.Add("@date_pay", System.Data.SqlDbType.Date).Value = NullConvertor.DateTimeToDB(date_pay);
            Cmd.Parameters.Add("@sum_pp", System.Data.SqlDbType.Decimal).Value = sum_pp;
            Cmd.Parameters.Add("@real_pp", System.Data.SqlDbType.Decimal).Value = real_pp;
            Cmd.ExecuteNonQuery();
            }
            _id_subject = id_subject;
            _id_period = id_period;
            _osnovanie_vznos = osnovanie_vznos;
            _num_pp = num_pp;
            _sum_pp = sum_pp;
            _real_pp = real_pp;
            _date_pp = date_pp;
            _year = year;
            _id_osnovanie = id_osnovanie;
            _id_company = id_company;
            _id_companydisc = id_companydisc;
            _date_pay = date_pay;
            _pr_pay = pr_pay;
        }

        public long ID
        {
            get {return _id_vznos;}
        }
        public long ID_SUBJECT
        {
            get { return _id_subject; }
        }
        public long ID_COMPANY
        {
            get { return _id_company; }
        }
        public long ID_COMPANYDISC
        {
            get { return _id_companydisc; }
        }
        public long ID_PERIOD
        {
            get { return _id_period; }
        }
        public long ID_OSNOVANIE
        {
            get { return _id_osnovanie; }
        }
        public string OSNOVANIE
        {
            get { return _osnovanie_vznos; }
        }

        /// <summary>
        /// Held as text so it can keep leading zeros like those GetNumSchet produces. Only values
        /// that parse as integers count toward numbering.
        /// </summary>
        public string NUM_PP
        {
            get { return _num_pp; }
            set { _num_pp = value; }
        }

        public DateTime DATE_PP
        {
            get { return _date_pp; }
            set { _date_pp = value; }
        }

        public DateTime DATE_PAY
        {
            get { return _date_pay; }
            set { _date_pay = value; }
        }

        /// <summary>
        /// Derived rather than stored. It is true only when DATE_PAY is later than a fixed cutoff,
        /// parsed by Convert.ToDateTime in the current culture's format, which must accept that
        /// text. Any DATE_PAY at or before the cutoff, DateTime.MinValue included, reads as unpaid.
        /// </summary>
        public bool PR_PAY
        {
            get { return this.DATE_PAY > Convert.ToDateTime("01.01.2001"); }
        }
        public double SUM_PP
        {
            get { return _sum_pp; }
            set { _sum_pp = value; }
        }
        public double REAL_PP
        {
            get { return _real_pp; }
            set { _real_pp = value; }
        }

        public string YEAR
        {
            get { return _year; }
            set { _year = value; }
        }
    }
}
