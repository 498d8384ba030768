/*
 * Maps rows about subjects and their work records between SQL Server stored procedures and
 * in-memory objects, plus a few display and lookup helpers. stSUBJECT holds one subject read
 * through the stSub* procedures; every static reader opens a new connection, runs a procedure,
 * turns each row into an object through the 19-argument constructor and closes the reader before
 * the connection is disposed. Writes go through Add and Update, which send every field as a
 * parameter and then copy the same values into the object. stSUBJECT_WORK repeats this pattern for
 * work records with the stSubWork* procedures. Lookups of passport, contact, company and
 * dictionary data are delegated to other classes, and most of them are not cached.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace soltaRix
{
    /// <summary>
    /// In-memory copy of one subject row; values change only through Update, which first writes to
    /// the database and then assigns the fields, so the object is not touched if the procedure
    /// throws.
    /// </summary>
    public class stSUBJECT
    {
        /// <summary>
        /// Reads an appSettings entry from the application config file; a missing key yields null.
        /// </summary>
        public static string GetAppKeyStr(string key)
        {
            return System.Configuration.ConfigurationManager.AppSettings[key];
        }
        /// <summary>
        /// Convert.ToInt32 turns a null string (missing key) into 0 and throws FormatException when
        /// the value is not an integer.
        /// </summary>
        public static int GetAppKeyInt(string key)
        {
            return System.Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings[key]);
        }
        /// <summary>
        /// Cache behind PassportReal; it stays null until the first read, and stays null again if
        /// the lookup found nothing.
        /// </summary>
        private stSUBJECT_PASSPORT _PassportReal = null;
        /// <summary>
        /// Loads the passport lazily by subject id; a null result is not cached, so each read
        /// repeats the lookup until one is found.
        /// </summary>
        public stSUBJECT_PASSPORT PassportReal
        {
            get
            {
                if (_PassportReal == null)
                {
                    _PassportReal = stSUBJECT_PASSPORT.GetPassportBySub(_id_subject);
                }
                return _PassportReal;
            }
        }
        /// <summary>
        /// Always returns an empty string; the region code is available through RegionSubjectCode.
        /// </summary>
        public string RegionSubject
        {
            get { return string.Empty; }
        }
        /// <summary>
        /// Looks up the contact record on each read and returns column 1 of the federal district
        /// dictionary entry whose id is CONT_FO; with no contact record the result is an empty
        /// string.
        /// </summary>
        public string OkrugSubject
        {
            get
            {
                stSUBJECT_CONT cont = stSUBJECT_CONT.GetContBySub(ID);
                // The dictionary object is cast to its recArray base so that GetRecById can be
                // called; Value[1] takes the second element of the found record.
                if (cont != null)
                    return ((xmlControl.recArray)new xmlControl.dictFederalOkrug()).GetRecById(cont.CONT_FO).Value[1];
                else
                    return string.Empty;
            }
        }
        /// <summary>
        /// Returns CONT_FO from the contact record, or -1 when the subject has no contact record;
        /// the contact record is fetched again on every read.
        /// </summary>
        public long OkrugSubjectCode
        {
            get
            {
                stSUBJECT_CONT cont = stSUBJECT_CONT.GetContBySub(ID);
                if (cont != null) return cont.CONT_FO; else return -1;
            }
        }
        /// <summary>
        /// Same lookup as OkrugSubjectCode but returns CONT_SB, with -1 again meaning no contact
        /// record.
        /// </summary>
        public long RegionSubjectCode
        {
            get
            {
                stSUBJECT_CONT cont = stSUBJECT_CONT.GetContBySub(ID);
                if (cont != null) return cont.CONT_SB; else return -1;
            }
        }
        private long _id_subject;
        private tpSubject _type_subject;
        private string _f_subject;
        private string _i_subject;
        private string _o_subject;
        private string _login_subject;
        private string _password_subject;
        private string _num_reestr;
        private DateTime _date_reestr;
        private string _num_protokol;
        private DateTime _date_protokol;
        private DateTime _date_input;
        private DateTime _date_output;
        /// <summary>
        /// Holds the num_spravka column; Srok_st exposes it trimmed.
        /// </summary>
        private string _srok_st;
        /// <summary>
        /// Holds the date_spravka column, exposed as Date_stop.
        /// </summary>
        private DateTime _date_stop;
        private long _id_filial;
        /// <summary>
        /// Holds the hour_sem column, exposed as State_st; GetState turns values 0 to 4 into text,
        /// and GetSUBJECTListByRuk keeps only rows where it is 0.
        /// </summary>
        private int _state_st;
        /// <summary>
        /// Read from ruk_status; Add sets it to tsAll, and no Update overload changes it.
        /// </summary>
        private tpSubject _type_ruk;
        /// <summary>
        /// Holds the num_ros column, exposed trimmed as Stop_st.
        /// </summary>
        private string _stop_st;
        /// <summary>
        /// Parameter names follow the database columns, while the fields use other names:
        /// num_spravka goes to _srok_st, date_spravka to _date_stop, hoursem to _state_st and
        /// num_ros to _stop_st. Callers must pass arguments in the column order used by the readers
        /// below.
        /// </summary>
        public stSUBJECT(long id_subject,
            tpSubject type_subject,
            string f_subject,
            string i_subject,
            string o_subject,
            string login_subject,
            string password_subject,
            string num_reestr,
            DateTime date_reestr,
            string num_protokol,
            DateTime date_protokol,
            DateTime date_input,
            DateTime date_output,
            string num_spravka,
            DateTime date_spravka,
            long id_filial,
            int hoursem,
            string num_ros,
            tpSubject type_ruk)
        {
            _id_subject = id_subject;
            _type_subject = type_subject;
            _f_subject = f_subject;
            _i_subject = i_subject;
            _o_subject = o_subject;
            _login_subject = login_subject;
            _password_subject = password_subject;
            _num_reestr = num_reestr;
            _date_reestr = date_reestr;
            _num_protokol = num_protokol;
            _date_protokol = date_protokol;
            _date_input = date_input;
            _date_output = date_output;
            // Keep these four assignments matched with Update, which assigns the same pairs; if
            // one is changed without the other, reloaded and updated objects will disagree.
            _date_stop = date_spravka;
            _srok_st = num_spravka;
            _id_filial = id_filial;
            _state_st = hoursem;
            _stop_st = num_ros;
            _type_ruk = type_ruk;
        }
        /// <summary>
        /// Builds surname, given name and patronymic followed by the register number, for example
        /// "A B C (№12)"; this is the same as ToString(true).
        /// </summary>
        public override string ToString()
        {
            return _f_subject + " " + _i_subject + " " + _o_subject + " (№" + _num_reestr + ")";
        }
        /// <summary>
        /// With false the register number suffix is left out, giving "A B C"; with true the result
        /// equals ToString().
        /// </summary>
        public string ToString(bool num_reestr)
        {
            if (!num_reestr)
                return _f_subject + " " + _i_subject + " " + _o_subject;
            else
                return _f_subject + " " + _i_subject + " " + _o_subject + " (№" + _num_reestr + ")";
        }
        /// <summary>
        /// Builds a short signature from the surname and initials, for example surname A, given
        /// name Boris, patronymic Petrovich gives "A B. P."; an empty given name or patronymic
        /// makes the index [0] throw.
        /// </summary>
        public string Podpis()
        {
            return _f_subject + " " + _i_subject[0].ToString()+". "+_o_subject[0].ToString()+".";
        }
        #region Работа с таблицей subject
        /// <summary>
        /// Returns all subjects from stSubSelect whose type equals type_subject, or every row when
        /// tsAll is passed; filtering happens in memory after the whole result set has been read.
        /// </summary>
        public static stSUBJECT[] GetSUBJECTList(tpSubject type_subject, bool sortfio)
        {
            List<stSUBJECT> Rezult = new List<stSUBJECT>();
            // No Open call appears here, so ExecuteReader needs the helper to return a connection
            // that is already open; disposing it at the end of the using block closes it.
            using (SqlConnection cn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = cn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "stSubSelect";
            // The procedure takes an int flag instead of a bool: 1 asks for FIO order and 0 for
            // its default order.
            cmd.Parameters.Add("@SORT_FIO",
                SqlDbType.Int).Value = (sortfio ? 1 : 0);
            // The reader is not in its own using block; the Close call below and the disposal of
            // the connection are what release it, so an exception inside the loop leaves only the
            // connection disposal to do so.
            SqlDataReader rd = cmd.ExecuteReader();
            while (rd.Read())
            {
                // Column-to-argument order must match the constructor. Id_subject is cast straight
                // to long, so the column must be a non-null bigint; the other columns go through
                // NullConvertor or ToString, and ToString turns DBNull into an empty string.
                stSUBJECT temp = new stSUBJECT(
                    (long)rd["Id_subject"],
                    (tpSubject)NullConvertor.DBToInt(rd["type_subject"]),
                    rd["f_subject"].ToString(),
                    rd["i_subject"].ToString(),
                    rd["o_subject"].ToString(),
                    rd["login_subject"].ToString(),
                    rd["password_subject"].ToString(),
                    rd["num_reestr"].ToString(),
                    NullConvertor.DBToDateTime(rd["date_reestr"]),
                    rd["num_protokol"].ToString(),
                    NullConvertor.DBToDateTime(rd["date_protokol"]),
                    NullConvertor.DBToDateTime(rd["date_input"]),
                    NullConvertor.DBToDateTime(rd["date_output"]),
                    rd["num_spravka"].ToString(),
                    NullConvertor.DBToDateTime(rd["date_spravka"]),
                    NullConvertor.DBToInt64(rd["id_filial"]),
                    NullConvertor.DBToInt(rd["hour_sem"]),
                    rd["num_ros"].ToString(),
                    (tpSubject)NullConvertor.DBToInt(rd["ruk_status"],-1));
                // tsAll works as a wildcard. For example, passing tsReal keeps only rows whose
                // type_subject converts to tsReal, while passing tsAll keeps them all.
                if (temp.TypeSubject==type_subject || type_subject == tpSubject.tsAll)
                    Rezult.Add(temp);
            }
            // Closing before return releases the reader before the connection is disposed.
            rd.Close();
            return Rezult.ToArray();
            }
        }
        /// <summary>
        /// Same as GetSUBJECTList but uses stSubSelectByRegion, which also takes the region id; the
        /// type filter below is still applied in memory.
        /// </summary>
        public static stSUBJECT[] GetSUBJECTListRegion(tpSubject type_subject, bool sortfio,long id_region)
        {
            List<stSUBJECT> Rezult = new List<stSUBJECT>();
            using (SqlConnection cn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = cn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "stSubSelectByRegion";
            // The region id is sent as BigInt without a null conversion, so every value, including
            // -1 from RegionSubjectCode, is passed as is.
            cmd.Parameters.Add("@ID_REGION",SqlDbType.BigInt).Value = id_region;
            cmd.Parameters.Add("@SORT_FIO",
                SqlDbType.Int).Value = (sortfio ? 1 : 0);
            SqlDataReader rd = cmd.ExecuteReader();
            while (rd.Read())
            {
                stSUBJECT temp = new stSUBJECT(
                    (long)rd["Id_subject"],
                    (tpSubject)NullConvertor.DBToInt(rd["type_subject"]),
                    rd["f_subject"].ToString(),
                    rd["i_subject"].ToString(),
                    rd["o_subject"].ToString(),
                    rd["login_subject"].ToString(),
                    rd["password_subject"].ToString(),
                    rd["num_reestr"].ToString(),
                    NullConvertor.DBToDateTime(rd["date_reestr"]),
                    rd["num_protokol"].ToString(),
                    NullConvertor.DBToDateTime(rd["date_protokol"]),
                    NullConvertor.DBToDateTime(rd["date_input"]),
                    NullConvertor.DBToDateTime(rd["date_output"]),
                    rd["num_spravka"].ToString(),
                    NullConvertor.DBToDateTime(rd["date_spravka"]),
                    NullConvertor.DBToInt64(rd["id_filial"]),
                    NullConvertor.DBToInt(rd["hour_sem"]),
                    rd["num_ros"].ToString(),
                    (tpSubject)NullConvertor.DBToInt(rd["ruk_status"],-1));
                // Same wildcard rule as in GetSUBJECTList: tsAll keeps every row returned for the
                // region.
                if (temp.TypeSubject == type_subject || type_subject == tpSubject.tsAll)
                    Rezult.Add(temp);
            }
            rd.Close();
            return Rezult.ToArray();
            }
        }
        /// <summary>
        /// Returns the subject with the given id, or null when stSubSelectByID returns no row.
        /// </summary>
        public static stSUBJECT GetSUBJECT(long id_subject)
        {
            stSUBJECT Rezult = null;
            using (SqlConnection cn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = cn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "stSubSelectByID";
            cmd.Parameters.Add("@ID_SUBJECT",SqlDbType.BigInt).Value = id_subject;
            SqlDataReader rd = cmd.ExecuteReader();
            // Each row overwrites Rezult, so if the procedure returns more than one row, the last
            // one wins.
            while (rd.Read())
            {
                Rezult = new stSUBJECT(
                    (long)rd["Id_subject"],
                    (tpSubject)NullConvertor.DBToInt(rd["type_subject"]),
                    rd["f_subject"].ToString(),
                    rd["i_subject"].ToString(),
                    rd["o_subject"].ToString(),
                    rd["login_subject"].ToString(),
                    rd["password_subject"].ToString(),
                    rd["num_reestr"].ToString(),
                    NullConvertor.DBToDateTime(rd["date_reestr"]),
                    rd["num_protokol"].ToString(),
                    NullConvertor.DBToDateTime(rd["date_protokol"]),
                    NullConvertor.DBToDateTime(rd["date_input"]),
                    NullConvertor.DBToDateTime(rd["date_output"]),
                    rd["num_spravka"].ToString(),
                    NullConvertor.DBToDateTime(rd["date_spravka"]),
                    NullConvertor.DBToInt64(rd["id_filial"]),
                    NullConvertor.DBToInt(rd["hour_sem"]),
                    rd["num_ros"].ToString(),
                    (tpSubject)NullConvertor.DBToInt(rd["ruk_status"], -1));

            }
            rd.Close();
            // Still null when the reader produced no rows; callers must check for null before
            // using the result.
            return Rezult;
            }
        }
        /// <summary>
        /// Returns the subjects that stSubSelectByRuk links to the given id, keeping only those
        /// whose State_st (the hour_sem column) is 0.
        /// </summary>
        public static stSUBJECT[] GetSUBJECTListByRuk(long id_ruk)
        {
            List<stSUBJECT> Rezult = new List<stSUBJECT>();
            using (SqlConnection cn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = cn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "stSubSelectByRuk";
            cmd.Parameters.Add("@id_ruk", SqlDbType.BigInt).Value = id_ruk;
            SqlDataReader rd = cmd.ExecuteReader();
            while (rd.Read())
            {
                stSUBJECT temp = new stSUBJECT(
                    (long)rd["Id_subject"],
                    (tpSubject)NullConvertor.DBToInt(rd["type_subject"]),
                    rd["f_subject"].ToString(),
                    rd["i_subject"].ToString(),
                    rd["o_subject"].ToString(),
                    rd["login_subject"].ToString(),
                    rd["password_subject"].ToString(),
                    rd["num_reestr"].ToString(),
                    NullConvertor.DBToDateTime(rd["date_reestr"]),
                    rd["num_protokol"].ToString(),
                    NullConvertor.DBToDateTime(rd["date_protokol"]),
                    NullConvertor.DBToDateTime(rd["date_input"]),
                    NullConvertor.DBToDateTime(rd["date_output"]),
                    rd["num_spravka"].ToString(),
                    NullConvertor.DBToDateTime(rd["date_spravka"]),
                    NullConvertor.DBToInt64(rd["id_filial"]),
                    NullConvertor.DBToInt(rd["hour_sem"]),
                    rd["num_ros"].ToString(),
                    (tpSubject)NullConvertor.DBToInt(rd["ruk_status"], -1));
                // State 0 is the value GetState shows as "проводится"; rows in any other state, or
                // whose hour_sem converts to something other than 0, are dropped.
                if (temp.State_st==0)
                    Rezult.Add(temp);
            }
            rd.Close();
            return Rezult.ToArray();
            }
        }

        /// <summary>
        /// Runs stSubDelete for the id and returns true once ExecuteNonQuery completes; errors
        /// surface as exceptions, never as false.
        /// </summary>
        public static bool Delete(long id)
        {
            using (SqlConnection cn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = cn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "stSubDelete";
            cmd.Parameters.Add("@ID_SUBJECT",
                SqlDbType.BigInt).Value = id;
            // The affected row count is ignored, so deleting an id that does not exist also
            // returns true.
            cmd.ExecuteNonQuery();
            }
            return true;
        }
        /// <summary>
        /// Deletes this subject's row by its id; the object keeps its field values afterwards.
        /// </summary>
        public bool Delete()
        {
            return Delete(_id_subject);
        }
        /// <summary>
        /// Inserts a subject through stSubAdd and returns an object built from the arguments plus
        /// the new id read from the output parameter.
        /// </summary>
        public static stSUBJECT Add(
            tpSubject type_subject, string f_subject,
            string i_subject, string o_subject, string login_subject,
            string password_subject, string num_reestr, DateTime date_reestr,
            string num_protokol, DateTime date_protokol, DateTime date_input,
            DateTime date_output, string num_spravka, DateTime date_spravka,
            long id_filial, int hour_sem, string num_ros)
        {
            using (SqlConnection cn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = cn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "stSubAdd";
            // The enum is passed as the parameter value with SmallInt declared, so its numeric
            // value is what gets sent.
            cmd.Parameters.Add("@type_subject", SqlDbType.SmallInt).Value = type_subject;
            cmd.Parameters.Add("@F", SqlDbType.NVarChar).Value = f_subject;
            cmd.Parameters.Add("@I", SqlDbType.NVarChar).Value = i_subject;
            cmd.Parameters.Add("@O", SqlDbType.NVarChar).Value = o_subject;
            cmd.Parameters.Add("@Login_subject", SqlDbType.NVarChar).Value = login_subject;
            cmd.Parameters.Add("@Password_subject", SqlDbType.NVarChar).Value = password_subject;
            cmd.Parameters.Add("@num_reestr", SqlDbType.NVarChar).Value = num_reestr;
            cmd.Parameters.Add("@date_reestr", SqlDbType.Date).Value = date_reestr;
            cmd.Parameters.Add("@num_protokol", SqlDbType.NVarChar).Value = num_protokol;
            cmd.Parameters.Add("@date_protokol", SqlDbType.Date).Value = date_protokol;
            cmd.Parameters.Add("@date_input", SqlDbType.Date).Value = date_input;
            cmd.Parameters.Add("@date_output", SqlDbType.Date).Value = date_output;
            cmd.Parameters.Add("@num_spravka", SqlDbType.NVarChar).Value = num_spravka;
            cmd.Parameters.Add("@num_ros", SqlDbType.NVarChar).Value = num_ros;
            cmd.Parameters.Add("@date_spravka", SqlDbType.Date).Value = date_spravka;
            cmd.Parameters.Add("@hour_sem", SqlDbType.Int).Value = hour_sem;
            // Only id_filial goes through IntIdToDB; the dates and strings are passed unchanged.
            cmd.Parameters.Add("@id_filial", SqlDbType.BigInt).Value = NullConvertor.IntIdToDB(id_filial);
            // Output parameter; its value is read only after ExecuteNonQuery, and the cast to long
            // needs the procedure to set it to a non-null value.
            cmd.Parameters.Add("@id_subject", SqlDbType.BigInt).Direction=ParameterDirection.Output;
            cmd.ExecuteNonQuery();
            // The returned object gets 0 for State_st and tsAll for Type_Ruk whatever hour_sem was
            // passed; reload it with GetSUBJECT to get the values the database stored.
            stSUBJECT Rezult = new stSUBJECT(
                (long)cmd.Parameters["@id_subject"].Value,
                type_subject, f_subject, i_subject, o_subject, login_subject,
                password_subject, num_reestr, date_reestr, num_protokol, date_protokol,
                date_input, date_output, num_spravka, date_spravka, id_filial, 0, num_ros, tpSubject.tsAll);
            return Rezult;
            }
        }
        /// <summary>
        /// Writes every field of this subject through stSubUpdate, keyed by ID, and then copies the
        /// same values into the fields; Type_Ruk is neither sent nor changed.
        /// </summary>
        public void Update(
            tpSubject type_subject, string f_subject,
            string i_subject, string o_subject, string login_subject,
            string password_subject, string num_reestr, DateTime date_reestr,
            string num_protokol, DateTime date_protokol, DateTime date_input,
            DateTime date_output, string num_spravka, DateTime date_spravka,
            long id_filial,
            int hour_sem, string num_ros)
        {
            using (SqlConnection cn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = cn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "stSubUpdate";
            // The key comes from the object, so Update can only change an existing row, never its
            // id.
            cmd.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = ID;
            cmd.Parameters.Add("@type_subject", SqlDbType.SmallInt).Value = type_subject;
            cmd.Parameters.Add("@F", SqlDbType.NVarChar).Value = f_subject;
            cmd.Parameters.Add("@I", SqlDbType.NVarChar).Value = i_subject;
            cmd.Parameters.Add("@O", SqlDbType.NVarChar).Value = o_subject;
            cmd.Parameters.Add("@Login_subject", SqlDbType.NVarChar).Value = login_subject;
            cmd.Parameters.Add("@Password_subject", SqlDbType.NVarChar).Value = password_subject;
            cmd.Parameters.Add("@num_reestr", SqlDbType.NVarChar).Value = num_reestr;
            cmd.Parameters.Add("@date_reestr", SqlDbType.Date).Value = date_reestr;
            cmd.Parameters.Add("@num_protokol", SqlDbType.NVarChar).Value = num_protokol;
            cmd.Parameters.Add("@date_protokol", SqlDbType.Date).Value = date_protokol;
            cmd.Parameters.Add("@date_input", SqlDbType.Date).Value = date_input;
            cmd.Parameters.Add("@date_output", SqlDbType.Date).Value = date_output;
            cmd.Parameters.Add("@num_spravka", SqlDbType.NVarChar).Value = num_spravka;
            cmd.Parameters.Add("@num_ros", SqlDbType.NVarChar).Value = num_ros;
            cmd.Parameters.Add("@hour_sem", SqlDbType.Int).Value = hour_sem;
            cmd.Parameters.Add("@date_spravka", SqlDbType.Date).Value = date_spravka;
            cmd.Parameters.Add("@id_filial", SqlDbType.BigInt).Value = NullConvertor.IntIdToDB(id_filial);
            // The row count is ignored, so an id with no row raises no error here and the fields
            // below are still assigned.
            cmd.ExecuteNonQuery();
            }
            // Assignments run only after the procedure succeeds; the same column-to-field pairs as
            // in the constructor are used.
            _type_subject = type_subject;
            _f_subject = f_subject;
            _i_subject = i_subject;
            _o_subject = o_subject;
            _login_subject = login_subject;
            _password_subject = password_subject;
            _num_reestr = num_reestr;
            _date_reestr = date_reestr;
            _num_protokol = num_protokol;
            _date_protokol = date_protokol;
            _date_input = date_input;
            _date_output = date_output;
            _date_stop = date_spravka;
            _srok_st = num_spravka;
            _id_filial = id_filial;
            _state_st = hour_sem;
            _stop_st = num_ros;
        }
        /// <summary>
        /// Changes only the type, by sending back all current values with the new typeSubject.
        /// Srok_st and Stop_st return trimmed text, so trailing spaces in num_spravka and num_ros
        /// are also removed from the database.
        /// </summary>
        public void Update(tpSubject typeSubject)
        {
            Update(typeSubject,
                F_Subject, I_Subject, O_Subject, Login_Subject, 
                Password_Subject, Num_reestr, Date_reestr, Num_protokol, Date_protokol, 
                Date_input, Date_output, Srok_st, Date_stop, _id_filial,
                State_st, Stop_st);
        }
        /// <summary>
        /// Stores the change flag in the login column as "Y" or "N", leaving the other values as
        /// they are; prChange reads the same column back.
        /// </summary>
        public void Update(bool change)
        {
            Update(TypeSubject,
                F_Subject, I_Subject, O_Subject, change?"Y":"N",
                Password_Subject, Num_reestr, Date_reestr, Num_protokol, Date_protokol,
                Date_input, Date_output, Srok_st, Date_stop, _id_filial,
                State_st, Stop_st);
        }
        /// <summary>
        /// Turns a subject type into its status label; any type other than tsReal, tsDel and
        /// tsWait, including tsAll, gives an empty string.
        /// </summary>
        public static string GetStatus(tpSubject tw)
        {
            string Rezult = "";
            if (tw == tpSubject.tsReal)
                Rezult = "Действующий";
            if (tw == tpSubject.tsDel)
                Rezult = "Исключен";
            if (tw == tpSubject.tsWait)
                Rezult = "Приостановлен";
            return Rezult;
        }
        /// <summary>
        /// Turns a state code into text for codes 0 through 4; any other value gives an empty
        /// string.
        /// </summary>
        public static string GetState(int state_st)
        {
            string rezult = "";
            if (state_st == 0)
                rezult = "проводится";
            if (state_st == 1)
                rezult = "приостановлена";
            if (state_st == 2)
                rezult = "прекращена";
            if (state_st == 3)
                rezult = "завершена";
            if (state_st == 4)
                rezult = "не отслеживается";
            return rezult;
        }
        
        public long ID { get {return _id_subject; } }
        public long ID_FILIAL { get { return _id_filial; } }
        public tpSubject TypeSubject { get { return _type_subject; } }
        public string F_Subject { get { return _f_subject; } }
        public string I_Subject { get { return _i_subject; } }
        public string O_Subject { get { return _o_subject; } }
        public string Login_Subject { get {return _login_subject;} }
        public string Password_Subject { get {return _password_subject;} }
        public string Num_reestr { get {return _num_reestr;} }
        public DateTime Date_reestr { get {return _date_reestr;} }
        public string Num_protokol { get {return _num_protokol;} }
        public DateTime Date_protokol { get {return _date_protokol; } }
        /// <summary>
        /// Passes the stored protocol date through NullConvertor.DTtoDT instead of returning it
        /// directly like Date_protokol.
        /// </summary>
        public DateTime DT_protokol { get { return NullConvertor.DTtoDT(_date_protokol); } }
        public DateTime Date_input { get {return _date_input;} }
        public DateTime Date_output { get {return _date_output;} }
        /// <summary>
        /// A null value gives an empty string; otherwise leading and trailing whitespace is
        /// trimmed, so a padded value such as "12  " reads as "12".
        /// </summary>
        public string Srok_st { get {
            if (_srok_st == null) return string.Empty; else
                return _srok_st.Trim(); } }
        public DateTime Date_stop { get {return _date_stop;} }
        public int State_st { get {return _state_st;} }
        /// <summary>
        /// Same null and trim rule as Srok_st, applied to the num_ros value.
        /// </summary>
        public string Stop_st
        {
            get
            {
                if (_stop_st == null) return string.Empty; else
                    return _stop_st.Trim();
            }
        }
        public tpSubject Type_Ruk { get { return _type_ruk; } }
        /// <summary>
        /// Returns true only when Password_Subject has at least 11 characters and the one at index
        /// 10 is '1'. For example, "00000000001" gives true, while "0000000000" (ten characters) or
        /// "00000000002" gives false. Password_Subject must not be null here, because its Length is
        /// read.
        /// </summary>
        public bool isPaperSchet
        {
            get
            {
                string pass = Password_Subject;
                bool pr1 = false,
                    pr2 = false,
                    pr3 = false,
                    pr4 = false,
                    pr5 = false,
                    pr6 = false,
                    pr7 = false,
                    pr8 = false,
                    pr9 = false,
                    pr10 = false,
                    pr11 = false,
                    pr12 = false;
                if (pass.Length > 0) pr1 = (pass[0] == '1');
                if (pass.Length > 1) pr2 = (pass[1] == '1');
                if (pass.Length > 2) pr3 = (pass[2] == '1');
                if (pass.Length > 3) pr4 = (pass[3] == '1');
                if (pass.Length > 4) pr5 = (pass[4] == '1');
                if (pass.Length > 5) pr6 = (pass[5] == '1');
                if (pass.Length > 6) pr7 = (pass[6] == '1');
                if (pass.Length > 7) pr8 = (pass[7] == '1');
                if (pass.Length > 8) pr9 = (pass[8] == '1');
                if (pass.Length > 9) pr10 = (pass[9] == '1');
                if (pass.Length > 10) pr11 = (pass[10] == '1');
                if (pass.Length > 10) pr12 = (pass[10] == '2');
                return pr11;
            }
        }
        /// <summary>
        /// True only when the login column holds exactly "Y", the value written by Update(true);
        /// "N", an empty string or any other text gives false.
        /// </summary>
        public bool prChange { get { return Login_Subject == "Y"; } }
        /// <summary>
        /// Display form of prChange: "+" when set, otherwise an empty string.
        /// </summary>
        public string prChangeTxt { get { return prChange ? "+" : ""; } }
        #endregion
    }
    /// <summary>
    /// In-memory copy of one work record linking a subject to a company; it is loaded and saved
    /// through the stSubWork* procedures in the same way as stSUBJECT.
    /// </summary>
    public class stSUBJECT_WORK
    {
        private long _id_work;
        private long _id_subject;
        private long _id_company;
        private string _name;
        private string _dolgnost;
        private string _dogovor;
        private DateTime _date_start;
        private DateTime _date_end;
        private string _adres;
        private string _telefon;
        private string _faks;
        private string _email;
        private string _desc;
        /// <summary>
        /// Numeric work type; GetStatus turns it into a name through the work type dictionary.
        /// </summary>
        private int _type_work;
        public stSUBJECT_WORK(long id_work, long id_subject,long id_company,
            string name, string dolgnost, string dogovor,
            DateTime date_start,DateTime date_end,string adres,string telefon,
            string faks,string email, int type_work,string desc)
        {
            _id_work = id_work;
            _id_subject = id_subject;
            _id_company = id_company;
            _name = name;
            _dolgnost = dolgnost;
            _dogovor = dogovor;
            _date_start = date_start;
            _date_end = date_end;
            _adres = adres;
            _telefon = telefon;
            _faks = faks;
            _email = email;
            _type_work = type_work;
            _desc = desc;
        }
        public static stSUBJECT_WORK[] GetWorkList(long id, DateTime date_stop, int status)
        {
            List<stSUBJECT_WORK> Rezult = new List<stSUBJECT_WORK>();
            using (SqlConnection cn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = cn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "stSubWorkSelect";
            cmd.Parameters.Add("@ID_SUBJECT", SqlDbType.BigInt).Value = id;
            cmd.Parameters.Add("@DATE_END", SqlDbType.Date).Value = date_stop;
            cmd.Parameters.Add("@ARXIV", SqlDbType.Int).Value = status;
            SqlDataReader rd = cmd.ExecuteReader();
            while (rd.Read())
            {
                // id_work, id_subject, id_company and type_work are cast directly, so these
                // columns must be non-null and of type bigint or int; text columns become empty
                // strings on DBNull, and dates go through NullConvertor.
                Rezult.Add(new stSUBJECT_WORK((long)rd["id_work"],
                        (long)rd["id_subject"], (long)rd["id_company"],
                        rd["NAME_COMPANY"].ToString(),
                        rd["dolgnost"].ToString(), 
                        rd["dogovor"].ToString(),
                        NullConvertor.DBToDateTime(rd["date_start"]),
                        NullConvertor.DBToDateTime(rd["date_end"]),
                        rd["adres"].ToString(), 
                        rd["telefon"].ToString(),
                        rd["faks"].ToString(), 
                        rd["email"].ToString(),
                        (int)rd["type_work"], rd["description"].ToString()));
            }
            rd.Close();
            return Rezult.ToArray();
            }
        }
        /// <summary>
        /// Looks up the name for the given type id in the shared work type dictionary, widening the
        /// int to long for the lookup.
        /// </summary>
        public static string GetStatus(int tw)
        {
            return AllDictionary.GetDictionary().dictTypeWork.GetNameById((long)tw);
        }
        /// <summary>
        /// Deletes this record by its ID through stSubWorkDelete and returns true once the call
        /// completes; a missing row still gives true, and errors are thrown.
        /// </summary>
        public bool Delete()
        {
            using (SqlConnection cn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = cn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "stSubWorkDelete";
            cmd.Parameters.Add("@ID_work",
                SqlDbType.BigInt).Value = this.ID;
            cmd.ExecuteNonQuery();
            }
            return true;
        }
        public static stSUBJECT_WORK Add(
            long id_subject, long id_company, string name, string dolgnost, string dogovor, DateTime date_start, DateTime date_end,
            string adres, string telefon, string faks, string email, int type_work, string desc)
        {
            using (SqlConnection cn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = cn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "stSubWorkAdd";
            cmd.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id_subject;
            cmd.Parameters.Add("@id_company", SqlDbType.BigInt).Value = id_company;
            // The name argument is not sent to the procedure; it only fills NAME_COMPANY of the
            // returned object, while loaded records take it from the NAME_COMPANY column.
            cmd.Parameters.Add("@dolgnost", SqlDbType.NVarChar).Value = dolgnost;
            cmd.Parameters.Add("@dogovor", SqlDbType.NVarChar).Value = dogovor;
            // Unlike stSUBJECT, the work dates go through NullConvertor.DateTimeToDB before being
            // sent.
            cmd.Parameters.Add("@date_start", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(date_start);
            cmd.Parameters.Add("@date_end", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(date_end);
            cmd.Parameters.Add("@adres", SqlDbType.NVarChar).Value = adres;
            cmd.Parameters.Add("@telefon", SqlDbType.NVarChar).Value = telefon;
            cmd.Parameters.Add("@faks", SqlDbType.NVarChar).Value = faks;
            cmd.Parameters.Add("@email", SqlDbType.NVarChar).Value = email;
            cmd.Parameters.Add("@type_work", SqlDbType.Int).Value = type_work;
            cmd.Parameters.Add("@description", SqlDbType.NVarChar).Value = desc;
            cmd.Parameters.Add("@id_work", SqlDbType.BigInt).Direction = ParameterDirection.Output;
            cmd.ExecuteNonQuery();
            // The output id is read after ExecuteNonQuery; the cast to long needs the procedure to
            // have set it.
            stSUBJECT_WORK rezult = new stSUBJECT_WORK((long)cmd.Parameters["@id_work"].Value,
                id_subject,
                id_company, name, dolgnost, dogovor, date_start, date_end, adres,
                telefon, faks, email, type_work, desc);
            return rezult;
            }
        }
        /// <summary>
        /// Updates this record by ID through stSubWorkUpdate and then assigns all fields, including
        /// name, which, as in Add, is not sent.
        /// </summary>
        public void Update(long id_subject, long id_company, string name, string dolgnost, string dogovor, 
            DateTime date_start, DateTime date_end, string adres,
            string telefon, string faks, string email, int type_work, string desc)
        {
            using (SqlConnection cn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = cn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "stSubWorkUpdate";
            // Only the work id is taken from the object; id_subject and id_company come from the
            // arguments, so a record can be moved to another subject or company.
            cmd.Parameters.Add("@id_work", SqlDbType.BigInt).Value = ID;
            cmd.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id_subject;
            cmd.Parameters.Add("@id_company", SqlDbType.BigInt).Value = id_company;
            cmd.Parameters.Add("@dolgnost", SqlDbType.NVarChar).Value = dolgnost;
            cmd.Parameters.Add("@dogovor", SqlDbType.NVarChar).Value = dogovor;
            cmd.Parameters.Add("@date_start", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(date_start);
            cmd.Parameters.Add("@date_end", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(date_end);
            cmd.Parameters.Add("@adres", SqlDbType.NVarChar).Value = adres;
            cmd.Parameters.Add("@telefon", SqlDbType.NVarChar).Value = telefon;
            cmd.Parameters.Add("@faks", SqlDbType.NVarChar).Value = faks;
            cmd.Parameters.Add("@email", SqlDbType.NVarChar).Value = email;
            cmd.Parameters.Add("@type_work", SqlDbType.Int).Value = type_work;
            cmd.Parameters.Add("@description", SqlDbType.NVarChar).Value = desc;
            cmd.ExecuteNonQuery();
            }
            // These run only after the procedure succeeds, so a failed update leaves the object
            // unchanged.
            _id_subject= id_subject;
            _id_company= id_company;
             _name= name;
            _dolgnost= dolgnost;
            _dogovor= dogovor;
            _date_start= date_start;
            _date_end= date_end;
            _adres= adres;
            _telefon= telefon;
            _faks= faks;
            _email= email;
            _type_work= type_work;
            _desc = desc;
        }
        
        public long ID { get { return _id_work; } }
        public long ID_SUBJECT { get { return _id_subject; } }
        public long ID_COMPANY { get { return _id_company; } }
        /// <summary>
        /// The setters on these properties change only the in-memory values; nothing is written
        /// until Update is called with them.
        /// </summary>
        public string NAME_COMPANY { get { return _name; } set { _name = value; } }
        public string DOLGNOST { get { return _dolgnost; } set { _dolgnost = value; } }
        public string DOGOVOR { get { return _dogovor; } set { _dogovor = value; } }
        public DateTime DATE_START { get { return _date_start; } set { _date_start = value; } }
        public DateTime DATE_END { get { return _date_end; } set { _date_end = value; } }
        public string ADRES { get { return _adres; } set { _adres = value; } }
        public string TELEFON { get { return _telefon; } set { _telefon = value; } }
        public string FAKS { get { return _faks; } set { _faks = value; } }
        public string EMAIL { get { return _email; } set { _email = value; } }
        public string DESC { get { return _desc; } set { _desc = value; } }
        public int TYPE_WORK { get { return _type_work; } set { _type_work = value; } }
        /// <summary>
        /// Fetches the company by _id_company on every read; nothing is cached here.
        /// </summary>
        public objCOMPANY COMPANY
        {
            get { return objCOMPANY.GetCOMPANYByID(_id_company); }
        }
        /// <summary>
        /// Same per-read lookup, using the objCOMPANYTEMP class for the same _id_company.
        /// </summary>
        public objCOMPANYTEMP COMPANYTmp
        {
            get { return objCOMPANYTEMP.GetCOMPANYByID(_id_company); }
        }
    }
}
