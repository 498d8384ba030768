/*
 * Loads, inserts, updates and deletes osnovanie entries, each a name, a prefix, a sum, a discount
 * flag with its own sum and extra text, through the objOsnovanie stored procedures. Every method
 * opens its own connection from Connections.GetNewConnectionDATA and disposes it when done. Both
 * lookups run the same parameterless select and build objects row by row. Update writes to the
 * database before touching the fields. The property setters change only the in-memory copy.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using alvaVel;

namespace soltaRix
{
    public class objOSNOVANIE
    {
        private long _id_osnovanie;
        private string _name_osnovanie;
        private string _pref_osnovanie;
        private double _sum_osnovanie;
        private double _sum_skidka;
        private bool _use_discount;
        private string _add_text;


        public objOSNOVANIE(long id_osnovanie, string name_osnovanie, string pref_osnovanie, double sum_osnovanie, bool use_discount, double sum_skidka, string add_text)
        {
            _id_osnovanie = id_osnovanie;
            _name_osnovanie = name_osnovanie;
            _pref_osnovanie = pref_osnovanie;
            _sum_osnovanie = sum_osnovanie;
            _sum_skidka = sum_skidka;
            _use_discount = use_discount;
            _add_text = add_text;
        }
        /// <summary>
        /// Runs objOsnovanieSelect and turns each returned row into an object, in the order the
        /// procedure returns them. No rows gives an empty array, not null.
        /// </summary>
        public static objOSNOVANIE[] GetList() 
        {
            List<objOSNOVANIE> list = new List<objOSNOVANIE>();
            // Open is never called, so ExecuteReader below works only if GetNewConnectionDATA
            // returns a connection that is already open. The using block closes it after the rows
            // are read.
            using (SqlConnection Conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand Cmd = Conn.CreateCommand();
            Cmd.CommandType = System.Data.CommandType.StoredProcedure;
            Cmd.CommandText = "objOsnovanieSelect";
            SqlDataReader Rdr = Cmd.ExecuteReader();
            while (Rdr.Read()) 
            {
                // id_osnovanie is unboxed straight to long, so the column must be a non-null
                // bigint or the cast throws InvalidCastException. use_discount becomes true only
                // when it converts to exactly 1; 0, 2 or any other number gives false.
                list.Add(new objOSNOVANIE((long)Rdr["id_osnovanie"], Rdr["name_osnovanie"].ToString(),
                    Rdr["pref_schet"].ToString(), NullConvertor.DBToDouble(Rdr["sum_osnovanie"]), Convert.ToInt32(Rdr["use_discount"]) == 1, 
                    NullConvertor.DBToDouble(Rdr["sum_skidka"]), NullConvertor.ToString(Rdr["add_text"])));     
            }
            Rdr.Close();
            
            }
            return list.ToArray();
        }
        /// <summary>
        /// Reads the whole list through the same procedure and filters in memory. It keeps the last
        /// row whose ID equals id and returns null when none matches, so callers must check. The
        /// cost grows with the table size, not with one row.
        /// </summary>
        public static objOSNOVANIE GetList(long id)
        {
            objOSNOVANIE ret = null;
            using (SqlConnection Conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand Cmd = Conn.CreateCommand();
            Cmd.CommandType = System.Data.CommandType.StoredProcedure;
            Cmd.CommandText = "objOsnovanieSelect";
            SqlDataReader Rdr = Cmd.ExecuteReader();
            while (Rdr.Read())
            {
                objOSNOVANIE o = new objOSNOVANIE((long)Rdr["id_osnovanie"], Rdr["name_osnovanie"].ToString(),
                    Rdr["pref_schet"].ToString(), NullConvertor.DBToDouble(Rdr["sum_osnovanie"]), Convert.ToInt32(Rdr["use_discount"]) == 1, 
                    NullConvertor.DBToDouble(Rdr["sum_skidka"]), NullConvertor.ToString(Rdr["add_text"]));
                if (o.ID == id) ret = o;
            }
            Rdr.Close();
            }

            return ret;
        }

        /// <summary>
        /// Always returns true. A database error comes out as an exception from ExecuteNonQuery
        /// instead, and the in-memory object is left as it was.
        /// </summary>
        public bool Delete()
        {
            using (SqlConnection Conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand Cmd = Conn.CreateCommand();
            Cmd.CommandType = System.Data.CommandType.StoredProcedure;
            Cmd.CommandText = "objOsnovanieDelete";
            Cmd.Parameters.Add("@ID_OSNOVANIE", System.Data.SqlDbType.BigInt).Value = this.ID;
            Cmd.ExecuteNonQuery();
            }
            return true;
        }

        /// <summary>
        /// Inserts through objOsnovanieAdd and returns an object built from the arguments plus the
        /// key the procedure sends back, without reading the row again.
        /// </summary>
        public static objOSNOVANIE Add(string name_osnovanie, string pref_osnovanie, double sum_osnovanie, bool use_discount, double sum_skidka, string add_text)
        {
            using (SqlConnection Conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand Cmd = Conn.CreateCommand();
            Cmd.CommandType = System.Data.CommandType.StoredProcedure;
            Cmd.CommandText = "objOsnovanieAdd";
            // For a stored procedure the parameters are bound by name, so the order they are added
            // in does not matter. The double sums are sent in Decimal parameters.
            Cmd.Parameters.Add("@ADD_TEXT", System.Data.SqlDbType.NVarChar).Value = add_text;
            Cmd.Parameters.Add("@NAME_OSNOVANIE", System.Data.SqlDbType.NVarChar).Value = name_osnovanie;
            Cmd.Parameters.Add("@SUM_OSNOVANIE", System.Data.SqlDbType.Decimal).Value = sum_osnovanie;
            Cmd.Parameters.Add("@SUM_SKIDKA", System.Data.SqlDbType.Decimal).Value = sum_skidka;
            Cmd.Parameters.Add("@PREF_SCHET", System.Data.SqlDbType.NVarChar).Value = pref_osnovanie;
            Cmd.Parameters.Add("@USE_DISCOUNT", System.Data.SqlDbType.Int).Value = use_discount ? 1 : 0;
            // The procedure must set this output parameter; the (long) cast below throws if it
            // comes back as DBNull.
            Cmd.Parameters.Add("@ID_OSNOVANIE", System.Data.SqlDbType.BigInt).Direction = System.Data.ParameterDirection.Output;
            Cmd.ExecuteNonQuery();
            objOSNOVANIE ret = new objOSNOVANIE((long)Cmd.Parameters["@ID_OSNOVANIE"].Value,
                        name_osnovanie, pref_osnovanie, sum_osnovanie, use_discount, sum_skidka, add_text);
            return ret;
            }
        }

        /// <summary>
        /// Writes every editable value for this ID. It copies them into the fields only after
        /// ExecuteNonQuery succeeds, so if the call throws, the object keeps its old values.
        /// </summary>
        public void Update(string name_osnovanie, string pref_osnovanie, double sum_osnovanie, bool use_discount, double sum_skidka, string add_text)
        {
            using (SqlConnection Conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand Cmd = Conn.CreateCommand();
            Cmd.CommandType = System.Data.CommandType.StoredProcedure;
            Cmd.CommandText = "objOsnovanieUpdate";
            Cmd.Parameters.Add("@ID_OSNOVANIE", System.Data.SqlDbType.BigInt).Value = this.ID;
            Cmd.Parameters.Add("@ADD_TEXT", System.Data.SqlDbType.NVarChar).Value = add_text;
            Cmd.Parameters.Add("@NAME_OSNOVANIE", System.Data.SqlDbType.NVarChar).Value = name_osnovanie;
            Cmd.Parameters.Add("@SUM_OSNOVANIE", System.Data.SqlDbType.Decimal).Value = sum_osnovanie;
            Cmd.Parameters.Add("@SUM_SKIDKA", System.Data.SqlDbType.Decimal).Value = sum_skidka;
            Cmd.Parameters.Add("@PREF_SCHET", System.Data.SqlDbType.NVarChar).Value = pref_osnovanie;
            Cmd.Parameters.Add("@USE_DISCOUNT", System.Data.SqlDbType.Int).Value = use_discount ? 1 : 0;
            Cmd.ExecuteNonQuery();
            }
            _name_osnovanie = name_osnovanie;
            _pref_osnovanie = pref_osnovanie;
            _sum_osnovanie = sum_osnovanie;
            _sum_skidka = sum_skidka;
            _use_discount = use_discount;
            _add_text = add_text;
        }

        public long ID
        {
            get {return _id_osnovanie;}
        }
        /// <summary>
        /// Read-only: the name changes only through Update.
        /// </summary>
        public string OSNOVANIE
        {
            get {return _name_osnovanie;}
        }

        /// <summary>
        /// This setter and the ones below change memory only. Nothing reaches the database until
        /// the values are passed to Update.
        /// </summary>
        public double SUM
        {
            get { return _sum_osnovanie; }
            set { _sum_osnovanie = value; }
        }

        public double SUM_SKIDKA
        {
            get { return _sum_skidka; }
            set { _sum_skidka = value; }
        }

        public string PREF
        {
            get { return _pref_osnovanie; }
            set { _pref_osnovanie = value; }
        }

        public string ADD_TEXT
        {
            get { return _add_text; }
            set { _add_text = value; }
        }

        public bool USE_DISCOUNT
        {
            get { return _use_discount; }
            set { _use_discount = value; }
        }
    }
}
