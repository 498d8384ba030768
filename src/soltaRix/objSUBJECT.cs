/*
 * Maps the rows of the SQL Server subject tables to objSUBJECT objects and writes them back, using
 * stored procedures and a few inline queries. Every static loader gets its own connection from
 * Connections.GetNewConnectionDATA and reads with CommandBehavior.CloseConnection, so closing the
 * reader also closes the connection. Each row becomes an object through the same twenty-argument
 * constructor. The instance Update methods call the database first and copy the new values into
 * the private fields only after that call returns, so a call that throws leaves the object
 * unchanged. Passport, contact and SMS data are loaded lazily on first access and kept until a
 * Refresh call. The vote, logging, bulk-update and XML-export helpers follow the same open,
 * execute, close pattern.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Collections.Generic;
using System.Xml;

namespace soltaRix
{
    /// <summary>
    /// Implements IComparer so that an instance can be passed to List.Sort. Compare reads only its
    /// two arguments and never this instance, so any objSUBJECT, including an element of the list
    /// being sorted, can act as the comparer.
    /// </summary>
    public class objSUBJECT : IComparer<objSUBJECT>
    {
        /// <summary>
        /// Database key of the subject. Update, Delete, AddConnect, the rating update and the lazy
        /// passport, contact and SMS loaders all send this value. Nothing in the class assigns it
        /// after construction.
        /// </summary>
        private long _id_subject;
        /// <summary>
        /// Status of the subject. GetStatus turns tsReal, tsDel and tsWait into display text,
        /// GetSUBJECTSNILSREAL filters on tsReal, and Update(tpSubject) is the shortest way to
        /// change it.
        /// </summary>
        private tpSubject _type_subject;
        private string _f_subject;
        private string _i_subject;
        private string _o_subject;
        private string _login_subject;
        /// <summary>
        /// Besides the value read from password_subject, this field receives the flag string built
        /// by the fourteen-argument Update, and isPaperSchet reads that string character by
        /// character. Any change to the string layout must keep both methods in step.
        /// </summary>
        private string _password_subject;
        private string _num_reestr;
        /// <summary>
        /// Registry date, the first key of the IComparer ordering. Rows whose date column is NULL
        /// get whatever NullConvertor.DBToDateTime returns for DBNull, and all such rows sort
        /// together.
        /// </summary>
        private DateTime _date_reestr;
        private string _num_protokol;
        private DateTime _date_protokol;
        private DateTime _date_input;
        private DateTime _date_output;
        private string _num_spravka;
        private DateTime _date_spravka;
        /// <summary>
        /// Most loaders fill this from the id_filial column. GetSUBJECTWebListReal fills the same
        /// constructor slot from cont_sb, so in objects from that list it holds the region code
        /// that RegionName is looked up by.
        /// </summary>
        private long _id_filial;
        /// <summary>
        /// Seminar hours. Add always builds the object it returns with 0 here, whatever hour_sem it
        /// sent to the database. UpdateHS adds its argument to the current value and writes the sum
        /// back.
        /// </summary>
        private int _hoursem;
        private string _num_ros;
        private tpSex _sex;
        /// <summary>
        /// The general Update never sends the rating. Only Update(double) stores it in the
        /// database, and the Rating setter changes memory alone. Objects returned by Add start with
        /// 0.
        /// </summary>
        private double _rating;
        /// <summary>
        /// Set only by GetSUBJECTWebListReal, from CONT_ADRKORP. Objects from every other loader
        /// keep the default null here.
        /// </summary>
        public string adr;
        /// <summary>
        /// Set only by GetSUBJECTWebListReal, from the dictSubjectRF record for ID_FILIAL. It is
        /// the tie-breaker when that list is sorted.
        /// </summary>
        public string RegionName;
        /// <summary>
        /// Set only by GetSUBJECTWebListReal. It is true when the query's CASE returned 'Да', that
        /// is, when the subject matched the left-joined subquery x. It stays false for objects from
        /// any other loader.
        /// </summary>
        public bool isRuk;
        /// <summary>
        /// Returns the raw appSettings string. A missing key gives null rather than throwing.
        /// </summary>
        public static string GetAppKeyStr(string key)
        {
            return System.Configuration.ConfigurationManager.AppSettings[key];
        }
        /// <summary>
        /// Convert.ToInt32 turns a null string into 0, so a missing key yields 0. A value that is
        /// not an integer throws FormatException.
        /// </summary>
        public static int GetAppKeyInt(string key)
        {
            return Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings[key]);
        }
        /// <summary>
        /// On the first read this loads the passport by _id_subject and caches it. Because the load
        /// is triggered by null, a subject without a passport is queried again on every read until
        /// a lookup returns an object.
        /// </summary>
        public objSUBJECT_PASSPORT PassportReal
        {
            get
            {
                if (_PassportReal == null)
                {
                    _PassportReal = objSUBJECT_PASSPORT.GetPassportBySub(_id_subject);
                }
                return _PassportReal;
            }
        }
        /// <summary>
        /// Cached like PassportReal. OkrugSubject, OkrugSubjectCode and RegionSubjectCode do not
        /// use this cache and query the contact row themselves on every read.
        /// </summary>
        public objSUBJECT_CONT Contact
        {
            get
            {
                if (_Contact == null)
                {
                    _Contact = objSUBJECT_CONT.GetContBySub(_id_subject);
                }
                return _Contact;
            }
        }
        /// <summary>
        /// Reloads the contact after it was changed elsewhere. It replaces the cached object even
        /// when the new lookup returns null, and the next Contact read then queries again.
        /// </summary>
        public void RefreshContact()
        {
            _Contact = objSUBJECT_CONT.GetContBySub(_id_subject);
        }
        /// <summary>
        /// Reloads the passport in the same way as RefreshContact, overwriting the cache with
        /// whatever the lookup returns, null included.
        /// </summary>
        public void RefreshPassport()
        {
            _PassportReal = objSUBJECT_PASSPORT.GetPassportBySub(_id_subject);
        }
        /// <summary>
        /// SMS data is lazily loaded in the same way, but no refresh method exists. Once a non-null
        /// object is cached, it stays for the lifetime of this instance.
        /// </summary>
        public objSUBJECT_SMS SMS
        {
            get
            {
                if (_SMS == null)
                {
                    _SMS = objSUBJECT_SMS.GetSMS(_id_subject);
                }
                return _SMS;
            }
        }
        /// <summary>
        /// Returns GetStatus for the current TypeSubject. For example, tsDel gives "Исключен", and
        /// a value outside the three known ones gives an empty string.
        /// </summary>
        public string RegionSubject
        {
            get
            {
                return GetStatus(TypeSubject);
            }
        }
        /// <summary>
        /// Each read runs a fresh contact query and takes CONT_FO from it. It then returns element
        /// 1 of the Value of the matching dictFederalOkrug record. Without a contact row the result
        /// is an empty string.
        /// </summary>
        public string OkrugSubject
        {
            get
            {
                var cont_sub = objSUBJECT_CONT.GetContBySub(ID);
                if (cont_sub != null)
                    return (new xmlControl.dictFederalOkrug()).GetRecById(cont_sub.CONT_FO).Value[1];
                else
                    return string.Empty;
            }
        }
        /// <summary>
        /// Returns CONT_FO from a fresh contact query, or -1 when the subject has no contact row.
        /// Callers can therefore tell a missing row from a stored code.
        /// </summary>
        public long OkrugSubjectCode
        {
            get
            {
                var cont_sub = objSUBJECT_CONT.GetContBySub(ID);
                if (cont_sub != null)
                    return cont_sub.CONT_FO;
                else
                    return -1;
            }
        }
        /// <summary>
        /// Returns CONT_SB in the same way as OkrugSubjectCode: a fresh query on every read, and -1
        /// when no contact row exists.
        /// </summary>
        public long RegionSubjectCode
        {
            get
            {
                var cont_sub = objSUBJECT_CONT.GetContBySub(ID);
                if (cont_sub != null)
                    return cont_sub.CONT_SB;
                else
                    return -1;
            }
        }
        /// <summary>
        /// Backing caches for the lazy properties. A null value means not loaded yet, or loaded
        /// with no result.
        /// </summary>
        private objSUBJECT_PASSPORT _PassportReal = null;
        private objSUBJECT_CONT _Contact = null;
        private objSUBJECT_SMS _SMS = null;
        /// <summary>
        /// Stores every argument exactly as given, with no validation, trimming or null
        /// replacement. Trimming and null handling happen only in the Num_spravka and Num_Ros
        /// getters.
        /// </summary>
        public objSUBJECT(long id_subject, tpSubject type_subject, string f_subject, string i_subject, string o_subject, string login_subject,
          string password_subject, string num_reestr, DateTime date_reestr, string num_protokol, DateTime date_protokol, DateTime date_input, DateTime date_output,
          string num_spravka, DateTime date_spravka, long id_filial, int hoursem, string num_ros, tpSex sex, double rating)
        {
            this._id_subject = id_subject;
            this._type_subject = type_subject;
            this._f_subject = f_subject;
            this._i_subject = i_subject;
            this._o_subject = o_subject;
            this._login_subject = login_subject;
            this._password_subject = password_subject;
            this._num_reestr = num_reestr;
            this._date_reestr = date_reestr;
            this._num_protokol = num_protokol;
            this._date_protokol = date_protokol;
            this._date_input = date_input;
            this._date_output = date_output;
            this._date_spravka = date_spravka;
            this._num_spravka = num_spravka;
            this._id_filial = id_filial;
            this._hoursem = hoursem;
            this._num_ros = num_ros;
            this._sex = sex;
            this._rating = rating;
        }

        /// <summary>
        /// Orders subjects by registry date, then surname, then first name. Patronymic and ID are
        /// not compared, so two subjects equal in all three keys compare as 0, and List.Sort, which
        /// is not stable, may put them in either order. Example: same date, both surnames "Smith",
        /// first names "Ann" and "Bob" gives a negative result, so Ann comes first.
        /// </summary>
        int IComparer<objSUBJECT>.Compare(objSUBJECT oii1, objSUBJECT oii2)
        {
            // Dates are compared to the tick, so two registrations on the same day but with
            // different time parts are ordered by time and never reach the name comparison.
            if (oii1._date_reestr == oii2._date_reestr)
            {
                if (oii1.F_Subject == oii2.F_Subject)
                {
                    // The equality test above is ordinal, but CompareTo is culture-sensitive.
                    // Names therefore reach this line only when they are identical character for
                    // character.
                    return oii1.I_Subject.CompareTo(oii2.I_Subject);
                }
                else
                    return oii1.F_Subject.CompareTo(oii2.F_Subject);
            }
            else
                return oii1._date_reestr.CompareTo(oii2._date_reestr);
        }
        /// <summary>
        /// Full name followed by the registry number with "№" directly before it, for example
        /// "Smith Ann Lee (№123)". GetSUBJECTWebListReal sorts by this string.
        /// </summary>
        public override string ToString()
        {
            return _f_subject + " " + _i_subject + " " + _o_subject + " (№" + _num_reestr + ")";
        }
        /// <summary>
        /// With false, the registry suffix is dropped, leaving only "Surname Name Patronymic".
        /// LogCheck sends this short form as the name.
        /// </summary>
        public string ToString(bool num_reestr)
        {
            if (!num_reestr)
                return _f_subject + " " + _i_subject + " " + _o_subject;
            else
                return _f_subject + " " + _i_subject + " " + _o_subject + " (№" + _num_reestr + ")";
        }
        /// <summary>
        /// Differs from ToString(bool) only by the space after the number sign: true gives "Smith
        /// Ann Lee (№ 123)".
        /// </summary>
        public string ToString2(bool num_reestr)
        {
            if (!num_reestr)
                return _f_subject + " " + _i_subject + " " + _o_subject;
            else
                return _f_subject + " " + _i_subject + " " + _o_subject + " (№ " + _num_reestr + ")";
        }
        /// <summary>
        /// Builds the surname plus initials, for example "Smith Ann Lee" becomes "Smith A. L.". An
        /// empty first name or patronymic makes the [0] index throw IndexOutOfRangeException,
        /// because there is no first character to take.
        /// </summary>
        public string Podpis()
        {
            return _f_subject + " " + _i_subject[0].ToString() + ". " + _o_subject[0].ToString() + ".";
        }
        /// <summary>
        /// Finds the subject by login through objSubSelectByLogin. The result is null when no row
        /// comes back. If several rows come back, each one overwrites oii, so the last row wins.
        /// </summary>
        public static objSUBJECT GetSUBJECTLogin(string login_name)
        {
            objSUBJECT oii = null;
            SqlConnection MySQLConnector;
            // Nothing here opens the connection, so the code relies on GetNewConnectionDATA
            // returning it already open. ExecuteReader throws on a closed connection.
            MySQLConnector = Connections.GetNewConnectionDATA();

            SqlCommand MySQLCommand = MySQLConnector.CreateCommand();
            MySQLCommand.CommandType = CommandType.StoredProcedure;
            MySQLCommand.CommandText = "objSubSelectByLogin";



            // The login travels as a typed parameter, so its text is never spliced into SQL. The
            // same holds for every parameter in this class.
            MySQLCommand.Parameters.Add("@LOGIN_SUBJECT", SqlDbType.NVarChar).Value = login_name;

            // читаем полученные данные
            SqlDataReader MySQLReader = MySQLCommand.ExecuteReader(CommandBehavior.CloseConnection);

            // Id_subject is unboxed straight to long, so a NULL or non-bigint value in that column
            // throws InvalidCastException. Text columns go through ToString, which turns DBNull
            // into an empty string. The other columns go through NullConvertor.
            while (MySQLReader.Read())
            {
                // подключаемся к полям по имени //
                oii = new objSUBJECT(
                  (long)MySQLReader["Id_subject"],
                  (tpSubject)(NullConvertor.DBToInt(MySQLReader["type_subject"])),
                  MySQLReader["f_subject"].ToString(),
                  MySQLReader["i_subject"].ToString(),
                  MySQLReader["o_subject"].ToString(),
                  MySQLReader["login_subject"].ToString(),
                  MySQLReader["password_subject"].ToString(),
                  MySQLReader["num_reestr"].ToString(),
                  NullConvertor.DBToDateTime(MySQLReader["date_reestr"]),
                  MySQLReader["num_protokol"].ToString(),
                  NullConvertor.DBToDateTime(MySQLReader["date_protokol"]),
                  NullConvertor.DBToDateTime(MySQLReader["date_input"]),
                  NullConvertor.DBToDateTime(MySQLReader["date_output"]),
                  MySQLReader["num_spravka"].ToString(),
                  NullConvertor.DBToDateTime(MySQLReader["date_spravka"]),
                  (long)NullConvertor.DBToInt64(MySQLReader["id_filial"]),
                  NullConvertor.DBToInt(MySQLReader["hour_sem"]),
                  MySQLReader["num_ros"].ToString(),
                  (tpSex)NullConvertor.DBToInt(MySQLReader["sex"]),
                  NullConvertor.DBToDouble(MySQLReader["rating"]));
            }
            // With CommandBehavior.CloseConnection, closing the reader also closes the connection
            // that GetNewConnectionDATA returned.
            MySQLReader.Close();
            return oii;
        }
        /// <summary>
        /// Returns every subject the procedure matches, as an array. No match gives an empty array,
        /// never null.
        /// </summary>
        public static objSUBJECT[] GetSUBJECTMail(string mail)
        {
            List<objSUBJECT> poi = new List<objSUBJECT>();
            SqlConnection MySQLConnector;
            MySQLConnector = Connections.GetNewConnectionDATA();

            SqlCommand MySQLCommand = MySQLConnector.CreateCommand();
            MySQLCommand.CommandType = CommandType.StoredProcedure;
            MySQLCommand.CommandText = "objSubSelectByMail";



            // Wraps the argument in %, so "abc" is sent as "%abc%". If the procedure compares with
            // LIKE, that finds the text anywhere inside the stored value, and an empty argument
            // becomes "%%", which matches every non-null value.
            MySQLCommand.Parameters.Add("@MAIL", SqlDbType.NVarChar).Value = "%" + mail + "%";

            // читаем полученные данные
            SqlDataReader MySQLReader = MySQLCommand.ExecuteReader(CommandBehavior.CloseConnection);

            while (MySQLReader.Read())
            {
                // подключаемся к полям по имени //
                poi.Add(new objSUBJECT(
                  (long)MySQLReader["Id_subject"],
                  (tpSubject)(NullConvertor.DBToInt(MySQLReader["type_subject"])),
                  MySQLReader["f_subject"].ToString(),
                  MySQLReader["i_subject"].ToString(),
                  MySQLReader["o_subject"].ToString(),
                  MySQLReader["login_subject"].ToString(),
                  MySQLReader["password_subject"].ToString(),
                  MySQLReader["num_reestr"].ToString(),
                  NullConvertor.DBToDateTime(MySQLReader["date_reestr"]),
                  MySQLReader["num_protokol"].ToString(),
                  NullConvertor.DBToDateTime(MySQLReader["date_protokol"]),
                  NullConvertor.DBToDateTime(MySQLReader["date_input"]),
                  NullConvertor.DBToDateTime(MySQLReader["date_output"]),
                  MySQLReader["num_spravka"].ToString(),
                  NullConvertor.DBToDateTime(MySQLReader["date_spravka"]),
                  (long)NullConvertor.DBToInt64(MySQLReader["id_filial"]),
                  NullConvertor.DBToInt(MySQLReader["hour_sem"]),
                  MySQLReader["num_ros"].ToString(),
                  (tpSex)NullConvertor.DBToInt(MySQLReader["sex"]),
                  NullConvertor.DBToDouble(MySQLReader["rating"])));
            }
            MySQLReader.Close();
            return poi.ToArray();
        }
        /// <summary>
        /// Returns one list of eleven strings per row, by position. Index 0 is the full name, 1 the
        /// registry number, 2 CONT_FO and 3 CONT_SB. Indexes 4 to 10 are PERIOD, MP, TP, KP, AK, KR
        /// and EO.
        /// </summary>
        public static List<List<string>> GetStatMELLETO()
        {
            List<List<string>> poi = new List<List<string>>();
            SqlConnection MySQLConnector;
            MySQLConnector = Connections.GetNewConnectionDATA();

            SqlCommand MySQLCommand = MySQLConnector.CreateCommand();
            MySQLCommand.CommandType = CommandType.Text;
            // The comma joins act as inner joins, so only subjects with both a MELLETO row and a
            // contact row appear, once per MELLETO row. Under SQL Server's default null handling,
            // a NULL in any of the three name parts makes the concatenated name NULL, which
            // becomes "" after ToString.
            MySQLCommand.CommandText =
              "select s.F_SUBJECT+' '+s.I_SUBJECT+' '+s.O_SUBJECT, s.NUM_REESTR, c.CONT_FO, c.CONT_SB, " +
              "p.[PERIOD], p.MP, p.TP, p.KP, p.AK, p.KR, p.EO from tbSUBJECT_MELLETO p, tbSUBJECT s, " +
              "tbSUBJECT_CONT c where s.ID_SUBJECT = p.ID_SUBJECT and s.ID_SUBJECT = c.ID_SUBJECT";

            SqlDataReader MySQLReader = MySQLCommand.ExecuteReader(CommandBehavior.CloseConnection);

            while (MySQLReader.Read())
            {
                // подключаемся к полям по имени //
                List<string> ws = new List<string>();
                // These indexes follow the select list. Reordering or adding columns in the query
                // shifts every position that callers read.
                ws.Add(MySQLReader[0].ToString());
                ws.Add(MySQLReader[1].ToString());
                ws.Add(MySQLReader[2].ToString());
                ws.Add(MySQLReader[3].ToString());
                ws.Add(MySQLReader[4].ToString());
                ws.Add(MySQLReader[5].ToString());
                ws.Add(MySQLReader[6].ToString());
                ws.Add(MySQLReader[7].ToString());
                ws.Add(MySQLReader[8].ToString());
                ws.Add(MySQLReader[9].ToString());
                ws.Add(MySQLReader[10].ToString());
                poi.Add(ws);
            }
            MySQLReader.Close();
            return poi;
        }
        /// <summary>
        /// Runs the same procedure as GetSUBJECTSNILSREAL but returns the last matching row
        /// whatever its status, or null when there is none.
        /// </summary>
        public static objSUBJECT GetSUBJECTSNILS(string snils)
        {
            objSUBJECT oii = null;
            SqlConnection MySQLConnector;
            MySQLConnector = Connections.GetNewConnectionDATA();

            SqlCommand MySQLCommand = MySQLConnector.CreateCommand();
            MySQLCommand.CommandType = CommandType.StoredProcedure;
            MySQLCommand.CommandText = "objSubSelectBySNILS";



            MySQLCommand.Parameters.Add("@SNILS", SqlDbType.NVarChar).Value = snils;

            // читаем полученные данные
            SqlDataReader MySQLReader = MySQLCommand.ExecuteReader(CommandBehavior.CloseConnection);

            while (MySQLReader.Read())
            {
                // подключаемся к полям по имени //
                oii = new objSUBJECT(
                  (long)MySQLReader["Id_subject"],
                  (tpSubject)(NullConvertor.DBToInt(MySQLReader["type_subject"])),
                  MySQLReader["f_subject"].ToString(),
                  MySQLReader["i_subject"].ToString(),
                  MySQLReader["o_subject"].ToString(),
                  MySQLReader["login_subject"].ToString(),
                  MySQLReader["password_subject"].ToString(),
                  MySQLReader["num_reestr"].ToString(),
                  NullConvertor.DBToDateTime(MySQLReader["date_reestr"]),
                  MySQLReader["num_protokol"].ToString(),
                  NullConvertor.DBToDateTime(MySQLReader["date_protokol"]),
                  NullConvertor.DBToDateTime(MySQLReader["date_input"]),
                  NullConvertor.DBToDateTime(MySQLReader["date_output"]),
                  MySQLReader["num_spravka"].ToString(),
                  NullConvertor.DBToDateTime(MySQLReader["date_spravka"]),
                  (long)NullConvertor.DBToInt64(MySQLReader["id_filial"]),
                  NullConvertor.DBToInt(MySQLReader["hour_sem"]),
                  MySQLReader["num_ros"].ToString(),
                  (tpSex)NullConvertor.DBToInt(MySQLReader["sex"]),
                  NullConvertor.DBToDouble(MySQLReader["rating"]));
            }
            MySQLReader.Close();
            return oii;
        }
        /// <summary>
        /// Looks up by SNILS and keeps the last row. That row is returned only when its status is
        /// tsReal or its registry number equals one literal value. A found subject that passes
        /// neither test gives null, the same as no row.
        /// </summary>
        public static objSUBJECT GetSUBJECTSNILSREAL(string snils)
        {
            objSUBJECT oii = null;
            SqlConnection MySQLConnector;
            MySQLConnector = Connections.GetNewConnectionDATA();

            SqlCommand MySQLCommand = MySQLConnector.CreateCommand();
            MySQLCommand.CommandType = CommandType.StoredProcedure;
            MySQLCommand.CommandText = "objSubSelectBySNILS";



            MySQLCommand.Parameters.Add("@SNILS", SqlDbType.NVarChar).Value = snils;

            // читаем полученные данные
            SqlDataReader MySQLReader = MySQLCommand.ExecuteReader(CommandBehavior.CloseConnection);

            while (MySQLReader.Read())
            {
                // подключаемся к полям по имени //
                oii = new objSUBJECT(
                  (long)MySQLReader["Id_subject"],
                  (tpSubject)(NullConvertor.DBToInt(MySQLReader["type_subject"])),
                  MySQLReader["f_subject"].ToString(),
                  MySQLReader["i_subject"].ToString(),
                  MySQLReader["o_subject"].ToString(),
                  MySQLReader["login_subject"].ToString(),
                  MySQLReader["password_subject"].ToString(),
                  MySQLReader["num_reestr"].ToString(),
                  NullConvertor.DBToDateTime(MySQLReader["date_reestr"]),
                  MySQLReader["num_protokol"].ToString(),
                  NullConvertor.DBToDateTime(MySQLReader["date_protokol"]),
                  NullConvertor.DBToDateTime(MySQLReader["date_input"]),
                  NullConvertor.DBToDateTime(MySQLReader["date_output"]),
                  MySQLReader["num_spravka"].ToString(),
                  NullConvertor.DBToDateTime(MySQLReader["date_spravka"]),
                  (long)NullConvertor.DBToInt64(MySQLReader["id_filial"]),
                  NullConvertor.DBToInt(MySQLReader["hour_sem"]),
                  MySQLReader["num_ros"].ToString(),
                  (tpSex)NullConvertor.DBToInt(MySQLReader["sex"]),
                  NullConvertor.DBToDouble(MySQLReader["rating"]));
            }
            MySQLReader.Close();
            if (oii != null)
            {
                // The registry number is not trimmed and the comparison is ordinal, so the literal
                // must match exactly, including case and surrounding spaces.
                if (oii.TypeSubject == tpSubject.tsReal || oii.Num_reestr == "НП002574")
                    return oii;
                else
                    return null;
            }
            else
                return oii;
        }

        /// <summary>
        /// Compares the argument with Password_Subject by ordinal, case-sensitive string equality.
        /// No hashing or trimming is applied, so "abc " and "abc" differ.
        /// </summary>
        public bool CheckUser(string pass_name)
        {
            bool locate = false;
            locate = pass_name == Password_Subject;
            return locate;
        }
        /// <summary>
        /// Writes every subject with a non-empty registry number into UserListForWeb.xml in the
        /// given folder and returns the full path. XmlDocument.Save replaces any existing file of
        /// that name.
        /// </summary>
        public static string SaveXmlForWeb(string path)
        {
            // The declaration must be the document's first child. The root element is appended
            // only after the loop, once all User nodes have been attached to it.
            XmlDocument oDoc = new XmlDocument();
            oDoc.AppendChild(oDoc.CreateXmlDeclaration("1.0", "UTF-8", null));

            XmlNode node_root = oDoc.CreateElement("UserList");

            SqlConnection MySQLConnector;
            MySQLConnector = Connections.GetNewConnectionDATA();

            SqlCommand MySQLCommand = MySQLConnector.CreateCommand();
            MySQLCommand.CommandType = CommandType.Text;
            // The four-way inner join leaves out any subject missing a contact, password or SMS
            // row, and sorting by NUM_REESTR fixes the order of User elements. Login_subject comes
            // from CONT_STR in the contact table, not from tbSUBJECT.
            MySQLCommand.CommandText = @"select s.id_subject, s.NUM_REESTR, s.NUM_ROS, s.F_SUBJECT, s.I_SUBJECT, s.O_SUBJECT, s.TYPE_SUBJECT, c.CONT_STR as 'Login_subject', p.text_password as 'Pass_subject', c.CONT_EMAIL as 'Email', t.TEL_SMS as 'Tel' from tbSUBJECT s, tbSUBJECT_CONT c, tbSUBJECT_PASSWORD p, tbSUBJECT_SMS t where s.ID_SUBJECT = c.ID_SUBJECT and p.id_subject = s.ID_SUBJECT and t.ID_SUBJECT = s.ID_SUBJECT order by NUM_REESTR";

            SqlDataReader MySQLReader = MySQLCommand.ExecuteReader(CommandBehavior.CloseConnection);

            while (MySQLReader.Read())
            {
                // подключаемся к полям по имени //
                if (!string.IsNullOrEmpty(NullConvertor.ToString(MySQLReader["Num_Reestr"])))
                {
                    // Children are appended in the fixed order Sro, Id, Num_Reestr, Num_Ros,
                    // F_Subject, I_Subject, O_Subject, Type_Subject, Login_subject, Pass_subject,
                    // Email, Tel. The element names are the contract for whatever reads the file.
                    XmlNode node_user = oDoc.CreateElement("User");

                    XmlNode node_sro = oDoc.CreateElement("Sro");
                    // Sro is the constant "1" for every user. It is not read from the database.
                    node_sro.InnerText = "1";
                    node_user.AppendChild(node_sro);

                    XmlNode node_id = oDoc.CreateElement("Id");
                    // The id goes through DBToInt64 and is written as a decimal string, for
                    // example "1042".
                    node_id.InnerText = NullConvertor.DBToInt64(MySQLReader["id_subject"]).ToString();
                    node_user.AppendChild(node_id);

                    XmlNode node_reestr = oDoc.CreateElement("Num_Reestr");
                    node_reestr.InnerText = NullConvertor.ToString(MySQLReader["Num_Reestr"]);
                    node_user.AppendChild(node_reestr);

                    XmlNode node_ros = oDoc.CreateElement("Num_Ros");
                    node_ros.InnerText = NullConvertor.ToString(MySQLReader["Num_Ros"]);
                    node_user.AppendChild(node_ros);

                    XmlNode node_f = oDoc.CreateElement("F_Subject");
                    node_f.InnerText = NullConvertor.ToString(MySQLReader["F_Subject"]);
                    node_user.AppendChild(node_f);

                    XmlNode node_i = oDoc.CreateElement("I_Subject");
                    node_i.InnerText = NullConvertor.ToString(MySQLReader["I_Subject"]);
                    node_user.AppendChild(node_i);

                    XmlNode node_o = oDoc.CreateElement("O_Subject");
                    node_o.InnerText = NullConvertor.ToString(MySQLReader["O_Subject"]);
                    node_user.AppendChild(node_o);

                    XmlNode node_type = oDoc.CreateElement("Type_Subject");
                    // The type is written as its integer value, the same number stored in
                    // TYPE_SUBJECT, not the GetStatus text.
                    node_type.InnerText = NullConvertor.DBToInt(MySQLReader["Type_Subject"]).ToString();
                    node_user.AppendChild(node_type);

                    XmlNode node_login = oDoc.CreateElement("Login_subject");
                    node_login.InnerText = NullConvertor.ToString(MySQLReader["Login_subject"]);
                    node_user.AppendChild(node_login);

                    XmlNode node_pass = oDoc.CreateElement("Pass_subject");
                    // Pass_subject takes the text_password column from tbSUBJECT_PASSWORD, not the
                    // password_subject field held by objSUBJECT.
                    node_pass.InnerText = NullConvertor.ToString(MySQLReader["Pass_subject"]);
                    node_user.AppendChild(node_pass);

                    XmlNode node_email = oDoc.CreateElement("Email");
                    var email = NullConvertor.ToString(MySQLReader["Email"]);
                    // Collapses runs of # and turns the remaining separators into commas. Example:
                    // "##a@x###b@y#" becomes "##a@x#b@y#", then "#a@x#b@y#", then "a@x#b@y" after
                    // both trims, and finally "a@x,b@y".
                    email = email.Replace("###", "#").Replace("##", "#").TrimEnd('#').TrimStart('#').Replace("#", ",");
                    node_email.InnerText = email;
                    node_user.AppendChild(node_email);

                    XmlNode node_tel = oDoc.CreateElement("Tel");
                    node_tel.InnerText = NullConvertor.ToString(MySQLReader["Tel"]);
                    node_user.AppendChild(node_tel);

                    node_root.AppendChild(node_user);
                }
            }

            MySQLReader.Close();

            oDoc.AppendChild(node_root);

            // Joins the folder and file name with a backslash, so "D:\out" gives
            // "D:\out\UserListForWeb.xml". A path that already ends in a backslash produces a
            // doubled separator.
            var full_path = path + "\\UserListForWeb.xml";
            oDoc.Save(full_path);

            return full_path;
        }
        /// <summary>
        /// Runs objSubSelectNotPK with no parameters. Ordering and filtering come entirely from the
        /// procedure.
        /// </summary>
        public static objSUBJECT[] GetSUBJECTListNotPK()
        {
            List<objSUBJECT> poi = new List<objSUBJECT>();
            SqlConnection MySQLConnector;
            MySQLConnector = Connections.GetNewConnectionDATA();

            SqlCommand MySQLCommand = MySQLConnector.CreateCommand();
            MySQLCommand.CommandType = CommandType.StoredProcedure;
            MySQLCommand.CommandText = "objSubSelectNotPK";

            // читаем полученные данные
            SqlDataReader MySQLReader = MySQLCommand.ExecuteReader(CommandBehavior.CloseConnection);

            while (MySQLReader.Read())
            {
                // подключаемся к полям по имени //
                poi.Add(new objSUBJECT(
                  (long)MySQLReader["Id_subject"],
                  (tpSubject)(NullConvertor.DBToInt(MySQLReader["type_subject"])),
                  MySQLReader["f_subject"].ToString(),
                  MySQLReader["i_subject"].ToString(),
                  MySQLReader["o_subject"].ToString(),
                  MySQLReader["login_subject"].ToString(),
                  MySQLReader["password_subject"].ToString(),
                  MySQLReader["num_reestr"].ToString(),
                  NullConvertor.DBToDateTime(MySQLReader["date_reestr"]),
                  MySQLReader["num_protokol"].ToString(),
                  NullConvertor.DBToDateTime(MySQLReader["date_protokol"]),
                  NullConvertor.DBToDateTime(MySQLReader["date_input"]),
                  NullConvertor.DBToDateTime(MySQLReader["date_output"]),
                  MySQLReader["num_spravka"].ToString(),
                  NullConvertor.DBToDateTime(MySQLReader["date_spravka"]),
                  (long)NullConvertor.DBToInt64(MySQLReader["id_filial"]),
                  NullConvertor.DBToInt(MySQLReader["hour_sem"]),
                  MySQLReader["num_ros"].ToString(),
                  (tpSex)NullConvertor.DBToInt(MySQLReader["sex"]),
                  NullConvertor.DBToDouble(MySQLReader["rating"])));
            }
            MySQLReader.Close();
            return poi.ToArray();
        }
        /// <summary>
        /// The enum goes out as its integer value in a BigInt parameter, and sortfio as 1 or 0. Any
        /// ordering comes from objSubSelectByType, because this overload does no client-side sort.
        /// </summary>
        public static objSUBJECT[] GetSUBJECTList(tpSubject type_subject, bool sortfio)
        {
            List<objSUBJECT> poi = new List<objSUBJECT>();
            SqlConnection MySQLConnector;
            MySQLConnector = Connections.GetNewConnectionDATA();

            SqlCommand MySQLCommand = MySQLConnector.CreateCommand();
            MySQLCommand.CommandType = CommandType.StoredProcedure;
            MySQLCommand.CommandText = "objSubSelectByType";

            MySQLCommand.Parameters.Add("@ID_TYPE", SqlDbType.BigInt).Value = (int)type_subject;
            MySQLCommand.Parameters.Add("@SORT_FIO", SqlDbType.Int).Value = sortfio ? 1 : 0;

            // читаем полученные данные
            SqlDataReader MySQLReader = MySQLCommand.ExecuteReader(CommandBehavior.CloseConnection);

            while (MySQLReader.Read())
            {
                poi.Add(new objSUBJECT(
                  (long)MySQLReader["Id_subject"],
                  (tpSubject)(NullConvertor.DBToInt(MySQLReader["type_subject"])),
                  MySQLReader["f_subject"].ToString(),
                  MySQLReader["i_subject"].ToString(),
                  MySQLReader["o_subject"].ToString(),
                  MySQLReader["login_subject"].ToString(),
                  MySQLReader["password_subject"].ToString(),
                  MySQLReader["num_reestr"].ToString(),
                  NullConvertor.DBToDateTime(MySQLReader["date_reestr"]),
                  MySQLReader["num_protokol"].ToString(),
                  NullConvertor.DBToDateTime(MySQLReader["date_protokol"]),
                  NullConvertor.DBToDateTime(MySQLReader["date_input"]),
                  NullConvertor.DBToDateTime(MySQLReader["date_output"]),
                  MySQLReader["num_spravka"].ToString(),
                  NullConvertor.DBToDateTime(MySQLReader["date_spravka"]),
                  (long)NullConvertor.DBToInt64(MySQLReader["id_filial"]),
                  NullConvertor.DBToInt(MySQLReader["hour_sem"]),
                  MySQLReader["num_ros"].ToString(),
                  (tpSex)NullConvertor.DBToInt(MySQLReader["sex"]),
                  NullConvertor.DBToDouble(MySQLReader["rating"])));
            }
            MySQLReader.Close();
            return poi.ToArray();
        }
        /// <summary>
        /// Same parameters as GetSUBJECTList plus date_prav. It is sent as SqlDbType.Date, so only
        /// the date part reaches the procedure and the time of day is dropped.
        /// </summary>
        public static objSUBJECT[] GetSUBJECTListByChange(tpSubject type_subject, bool sortfio, DateTime date_prav)
        {
            List<objSUBJECT> poi = new List<objSUBJECT>();
            SqlConnection MySQLConnector;
            MySQLConnector = Connections.GetNewConnectionDATA();

            SqlCommand MySQLCommand = MySQLConnector.CreateCommand();
            MySQLCommand.CommandType = CommandType.StoredProcedure;
            MySQLCommand.CommandText = "objSubSelectByTypeChange";

            MySQLCommand.Parameters.Add("@ID_TYPE", SqlDbType.BigInt).Value = (int)type_subject;
            MySQLCommand.Parameters.Add("@SORT_FIO", SqlDbType.Int).Value = sortfio ? 1 : 0;
            MySQLCommand.Parameters.Add("@date_prav", SqlDbType.Date).Value = date_prav;

            // читаем полученные данные
            SqlDataReader MySQLReader = MySQLCommand.ExecuteReader(CommandBehavior.CloseConnection);

            while (MySQLReader.Read())
            {
                poi.Add(new objSUBJECT(
                  (long)MySQLReader["Id_subject"],
                  (tpSubject)(NullConvertor.DBToInt(MySQLReader["type_subject"])),
                  MySQLReader["f_subject"].ToString(),
                  MySQLReader["i_subject"].ToString(),
                  MySQLReader["o_subject"].ToString(),
                  MySQLReader["login_subject"].ToString(),
                  MySQLReader["password_subject"].ToString(),
                  MySQLReader["num_reestr"].ToString(),
                  NullConvertor.DBToDateTime(MySQLReader["date_reestr"]),
                  MySQLReader["num_protokol"].ToString(),
                  NullConvertor.DBToDateTime(MySQLReader["date_protokol"]),
                  NullConvertor.DBToDateTime(MySQLReader["date_input"]),
                  NullConvertor.DBToDateTime(MySQLReader["date_output"]),
                  MySQLReader["num_spravka"].ToString(),
                  NullConvertor.DBToDateTime(MySQLReader["date_spravka"]),
                  (long)NullConvertor.DBToInt64(MySQLReader["id_filial"]),
                  NullConvertor.DBToInt(MySQLReader["hour_sem"]),
                  MySQLReader["num_ros"].ToString(),
                  (tpSex)NullConvertor.DBToInt(MySQLReader["sex"]),
                  NullConvertor.DBToDouble(MySQLReader["rating"])));
            }
            MySQLReader.Close();
            return poi.ToArray();
        }
        /// <summary>
        /// Same query as the two-argument overload. When sortdate is true, the rows are re-sorted
        /// on the client with the IComparer, which replaces whatever order the procedure returned.
        /// </summary>
        public static objSUBJECT[] GetSUBJECTList(tpSubject type_subject, bool sortfio, bool sortdate)
        {
            List<objSUBJECT> poi = new List<objSUBJECT>();
            SqlConnection MySQLConnector;
            MySQLConnector = Connections.GetNewConnectionDATA();

            SqlCommand MySQLCommand = MySQLConnector.CreateCommand();
            MySQLCommand.CommandType = CommandType.StoredProcedure;
            MySQLCommand.CommandText = "objSubSelectByType";

            MySQLCommand.Parameters.Add("@ID_TYPE", SqlDbType.BigInt).Value = (int)type_subject;
            MySQLCommand.Parameters.Add("@SORT_FIO", SqlDbType.Int).Value = sortfio ? 1 : 0;

            // читаем полученные данные
            SqlDataReader MySQLReader = MySQLCommand.ExecuteReader(CommandBehavior.CloseConnection);

            while (MySQLReader.Read())
            {
                // подключаемся к полям по имени //
                poi.Add(new objSUBJECT(
                  (long)MySQLReader["Id_subject"],
                  (tpSubject)(NullConvertor.DBToInt(MySQLReader["type_subject"])),
                  MySQLReader["f_subject"].ToString(),
                  MySQLReader["i_subject"].ToString(),
                  MySQLReader["o_subject"].ToString(),
                  MySQLReader["login_subject"].ToString(),
                  MySQLReader["password_subject"].ToString(),
                  MySQLReader["num_reestr"].ToString(),
                  NullConvertor.DBToDateTime(MySQLReader["date_reestr"]),
                  MySQLReader["num_protokol"].ToString(),
                  NullConvertor.DBToDateTime(MySQLReader["date_protokol"]),
                  NullConvertor.DBToDateTime(MySQLReader["date_input"]),
                  NullConvertor.DBToDateTime(MySQLReader["date_output"]),
                  MySQLReader["num_spravka"].ToString(),
                  NullConvertor.DBToDateTime(MySQLReader["date_spravka"]),
                  (long)NullConvertor.DBToInt64(MySQLReader["id_filial"]),
                  NullConvertor.DBToInt(MySQLReader["hour_sem"]),
                  MySQLReader["num_ros"].ToString(),
                  (tpSex)NullConvertor.DBToInt(MySQLReader["sex"]),
                  NullConvertor.DBToDouble(MySQLReader["rating"])));
            }
            // After the reader is closed, poi[0] serves only as a comparer instance, since Compare
            // ignores this. The Count check is needed because indexing an empty list would throw
            // ArgumentOutOfRangeException.
            MySQLReader.Close();
            // Сортируем по датам регистрации
            if (sortdate)
                if (poi.Count > 0)
                    poi.Sort(poi[0]);
            return poi.ToArray();
        }
        /// <summary>
        /// Calls objSubSelectByTypeSmall but reads the same twenty columns as the full list. The
        /// procedure must return all of them, because the reader's name indexer throws
        /// IndexOutOfRangeException for a missing column.
        /// </summary>
        public static objSUBJECT[] GetSUBJECTSmallList(tpSubject type_subject, bool sortfio)
        {
            List<objSUBJECT> poi = new List<objSUBJECT>();
            SqlConnection MySQLConnector;
            MySQLConnector = Connections.GetNewConnectionDATA();

            SqlCommand MySQLCommand = MySQLConnector.CreateCommand();
            MySQLCommand.CommandType = CommandType.StoredProcedure;
            MySQLCommand.CommandText = "objSubSelectByTypeSmall";

            MySQLCommand.Parameters.Add("@ID_TYPE", SqlDbType.BigInt).Value = (int)type_subject;
            MySQLCommand.Parameters.Add("@SORT_FIO", SqlDbType.Int).Value = sortfio ? 1 : 0;

            // читаем полученные данные
            SqlDataReader MySQLReader = MySQLCommand.ExecuteReader(CommandBehavior.CloseConnection);

            while (MySQLReader.Read())
            {
                // подключаемся к полям по имени //
                poi.Add(new objSUBJECT(
                  (long)MySQLReader["Id_subject"],
                  (tpSubject)(NullConvertor.DBToInt(MySQLReader["type_subject"])),
                  MySQLReader["f_subject"].ToString(),
                  MySQLReader["i_subject"].ToString(),
                  MySQLReader["o_subject"].ToString(),
                  MySQLReader["login_subject"].ToString(),
                  MySQLReader["password_subject"].ToString(),
                  MySQLReader["num_reestr"].ToString(),
                  NullConvertor.DBToDateTime(MySQLReader["date_reestr"]),
                  MySQLReader["num_protokol"].ToString(),
                  NullConvertor.DBToDateTime(MySQLReader["date_protokol"]),
                  NullConvertor.DBToDateTime(MySQLReader["date_input"]),
                  NullConvertor.DBToDateTime(MySQLReader["date_output"]),
                  MySQLReader["num_spravka"].ToString(),
                  NullConvertor.DBToDateTime(MySQLReader["date_spravka"]),
                  (long)NullConvertor.DBToInt64(MySQLReader["id_filial"]),
                  NullConvertor.DBToInt(MySQLReader["hour_sem"]),
                  MySQLReader["num_ros"].ToString(),
                  (tpSex)NullConvertor.DBToInt(MySQLReader["sex"]),
                  NullConvertor.DBToDouble(MySQLReader["rating"])));
            }
            MySQLReader.Close();
            return poi.ToArray();
        }
        /// <summary>
        /// Filters through objSubSelectByTypeAndRegion by region id, type and sort flag. The region
        /// value is passed exactly as given.
        /// </summary>
        public static objSUBJECT[] GetSUBJECTListRegion(tpSubject type_subject, bool sortfio, long id_region)
        {
            List<objSUBJECT> poi = new List<objSUBJECT>();
            SqlConnection MySQLConnector;
            MySQLConnector = Connections.GetNewConnectionDATA();

            SqlCommand MySQLCommand = MySQLConnector.CreateCommand();
            MySQLCommand.CommandType = CommandType.StoredProcedure;
            MySQLCommand.CommandText = "objSubSelectByTypeAndRegion";

            MySQLCommand.Parameters.Add("@ID_REGION", SqlDbType.BigInt).Value = id_region;
            MySQLCommand.Parameters.Add("@ID_TYPE", SqlDbType.BigInt).Value = (int)type_subject;
            MySQLCommand.Parameters.Add("@SORT_FIO", SqlDbType.Int).Value = sortfio ? 1 : 0;

            // читаем полученные данные
            SqlDataReader MySQLReader = MySQLCommand.ExecuteReader(CommandBehavior.CloseConnection);

            while (MySQLReader.Read())
            {
                // подключаемся к полям по имени //
                poi.Add(new objSUBJECT(
                  (long)MySQLReader["Id_subject"],
                  (tpSubject)(NullConvertor.DBToInt(MySQLReader["type_subject"])),
                  MySQLReader["f_subject"].ToString(),
                  MySQLReader["i_subject"].ToString(),
                  MySQLReader["o_subject"].ToString(),
                  MySQLReader["login_subject"].ToString(),
                  MySQLReader["password_subject"].ToString(),
                  MySQLReader["num_reestr"].ToString(),
                  NullConvertor.DBToDateTime(MySQLReader["date_reestr"]),
                  MySQLReader["num_protokol"].ToString(),
                  NullConvertor.DBToDateTime(MySQLReader["date_protokol"]),
                  NullConvertor.DBToDateTime(MySQLReader["date_input"]),
                  NullConvertor.DBToDateTime(MySQLReader["date_output"]),
                  MySQLReader["num_spravka"].ToString(),
                  NullConvertor.DBToDateTime(MySQLReader["date_spravka"]),
                  (long)NullConvertor.DBToInt64(MySQLReader["id_filial"]),
                  NullConvertor.DBToInt(MySQLReader["hour_sem"]),
                  MySQLReader["num_ros"].ToString(),
                  (tpSex)NullConvertor.DBToInt(MySQLReader["sex"]),
                  NullConvertor.DBToDouble(MySQLReader["rating"])));
            }
            MySQLReader.Close();
            return poi.ToArray();
        }
        /// <summary>
        /// Uses the same procedure as GetSUBJECTList and then drops rows whose registry number is
        /// empty. A NULL there is dropped too, since DBNull.ToString() is "".
        /// </summary>
        public static objSUBJECT[] GetSUBJECTListWithNum(tpSubject type_subject, bool sortfio)
        {
            List<objSUBJECT> poi = new List<objSUBJECT>();
            SqlConnection MySQLConnector;
            MySQLConnector = Connections.GetNewConnectionDATA();

            SqlCommand MySQLCommand = MySQLConnector.CreateCommand();
            MySQLCommand.CommandType = CommandType.StoredProcedure;
            MySQLCommand.CommandText = "objSubSelectByType";

            MySQLCommand.Parameters.Add("@ID_TYPE", SqlDbType.BigInt).Value = (int)type_subject;
            MySQLCommand.Parameters.Add("@SORT_FIO", SqlDbType.Int).Value = sortfio ? 1 : 0;

            // читаем полученные данные
            SqlDataReader MySQLReader = MySQLCommand.ExecuteReader(CommandBehavior.CloseConnection);

            while (MySQLReader.Read())
            {
                // подключаемся к полям по имени //
                string kkk = MySQLReader["num_reestr"].ToString();
                // The comparison is exact, so a registry number made only of spaces is not empty
                // and the row is kept.
                if (kkk != string.Empty)
                {
                    poi.Add(new objSUBJECT(
                      (long)MySQLReader["Id_subject"],
                      (tpSubject)(NullConvertor.DBToInt(MySQLReader["type_subject"])),
                      MySQLReader["f_subject"].ToString(),
                      MySQLReader["i_subject"].ToString(),
                      MySQLReader["o_subject"].ToString(),
                      MySQLReader["login_subject"].ToString(),
                      MySQLReader["password_subject"].ToString(),
                      MySQLReader["num_reestr"].ToString(),
                      NullConvertor.DBToDateTime(MySQLReader["date_reestr"]),
                      MySQLReader["num_protokol"].ToString(),
                      NullConvertor.DBToDateTime(MySQLReader["date_protokol"]),
                      NullConvertor.DBToDateTime(MySQLReader["date_input"]),
                      NullConvertor.DBToDateTime(MySQLReader["date_output"]),
                      MySQLReader["num_spravka"].ToString(),
                      NullConvertor.DBToDateTime(MySQLReader["date_spravka"]),
                      (long)NullConvertor.DBToInt64(MySQLReader["id_filial"]),
                      NullConvertor.DBToInt(MySQLReader["hour_sem"]),
                      MySQLReader["num_ros"].ToString(),
                      (tpSex)NullConvertor.DBToInt(MySQLReader["sex"]),
                      NullConvertor.DBToDouble(MySQLReader["rating"])));
                }
            }
            MySQLReader.Close();
            return poi.ToArray();
        }
        /// <summary>
        /// Runs objSubSelectByCompany with only the type and the company id.
        /// </summary>
        public static objSUBJECT[] GetSUBJECTListWork(tpSubject type_subject, bool sortfio, long id_company)
        {
            List<objSUBJECT> poi = new List<objSUBJECT>();
            SqlConnection MySQLConnector;
            MySQLConnector = Connections.GetNewConnectionDATA();

            SqlCommand MySQLCommand = MySQLConnector.CreateCommand();
            MySQLCommand.CommandType = CommandType.StoredProcedure;
            MySQLCommand.CommandText = "objSubSelectByCompany";

            MySQLCommand.Parameters.Add("@ID_TYPE", SqlDbType.BigInt).Value = (int)type_subject;
            MySQLCommand.Parameters.Add("@ID_COMPANY", SqlDbType.BigInt).Value = id_company;

            // читаем полученные данные
            SqlDataReader MySQLReader = MySQLCommand.ExecuteReader(CommandBehavior.CloseConnection);

            while (MySQLReader.Read())
            {
                poi.Add(new objSUBJECT(
                  (long)MySQLReader["Id_subject"],
                  (tpSubject)(NullConvertor.DBToInt(MySQLReader["type_subject"])),
                  MySQLReader["f_subject"].ToString(),
                  MySQLReader["i_subject"].ToString(),
                  MySQLReader["o_subject"].ToString(),
                  MySQLReader["login_subject"].ToString(),
                  MySQLReader["password_subject"].ToString(),
                  MySQLReader["num_reestr"].ToString(),
                  NullConvertor.DBToDateTime(MySQLReader["date_reestr"]),
                  MySQLReader["num_protokol"].ToString(),
                  NullConvertor.DBToDateTime(MySQLReader["date_protokol"]),
                  NullConvertor.DBToDateTime(MySQLReader["date_input"]),
                  NullConvertor.DBToDateTime(MySQLReader["date_output"]),
                  MySQLReader["num_spravka"].ToString(),
                  NullConvertor.DBToDateTime(MySQLReader["date_spravka"]),
                  (long)NullConvertor.DBToInt64(MySQLReader["id_filial"]),
                  NullConvertor.DBToInt(MySQLReader["hour_sem"]),
                  MySQLReader["num_ros"].ToString(),
                  (tpSex)NullConvertor.DBToInt(MySQLReader["sex"]),
                  NullConvertor.DBToDouble(MySQLReader["rating"])));
            }
            MySQLReader.Close();
            return poi.ToArray();
        }
        /// <summary>
        /// Loads a single subject by key through objSubSelectByID and returns null when the key
        /// does not exist.
        /// </summary>
        public static objSUBJECT GetSUBJECT(long id_subject)
        {
            objSUBJECT oii = null;
            SqlConnection _msc;
            _msc = Connections.GetNewConnectionDATA();
            SqlCommand _mscom = _msc.CreateCommand();
            _mscom.CommandType = CommandType.StoredProcedure;
            _mscom.CommandText = "objSubSelectByID";
            _mscom.Parameters.Add("@ID_SUBJECT", SqlDbType.BigInt).Value = id_subject;
            // Same reader pattern as the other loaders. Closing _msr closes _msc because of
            // CloseConnection.
            SqlDataReader _msr = _mscom.ExecuteReader(CommandBehavior.CloseConnection);
            while (_msr.Read())
            {
                oii = new objSUBJECT(
                  (long)_msr["Id_subject"],
                  (tpSubject)(NullConvertor.DBToInt(_msr["type_subject"])),
                  _msr["f_subject"].ToString(),
                  _msr["i_subject"].ToString(),
                  _msr["o_subject"].ToString(),
                  _msr["login_subject"].ToString(),
                  _msr["password_subject"].ToString(),
                  _msr["num_reestr"].ToString(),
                  NullConvertor.DBToDateTime(_msr["date_reestr"]),
                  _msr["num_protokol"].ToString(),
                  NullConvertor.DBToDateTime(_msr["date_protokol"]),
                  NullConvertor.DBToDateTime(_msr["date_input"]),
                  NullConvertor.DBToDateTime(_msr["date_output"]),
                  _msr["num_spravka"].ToString(),
                  NullConvertor.DBToDateTime(_msr["date_spravka"]),
                  (long)NullConvertor.DBToInt64(_msr["id_filial"]),
                  NullConvertor.DBToInt(_msr["hour_sem"]),
                  _msr["num_ros"].ToString(),
                  (tpSex)NullConvertor.DBToInt(_msr["sex"]),
                  NullConvertor.DBToDouble(_msr["rating"]));
            }
            _msr.Close();
            // Возращам найденный объект
            return oii;
        }
        /// <summary>
        /// Returns an object[5] per row: strings at positions 0, 1, 2 and 4 from
        /// NullConvertor.ToString, and a DateTime at position 3. Callers must cast by position.
        /// </summary>
        public static List<object[]> GetBirdDayList()
        {
            List<object[]> items = new List<object[]>();
            SqlConnection MySQLConnector;
            MySQLConnector = Connections.GetNewConnectionDATA();

            SqlCommand MySQLCommand = MySQLConnector.CreateCommand();
            MySQLCommand.CommandType = CommandType.StoredProcedure;
            MySQLCommand.CommandText = "sndSubjectSelect";

            // читаем полученные данные
            SqlDataReader MySQLReader = MySQLCommand.ExecuteReader(CommandBehavior.CloseConnection);

            while (MySQLReader.Read())
            {
                // подключаемся к полям по имени //
                items.Add(new object[] { 
                    NullConvertor.ToString(MySQLReader[0]), 
                    NullConvertor.ToString(MySQLReader[1]), 
                    NullConvertor.ToString(MySQLReader[2]), 
                    NullConvertor.DBToDateTime(MySQLReader[3]),
                    NullConvertor.ToString(MySQLReader[4])});
            }
            MySQLReader.Close();
            return items;
        }
        /// <summary>
        /// Reads the integer that the procedure returns, through a ReturnValue parameter. The
        /// ExecuteScalar result itself is discarded.
        /// </summary>
        public static int GetStatusVote(long id_subject)
        {
            int outer_num = 0;
            SqlConnection MySQLConnector;
            MySQLConnector = Connections.GetNewConnectionDATA();

            SqlCommand MySQLCommand = MySQLConnector.CreateCommand();
            MySQLCommand.CommandType = CommandType.StoredProcedure;
            MySQLCommand.CommandText = "GetStatusVote";
            MySQLCommand.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id_subject;
            // A ReturnValue parameter is filled when execution completes and stays on the command
            // object, so reading it after the connection is closed below still works.
            MySQLCommand.Parameters.Add("@POUT", SqlDbType.Int).Direction = ParameterDirection.ReturnValue;

            MySQLCommand.ExecuteScalar();
            MySQLConnector.Close();
            // DBNull maps to 0, so callers cannot tell a missing value from a returned 0.
            if (MySQLCommand.Parameters["@POUT"].Value == DBNull.Value)
                return 0;
            else
            {
                outer_num = Convert.ToInt32(MySQLCommand.Parameters["@POUT"].Value);
                return outer_num;
            }
        }
        /// <summary>
        /// Calls dgConnectVoteAdd with the subject and the status. Nothing is returned, and
        /// database errors propagate as exceptions.
        /// </summary>
        public static void SetConnectVoteSubject(long id_subject, int vote_status)
        {
            string item = string.Empty;
            SqlConnection MySQLConnector;
            MySQLConnector = Connections.GetNewConnectionDATA();

            SqlCommand MySQLCommand = MySQLConnector.CreateCommand();
            MySQLCommand.CommandType = CommandType.StoredProcedure;
            MySQLCommand.CommandText = "dgConnectVoteAdd";
            MySQLCommand.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id_subject;
            MySQLCommand.Parameters.Add("@vote_status", SqlDbType.Int).Value = vote_status;
            MySQLCommand.ExecuteNonQuery();
            MySQLConnector.Close();
        }
        /// <summary>
        /// Same return-value pattern as GetStatusVote, with the vote id sent as an extra parameter.
        /// DBNull again gives 0.
        /// </summary>
        public static int GetEnabledVote(long id_vote, long id_subject)
        {
            int outer_num = 0;
            SqlConnection MySQLConnector;
            MySQLConnector = Connections.GetNewConnectionDATA();

            SqlCommand MySQLCommand = MySQLConnector.CreateCommand();
            MySQLCommand.CommandType = CommandType.StoredProcedure;
            MySQLCommand.CommandText = "GetEnabledVote";
            MySQLCommand.Parameters.Add("@id_vote", SqlDbType.BigInt).Value = id_vote;
            MySQLCommand.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id_subject;
            MySQLCommand.Parameters.Add("@POUT", SqlDbType.Int).Direction = ParameterDirection.ReturnValue;

            MySQLCommand.ExecuteScalar();
            MySQLConnector.Close();
            if (MySQLCommand.Parameters["@POUT"].Value == DBNull.Value)
                return 0;
            else
            {
                outer_num = Convert.ToInt32(MySQLCommand.Parameters["@POUT"].Value);
                return outer_num;
            }
        }
        /// <summary>
        /// Same return-value pattern for GetRegistrationVote: the procedure's integer result, or 0
        /// when the value is DBNull.
        /// </summary>
        public static int GetRegistrationVote(long id_subject)
        {
            int outer_num = 0;
            SqlConnection MySQLConnector;
            MySQLConnector = Connections.GetNewConnectionDATA();

            SqlCommand MySQLCommand = MySQLConnector.CreateCommand();
            MySQLCommand.CommandType = CommandType.StoredProcedure;
            MySQLCommand.CommandText = "GetRegistrationVote";
            MySQLCommand.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id_subject;
            MySQLCommand.Parameters.Add("@POUT", SqlDbType.Int).Direction = ParameterDirection.ReturnValue;

            MySQLCommand.ExecuteScalar();
            MySQLConnector.Close();
            if (MySQLCommand.Parameters["@POUT"].Value == DBNull.Value)
                return 0;
            else
            {
                outer_num = Convert.ToInt32(MySQLCommand.Parameters["@POUT"].Value);
                return outer_num;
            }
        }
        /// <summary>
        /// Returns the date that the procedure reports through its return parameter, or
        /// DateTime.MinValue when the value is DBNull.
        /// </summary>
        public static DateTime GetDateActual()
        {
            SqlConnection MySQLConnector;
            MySQLConnector = Connections.GetNewConnectionDATA();

            SqlCommand MySQLCommand = MySQLConnector.CreateCommand();
            MySQLCommand.CommandType = CommandType.StoredProcedure;
            MySQLCommand.CommandText = "GetDateActual";
            MySQLCommand.Parameters.Add("@POUT", SqlDbType.Date).Direction = ParameterDirection.ReturnValue;
            // 5 * 60 = 300 seconds, ten times SqlCommand's default timeout of 30 seconds.
            MySQLCommand.CommandTimeout = 5 * 60;

            MySQLCommand.ExecuteScalar();
            MySQLConnector.Close();
            if (MySQLCommand.Parameters["@POUT"].Value == DBNull.Value)
                return DateTime.MinValue;
            else
                return NullConvertor.DBToDateTime(MySQLCommand.Parameters["@POUT"].Value);
        }
        /// <summary>
        /// Records a dgConnectAdd entry for this subject's ID. Every exception is swallowed, so the
        /// caller never learns whether the insert happened.
        /// </summary>
        public void AddConnect()
        {
            try
            {
                SqlConnection MySQLConnector2;
                MySQLConnector2 = Connections.GetNewConnectionDATA();

                SqlCommand MySQLCommand2 = MySQLConnector2.CreateCommand();
                MySQLCommand2.CommandType = CommandType.StoredProcedure;
                MySQLCommand2.CommandText = "dgConnectAdd";
                MySQLCommand2.Parameters.Add("@ID_SUBJECT", SqlDbType.BigInt).Value = ID;
                MySQLCommand2.ExecuteNonQuery();
                // Dispose closes the connection opened above. Nothing after it uses the command.
                MySQLConnector2.Dispose();
            }
            catch
            { }
        }
        /// <summary>
        /// Returns true whenever objSubDelete finishes. A database failure surfaces as an
        /// exception, never as false.
        /// </summary>
        public static bool Delete(long id)
        {
            SqlConnection MySQLConnector;
            MySQLConnector = Connections.GetNewConnectionDATA();

            SqlCommand MySQLCommand = MySQLConnector.CreateCommand();
            MySQLCommand.CommandType = CommandType.StoredProcedure;
            MySQLCommand.CommandText = "objSubDelete";

            MySQLCommand.Parameters.Add("@ID_SUBJECT", SqlDbType.BigInt).Value = id;
            MySQLCommand.ExecuteNonQuery();
            MySQLConnector.Close();
            return true;
        }
        /// <summary>
        /// Runs objSubUpdateLK with no parameters and always returns true when it finishes. Which
        /// rows it touches is decided entirely inside the procedure.
        /// </summary>
        public static bool UpdateLK()
        {
            SqlConnection MySQLConnector;
            MySQLConnector = Connections.GetNewConnectionDATA();

            SqlCommand MySQLCommand = MySQLConnector.CreateCommand();
            MySQLCommand.CommandType = CommandType.StoredProcedure;
            MySQLCommand.CommandText = "objSubUpdateLK";
            MySQLCommand.ExecuteNonQuery();
            MySQLConnector.Close();
            return true;
        }
        /// <summary>
        /// Same shape as UpdateLK, for objSubUpdateLKDoc.
        /// </summary>
        public static bool UpdateLKDoc()
        {
            SqlConnection MySQLConnector;
            MySQLConnector = Connections.GetNewConnectionDATA();

            SqlCommand MySQLCommand = MySQLConnector.CreateCommand();
            MySQLCommand.CommandType = CommandType.StoredProcedure;
            MySQLCommand.CommandText = "objSubUpdateLKDoc";
            MySQLCommand.ExecuteNonQuery();
            MySQLConnector.Close();
            return true;
        }
        /// <summary>
        /// Same shape as UpdateLK, for objSubUpdateLKEdu.
        /// </summary>
        public static bool UpdateLKEdu()
        {
            SqlConnection MySQLConnector;
            MySQLConnector = Connections.GetNewConnectionDATA();

            SqlCommand MySQLCommand = MySQLConnector.CreateCommand();
            MySQLCommand.CommandType = CommandType.StoredProcedure;
            MySQLCommand.CommandText = "objSubUpdateLKEdu";
            MySQLCommand.ExecuteNonQuery();
            MySQLConnector.Close();
            return true;
        }
        /// <summary>
        /// Same shape as UpdateLK, for objSubUpdateLKSprav.
        /// </summary>
        public static bool UpdateLKSprav()
        {
            SqlConnection MySQLConnector;
            MySQLConnector = Connections.GetNewConnectionDATA();

            SqlCommand MySQLCommand = MySQLConnector.CreateCommand();
            MySQLCommand.CommandType = CommandType.StoredProcedure;
            MySQLCommand.CommandText = "objSubUpdateLKSprav";
            MySQLCommand.ExecuteNonQuery();
            MySQLConnector.Close();
            return true;
        }
        /// <summary>
        /// Logs the registry number and the name without the number suffix through logLKAdd.
        /// Command errors are swallowed, the connection is still closed afterwards, and the result
        /// is always true.
        /// </summary>
        public bool LogCheck()
        {
            SqlConnection MySQLConnector;
            MySQLConnector = Connections.GetNewConnectionDATA();
            try
            {
                SqlCommand MySQLCommand = MySQLConnector.CreateCommand();
                MySQLCommand.CommandType = CommandType.StoredProcedure;
                MySQLCommand.CommandText = "logLKAdd";
                MySQLCommand.Parameters.Add("@REG_NUM", SqlDbType.NVarChar).Value = Num_reestr;
                // Uses the instance overload ToString(false), for example "Smith Ann Lee".
                MySQLCommand.Parameters.Add("@REG_FIO", SqlDbType.NVarChar).Value = ToString(false);
                MySQLCommand.ExecuteNonQuery();
            }
            catch
            { }
            MySQLConnector.Close();
            return true;
        }
        /// <summary>
        /// Deletes by this object's key. The in-memory object is left as it is after the row is
        /// gone.
        /// </summary>
        public bool Delete()
        {
            return Delete(_id_subject);
        }
        /// <summary>
        /// Inserts a subject through objSubAdd and builds the returned object from the arguments
        /// plus the new key. That object's hours and rating are always 0, whatever hour_sem was
        /// sent.
        /// </summary>
        public static objSUBJECT Add(tpSubject type_subject, string f_subject, string i_subject, string o_subject, string login_subject,
          string password_subject, string num_reestr, DateTime date_reestr, string num_protokol, DateTime date_protokol, DateTime date_input, DateTime date_output,
          string num_spravka, DateTime date_spravka, long id_filial, int hour_sem, string num_ros, tpSex sex)
        {
            // Процедура добавления
            SqlConnection MySQLConnector;
            MySQLConnector = Connections.GetNewConnectionDATA();

            SqlCommand MySQLCommand = MySQLConnector.CreateCommand();
            MySQLCommand.CommandType = CommandType.StoredProcedure;
            MySQLCommand.CommandText = "objSubAdd";

            // The status is sent as a short in a SmallInt parameter, so enum values must fit in
            // that range.
            MySQLCommand.Parameters.Add("@type_subject", SqlDbType.SmallInt).Value = (short)type_subject;
            MySQLCommand.Parameters.Add("@F", SqlDbType.NVarChar).Value = f_subject;
            MySQLCommand.Parameters.Add("@I", SqlDbType.NVarChar).Value = i_subject;
            MySQLCommand.Parameters.Add("@O", SqlDbType.NVarChar).Value = o_subject;
            MySQLCommand.Parameters.Add("@Login_subject", SqlDbType.NVarChar).Value = login_subject;
            MySQLCommand.Parameters.Add("@Password_subject", SqlDbType.NVarChar).Value = password_subject;
            MySQLCommand.Parameters.Add("@num_reestr", SqlDbType.NVarChar).Value = num_reestr;
            MySQLCommand.Parameters.Add("@date_reestr", SqlDbType.Date).Value = date_reestr;
            MySQLCommand.Parameters.Add("@num_protokol", SqlDbType.NVarChar).Value = num_protokol;
            MySQLCommand.Parameters.Add("@date_protokol", SqlDbType.Date).Value = date_protokol;
            MySQLCommand.Parameters.Add("@date_input", SqlDbType.Date).Value = date_input;
            MySQLCommand.Parameters.Add("@date_output", SqlDbType.Date).Value = date_output;
            MySQLCommand.Parameters.Add("@num_spravka", SqlDbType.NVarChar).Value = num_spravka;
            MySQLCommand.Parameters.Add("@num_ros", SqlDbType.NVarChar).Value = num_ros;
            MySQLCommand.Parameters.Add("@date_spravka", SqlDbType.Date).Value = date_spravka;
            MySQLCommand.Parameters.Add("@hour_sem", SqlDbType.Int).Value = hour_sem;
            // Sex is sent as the enum's integer value.
            MySQLCommand.Parameters.Add("@sex", SqlDbType.Int).Value = Convert.ToInt32(sex);
            MySQLCommand.Parameters.Add("@id_filial", SqlDbType.BigInt).Value = NullConvertor.IntIdToDB(id_filial);
            // The procedure fills this output parameter with the new key. It is read only after
            // ExecuteNonQuery, and the (long) cast below throws if the procedure leaves it NULL.
            MySQLCommand.Parameters.Add("@id_subject", SqlDbType.BigInt).Direction = ParameterDirection.Output;
            // Запускаем исполнение запроса.
            MySQLCommand.ExecuteNonQuery();
            MySQLConnector.Close();
            // The constructor's hoursem and rating arguments are the literal zeros, not hour_sem
            // or a stored rating.
            objSUBJECT oii = new objSUBJECT((long)MySQLCommand.Parameters["@id_subject"].Value, type_subject, f_subject, i_subject, o_subject, login_subject, password_subject,
              num_reestr, date_reestr, num_protokol, date_protokol, date_input, date_output, num_spravka, date_spravka, id_filial, 0, num_ros, sex, 0);
            return oii;
        }
        /// <summary>
        /// Overwrites every column of the row except rating, keyed by ID. The private fields are
        /// assigned only after the database call returns.
        /// </summary>
        public void Update(tpSubject type_subject, string f_subject, string i_subject, string o_subject, string login_subject,
          string password_subject, string num_reestr, DateTime date_reestr, string num_protokol, DateTime date_protokol, DateTime date_input, DateTime date_output,
          string num_spravka, DateTime date_spravka, long id_filial, int hour_sem, string num_ros, tpSex sex)
        {
            // Процедура обновления
            SqlConnection MySQLConnector;
            MySQLConnector = Connections.GetNewConnectionDATA();

            SqlCommand MySQLCommand = MySQLConnector.CreateCommand();
            MySQLCommand.CommandType = CommandType.StoredProcedure;
            MySQLCommand.CommandText = "objSubUpdate";

            // The key always comes from this instance, so Update cannot retarget another row.
            MySQLCommand.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = ID;
            MySQLCommand.Parameters.Add("@type_subject", SqlDbType.SmallInt).Value = (short)type_subject;
            MySQLCommand.Parameters.Add("@F", SqlDbType.NVarChar).Value = f_subject;
            MySQLCommand.Parameters.Add("@I", SqlDbType.NVarChar).Value = i_subject;
            MySQLCommand.Parameters.Add("@O", SqlDbType.NVarChar).Value = o_subject;
            MySQLCommand.Parameters.Add("@Login_subject", SqlDbType.NVarChar).Value = login_subject;
            MySQLCommand.Parameters.Add("@Password_subject", SqlDbType.NVarChar).Value = password_subject;
            MySQLCommand.Parameters.Add("@num_reestr", SqlDbType.NVarChar).Value = num_reestr;
            MySQLCommand.Parameters.Add("@date_reestr", SqlDbType.Date).Value = date_reestr;
            MySQLCommand.Parameters.Add("@num_protokol", SqlDbType.NVarChar).Value = num_protokol;
            MySQLCommand.Parameters.Add("@date_protokol", SqlDbType.Date).Value = date_protokol;
            MySQLCommand.Parameters.Add("@date_input", SqlDbType.Date).Value = date_input;
            MySQLCommand.Parameters.Add("@date_output", SqlDbType.Date).Value = date_output;
            MySQLCommand.Parameters.Add("@num_spravka", SqlDbType.NVarChar).Value = num_spravka;
            MySQLCommand.Parameters.Add("@num_ros", SqlDbType.NVarChar).Value = num_ros;
            MySQLCommand.Parameters.Add("@hour_sem", SqlDbType.Int).Value = hour_sem;
            MySQLCommand.Parameters.Add("@date_spravka", SqlDbType.Date).Value = date_spravka;
            MySQLCommand.Parameters.Add("@sex", SqlDbType.Int).Value = Convert.ToInt32(sex);
            MySQLCommand.Parameters.Add("@id_filial", SqlDbType.BigInt).Value = NullConvertor.IntIdToDB(id_filial);
            // Запускаем исполнение запроса.
            MySQLCommand.ExecuteNonQuery();
            MySQLConnector.Close();

            // Mirrors the written values into memory after a successful write. The cached Contact,
            // PassportReal and SMS objects are not reloaded.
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
            _date_spravka = date_spravka;
            _num_spravka = num_spravka;
            _id_filial = id_filial;
            _hoursem = hour_sem;
            _num_ros = num_ros;
            _sex = sex;
        }
        /// <summary>
        /// Rewrites the whole row with Hour_Seminar + hoursem, so 16 existing hours plus 8 stores
        /// 24, and a negative argument subtracts. Num_spravka and Num_Ros come through trimming
        /// getters, so values stored with surrounding spaces are written back trimmed.
        /// </summary>
        public void UpdateHS(int hoursem)
        {
            Update(TypeSubject, F_Subject, I_Subject, O_Subject, Login_Subject, Password_Subject, Num_reestr, Date_reestr, Num_protokol, Date_protokol, Date_input, Date_output, Num_spravka, Date_spravka, _id_filial, Hour_Seminar + hoursem, Num_Ros, Sex);
        }
        /// <summary>
        /// Writes only the rating through objSubUpdateRating and stores d in memory once the call
        /// has succeeded.
        /// </summary>
        public void Update(double d)
        {
            #region конОбновляем rating в tbSUBJECT
            SqlConnection MySQLConnector2;
            MySQLConnector2 = Connections.GetNewConnectionDATA();

            SqlCommand MySQLCommand2 = MySQLConnector2.CreateCommand();
            MySQLCommand2.CommandType = CommandType.StoredProcedure;
            MySQLCommand2.CommandText = "objSubUpdateRating";
            MySQLCommand2.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = ID;
            MySQLCommand2.Parameters.Add("@rating", SqlDbType.Decimal).Value = NullConvertor.DoubleToDB(d);
            MySQLCommand2.ExecuteNonQuery();
            MySQLConnector2.Close();
            #endregion
            _rating = d;
        }
        /// <summary>
        /// Packs the flags into one string and saves it in the password_subject column through the
        /// full Update, leaving every other field as it is.
        /// </summary>
        public void Update(bool passport, bool snils, bool attestat, bool zayavin, bool zayavnot, bool spravkasud, bool spravkadisk, bool diplom, bool print, bool post, int printvznos, bool photo, bool udo, bool dopdog)
        {
            // Each bool becomes "1" or "0", and printvznos is inserted as its decimal text at
            // position 10. Example: passport and snils true, printvznos 1, all else false gives
            // "11000000001000". A printvznos of 10 or more writes two characters, so photo, udo
            // and dopdog land one position later.
            string s = (passport ? "1" : "0") + (snils ? "1" : "0") + (attestat ? "1" : "0") + (zayavin ? "1" : "0") + (zayavnot ? "1" : "0") + (spravkasud ? "1" : "0") + (spravkadisk ? "1" : "0") + (diplom ? "1" : "0") + (print ? "1" : "0") + (post ? "1" : "0") + printvznos.ToString() + (photo ? "1" : "0") + (udo ? "1" : "0") + (dopdog ? "1" : "0");
            Update(TypeSubject, F_Subject, I_Subject, O_Subject, Login_Subject, s, Num_reestr, Date_reestr, Num_protokol, Date_protokol, Date_input, Date_output, Num_spravka, Date_spravka, _id_filial, Hour_Seminar, Num_Ros, Sex);
        }
        /// <summary>
        /// Changes only the status. All other fields are re-sent unchanged, through the same
        /// getters as UpdateHS.
        /// </summary>
        public void Update(tpSubject typeSubject)
        {
            Update(typeSubject, F_Subject, I_Subject, O_Subject, Login_Subject, Password_Subject, Num_reestr, Date_reestr, Num_protokol, Date_protokol, Date_input, Date_output, Num_spravka, Date_spravka, _id_filial, Hour_Seminar, Num_Ros, Sex);
        }
        /// <summary>
        /// Builds the list of subjects of type 0 or 1 with a non-empty registry number and a
        /// contact row. Each object also gets adr, RegionName and isRuk, and the list is sorted by
        /// name and then region.
        /// </summary>
        public static objSUBJECT[] GetSUBJECTWebListReal()
        {
            xmlControl.dictSubjectRF dsrf = new xmlControl.dictSubjectRF();
            List<objSUBJECT> poi = new List<objSUBJECT>();
            SqlConnection _msc;
            _msc = Connections.GetNewConnectionDATA();
            // The outer query keeps every qualifying subject because x is left-joined. A subject
            // is in x when it is of type 1 with a registry number, when no tbSUBJECT_VZ row with
            // the listed mera_vz values falls within two years of the server date, and when it is
            // not id_subject_ruk for five or more subjects whose HOUR_SEM is not 2 or 3. It must
            // also have either a non-empty spravka dated over two years ago, or no spravka and a
            // registry date over two years ago.
            string SQLText = @"select s.*, c.cont_sb, c.CONT_ADRKORP as adr, 
case when x.ID_SUBJECT is null then 'Нет' else 'Да' end as isRuk
from tbSubject_cont c, tbSUBJECT s left join 
(select s.ID_SUBJECT, s.NUM_REESTR, s.F_SUBJECT, s.I_SUBJECT, s.O_SUBJECT from tbSUBJECT s where s.TYPE_SUBJECT = 1 
 and s.NUM_REESTR <> '' 
 and not s.ID_SUBJECT in 
 (select v.id_subject from db_owner.tbSUBJECT_VZ v  where 
 (((v.mera_vz = 9591 or v.mera_vz = 5759) and (v.data_ust_vz is null and v.data_vz > DATEADD(year, -2, getdate()))) or 
 (v.mera_vz = 28630 and (v.data_vz > DATEADD(year, -2, getdate())))) 
 ) 
and not s.ID_SUBJECT in (select r.id_subject_ruk from stSUBJECT_RUK r, stSUBJECT s where s.ID_SUBJECT = r.id_subject and s.HOUR_SEM<>2 and s.HOUR_SEM<>3 group by r.id_subject_ruk having count(s.I_SUBJECT) >= 5) 
and s.ID_SUBJECT in (select ss.ID_SUBJECT from tbSUBJECT ss where ss.TYPE_SUBJECT = 1
 and ss.NUM_REESTR <> '' 
 and ((ss.DATE_SPRAVKA < DATEADD(year, -2, getdate()) and ss.NUM_SPRAVKA <> '') or 
 (ss.NUM_SPRAVKA = '' and ss.DATE_REESTR < DATEADD(year, -2, getdate()))) 
 ) 
) x on x.ID_SUBJECT = s.ID_SUBJECT
where c.id_subject = s.id_subject and
(s.type_subject = 0 or s.type_subject = 1) and s.num_reestr<>''";
            SqlCommand _mscom = _msc.CreateCommand();
            _mscom.CommandType = CommandType.Text;
            _mscom.CommandText = SQLText;
            SqlDataReader _msr = _mscom.ExecuteReader(CommandBehavior.CloseConnection);
            while (_msr.Read())
            {
                // cont_sb is passed in the ID_FILIAL slot, so ID_FILIAL of these objects holds the
                // contact's region code, not the id_filial column.
                var w = new objSUBJECT(
                  (long)_msr["Id_subject"],
                  (tpSubject)(NullConvertor.DBToInt(_msr["type_subject"])),
                  _msr["f_subject"].ToString(),
                  _msr["i_subject"].ToString(),
                  _msr["o_subject"].ToString(),
                  _msr["login_subject"].ToString(),
                  _msr["password_subject"].ToString(),
                  _msr["num_reestr"].ToString(),
                  NullConvertor.DBToDateTime(_msr["date_reestr"]),
                  _msr["num_protokol"].ToString(),
                  NullConvertor.DBToDateTime(_msr["date_protokol"]),
                  NullConvertor.DBToDateTime(_msr["date_input"]),
                  NullConvertor.DBToDateTime(_msr["date_output"]),
                  _msr["num_spravka"].ToString(),
                  NullConvertor.DBToDateTime(_msr["date_spravka"]),
                  (long)NullConvertor.DBToInt64(_msr["cont_sb"]),
                  NullConvertor.DBToInt(_msr["hour_sem"]),
                  _msr["num_ros"].ToString(),
                  (tpSex)NullConvertor.DBToInt(_msr["sex"]),
                  NullConvertor.DBToDouble(_msr["rating"]));
                // Filled from the CONT_ADRKORP alias adr. NULL becomes whatever
                // NullConvertor.ToString returns.
                w.adr = NullConvertor.ToString(_msr["adr"]);
                // Uses that region code to find the dictSubjectRF record and takes element 1 of
                // its Value as the display name.
                w.RegionName = dsrf.GetRecById(w.ID_FILIAL).Value[1];
                // Exact match against the literal from the query's CASE, so "Да" gives true and
                // "Нет" gives false.
                w.isRuk = NullConvertor.ToString(_msr["isRuk"]) == "Да";
                poi.Add(w);
            }
            _msr.Close();
            if (poi.Count > 0)
            {
                // Sorts by ToString(), which is name plus "(№registry)". Ties go to RegionName,
                // and both comparisons are culture-sensitive. Two entries with the same name and
                // registry number are ordered by region text.
                poi.Sort((c1, c2) =>
                {
                    if (c1.ToString() == c2.ToString())
                        return c1.RegionName.CompareTo(c2.RegionName);
                    else
                        return c1.ToString().CompareTo(c2.ToString());
                });
            }
            return poi.ToArray();
        }
        /// <summary>
        /// The checks run one after another with no else, and each assigns a fixed text. A value
        /// that matches none of them returns "".
        /// </summary>
        public static string GetStatus(tpSubject tw)
        {
            string voutput = "";
            if (tw == tpSubject.tsReal)
                voutput = "Действующий";
            if (tw == tpSubject.tsDel)
                voutput = "Исключен";
            if (tw == tpSubject.tsWait)
                voutput = "Приостановлен";
            return voutput;
        }
        public long ID
        {
            get
            {
                return _id_subject;
            }
        }
        public long ID_FILIAL
        {
            get
            {
                return _id_filial;
            }
        }
        public tpSubject TypeSubject
        {
            get
            {
                return _type_subject;
            }
        }
        public string F_Subject
        {
            get
            {
                return _f_subject;
            }
        }
        public string I_Subject
        {
            get
            {
                return _i_subject;
            }
        }
        public string O_Subject
        {
            get
            {
                return _o_subject;
            }
        }
        public string Login_Subject
        {
            get
            {
                return _login_subject;
            }
        }
        public string Password_Subject
        {
            get
            {
                return _password_subject;
            }
        }
        public string Num_reestr
        {
            get
            {
                return _num_reestr;
            }
        }
        public DateTime Date_reestr
        {
            get
            {
                return _date_reestr;
            }
        }
        public string Num_protokol
        {
            get
            {
                return _num_protokol;
            }
        }
        public DateTime Date_protokol
        {
            get
            {
                return _date_protokol;
            }
        }
        /// <summary>
        /// Returns the stored protocol date after passing it through NullConvertor.DTtoDT.
        /// Date_protokol returns it without that step.
        /// </summary>
        public DateTime DT_protokol
        {
            get
            {
                return NullConvertor.DTtoDT(_date_protokol);
            }
        }
        public DateTime Date_input
        {
            get
            {
                return _date_input;
            }
        }
        public DateTime Date_output
        {
            get
            {
                return _date_output;
            }
        }
        /// <summary>
        /// Returns "" for null and trims surrounding spaces, so the value read here can differ from
        /// the one stored in _num_spravka.
        /// </summary>
        public string Num_spravka
        {
            get
            {
                if (_num_spravka == null)
                    return string.Empty;
                else
                    return _num_spravka.Trim();
            }
        }
        public DateTime Date_spravka
        {
            get
            {
                return _date_spravka;
            }
        }
        public int Hour_Seminar
        {
            get
            {
                return _hoursem;
            }
        }
        public tpSex Sex
        {
            get
            {
                return _sex;
            }
        }
        /// <summary>
        /// The setter changes only memory. Update(double) is the only member here that writes the
        /// rating to the database.
        /// </summary>
        public double Rating
        {
            get
            {
                return _rating;
            }
            set
            {
                _rating = value;
            }
        }
        /// <summary>
        /// Same null-to-empty and trim handling as Num_spravka.
        /// </summary>
        public string Num_Ros
        {
            get
            {
                if (_num_ros == null)
                    return string.Empty;
                else
                    return _num_ros.Trim();
            }
        }
        /// <summary>
        /// Reads the flag string that the fourteen-argument Update stores in Password_Subject and
        /// returns true only when position 10 is '1'.
        /// </summary>
        public bool isPaperSchet
        {
            get
            {
                string Password = Password_Subject;
                bool passport = false;
                bool snils = false;
                bool attestat = false;
                bool zayavin = false;
                bool zayavnot = false;
                bool spravkasud = false;
                bool spravkadisk = false;
                bool diplom = false;
                bool print = false;
                bool post = false;
                bool postprice = false;
                bool photo = false;
                // Each position is read only when the string is long enough, so a short string
                // leaves the remaining flags false instead of throwing.
                if (Password.Length > 0) passport = Password[0] == '1'; // контроль копии паспорта
                if (Password.Length > 1) snils = Password[1] == '1'; // контроль копии снилс
                if (Password.Length > 2) attestat = Password[2] == '1'; // контроль копии аттестата
                if (Password.Length > 3) zayavin = Password[3] == '1'; // контроль заявления потребителя
                if (Password.Length > 4) zayavnot = Password[4] == '1'; // контроль заявления уведомления о нач работ
                if (Password.Length > 5) spravkasud = Password[5] == '1'; // контроль копии справки СУД
                if (Password.Length > 6) spravkadisk = Password[6] == '1'; // контроль копии справки ДИСК
                if (Password.Length > 7) diplom = Password[7] == '1'; // контроль копии диплома
                if (Password.Length > 8) print = Password[8] == '1'; // контроль печатной формы
                if (Password.Length > 9) post = Password[9] == '1'; // контроль почтовой пересылки
                // Position 10 holds the first character of printvznos as written by the flag
                // Update. printvznos 1 puts '1' there, which sets postprice.
                if (Password.Length > 10) postprice = Password[10] == '1'; // контроль почтовой пересылки
                // Reads the same position 10 but compares it with '2'. One character cannot be
                // both, so photo and postprice are never true together.
                if (Password.Length > 10) photo = Password[10] == '2'; // контроль почтовой пересылки (старая)
                // Only postprice decides the result. "11000000001000" gives true, while a
                // ten-character string such as "1100000000" gives false because it has no position
                // 10.
                return postprice;
            }
        }
    }
}
