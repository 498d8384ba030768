/*
 * Loads and saves one contact record per subject, holding numeric codes, addresses, and '#'-joined
 * lists of phones and e-mails. Lookups by contact id or subject id copy the last row read, and the
 * subject lookup inserts an empty record when none exists, so it always returns an object. Add and
 * Update run stored procedures and then mirror the values in the fields. The phone and e-mail part
 * properties split those joined strings by position and rebuild the whole string when one part is
 * set.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace soltaRix
{
    public class stSUBJECT_CONT
    {
        private long _id_contact;
        private long _id_subject;
        private long _cont_fo;
        private long _cont_sb;
        private string _cont_adrhome;
        private string _cont_adrkorp;
        private string _cont_inn;
        private string _cont_str;
        private string _cont_email;
        private string _cont_tel;
        private string _cont_open;

        public stSUBJECT_CONT(long id_contact, long id_subject, 
            long cont_fo, long cont_sb, string cont_adrhome, string cont_adrkorp, string cont_inn,
            string cont_str, string cont_email, string cont_tel, string cont_open)
        {
            _id_contact = id_contact;
            _id_subject = id_subject;
            _cont_fo = cont_fo;
            _cont_sb = cont_sb;
            _cont_adrhome = cont_adrhome;
            _cont_adrkorp = cont_adrkorp;
            _cont_inn = cont_inn;
            _cont_str = cont_str;
            _cont_email = cont_email;
            _cont_tel = cont_tel;
            _cont_open = cont_open;
        }

        #region STATIC METHODS
        /// <summary>
        /// Returns null when no contact has that id; this lookup never creates a record.
        /// </summary>
        public static stSUBJECT_CONT GetContByID(long id)
        {
            stSUBJECT_CONT obj = null;

            using (SqlConnection connection = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = connection.CreateCommand();

            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "stSubContSelectByID";
            cmd.Parameters.Add("@ID_CONTACT", SqlDbType.BigInt).Value = id;

            SqlDataReader r = cmd.ExecuteReader();
            while (r.Read())
            {
                // The direct (long) casts need non-null columns of type long, while ToString on a
                // DBNull text column yields an empty string.
                obj = new stSUBJECT_CONT(
                    (long)r["id_contact"],
                    (long)r["id_subject"],
                    (long)r["cont_fo"],
                    (long)r["cont_sb"],
                    r["cont_adrhome"].ToString(),
                    r["cont_adrkorp"].ToString(),
                    r["cont_inn"].ToString(),
                    r["cont_str"].ToString(),
                    r["cont_email"].ToString(),
                    r["cont_tel"].ToString(),
                    NullConvertor.ToString(r["cont_open"])
                );
            }

            r.Close();
            }
            return obj;
        }

        /// <summary>
        /// Has a side effect: when the subject has no contact, one is inserted with -1 for both
        /// codes and empty strings, and that new record is returned.
        /// </summary>
        public static stSUBJECT_CONT GetContBySub(long subject_id)
        {
            stSUBJECT_CONT obj = null;

            using (SqlConnection connection = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = connection.CreateCommand();

            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "stSubContSelectBySub";
            cmd.Parameters.Add("@ID_SUBJECT", SqlDbType.BigInt).Value = subject_id;

            SqlDataReader r = cmd.ExecuteReader();
            while (r.Read())
            {
                obj = new stSUBJECT_CONT(
                    (long)r["id_contact"],
                    (long)r["id_subject"],
                    (long)r["cont_fo"],
                    (long)r["cont_sb"],
                    r["cont_adrhome"].ToString(),
                    r["cont_adrkorp"].ToString(),
                    r["cont_inn"].ToString(),
                    r["cont_str"].ToString(),
                    r["cont_email"].ToString(),
                    r["cont_tel"].ToString(),
                     NullConvertor.ToString(r["cont_open"])
                );
            }
            r.Close();
            }

            if (obj == null)
                obj = stSUBJECT_CONT.Add(subject_id, -1, -1, string.Empty, string.Empty, string.Empty,
                    string.Empty, string.Empty, string.Empty, string.Empty);

            return obj;
        }

        /// <summary>
        /// Returns from inside the using block, after the output key has been read and before the
        /// connection is released.
        /// </summary>
        public static stSUBJECT_CONT Add(long id_subject, 
            long cont_fo, long cont_sb, string cont_adrhome, string cont_adrkorp, string cont_inn,
            string cont_str, string cont_email, string cont_tel, string cont_open)
        {
            using (SqlConnection connection = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = connection.CreateCommand();
           
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "stSubContAdd";
            cmd.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id_subject;
            // The code goes in as SmallInt, so values must fit that range; the -1 used for the
            // default record does.
            cmd.Parameters.Add("@cont_fo", SqlDbType.SmallInt).Value = cont_fo;
            cmd.Parameters.Add("@cont_sb", SqlDbType.SmallInt).Value = cont_sb;
            cmd.Parameters.Add("@cont_adrhome", SqlDbType.NVarChar).Value = cont_adrhome;
            cmd.Parameters.Add("@cont_adrkorp", SqlDbType.NVarChar).Value = cont_adrkorp;
            cmd.Parameters.Add("@cont_inn", SqlDbType.NVarChar).Value = cont_inn;
            cmd.Parameters.Add("@cont_str", SqlDbType.NVarChar).Value = cont_str;
            cmd.Parameters.Add("@cont_email", SqlDbType.NVarChar).Value = cont_email;
            cmd.Parameters.Add("@cont_tel", SqlDbType.NVarChar).Value = cont_tel;
            cmd.Parameters.Add("@cont_open", SqlDbType.NVarChar).Value = cont_open;
            cmd.Parameters.Add("@id_contact", SqlDbType.BigInt).Direction = ParameterDirection.Output;

            cmd.ExecuteNonQuery();

            stSUBJECT_CONT newobj = new stSUBJECT_CONT((long)cmd.Parameters["@id_contact"].Value,
                    id_subject, cont_fo, cont_sb, cont_adrhome, cont_adrkorp,
                    cont_inn, cont_str, cont_email, cont_tel, cont_open);

            return newobj;
            }
        }
        #endregion

        /// <summary>
        /// The row is picked by this ID, which never changes; the fields are copied only after the
        /// update succeeds.
        /// </summary>
        public void Update(long id_subject,
            long cont_fo, long cont_sb, string cont_adrhome, string cont_adrkorp, string cont_inn,
            string cont_str, string cont_email, string cont_tel, string cont_open)
        {
            using (SqlConnection connection = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = connection.CreateCommand();

            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "stSubContUpdate";
            cmd.Parameters.Add("@id_contact", SqlDbType.BigInt).Value = this.ID;
            cmd.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id_subject;
            cmd.Parameters.Add("@cont_fo", SqlDbType.SmallInt).Value = cont_fo;
            cmd.Parameters.Add("@cont_sb", SqlDbType.SmallInt).Value = cont_sb;
            cmd.Parameters.Add("@cont_adrhome", SqlDbType.NVarChar).Value = cont_adrhome;
            cmd.Parameters.Add("@cont_adrkorp", SqlDbType.NVarChar).Value = cont_adrkorp;
            cmd.Parameters.Add("@cont_inn", SqlDbType.NVarChar).Value = cont_inn;
            cmd.Parameters.Add("@cont_str", SqlDbType.NVarChar).Value = cont_str;
            cmd.Parameters.Add("@cont_email", SqlDbType.NVarChar).Value = cont_email;
            cmd.Parameters.Add("@cont_tel", SqlDbType.NVarChar).Value = cont_tel;
            cmd.Parameters.Add("@cont_open", SqlDbType.NVarChar).Value = cont_open;

            cmd.ExecuteNonQuery();
            }
            this._id_subject = id_subject;
            this._cont_fo = cont_fo;
            this._cont_sb = cont_sb;
            this._cont_adrhome = cont_adrhome;
            this._cont_adrkorp = cont_adrkorp;
            this._cont_inn = cont_inn;
            this._cont_str = cont_str;
            this._cont_email = cont_email;
            this._cont_tel = cont_tel;
            this._cont_open = cont_open;
        }

        public long ID
        {
            get { return _id_contact; }
        }
        public long ID_SUBJECT
        {
            get { return _id_subject; }
        }
        public long CONT_FO
        {
            get { return _cont_fo; }
        }
        public long CONT_SB
        {
            get { return _cont_sb; }
        }
        public string CONT_ADRHOME
        {
            get { return _cont_adrhome; }
        }
        public string CONT_ADRKORP
        {
            get { return _cont_adrkorp; }
        }
        public string CONT_INN
        {
            get { return _cont_inn; }
            set { _cont_inn = value; }
        }
        public string CONT_STR
        {
            get { return _cont_str; }
            set { _cont_str = value; }
        }
        
        public string CONT_EMAIL
        {
            get { return _cont_email; }
            set { _cont_email = value; }
        }
        public string CONT_EMAIL_PRINT
        {
            // Turns the '#' separators into commas and drops trailing commas left by empty parts.
            // Example: "a#b##" becomes "a,b,," and then "a,b".
            get { return (this._cont_email.Replace("#", ",").TrimEnd(',').TrimEnd(',').TrimEnd(',')); }
        }
        public string CONT_TEL
        {
            get { return _cont_tel; }
            set { _cont_tel = value; }
        }
        public string CONT_TEL_PRINT
        {
            // Same conversion as CONT_EMAIL_PRINT, applied to the phone string.
            get { return this._cont_tel.Replace("#", ",").TrimEnd(',').TrimEnd(',').TrimEnd(','); }
        }
        public string CONT_OPEN
        {
            get { return _cont_open; }
            set { _cont_open = value; }
        }
        /// <summary>
        /// The four phone properties share CONT_TEL as four '#'-separated parts at positions 0 to
        /// 3. Each setter rebuilds the whole string from the other three getters and its new value.
        /// Example: if the getters return 1, 2, 3 and 4, setting CONT_TEL_D_O to 9 stores
        /// "1#9#3#4".
        /// </summary>
        public string CONT_TEL_M_O
        {
            get { return clsBase.GetValueStrByIndex(_cont_tel, 0); }
            set { CONT_TEL = value + "#" + CONT_TEL_D_O + "#" + CONT_TEL_M_D + "#" + CONT_TEL_D_D; }
        }
        public string CONT_TEL_D_O
        {
            get { return clsBase.GetValueStrByIndex(_cont_tel, 1); }
            set { CONT_TEL = CONT_TEL_M_O + "#" + value + "#" + CONT_TEL_M_D + "#" + CONT_TEL_D_D; }
        }
        public string CONT_TEL_M_D
        {
            get { return clsBase.GetValueStrByIndex(_cont_tel, 2); }
            set { CONT_TEL = CONT_TEL_M_O + "#" + CONT_TEL_D_O + "#" + value + "#" + CONT_TEL_D_D; }
        }
        public string CONT_TEL_D_D
        {
            get { return clsBase.GetValueStrByIndex(_cont_tel, 3); }
            set { CONT_TEL = CONT_TEL_M_O + "#" + CONT_TEL_D_O + "#" + CONT_TEL_M_D + "#" + value; }
        }
        /// <summary>
        /// The three e-mail properties split CONT_EMAIL at positions 0 to 2 and rebuild it the same
        /// way. Example: if the getters return a, b and c, setting CONT_EMAIL_D2 to z stores
        /// "a#b#z".
        /// </summary>
        public string CONT_EMAIL_O
        {
            get { return clsBase.GetValueStrByIndex(_cont_email, 0); }
            set { CONT_EMAIL = value + "#" + CONT_EMAIL_D1 + "#" + CONT_EMAIL_D2; }
        }
        public string CONT_EMAIL_D1
        {
            get { return clsBase.GetValueStrByIndex(_cont_email, 1); }
            set { CONT_EMAIL = CONT_EMAIL_O + "#" + value + "#" + CONT_EMAIL_D2; }
        }
        public string CONT_EMAIL_D2
        {
            get { return clsBase.GetValueStrByIndex(_cont_email, 2); }
            set { CONT_EMAIL = CONT_EMAIL_O + "#" + CONT_EMAIL_D1 + "#" + value; }
        }
    }
}
