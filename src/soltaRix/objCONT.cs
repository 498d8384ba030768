/*
 * Moves subject contact records between SQL Server stored procedures and two classes: one for a
 * subject's current contact, and one for rows that also carry id_subject_tmp, date_prav and
 * status_prav. Each database method opens its own connection from
 * Connections.GetNewConnectionDATA, runs one named procedure with typed parameters, and builds
 * objects from reader columns or from the @id_contact output parameter. Phones and e-mails are
 * each stored as one '#'-separated string. Slot properties rewrite the whole string, and the
 * print, PDF and first-value properties turn it into display text. Update methods key on the
 * object's ID and refresh fields only after the call returns, and objSUBJECT_CONT.GetContBySub
 * inserts a blank record when none exists.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace soltaRix
{
    /// <summary>
    /// Holds one contact record for a subject. Values come from the constructor, from the reader
    /// loops in the two lookup methods, or from Update. The key behind ID is assigned only in the
    /// constructor and never changes afterwards.
    /// </summary>
    public class objSUBJECT_CONT
    {
        private Int64 _id_contact;
        private Int64 _id_subject;
        /// <summary>
        /// _cont_fo and _cont_sb are held as Int64 but are bound as SmallInt in Add and Update, so
        /// stored values must fit that range. The blank record made by GetContBySub uses -1 for
        /// both.
        /// </summary>
        private Int64 _cont_fo;
        private Int64 _cont_sb;
        private string _cont_adrhome;
        private string _cont_adrkorp;
        private string _cont_inn;
        private string _cont_str;
        /// <summary>
        /// _cont_email and _cont_tel each pack several values into one string separated by '#'.
        /// Every property below that splits, formats or sets a slot relies on this encoding; for
        /// example, the phone string "111##333" has the slots "111", "" and "333".
        /// </summary>
        private string _cont_email;
        private string _cont_tel;
        private string _cont_open;

        /// <summary>
        /// Copies the values as given, with no checks. A null email or phone string is kept as is
        /// and would make the splitting properties below throw NullReferenceException.
        /// </summary>
        public objSUBJECT_CONT(Int64 id_contact, Int64 id_subject, Int64 cont_fo, Int64 cont_sb, string cont_adrhome, string cont_adrkorp, string cont_inn, string cont_str, string cont_email, string cont_tel, string cont_open)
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

        /// <summary>
        /// Returns the contact with the given id, or null when the procedure yields no row. If
        /// several rows come back, the loop overwrites ret each time, so the last row read wins.
        /// </summary>
        public static objSUBJECT_CONT GetContByID(Int64 id)
        {
            objSUBJECT_CONT ret = null;

            using (SqlConnection DBConnection = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = DBConnection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "objSubContSelectByID";
            cmd.Parameters.Add("@ID_CONTACT", SqlDbType.BigInt).Value = id;

            SqlDataReader reader = cmd.ExecuteReader();

            while (reader.Read())
            {
                // Numeric columns are cast straight to Int64, so the procedure must return
                // non-NULL bigint values there; a NULL or a smallint value throws
                // InvalidCastException. Text columns use ToString, which turns a database NULL
                // into an empty string, and cont_open goes through NullConvertor.ToString.
                ret = new objSUBJECT_CONT((Int64)reader["id_contact"], (Int64)reader["id_subject"], (Int64)reader["cont_fo"], (Int64)reader["cont_sb"], reader["cont_adrhome"].ToString(), reader["cont_adrkorp"].ToString(), reader["cont_inn"].ToString(), reader["cont_str"].ToString(), reader["cont_email"].ToString(), reader["cont_tel"].ToString(), NullConvertor.ToString(reader["cont_open"]));
            }
            reader.Close();
            }

            return ret;
        }
        /// <summary>
        /// Looks up the contact of a subject and never returns null. When no row is found, it
        /// inserts a blank record and returns that, so calling it for a subject without a contact
        /// writes to the database. With several rows, the last one read is kept.
        /// </summary>
        public static objSUBJECT_CONT GetContBySub(Int64 subject_id)
        {
            objSUBJECT_CONT ret = null;

            using (SqlConnection DBConnection = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = DBConnection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "objSubContSelectBySub";
            cmd.Parameters.Add("@ID_SUBJECT", SqlDbType.BigInt).Value = subject_id;          

            SqlDataReader reader = cmd.ExecuteReader();

            while (reader.Read())
            {
                ret = new objSUBJECT_CONT((Int64)reader["id_contact"], (Int64)reader["id_subject"], (Int64)reader["cont_fo"], (Int64)reader["cont_sb"], reader["cont_adrhome"].ToString(), reader["cont_adrkorp"].ToString(), reader["cont_inn"].ToString(), reader["cont_str"].ToString(), reader["cont_email"].ToString(), reader["cont_tel"].ToString(), NullConvertor.ToString(reader["cont_open"]));
            }
            reader.Close();
            }
            // The insert runs after the lookup's connection has been disposed, because Add opens
            // its own. The blank record has -1 for cont_fo and cont_sb and empty strings for the
            // seven text fields.
            if (ret == null)
                ret = objSUBJECT_CONT.Add(subject_id, -1, -1, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);

            return ret;
        }
        public static objSUBJECT_CONT Add(Int64 id_subject, Int64 cont_fo, Int64 cont_sb, string cont_adrhome, string cont_adrkorp, string cont_inn, string cont_str, string cont_email, string cont_tel, string cont_open)
        {
            using (SqlConnection DBConnection = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = DBConnection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "objSubContAdd";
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
            // Output parameter for the new key, read only after ExecuteNonQuery. The procedure
            // must set it, because a DBNull value here would fail the Int64 cast below.
            cmd.Parameters.Add("@id_contact", SqlDbType.BigInt).Direction = ParameterDirection.Output;
            cmd.ExecuteNonQuery();
            objSUBJECT_CONT ret = new objSUBJECT_CONT((Int64)cmd.Parameters["@id_contact"].Value, id_subject, cont_fo, cont_sb, cont_adrhome, cont_adrkorp, cont_inn, cont_str, cont_email, cont_tel, cont_open);

            return ret;
            }
        }
        /// <summary>
        /// Writes every column except the key to the row identified by the current ID, then copies
        /// the arguments into the object. The assignments come after the using block, so if the
        /// command throws, the object keeps its old values.
        /// </summary>
        public void Update(Int64 id_subject, Int64 cont_fo, Int64 cont_sb, string cont_adrhome, string cont_adrkorp, string cont_inn, string cont_str, string cont_email, string cont_tel, string cont_open)
        {
            using (SqlConnection DBConnection = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = DBConnection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "objSubContUpdate";
            cmd.Parameters.Add("@id_contact", SqlDbType.BigInt).Value = ID;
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


        /// <summary>
        /// Set only by the constructor; Update uses it to pick the row to change.
        /// </summary>
        public Int64 ID
        {
            get { return _id_contact; }
        }
        public Int64 ID_SUBJECT
        {
            get { return _id_subject; }
        }
        public Int64 CONT_FO
        {
            get { return _cont_fo; }
        }
        public Int64 CONT_SB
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
        /// <summary>
        /// The setters on CONT_INN, CONT_STR, CONT_EMAIL, CONT_TEL and CONT_OPEN change only the
        /// in-memory object. Nothing reaches the database until Update is called with the new
        /// values.
        /// </summary>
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
        /// <summary>
        /// Turns the '#'-list into a comma list in three steps. Every '#' becomes ','; then one
        /// non-overlapping pass turns each ",," into ","; then commas are trimmed from both ends,
        /// and the first TrimEnd or TrimStart already removes a whole run. Example: "a#b##" gives
        /// "a,b,,", then "a,b,", then "a,b". Three separators in a row are only halved once, so
        /// "a###b" gives "a,,b". No space is added after the commas.
        /// </summary>
        public string CONT_EMAIL_PRINT
        {
            get { return _cont_email.Replace("#", ",").Replace(",,", ",").TrimEnd(new char[] { ',' }).TrimEnd(new char[] { ',' }).TrimEnd(new char[] { ',' }).TrimStart(new char[] { ',' }).TrimStart(new char[] { ',' }).TrimStart(new char[] { ',' }); }
        }
        public string CONT_TEL
        {
            get { return _cont_tel; }
            set { _cont_tel = value; }
        }
        /// <summary>
        /// Same formatting as CONT_EMAIL_PRINT, applied to the phone string. For example,
        /// "#111#222#" becomes ",111,222," and then "111,222".
        /// </summary>
        public string CONT_TEL_PRINT
        {
            get { return _cont_tel.Replace("#", ",").Replace(",,", ",").TrimEnd(new char[] { ',' }).TrimEnd(new char[] { ',' }).TrimEnd(new char[] { ',' }).TrimStart(new char[] { ',' }).TrimStart(new char[] { ',' }).TrimStart(new char[] { ',' }); }
        }
        /// <summary>
        /// Returns the phone in the given '#'-slot, counting from 0, or an empty string when the
        /// string has fewer slots. Empty slots count, so for "111##333" index 1 is "" and index 2
        /// is "333". A negative index passes the length test and throws IndexOutOfRangeException.
        /// </summary>
        public string GetTel(int index)
        {
            string[] tels = this._cont_tel.Split(new char[] { '#' });
            if (tels.Length > index)
                return tels[index];
            else return String.Empty;
        }
        /// <summary>
        /// Same slot lookup as GetTel, over the e-mail string; for example, index 3 on "a#b#c"
        /// returns an empty string.
        /// </summary>
        public string GetEmail(int index)
        {
            string[] emails = this._cont_email.Split(new char[] { '#' });
            if (emails.Length > index)
                return emails[index];
            else return String.Empty;
        }
        public string CONT_OPEN
        {
            get { return _cont_open; }
            set { _cont_open = value; }
        }

        /// <summary>
        /// Builds a phone line for PDF output from the first two non-empty slots, joined by ", ".
        /// Empty slots are skipped and are not counted, so "#111##222#333" yields "111, 222". The
        /// loop still visits later slots but adds nothing once i reaches 2. With no non-empty slot,
        /// the result is an empty string.
        /// </summary>
        public string CONT_TEL_PDF
        {
            get
            {
                string[] tels = _cont_tel.Split(new char[] { '#' });
                string ret = string.Empty;
                int i = 0;
                foreach (string s in tels)
                {
                    if (s != string.Empty && i < 2)
                    {
                        // Each kept value is followed by '#', and the TrimEnd below removes the
                        // one after the last value before '#' is replaced by ", ".
                        ret += s + "#";
                        i++;
                    }
                }
                return ret.TrimEnd(new char[] { '#' }).TrimStart(new char[] { '#' }).Replace("#", ", ");
            }
        }
        /// <summary>
        /// Same selection as CONT_TEL_PDF, for e-mails: at most the first two non-empty addresses,
        /// so "a##b#c" gives "a, b".
        /// </summary>
        public string CONT_EML_PDF
        {
            get
            {
                string[] emls = _cont_email.Split(new char[] { '#' });
                string ret = string.Empty;
                int i = 0;
                foreach (string s in emls)
                {
                    if (s != string.Empty && i < 2)
                    {
                        ret += s + "#";
                        i++;
                    }
                }
                return ret.TrimEnd(new char[] { '#' }).TrimStart(new char[] { '#' }).Replace("#", ", ");
            }
        }

        /// <summary>
        /// Returns the first non-empty address, but only if it sits in one of the first three
        /// slots. The loop breaks on the first non-empty slot, so i grows only for the empty slots
        /// passed before it. Thus "##x" gives "x", while "###z" has three empty slots before "z", i
        /// reaches 3, and the result is an empty string.
        /// </summary>
        public string EMAIL_FIRST
        {
            get
            {
                string[] emls = _cont_email.Split(new char[] { '#' });
                string ret = string.Empty;
                int i = 0;
                foreach (string s in emls)
                {
                    if (s != string.Empty && i < 3)
                    {
                        ret = s;
                        break;
                    }
                    i++;
                }
                return ret;
            }
        }
        /// <summary>
        /// Same search as EMAIL_FIRST over the phones, with a limit of four: the first non-empty
        /// number is returned only if at most three empty slots come before it. So "###555" gives
        /// "555", and "####555" gives an empty string.
        /// </summary>
        public string TEL_FIRST
        {
            get
            {
                string[] tels = _cont_tel.Split(new char[] { '#' });
                string ret = string.Empty;
                int i = 0;
                foreach (string s in tels)
                {
                    if (s != string.Empty && i < 4)
                    {
                        ret = s;
                        break;
                    }
                    i++;
                }
                return ret;
            }
        }


        /// <summary>
        /// The four phone slot properties read slots 0 to 3 through clsBase.GetValueStrByIndex.
        /// Each setter rebuilds CONT_TEL from four values joined by three '#', taking the other
        /// three from their getters before the assignment. Setting one slot therefore rewrites the
        /// whole string from these four values only.
        /// </summary>
        public string CONT_TEL_M_O
        {
            get { return clsBase.GetValueStrByIndex(_cont_tel, 0); }
            set { this.CONT_TEL = value + "#" + this.CONT_TEL_D_O + "#" + this.CONT_TEL_M_D + "#" + this.CONT_TEL_D_D; }
        }
        public string CONT_TEL_D_O
        {
            get { return clsBase.GetValueStrByIndex(_cont_tel, 1); }
            set { this.CONT_TEL = this.CONT_TEL_M_O + "#" + value + "#" + this.CONT_TEL_M_D + "#" + this.CONT_TEL_D_D; }
        }
        public string CONT_TEL_M_D
        {
            get { return clsBase.GetValueStrByIndex(_cont_tel, 2); }
            set { this.CONT_TEL = this.CONT_TEL_M_O + "#" + this.CONT_TEL_D_O + "#" + value + "#" + this.CONT_TEL_D_D; }
        }
        public string CONT_TEL_D_D
        {
            get { return clsBase.GetValueStrByIndex(_cont_tel, 3); }
            set { this.CONT_TEL = this.CONT_TEL_M_O + "#" + this.CONT_TEL_D_O + "#" + this.CONT_TEL_M_D + "#" + value; }
        }

        /// <summary>
        /// E-mail counterpart with three slots: each setter rebuilds CONT_EMAIL from slots 0, 1 and
        /// 2 joined by '#', with the new value in its own position.
        /// </summary>
        public string CONT_EMAIL_O
        {
            get { return clsBase.GetValueStrByIndex(_cont_email, 0); }
            set { this.CONT_EMAIL = value + "#" + this.CONT_EMAIL_D1 + "#" + this.CONT_EMAIL_D2; }
        }
        public string CONT_EMAIL_D1
        {
            get { return clsBase.GetValueStrByIndex(_cont_email, 1); }
            set { this.CONT_EMAIL = this.CONT_EMAIL_O + "#" + value + "#" + this.CONT_EMAIL_D2; }
        }
        public string CONT_EMAIL_D2
        {
            get { return clsBase.GetValueStrByIndex(_cont_email, 2); }
            set { this.CONT_EMAIL = this.CONT_EMAIL_O + "#" + this.CONT_EMAIL_D1 + "#" + value; }
        }
    }
    /// <summary>
    /// Holds a contact record together with id_subject_tmp, date_prav and status_prav. Its reader,
    /// insert and update methods follow those of objSUBJECT_CONT, with these extra columns added.
    /// </summary>
    public class objSUBJECT_TMP_CONT
    {
        private Int64 _id_contact;
        private Int64 _id_subject;
        private Int64 _id_subject_tmp;
        private DateTime _date_prav;
        private Int64 _status_prav;

        private Int64 _cont_fo;
        private Int64 _cont_sb;
        private string _cont_adrhome;
        private string _cont_adrkorp;
        private string _cont_inn;
        private string _cont_str;
        private string _cont_email;
        private string _cont_tel;
        private string _cont_open;

        /// <summary>
        /// Parameter order differs here: the three extra values come right after id_contact and
        /// before id_subject. Add and Update instead start with date_prav, status_prav and
        /// id_subject_tmp.
        /// </summary>
        public objSUBJECT_TMP_CONT(Int64 id_contact, Int64 id_subject_tmp, DateTime date_prav, Int64 status_prav, 
            Int64 id_subject, Int64 cont_fo, Int64 cont_sb, string cont_adrhome, string cont_adrkorp, string cont_inn, string cont_str, string cont_email, string cont_tel, string cont_open)
        {
            this._id_contact = id_contact;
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

            this._id_subject_tmp = id_subject_tmp;
            this._date_prav = date_prav;
            this._status_prav = status_prav;
        }
        public objSUBJECT_TMP_CONT(objSUBJECT_CONT s)
        {
            this._cont_fo = s.CONT_FO;
            this._cont_sb = s.CONT_SB;
            this._cont_adrhome = s.CONT_ADRHOME;
            this._cont_adrkorp = s.CONT_ADRKORP;
            this._cont_inn = s.CONT_INN;
            this._cont_str = s.CONT_STR;
            this._cont_email = s.CONT_EMAIL;
            this._cont_tel = s.CONT_TEL;
            this._cont_open = s.CONT_OPEN;
        }

        /// <summary>
        /// Returns every row the procedure yields for the subject, in reader order, as an array. No
        /// rows give an empty array, never null. Unlike objSUBJECT_CONT.GetContBySub, this method
        /// inserts nothing.
        /// </summary>
        public static objSUBJECT_TMP_CONT[] GetContBySub(Int64 subject_id)
        {
            List<objSUBJECT_TMP_CONT> ret = new List<objSUBJECT_TMP_CONT>();

            using (SqlConnection DBConnection = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = DBConnection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "objSubTmpContSelectBySub";
            cmd.Parameters.Add("@ID_SUBJECT", SqlDbType.BigInt).Value = subject_id;
            SqlDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                // date_prav goes through NullConvertor.DBToDateTime, while status_prav and the id
                // and numeric columns are cast straight to Int64, so the procedure must return
                // non-NULL bigint values there.
                ret.Add(new objSUBJECT_TMP_CONT((Int64)reader["id_contact"], (Int64)reader["Id_subject_tmp"], NullConvertor.DBToDateTime(reader["date_prav"]), (Int64)reader["status_prav"], (Int64)reader["id_subject"], (Int64)reader["cont_fo"], (Int64)reader["cont_sb"], reader["cont_adrhome"].ToString(), reader["cont_adrkorp"].ToString(), reader["cont_inn"].ToString(), reader["cont_str"].ToString(), reader["cont_email"].ToString(), reader["cont_tel"].ToString(), NullConvertor.ToString(reader["cont_open"])));
            }
            reader.Close();
            }

            return ret.ToArray();
        }
        /// <summary>
        /// Same reading and mapping as GetContBySub, but through objSubTmpContSelectBySubOtchet;
        /// which rows come back is decided by that procedure.
        /// </summary>
        public static objSUBJECT_TMP_CONT[] GetContBySubOtchet(Int64 subject_id)
        {
            List<objSUBJECT_TMP_CONT> ret = new List<objSUBJECT_TMP_CONT>();

            using (SqlConnection DBConnection = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = DBConnection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "objSubTmpContSelectBySubOtchet";
            cmd.Parameters.Add("@ID_SUBJECT", SqlDbType.BigInt).Value = subject_id;
            SqlDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                ret.Add(new objSUBJECT_TMP_CONT((Int64)reader["id_contact"], (Int64)reader["Id_subject_tmp"], NullConvertor.DBToDateTime(reader["date_prav"]), (Int64)reader["status_prav"], (Int64)reader["id_subject"], (Int64)reader["cont_fo"], (Int64)reader["cont_sb"], reader["cont_adrhome"].ToString(), reader["cont_adrkorp"].ToString(), reader["cont_inn"].ToString(), reader["cont_str"].ToString(), reader["cont_email"].ToString(), reader["cont_tel"].ToString(), NullConvertor.ToString(reader["cont_open"])));
            }
            reader.Close();
            }

            return ret.ToArray();
        }
        /// <summary>
        /// Passes the subject and date_prav.Date, so the time of day never reaches the procedure.
        /// Rows are mapped as in GetContBySub, and no rows give an empty array.
        /// </summary>
        public static objSUBJECT_TMP_CONT[] GetContBySubOutUser(Int64 subject_id, DateTime date_prav)
        {
            List<objSUBJECT_TMP_CONT> ret = new List<objSUBJECT_TMP_CONT>();

            using (SqlConnection DBConnection = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = DBConnection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "objSubTmpContSelectBySubOutUser";
            cmd.Parameters.Add("@ID_SUBJECT", SqlDbType.BigInt).Value = subject_id;
            cmd.Parameters.Add("@date_prav", SqlDbType.Date).Value = date_prav.Date;
            SqlDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                ret.Add(new objSUBJECT_TMP_CONT((Int64)reader["id_contact"], (Int64)reader["Id_subject_tmp"], NullConvertor.DBToDateTime(reader["date_prav"]), (Int64)reader["status_prav"], (Int64)reader["id_subject"], (Int64)reader["cont_fo"], (Int64)reader["cont_sb"], reader["cont_adrhome"].ToString(), reader["cont_adrkorp"].ToString(), reader["cont_inn"].ToString(), reader["cont_str"].ToString(), reader["cont_email"].ToString(), reader["cont_tel"].ToString(), NullConvertor.ToString(reader["cont_open"])));
            }
            reader.Close();
            }

            return ret.ToArray();
        }
        /// <summary>
        /// Same as GetContBySubOutUser, including the date truncation, but runs
        /// objSubTmpContSelectBySubOutMain instead.
        /// </summary>
        public static objSUBJECT_TMP_CONT[] GetContBySubOutMain(Int64 subject_id, DateTime date_prav)
        {
            List<objSUBJECT_TMP_CONT> ret = new List<objSUBJECT_TMP_CONT>();

            using (SqlConnection DBConnection = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = DBConnection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "objSubTmpContSelectBySubOutMain";
            cmd.Parameters.Add("@ID_SUBJECT", SqlDbType.BigInt).Value = subject_id;
            cmd.Parameters.Add("@date_prav", SqlDbType.Date).Value = date_prav.Date;
            SqlDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                ret.Add(new objSUBJECT_TMP_CONT((Int64)reader["id_contact"], (Int64)reader["Id_subject_tmp"], NullConvertor.DBToDateTime(reader["date_prav"]), (Int64)reader["status_prav"], (Int64)reader["id_subject"], (Int64)reader["cont_fo"], (Int64)reader["cont_sb"], reader["cont_adrhome"].ToString(), reader["cont_adrkorp"].ToString(), reader["cont_inn"].ToString(), reader["cont_str"].ToString(), reader["cont_email"].ToString(), reader["cont_tel"].ToString(), NullConvertor.ToString(reader["cont_open"])));
            }
            reader.Close();
            }

            return ret.ToArray();
        }

        public static objSUBJECT_TMP_CONT Add(DateTime date_prav, Int64 status_prav, Int64 id_subject_tmp,
            Int64 id_subject, Int64 cont_fo, Int64 cont_sb, string cont_adrhome, string cont_adrkorp, string cont_inn, string cont_str, string cont_email, string cont_tel, string cont_open)
        {
            using (SqlConnection DBConnection = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = DBConnection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "objSubTmpContAdd";
            cmd.Parameters.Add("@id_subject_tmp", SqlDbType.BigInt).Value = id_subject_tmp;
            cmd.Parameters.Add("@date_prav", SqlDbType.Date).Value = date_prav;
            // status_prav goes through NullConvertor.IntIdToDB instead of being bound raw like the
            // other ids. The object built below keeps the raw argument.
            cmd.Parameters.Add("@status_prav", SqlDbType.BigInt).Value = NullConvertor.IntIdToDB(status_prav);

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
            // Read after ExecuteNonQuery; the procedure must set it, since a DBNull value would
            // fail the Int64 cast.
            cmd.Parameters.Add("@id_contact", SqlDbType.BigInt).Direction = ParameterDirection.Output;
            cmd.ExecuteNonQuery();
            objSUBJECT_TMP_CONT ret = new objSUBJECT_TMP_CONT((Int64)cmd.Parameters["@id_contact"].Value, id_subject_tmp, date_prav, status_prav, id_subject, cont_fo, cont_sb, cont_adrhome, cont_adrkorp, cont_inn, cont_str, cont_email, cont_tel, cont_open);

            return ret;
            }
        }
        /// <summary>
        /// Sends all columns for the row keyed by the current ID, then copies the arguments into
        /// the object. The copying happens after the using block, so a throwing command leaves the
        /// object unchanged. id_subject_tmp is sent to the procedure, but the value behind ID_TMP
        /// is not reassigned here.
        /// </summary>
        public void Update(DateTime date_prav, Int64 status_prav, Int64 id_subject_tmp,
            Int64 id_subject, Int64 cont_fo, Int64 cont_sb, string cont_adrhome, string cont_adrkorp, string cont_inn, string cont_str, string cont_email, string cont_tel, string cont_open)
        {
            using (SqlConnection DBConnection = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = DBConnection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "objSubTmpContUpdate";
            cmd.Parameters.Add("@id_contact", SqlDbType.BigInt).Value = ID;
            cmd.Parameters.Add("@id_subject_tmp", SqlDbType.BigInt).Value = id_subject_tmp;
            cmd.Parameters.Add("@date_prav", SqlDbType.Date).Value = date_prav;
            cmd.Parameters.Add("@status_prav", SqlDbType.BigInt).Value = NullConvertor.IntIdToDB(status_prav);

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

            // The object keeps date_prav with its time part, as in Add, even though the column is
            // bound as a date.
            this._date_prav = date_prav;
            this._status_prav = status_prav;
        }

        /// <summary>
        /// ID_TMP, DATE_PRAV and STATUS_PRAV are read-only. DATE_PRAV and STATUS_PRAV change only
        /// through Update.
        /// </summary>
        public Int64 ID_TMP
        {
            get { return _id_subject_tmp; }
        }
        public DateTime DATE_PRAV
        {
            get { return _date_prav; }
        }
        public Int64 STATUS_PRAV
        {
            get { return _status_prav; }
        }

        public Int64 ID
        {
            get { return _id_contact; }
        }
        public Int64 ID_SUBJECT
        {
            get { return _id_subject; }
        }
        public Int64 CONT_FO
        {
            get { return _cont_fo; }
        }
        public Int64 CONT_SB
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
        /// <summary>
        /// As in objSUBJECT_CONT, these setters change only the in-memory object until Update is
        /// called.
        /// </summary>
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
        /// <summary>
        /// Simpler than objSUBJECT_CONT's version: each '#' becomes ',' and trailing commas are
        /// cut. Empty inner slots and leading commas stay, so "#a##b##" gives ",a,,b".
        /// </summary>
        public string CONT_EMAIL_PRINT
        {
            get { return _cont_email.Replace("#", ",").TrimEnd(new char[] { ',' }).TrimEnd(new char[] { ',' }).TrimEnd(new char[] { ',' }); }
        }
        public string CONT_TEL
        {
            get { return _cont_tel; }
            set { _cont_tel = value; }
        }
        /// <summary>
        /// Phone variant of the same rule, so "111##222#" gives "111,,222".
        /// </summary>
        public string CONT_TEL_PRINT
        {
            get { return _cont_tel.Replace("#", ",").TrimEnd(new char[] { ',' }).TrimEnd(new char[] { ',' }).TrimEnd(new char[] { ',' }); }
        }
        public string CONT_OPEN
        {
            get { return _cont_open; }
            set { _cont_open = value; }
        }


        /// <summary>
        /// Phone slot setters work as in objSUBJECT_CONT: four values, each setter rebuilding the
        /// whole string through CONT_TEL from the getters of the other three slots.
        /// </summary>
        public string CONT_TEL_M_O
        {
            get { return clsBase.GetValueStrByIndex(_cont_tel, 0); }
            set { this.CONT_TEL = value + "#" + this.CONT_TEL_D_O + "#" + this.CONT_TEL_M_D + "#" + this.CONT_TEL_D_D; }
        }
        public string CONT_TEL_D_O
        {
            get { return clsBase.GetValueStrByIndex(_cont_tel, 1); }
            set { this.CONT_TEL = this.CONT_TEL_M_O + "#" + value + "#" + this.CONT_TEL_M_D + "#" + this.CONT_TEL_D_D; }
        }
        public string CONT_TEL_M_D
        {
            get { return clsBase.GetValueStrByIndex(_cont_tel, 2); }
            set { this.CONT_TEL = this.CONT_TEL_M_O + "#" + this.CONT_TEL_D_O + "#" + value + "#" + this.CONT_TEL_D_D; }
        }
        public string CONT_TEL_D_D
        {
            get { return clsBase.GetValueStrByIndex(_cont_tel, 3); }
            set { this.CONT_TEL = this.CONT_TEL_M_O + "#" + this.CONT_TEL_D_O + "#" + this.CONT_TEL_M_D + "#" + value; }
        }

        /// <summary>
        /// Three e-mail slots; each set rewrites the whole string through CONT_EMAIL.
        /// </summary>
        public string CONT_EMAIL_O
        {
            get { return clsBase.GetValueStrByIndex(_cont_email, 0); }
            set { this.CONT_EMAIL = value + "#" + this.CONT_EMAIL_D1 + "#" + this.CONT_EMAIL_D2; }
        }
        public string CONT_EMAIL_D1
        {
            get { return clsBase.GetValueStrByIndex(_cont_email, 1); }
            set { this.CONT_EMAIL = this.CONT_EMAIL_O + "#" + value + "#" + this.CONT_EMAIL_D2; }
        }
        public string CONT_EMAIL_D2
        {
            get { return clsBase.GetValueStrByIndex(_cont_email, 2); }
            set { this.CONT_EMAIL = this.CONT_EMAIL_O + "#" + this.CONT_EMAIL_D1 + "#" + value; }
        }
    }
}
