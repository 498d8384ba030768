/*
 * Keeps one subject's passport record (type 1) in memory and syncs it with the database through
 * the stSubPassSelect, stSubPassAdd and stSubPassUpdate stored procedures. Every procedure call in
 * the class passes @type_pass 1, so reads and writes only touch that record type. GetPassportBySub
 * is the entry point: it loads the record, or creates a blank one, so callers get an object whose
 * ID can be used by the Update overloads and ClearData. The write methods run the procedure first
 * and change fields only after it returns, so a failed call leaves the object unchanged. The
 * read-only properties build display strings from the stored values and split the document number
 * into series and number.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;

namespace soltaRix
{
    public class stSUBJECT_PASSPORT
    {
        /// <summary>
        /// The fields hold the columns read back in GetPassportBySub. _id_pass and _id_subject have
        /// no setters, so only the constructor and Update methods change them.
        /// </summary>
        long _id_pass;
        long _id_subject;
        string _num_pass;
        DateTime _date_pass;
        string _org_pass;
        string _code_pass;
        DateTime _bird_day;
        string _adres_bird;
        string _adres;

        /// <summary>
        /// Only stores the values given. No database work happens here, so an object built this way
        /// has whatever ID the caller passes.
        /// </summary>
        public stSUBJECT_PASSPORT(long id_pass, long id_subject, string num_pass, DateTime date_pass, string org_pass, string code_pass, DateTime bird_day, string adres_bird, string adres)
        {
            _id_pass = id_pass;
            _id_subject = id_subject;
            _num_pass = num_pass;
            _date_pass = date_pass;
            _org_pass = org_pass;
            _code_pass = code_pass;
            _bird_day = bird_day;
            _adres_bird = adres_bird;
            _adres = adres;
        }

        #region methods
        /// <summary>
        /// Reads the subject's type-1 passport. If the reader returns several rows, the loop
        /// overwrites result each time, so the last row wins. If no rows come back, it inserts a
        /// blank record: empty strings and DateTime.MinValue for both dates. A non-null object is
        /// returned unless a call throws.
        /// </summary>
        public static stSUBJECT_PASSPORT GetPassportBySub(long id)
        {
            stSUBJECT_PASSPORT result = null;
            using (SqlConnection cnn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = cnn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "stSubPassSelect";
            cmd.Parameters.Add("@ID_SUBJECT", SqlDbType.BigInt).Value = id;
            cmd.Parameters.Add("@type_pass", SqlDbType.Int).Value = 1;
            SqlDataReader r = cmd.ExecuteReader();
            while (r.Read())
            {
                // The (long) casts need id_pass and id_subject to come back as non-null bigint
                // values. A DBNull or another numeric type throws InvalidCastException.
                result = new stSUBJECT_PASSPORT((long)r["id_pass"], (long)r["id_subject"], r["num_pass"].ToString(), NullConvertor.DBToDateTime(r["date_pass"]), r["org_pass"].ToString(), r["code_pass"].ToString(), NullConvertor.DBToDateTime(r["bird_day"].ToString()), r["adres_bird"].ToString(), r["adres"].ToString());
            }
            r.Close();
            }
            // This blank insert uses the same values that ClearData writes. A cleared record and a
            // newly created one therefore look the same to the display properties.
            if (result == null) result = Add(id, "", DateTime.MinValue, "", "", DateTime.MinValue, "", "");
            return result;
        }

        public static stSUBJECT_PASSPORT Add(long id_subject, string num_pass, DateTime date_pass, string org_pass, string code_pass, DateTime bird_day, string adres_bird, string adres)
        {
            using (SqlConnection cnn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = cnn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "stSubPassAdd";
            cmd.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id_subject;
            cmd.Parameters.Add("@type_pass", SqlDbType.Int).Value = 1;
            cmd.Parameters.Add("@num_pass", SqlDbType.NVarChar).Value = num_pass;
            cmd.Parameters.Add("@date_pass", SqlDbType.Date).Value = date_pass;
            cmd.Parameters.Add("@org_pass", SqlDbType.NVarChar).Value = org_pass;
            cmd.Parameters.Add("@code_pass", SqlDbType.NVarChar).Value = code_pass;
            cmd.Parameters.Add("@bird_day", SqlDbType.Date).Value = bird_day;
            cmd.Parameters.Add("@adres_bird", SqlDbType.NVarChar).Value = adres_bird;
            cmd.Parameters.Add("@adres", SqlDbType.NVarChar).Value = adres;
            cmd.Parameters.Add("@id_pass", SqlDbType.BigInt).Direction = ParameterDirection.Output;
            cmd.ExecuteNonQuery();
            // The output value can only be read after ExecuteNonQuery. The (long) cast throws if
            // the procedure leaves @id_pass unset (DBNull).
            stSUBJECT_PASSPORT result = new stSUBJECT_PASSPORT((long)cmd.Parameters["@id_pass"].Value, id_subject, num_pass, date_pass, org_pass, code_pass, bird_day, adres_bird, adres);
            return result;
            }
        }

        /// <summary>
        /// Writes the given values under this object's ID, which cannot change. It can move the
        /// record to another subject, because _id_subject is overwritten afterwards as well.
        /// </summary>
        public void Update(long id_subject, string num_pass, DateTime date_pass, string org_pass, string code_pass, DateTime bird_day, string adres_bird, string adres)
        {
            using (SqlConnection cnn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = cnn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "stSubPassUpdate";
            cmd.Parameters.Add("@id_pass", SqlDbType.BigInt).Value = this.ID;
            cmd.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id_subject;
            cmd.Parameters.Add("@type_pass", SqlDbType.Int).Value = 1;
            cmd.Parameters.Add("@num_pass", SqlDbType.NVarChar).Value = num_pass;
            cmd.Parameters.Add("@date_pass", SqlDbType.Date).Value = date_pass;
            cmd.Parameters.Add("@org_pass", SqlDbType.NVarChar).Value = org_pass;
            cmd.Parameters.Add("@code_pass", SqlDbType.NVarChar).Value = code_pass;
            cmd.Parameters.Add("@bird_day", SqlDbType.Date).Value = bird_day;
            cmd.Parameters.Add("@adres_bird", SqlDbType.NVarChar).Value = adres_bird;
            cmd.Parameters.Add("@adres", SqlDbType.NVarChar).Value = adres;
            cmd.ExecuteNonQuery();
            }
            // Fields are assigned only after ExecuteNonQuery returns. An exception from the
            // procedure leaves the in-memory copy as it was.
            _id_subject = id_subject;
            _num_pass = num_pass;
            _date_pass = date_pass;
            _org_pass = org_pass;
            _code_pass = code_pass;
            _bird_day = bird_day;
            _adres_bird = adres_bird;
            _adres = adres;
        }

        /// <summary>
        /// Pushes the current property values, for example ones changed through the setters, to the
        /// database. It changes no fields itself.
        /// </summary>
        public void Update()
        {
            using (SqlConnection cnn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = cnn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "stSubPassUpdate";
            cmd.Parameters.Add("@id_pass", SqlDbType.BigInt).Value = this.ID;
            cmd.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = this.ID_SUBJECT;
            cmd.Parameters.Add("@type_pass", SqlDbType.Int).Value = 1;
            cmd.Parameters.Add("@num_pass", SqlDbType.NVarChar).Value = this.NUM_PASS;
            cmd.Parameters.Add("@date_pass", SqlDbType.Date).Value = this.DATE_PASS;
            cmd.Parameters.Add("@org_pass", SqlDbType.NVarChar).Value = this.ORG_PASS;
            cmd.Parameters.Add("@code_pass", SqlDbType.NVarChar).Value = this.CODE_PASS;
            cmd.Parameters.Add("@bird_day", SqlDbType.Date).Value = this.BIRD_DAY;
            cmd.Parameters.Add("@adres_bird", SqlDbType.NVarChar).Value = this.ADRES_BIRD;
            cmd.Parameters.Add("@adres", SqlDbType.NVarChar).Value = this.ADRES;
            cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Keeps this object's ID and ID_SUBJECT and copies only the passport details from the
        /// argument. The argument's own ID and subject are ignored. A null argument throws before
        /// the procedure runs.
        /// </summary>
        public void Update(stSUBJECT_PASSPORT passport)
        {
            using (SqlConnection cnn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = cnn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "stSubPassUpdate";
            cmd.Parameters.Add("@id_pass", SqlDbType.BigInt).Value = this.ID;
            cmd.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = this.ID_SUBJECT;
            cmd.Parameters.Add("@type_pass", SqlDbType.Int).Value = 1;
            cmd.Parameters.Add("@num_pass", SqlDbType.NVarChar).Value = passport.NUM_PASS;
            cmd.Parameters.Add("@date_pass", SqlDbType.Date).Value = passport.DATE_PASS;
            cmd.Parameters.Add("@org_pass", SqlDbType.NVarChar).Value = passport.ORG_PASS;
            cmd.Parameters.Add("@code_pass", SqlDbType.NVarChar).Value = passport.CODE_PASS;
            cmd.Parameters.Add("@bird_day", SqlDbType.Date).Value = passport.BIRD_DAY;
            cmd.Parameters.Add("@adres_bird", SqlDbType.NVarChar).Value = passport.ADRES_BIRD;
            cmd.Parameters.Add("@adres", SqlDbType.NVarChar).Value = passport.ADRES;
            cmd.ExecuteNonQuery();
            }
            _num_pass = passport.NUM_PASS;
            _date_pass = passport.DATE_PASS;
            _org_pass = passport.ORG_PASS;
            _code_pass = passport.CODE_PASS;
            _bird_day = passport.BIRD_DAY;
            _adres_bird = passport.ADRES_BIRD;
            _adres = passport.ADRES;
        }

        /// <summary>
        /// Blanks every detail field in the database and in memory, but keeps the record and its ID
        /// and subject link.
        /// </summary>
        public void ClearData()
        {
            using (SqlConnection cnn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = cnn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "stSubPassUpdate";
            cmd.Parameters.Add("@id_pass", SqlDbType.BigInt).Value = this.ID;
            cmd.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = this.ID_SUBJECT;
            cmd.Parameters.Add("@type_pass", SqlDbType.Int).Value = 1;
            cmd.Parameters.Add("@num_pass", SqlDbType.NVarChar).Value = string.Empty;
            cmd.Parameters.Add("@date_pass", SqlDbType.Date).Value = DateTime.MinValue;
            cmd.Parameters.Add("@org_pass", SqlDbType.NVarChar).Value = string.Empty;
            cmd.Parameters.Add("@code_pass", SqlDbType.NVarChar).Value = string.Empty;
            cmd.Parameters.Add("@bird_day", SqlDbType.Date).Value = DateTime.MinValue;
            cmd.Parameters.Add("@adres_bird", SqlDbType.NVarChar).Value = string.Empty;
            cmd.Parameters.Add("@adres", SqlDbType.NVarChar).Value = string.Empty;
            cmd.ExecuteNonQuery();
            }
            _num_pass = string.Empty;
            _date_pass = DateTime.MinValue;
            _org_pass = string.Empty;
            _code_pass = string.Empty;
            _bird_day = DateTime.MinValue;
            _adres_bird = string.Empty;
            _adres = string.Empty;
        }
        #endregion

        /// <summary>
        /// Returns the caption joined to the value, or an empty string when the value is empty, so
        /// that blank parts drop out together with their label. Example: GetValue(" x: ", "") gives
        /// "" and GetValue(" x: ", "1") gives " x: 1". A null value is not equal to string.Empty,
        /// so it yields just the caption.
        /// </summary>
        public string GetValue(string cap, string val)
        {
            return val != string.Empty ? cap + val : string.Empty;
        }
        #region property
        public long ID
        {
            get { return _id_pass; }
        }

        public long ID_SUBJECT
        {
            get { return _id_subject; }
        }

        public string NUM_PASS
        {
            get { return _num_pass; }
            set { _num_pass = value; }
        }

        public DateTime DATE_PASS
        {
            get { return _date_pass; }
            set { _date_pass = value; }
        }

        public string ORG_PASS
        {
            get { return _org_pass; }
            set { _org_pass = value; }
        }

        public string CODE_PASS
        {
            get { return _code_pass; }
            set { _code_pass = value; }
        }

        public DateTime BIRD_DAY
        {
            get { return _bird_day; }
            set { _bird_day = value; }
        }

        public string ADRES_BIRD
        {
            get { return _adres_bird; }
            set { _adres_bird = value; }
        }

        public string ADRES
        {
            get { return _adres; }
            set { _adres = value; }
        }

        /// <summary>
        /// Joins the number, issue date, department code and issuing body, each with its caption.
        /// Empty parts are skipped through GetValue. The date text comes from
        /// NullConvertor.DTtoSTR, so whether a MinValue date is left out depends on what that
        /// returns.
        /// </summary>
        public string TEXT
        {
            get { return GetValue("номер: ", NUM_PASS) + GetValue(" дата выдачи: ", NullConvertor.DTtoSTR(DATE_PASS)) + GetValue(" код подразделения: ", CODE_PASS) + GetValue(" кем выдан: ", ORG_PASS); }
        }

        /// <summary>
        /// A shorter form: number, then issuing body, then date, with plain separators and the same
        /// skipping of empty parts.
        /// </summary>
        public string TEXTSOGL
        {
            get { return GetValue("", NUM_PASS) + GetValue(" выдан ", ORG_PASS) + GetValue(" ", NullConvertor.DTtoSTR(DATE_PASS)); }
        }

        /// <summary>
        /// Number, date and issuing body separated by commas. An empty part drops out together with
        /// its leading comma.
        /// </summary>
        public string TEXTVIP
        {
            get { return GetValue("", NUM_PASS) + GetValue(", ", NullConvertor.DTtoSTR(DATE_PASS)) + GetValue(", ", ORG_PASS); }
        }

        /// <summary>
        /// Unlike the other formats, this one does not go through GetValue. The separating space is
        /// always present, even when both parts are empty.
        /// </summary>
        public string TEXTSMALL
        {
            get { return NullConvertor.DTtoSTR(DATE_PASS) + " " + ORG_PASS; }
        }

        /// <summary>
        /// серия
        /// </summary>
        public string SERIES
        {
            // Removes spaces, then takes the first four characters once at least four remain.
            // Example: "45 06 123456" becomes "4506123456", giving "4506". A null NUM_PASS throws.
            get { string tmp = this.NUM_PASS.Replace(" ", ""); if (tmp.Length > 3) return tmp.Substring(0, 4); else return string.Empty; }
        }

        /// <summary>
        /// номер
        /// </summary>
        public string NUM
        {
            // Uses the same space-stripped string and returns everything after the fourth
            // character, but only when more than four characters remain. "4506123456" gives
            // "123456". Exactly four characters give an empty NUM while SERIES still returns them.
            get { string tmp = this.NUM_PASS.Replace(" ", ""); if (tmp.Length > 4) return tmp.Substring(4); else return string.Empty; }
        }
        #endregion
    }
}
