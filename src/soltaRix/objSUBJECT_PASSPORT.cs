/*
 * Holds one passport record for a subject and keeps it in step with a database table through
 * stored procedures. GetPassportBySub reads the record for a subject and, when no row comes back,
 * calls Add to insert a blank one, so a successful lookup returns an object that has a database
 * ID. The three Update overloads and ClearData send the full set of columns to objSubPassUpdate,
 * keyed by this object's ID. All of them except the parameterless overload then copy the written
 * values into the fields. Every method that touches the database gets a new connection from
 * Connections.GetNewConnectionDATA inside a using block and passes @type_pass as 1. The text
 * properties and SERIES/NUM build display strings from the fields.
 */
using System;
using System.Data.SqlClient;
using System.Data;


namespace soltaRix
{
    /// <summary>
    /// In-memory copy of one passport row; ID and ID_SUBJECT are read-only from outside, while the
    /// data fields have setters that change only memory until an Update overload or ClearData
    /// writes them.
    /// </summary>
    public class objSUBJECT_PASSPORT
    {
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
        /// Stores the values as given, with no checks; the static methods use this after a read or
        /// an insert.
        /// </summary>
        public objSUBJECT_PASSPORT(long id_pass, long id_subject, string num_pass, DateTime date_pass, string org_pass, string code_pass, DateTime bird_day, string adres_bird, string adres)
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
        /// <summary>
        /// Returns the passport stored for subject id, creating an empty row for that subject if
        /// the select returns nothing.
        /// </summary>
        public static objSUBJECT_PASSPORT GetPassportBySub(long id)
        {
            // Stays null unless the reader yields a row, which is what triggers the insert below.
            objSUBJECT_PASSPORT res = null;
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand comm = conn.CreateCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "objSubPassSelect";
            comm.Parameters.Add("@ID_SUBJECT", SqlDbType.BigInt).Value = id;
            comm.Parameters.Add("@type_pass", SqlDbType.Int).Value = 1;

            SqlDataReader reader = comm.ExecuteReader();
            // If the procedure returns several rows, each one overwrites res, so the last row read
            // wins.
            while(reader.Read())
            {
                res = new objSUBJECT_PASSPORT((long)reader["id_pass"], (long)reader["id_subject"], reader["num_pass"].ToString(), 
                    NullConvertor.DBToDateTime(reader["date_pass"]), reader["org_pass"].ToString(), reader["code_pass"].ToString(), 
                    NullConvertor.DBToDateTime(reader["bird_day"].ToString()), reader["adres_bird"].ToString(), reader["adres"].ToString());
            }
            reader.Close();
            }
            // Runs after the first connection's using block has ended; Add gets its own
            // connection, and the new row has empty strings and DateTime.MinValue for both dates.
            if (res == null) res = Add(id,"",DateTime.MinValue, "","",DateTime.MinValue,"","");
            return res;
        }
        /// <summary>
        /// Inserts a passport row for id_subject and returns an object carrying the ID the
        /// procedure hands back, together with the same values that were sent.
        /// </summary>
        public static objSUBJECT_PASSPORT Add(long id_subject,string num_pass, DateTime date_pass, string org_pass, string code_pass, DateTime bird_day, string adres_bird, string adres)
        {
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand comm = conn.CreateCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "objSubPassAdd";
            comm.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id_subject;
            comm.Parameters.Add("@type_pass", SqlDbType.Int).Value = 1;
            comm.Parameters.Add("@num_pass", SqlDbType.NVarChar).Value = num_pass;
            comm.Parameters.Add("@date_pass", SqlDbType.Date).Value = date_pass;
            comm.Parameters.Add("@org_pass", SqlDbType.NVarChar).Value = org_pass;
            comm.Parameters.Add("@code_pass", SqlDbType.NVarChar).Value = code_pass;
            comm.Parameters.Add("@bird_day", SqlDbType.Date).Value = bird_day;
            comm.Parameters.Add("@adres_bird", SqlDbType.NVarChar).Value = adres_bird;
            comm.Parameters.Add("@adres", SqlDbType.NVarChar).Value = adres;
            // Output-only parameter: the procedure fills it, and its value can be read only after
            // ExecuteNonQuery has run.
            comm.Parameters.Add("@id_pass", SqlDbType.BigInt).Direction = ParameterDirection.Output;

            comm.ExecuteNonQuery();
            // Built and returned inside the using block; the connection is still disposed when the
            // method returns.
            objSUBJECT_PASSPORT res = new objSUBJECT_PASSPORT((long)comm.Parameters["@id_pass"].Value, id_subject, num_pass, date_pass, org_pass, code_pass, bird_day, adres_bird, adres);
            return res;
            }
        }
        /// <summary>
        /// Overwrites this row, including its subject, with the given values and then mirrors them
        /// into the fields; the ID stays the same.
        /// </summary>
        public void Update(long id_subject, string num_pass, DateTime date_pass, string org_pass, string code_pass, DateTime bird_day, string adres_bird, string adres)
        {
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand comm = conn.CreateCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "objSubPassUpdate";
            // The row is found by this object's ID, so the object must come from GetPassportBySub
            // or Add for the update to hit an existing row.
            comm.Parameters.Add("@id_pass", SqlDbType.BigInt).Value = ID;
            comm.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id_subject;
            comm.Parameters.Add("@type_pass", SqlDbType.Int).Value = 1;
            comm.Parameters.Add("@num_pass", SqlDbType.NVarChar).Value = num_pass;
            comm.Parameters.Add("@date_pass", SqlDbType.Date).Value = date_pass;
            comm.Parameters.Add("@org_pass", SqlDbType.NVarChar).Value = org_pass;
            comm.Parameters.Add("@code_pass", SqlDbType.NVarChar).Value = code_pass;
            comm.Parameters.Add("@bird_day", SqlDbType.Date).Value = bird_day;
            comm.Parameters.Add("@adres_bird", SqlDbType.NVarChar).Value = adres_bird;
            comm.Parameters.Add("@adres", SqlDbType.NVarChar).Value = adres;

            comm.ExecuteNonQuery();
            }
            // Fields are set only after ExecuteNonQuery returns; if the call throws, the object
            // keeps its old values.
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
        /// Saves the current property values, such as those changed through the setters, with no
        /// other change to the object.
        /// </summary>
        public void Update()
        {
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand comm = conn.CreateCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "objSubPassUpdate";
            comm.Parameters.Add("@id_pass", SqlDbType.BigInt).Value = ID;
            comm.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = ID_SUBJECT;
            comm.Parameters.Add("@type_pass", SqlDbType.Int).Value = 1;
            comm.Parameters.Add("@num_pass", SqlDbType.NVarChar).Value = NUM_PASS;
            comm.Parameters.Add("@date_pass", SqlDbType.Date).Value = DATE_PASS;
            comm.Parameters.Add("@org_pass", SqlDbType.NVarChar).Value = ORG_PASS;
            comm.Parameters.Add("@code_pass", SqlDbType.NVarChar).Value = CODE_PASS;
            comm.Parameters.Add("@bird_day", SqlDbType.Date).Value = BIRD_DAY;
            comm.Parameters.Add("@adres_bird", SqlDbType.NVarChar).Value = ADRES_BIRD;
            comm.Parameters.Add("@adres", SqlDbType.NVarChar).Value = ADRES;

            comm.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// Copies the data fields of passport onto this row; the ID and subject sent are this
        /// object's own, so passport's ID and ID_SUBJECT are ignored.
        /// </summary>
        public void Update(objSUBJECT_PASSPORT passport)
        {
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand comm = conn.CreateCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "objSubPassUpdate";
            comm.Parameters.Add("@id_pass", SqlDbType.BigInt).Value = ID;
            comm.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = ID_SUBJECT;
            comm.Parameters.Add("@type_pass", SqlDbType.Int).Value = 1;
            comm.Parameters.Add("@num_pass", SqlDbType.NVarChar).Value = passport.NUM_PASS;
            comm.Parameters.Add("@date_pass", SqlDbType.Date).Value = passport.DATE_PASS;
            comm.Parameters.Add("@org_pass", SqlDbType.NVarChar).Value = passport.ORG_PASS;
            comm.Parameters.Add("@code_pass", SqlDbType.NVarChar).Value = passport.CODE_PASS;
            comm.Parameters.Add("@bird_day", SqlDbType.Date).Value = passport.BIRD_DAY;
            comm.Parameters.Add("@adres_bird", SqlDbType.NVarChar).Value = passport.ADRES_BIRD;
            comm.Parameters.Add("@adres", SqlDbType.NVarChar).Value = passport.ADRES;

            comm.ExecuteNonQuery();
            }
            // _id_subject is left unchanged here, in line with the ID_SUBJECT sent above.
            _num_pass = passport.NUM_PASS;
            _date_pass = passport.DATE_PASS;
            _org_pass = passport.ORG_PASS;
            _code_pass = passport.CODE_PASS;
            _bird_day = passport.BIRD_DAY;
            _adres_bird = passport.ADRES_BIRD;
            _adres = passport.ADRES;
        }
        /// <summary>
        /// Blanks every data field, both in the row and in memory, while keeping the row, its ID
        /// and its subject.
        /// </summary>
        public void ClearData()
        {
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand comm = conn.CreateCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "objSubPassUpdate";
            comm.Parameters.Add("@id_pass", SqlDbType.BigInt).Value = ID;
            comm.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = ID_SUBJECT;
            comm.Parameters.Add("@type_pass", SqlDbType.Int).Value = 1;
            comm.Parameters.Add("@num_pass", SqlDbType.NVarChar).Value = string.Empty;
            // DateTime.MinValue is the same empty-date value that GetPassportBySub uses when it
            // creates a blank row.
            comm.Parameters.Add("@date_pass", SqlDbType.Date).Value = DateTime.MinValue;
            comm.Parameters.Add("@org_pass", SqlDbType.NVarChar).Value = string.Empty;
            comm.Parameters.Add("@code_pass", SqlDbType.NVarChar).Value = string.Empty;
            comm.Parameters.Add("@bird_day", SqlDbType.Date).Value = DateTime.MinValue;
            comm.Parameters.Add("@adres_bird", SqlDbType.NVarChar).Value = string.Empty;
            comm.Parameters.Add("@adres", SqlDbType.NVarChar).Value = string.Empty;

            comm.ExecuteNonQuery();
            }
            _num_pass = string.Empty;
            _date_pass = DateTime.MinValue;
            _org_pass = string.Empty;
            _code_pass = string.Empty;
            _bird_day = DateTime.MinValue;
            _adres_bird = string.Empty;
            _adres = string.Empty;
        }
        /// <summary>
        /// Prefixes val with the label cap, or returns an empty string when val is empty, so an
        /// empty field adds neither label nor value; for example ("passport ", "1234") gives
        /// "passport 1234".
        /// </summary>
        public string GetValue(string cap, string val)
        {
            // Only an exactly empty string suppresses the label; any other value, including
            // whitespace, is shown after it.
            return (val != string.Empty) ? cap + val : string.Empty;
        }


        public long ID
        {
            get
            {
                return _id_pass;
            }
        }
        public long ID_SUBJECT
        {
            get
            {
                return _id_subject;
            }
        }
        public string NUM_PASS
        {
            get
            {
                return _num_pass;
            }
            set
            {
                _num_pass = value;
            }
        }
        public DateTime DATE_PASS
        {
            get
            {
                return _date_pass;
            }
            set
            {
                _date_pass = value;
            }
        }
        public string ORG_PASS
        {
            get
            {
                return _org_pass;
            }
            set
            {
                _org_pass = value;
            }
        }
        public string CODE_PASS
        {
            get
            {
                return _code_pass;
            }
            set
            {
                _code_pass = value;
            }
        }
        public DateTime BIRD_DAY
        {
            get
            {
                return _bird_day;
            }
            set
            {
                _bird_day = value;
            }
        }
        public string ADRES_BIRD
        {
            get
            {
                return _adres_bird;
            }
            set
            {
                _adres_bird = value;
            }
        }
        public string ADRES
        {
            get
            {
                return _adres;
            }
            set
            {
                _adres = value;
            }
        }

        /// <summary>
        /// Long description that joins labeled number, issue date, division code and issuer, each
        /// part dropped when its value is empty; the date part is dropped only if DTtoSTR returns
        /// an empty string.
        /// </summary>
        public string TEXT
        {
            get
            {
                return GetValue("номер: ", NUM_PASS) + GetValue(" дата выдачи: ", NullConvertor.DTtoSTR(DATE_PASS)) + GetValue(" код подразделения: ", CODE_PASS) + GetValue(" кем выдан: ", ORG_PASS); 
            }
        }
        /// <summary>
        /// Shorter labeled form with the number, issue date and issuer only, built the same way
        /// through GetValue.
        /// </summary>
        public string TEXTSOGL
        {
            get
            {
                return GetValue("паспорт ", NUM_PASS) + GetValue(" выдан ", NullConvertor.DTtoSTR(DATE_PASS)) + GetValue(" ", ORG_PASS);
            }
        }
        /// <summary>
        /// Issue date and issuer joined by one space, with no labels and no empty-value check, so
        /// the space is always present.
        /// </summary>
        public string TEXTSMALL
        {
            get
            {
                return NullConvertor.DTtoSTR(DATE_PASS) + " " + ORG_PASS;
            }
        }
        /// <summary>
        /// First four characters of the number after all spaces are removed; for "1234 567890" this
        /// gives "1234".
        /// </summary>
        public string SERIES
        {
            get
            {
                string tmp = NUM_PASS.Replace (" ", "");
                // Length > 3 means at least four characters are needed; shorter numbers give an
                // empty string instead of a partial value.
                if (tmp.Length > 3) return tmp.Substring(0, 4); else return string.Empty;
            }
        }
        /// <summary>
        /// Everything after the first four characters once spaces are removed; for "1234 567890"
        /// this gives "567890".
        /// </summary>
        public string NUM
        {
            get
            {
                string tmp = NUM_PASS.Replace(" ", "");
                // A number of exactly four characters yields an empty string here, while SERIES
                // still returns all four.
                if (tmp.Length > 4) return tmp.Substring(4); else return string.Empty;
            }
        }
    }
}
