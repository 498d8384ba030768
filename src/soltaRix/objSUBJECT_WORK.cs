/*
 * Maps a subject's work records, and the companies they point to, onto objects; every read and
 * write goes through a stored procedure on a connection from Connections.GetNewConnectionDATA.
 * objSUBJECT_WORK.GetWorkList is the base query. GetWorkLast, GetWorkListReal, GetWorkListActual
 * and GetWorkById call it with the current time and status 0, then filter in memory, keeping only
 * rows whose ADRES is "Y". objCOMPANY loads and edits company rows, and its count methods read a
 * procedure's return value. objCOMPANY.GetCountWorker and GetMainWorker pick a subject's company
 * from GetWorkListActual, preferring TYPE_WORK 0 over 2, and each objSUBJECT_WORK.COMPANY access
 * runs a fresh query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;

namespace soltaRix
{
    /// <summary>
    /// Класс работников объекта
    /// </summary>
    public class objSUBJECT_WORK
    {
        private long _id_work;
        private long _id_subject;
        private long _id_company;
        private string _name;
        private string _dolgnost;
        private string _dogovor;
        private DateTime _date_start;
        /// <summary>
        /// The selection helpers treat DateTime.MinValue here as a record with no end date.
        /// </summary>
        private DateTime _date_end;
        private DateTime _date_stop_ki;
        /// <summary>
        /// Besides any text, the filters below compare this value with "Y" to decide which records
        /// count.
        /// </summary>
        private string _adres;
        private string _telefon;
        private string _faks;
        private string _email;
        private string _desc;
        /// <summary>
        /// GetWorkLast ranks values 0, 1 and 2. GetStatus turns the number into a name.
        /// </summary>
        private int _type_work;

        /// <summary>
        /// Only copies values. The parameter order differs from the field order: type_work, desc
        /// and date_stop_ki come after email, so positional calls must follow this signature.
        /// </summary>
        public objSUBJECT_WORK(long id_work, long id_subject, long id_company, string name, string dolgnost, string dogovor,
            DateTime date_start, DateTime date_end, string adres, string telefon, string faks, string email, int type_work,string desc, DateTime date_stop_ki)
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
            _date_stop_ki = date_stop_ki;
        }

        /// <summary>
        /// Загрузка работников объекта оценки
        /// </summary>
        /// <param name="id">id объекта</param>
        /// <param name="date_stop">Дата окончания действия ДГОКИ</param>
        /// <param name="status">всключать – 1 или нет – 0 в выборку документы рабочей коллекции</param>
        /// <returns>массив работников</returns>
        public static objSUBJECT_WORK[] GetWorkList(long id, DateTime date_stop, int status)
        {
            List<objSUBJECT_WORK> retval = new List<objSUBJECT_WORK>();
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "objSubWorkSelect";
            // All three parameters are always sent. The helpers in this class pass DateTime.Now
            // and 0 for the last two.
            cmd.Parameters.Add("@ID_SUBJECT", SqlDbType.BigInt).Value = id;
            cmd.Parameters.Add("@DATE_END", SqlDbType.Date).Value = date_stop;
            cmd.Parameters.Add("@ARXIV", SqlDbType.Int).Value = status;
            // The reader is closed explicitly at the end of the loop rather than by a using block.
            // The connection is disposed when the enclosing block exits.
            SqlDataReader rs = cmd.ExecuteReader();
            while (rs.Read())
            {
                // The casts on id_work, id_subject, id_company and type_work throw on DBNull or on
                // a mismatched column type. Text columns become empty strings when null. The three
                // dates go through NullConvertor.DBToDateTime. The constructor's name argument
                // comes from the NAME_COMPANY column.
                retval.Add(new objSUBJECT_WORK((long)rs["id_work"], (long)rs["id_subject"], (long)rs["id_company"],
                        rs["NAME_COMPANY"].ToString(), rs["dolgnost"].ToString(), rs["dogovor"].ToString(), NullConvertor.DBToDateTime(rs["date_start"]),
                        NullConvertor.DBToDateTime(rs["date_end"]), rs["adres"].ToString(), rs["telefon"].ToString(),
                        rs["faks"].ToString(), rs["email"].ToString(), (int)rs["type_work"], rs["description"].ToString(), NullConvertor.DBToDateTime(rs["date_stop_ki"])));
            }
            rs.Close();
            }
            return retval.ToArray();
        }

        public static objSUBJECT_WORK[] GetWorkListTmp(long id, DateTime date_stop, int status)
        {
            List<objSUBJECT_WORK> retval = new List<objSUBJECT_WORK>();
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            // Same parameters and the same row mapping as GetWorkList, copied line for line. The
            // result set of objSubWorkSelectTmp must therefore expose the same column names.
            cmd.CommandText = "objSubWorkSelectTmp";
            cmd.Parameters.Add("@ID_SUBJECT", SqlDbType.BigInt).Value = id;
            cmd.Parameters.Add("@DATE_END", SqlDbType.Date).Value = date_stop;
            cmd.Parameters.Add("@ARXIV", SqlDbType.Int).Value = status;
            SqlDataReader rs = cmd.ExecuteReader();
            while (rs.Read())
            {
                retval.Add(new objSUBJECT_WORK((long)rs["id_work"], (long)rs["id_subject"], (long)rs["id_company"],
                        rs["NAME_COMPANY"].ToString(), rs["dolgnost"].ToString(), rs["dogovor"].ToString(), NullConvertor.DBToDateTime(rs["date_start"]),
                        NullConvertor.DBToDateTime(rs["date_end"]), rs["adres"].ToString(), rs["telefon"].ToString(),
                        rs["faks"].ToString(), rs["email"].ToString(), (int)rs["type_work"], rs["description"].ToString(), NullConvertor.DBToDateTime(rs["date_stop_ki"])));
            }
            rs.Close();
            }
            return retval.ToArray();
        }

        public static objSUBJECT_WORK GetWorkLast(long id)
        {
            // Only records with ADRES "Y" and DATE_END equal to DateTime.MinValue can be chosen. A
            // type 0 record replaces any earlier choice, while types 1 and 2 are taken only while
            // nothing is chosen yet. Example, all open in this order: type 1 A, type 2 B, type 0
            // C, type 0 D. A is chosen first, B is skipped, C replaces A, and D replaces C, so D
            // is returned. With only type 2 B then type 1 A, B wins because it came first. Returns
            // null when nothing matches.
            objSUBJECT_WORK retval=null;

            objSUBJECT_WORK[] sws = GetWorkList(id, DateTime.Now, 0);
            foreach(objSUBJECT_WORK sw in sws)
            {
                if (sw.ADRES=="Y")
                {
                    // No else between the three checks: a type 0 match always overrides, and later
                    // type 0 matches override earlier ones.
                    if ((sw.TYPE_WORK==0)&&(sw.DATE_END==DateTime.MinValue)) {
                        retval = sw;
                    }
                    // The retval==null test means a type 1 or 2 record never displaces a record
                    // already picked.
                    if ((sw.TYPE_WORK == 1) && (sw.DATE_END == DateTime.MinValue)&&(retval==null))
                    {
                        retval = sw;
                    }
                    if ((sw.TYPE_WORK == 2) && (sw.DATE_END == DateTime.MinValue) && (retval == null))
                    {
                        retval = sw;
                    }
                
                }
            }

            return retval;
        }

        /// <summary>
        /// Returns all records with ADRES "Y", whatever their end date and type. The result is an
        /// empty array when none match.
        /// </summary>
        public static objSUBJECT_WORK[] GetWorkListReal(long id)
        {
            List<objSUBJECT_WORK> retval = new List<objSUBJECT_WORK>();
            objSUBJECT_WORK[] sws = GetWorkList(id, DateTime.Now, 0);
            foreach (objSUBJECT_WORK sw in sws)
            {
                if (sw.ADRES == "Y")
                {
                    retval.Add(sw);
                }
            }
            return retval.ToArray();
        }

        /// <summary>
        /// Like GetWorkListReal, but also drops records that have an end date. It returns a List
        /// because objCOMPANY searches the result with Find.
        /// </summary>
        public static List<objSUBJECT_WORK> GetWorkListActual(long id)
        {
            List<objSUBJECT_WORK> retval = new List<objSUBJECT_WORK>();
            objSUBJECT_WORK[] sws = GetWorkList(id, DateTime.Now, 0);
            foreach (objSUBJECT_WORK sw in sws)
            {
                if ((sw.ADRES == "Y")&&(sw.DATE_END==DateTime.MinValue))
                {
                    retval.Add(sw);
                }
            }
            return retval;
        }

        /// <summary>
        /// Looks up by wId only among the subject's records with ADRES "Y". A record with that id
        /// but another ADRES value yields null. If ids repeat, the last match wins.
        /// </summary>
        public static objSUBJECT_WORK GetWorkById(long id, long wId)
        {
            objSUBJECT_WORK retval = null;

            objSUBJECT_WORK[] sws = GetWorkList(id, DateTime.Now, 0);
            foreach (objSUBJECT_WORK sw in sws)
            {
                if (sw.ADRES == "Y")
                {
                    if (sw.ID == wId)
                    {
                        retval = sw;
                    }

                }
            }

            return retval;
        }

        /// <summary>
        /// Static lookup of the display name for a TYPE_WORK value in the shared type-of-work
        /// dictionary. It needs no instance.
        /// </summary>
        public static string GetStatus(int tw)
        {
            return AllDictionary.GetDictionary().dictTypeWork.GetNameById(tw);
        }

        /// <summary>
        /// Удаление записи работника с сервера БД
        /// </summary>
        public bool Delete()
        {
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "objSubWorkDelete";
            // Deletes by this object's ID. The object keeps its field values afterwards.
            cmd.Parameters.Add("@ID_work", SqlDbType.BigInt).Value = ID;
            cmd.ExecuteNonQuery();
            }
            // Returns true whenever ExecuteNonQuery does not throw. Database errors surface as
            // exceptions, not as false.
            return true;
        }
        /// <summary>
        /// Добавление работника на сервер БД
        /// </summary>
        public static objSUBJECT_WORK Add(long id_subject, long id_company, string name, string dolgnost, string dogovor,
            DateTime date_start, DateTime date_end, string adres, string telefon, string faks, string email, int type_work, string desc, DateTime date_stop_ki)
        {
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            // The name argument is not sent to the procedure. It only fills NAME_COMPANY on the
            // returned object, matching what GetWorkList later reads from that column.
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "objSubWorkAdd";
            cmd.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id_subject;
            cmd.Parameters.Add("@id_company", SqlDbType.BigInt).Value = id_company;
            cmd.Parameters.Add("@dolgnost", SqlDbType.NVarChar).Value = dolgnost;
            cmd.Parameters.Add("@dogovor", SqlDbType.NVarChar).Value = dogovor;
            // Dates go through NullConvertor.DateTimeToDB before being sent as Date parameters.
            cmd.Parameters.Add("@date_start", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(date_start);
            cmd.Parameters.Add("@date_end", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(date_end);
            cmd.Parameters.Add("@date_stop_ki", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(date_stop_ki);
            cmd.Parameters.Add("@adres", SqlDbType.NVarChar).Value = adres;
            cmd.Parameters.Add("@telefon", SqlDbType.NVarChar).Value = telefon;
            cmd.Parameters.Add("@faks", SqlDbType.NVarChar).Value = faks;
            cmd.Parameters.Add("@email", SqlDbType.NVarChar).Value = email;
            cmd.Parameters.Add("@type_work", SqlDbType.Int).Value = type_work;
            cmd.Parameters.Add("@description", SqlDbType.NVarChar).Value = desc;
            // The new record id is returned by the procedure in this output parameter.
            cmd.Parameters.Add("@id_work", SqlDbType.BigInt).Direction = ParameterDirection.Output;
            cmd.ExecuteNonQuery();
            // Read after ExecuteNonQuery, so the procedure must set @id_work. The long cast throws
            // if it comes back as DBNull.
            objSUBJECT_WORK retval = new objSUBJECT_WORK((long)cmd.Parameters["@id_work"].Value, id_subject, id_company, name, dolgnost, dogovor,
            date_start, date_end, adres, telefon, faks, email, type_work, desc, date_stop_ki);

            return retval;
            }
        }
        /// <summary>
        /// Обновление записи работника на сервере БД
        /// </summary>
        public void Update(long id_subject, long id_company, string name, string dolgnost, string dogovor,
            DateTime date_start, DateTime date_end, string adres, string telefon, string faks, string email, int type_work, string desc, DateTime date_stop_ki)
        {

            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "objSubWorkUpdate";
            // The row is addressed by the existing ID, which Update never changes. As in Add, name
            // is not sent to the procedure.
            cmd.Parameters.Add("@id_work", SqlDbType.BigInt).Value = ID;
            cmd.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id_subject;
            cmd.Parameters.Add("@id_company", SqlDbType.BigInt).Value = id_company;
            cmd.Parameters.Add("@dolgnost", SqlDbType.NVarChar).Value = dolgnost;
            cmd.Parameters.Add("@dogovor", SqlDbType.NVarChar).Value = dogovor;
            cmd.Parameters.Add("@date_start", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(date_start);
            cmd.Parameters.Add("@date_end", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(date_end);
            cmd.Parameters.Add("@date_stop_ki", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(date_stop_ki);
            cmd.Parameters.Add("@adres", SqlDbType.NVarChar).Value = adres;
            cmd.Parameters.Add("@telefon", SqlDbType.NVarChar).Value = telefon;
            cmd.Parameters.Add("@faks", SqlDbType.NVarChar).Value = faks;
            cmd.Parameters.Add("@email", SqlDbType.NVarChar).Value = email;
            cmd.Parameters.Add("@type_work", SqlDbType.Int).Value = type_work;
            cmd.Parameters.Add("@description", SqlDbType.NVarChar).Value = desc;
            cmd.ExecuteNonQuery();
            }
        
            // Fields are copied only after ExecuteNonQuery returns, so an exception leaves the
            // object showing the old values.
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
            _date_stop_ki = date_stop_ki;
        }

        public long ID
        {
            get { return _id_work; }
        }
        public long ID_SUBJECT
        {
            get { return _id_subject; }
        }
        public long ID_COMPANY
        {
            get { return _id_company; }
        }
        public string NAME_COMPANY
        {
            get { return _name; }
            set { _name = value; }
        }
        public string DOLGNOST
        {
            get { return _dolgnost; }
            set { _dolgnost = value; }
        }
        public string DOGOVOR
        {
            get { return _dogovor; }
            set { _dogovor = value; }
        }
        public DateTime DATE_STOP_KI
        {
            get { return _date_stop_ki; }
            set { _date_stop_ki = value; }
        }
        public DateTime DATE_START
        {
            get { return _date_start; }
            set { _date_start = value; }
        }
        public DateTime DATE_END
        {
            get { return _date_end; }
            set { _date_end = value; }
        }
        public string ADRES
        {
            get { return _adres; }
            set { _adres = value; }
        }
        public string TELEFON
        {
            get { return _telefon; }
            set { _telefon = value; }
        }
        public string FAKS
        {
            get { return _faks; }
            set { _faks = value; }
        }
        public string EMAIL
        {
            get { return _email; }
            set { _email = value; }
        }
        public string DESC
        {
            get { return _desc; }
            set { _desc = value; }
        }
        public int TYPE_WORK
        {
            get { return _type_work; }
            set { _type_work = value; }
        }

        /// <summary>
        /// Each read runs objCOMPANY.GetCOMPANYByID, one database query per access. It returns null
        /// if no company row matches _id_company.
        /// </summary>
        public objCOMPANY COMPANY
        {
            get { return objCOMPANY.GetCOMPANYByID(_id_company); }
        }
        /// <summary>
        /// Same as COMPANY but delegates to objCOMPANYTEMP.GetCOMPANYByID with the same company id.
        /// </summary>
        public objCOMPANYTEMP COMPANYTmp
        {
            get { return objCOMPANYTEMP.GetCOMPANYByID(_id_company); }
        }

    }

    /// <summary>
    /// Holds one company row, including three counters filled from the load queries. Add, Update
    /// and Delete write through their own stored procedures.
    /// </summary>
    public class objCOMPANY
    {
        private long _id_company;
        private string _name;
        private string _adres;
        private string _uradres;
        private string _telefon;
        private string _faks;
        private string _inn;
        private string _kpp;
        private string _ogrn;
        private string _shortname;
        private DateTime _ogrndate;
        private string _kolvoappr;
         private bool _rbcheck;
         /// <summary>
         /// The three counters have no setters. They come from the cntApp, cntPay and cntDel
         /// columns on load, are zero after Add, and Update leaves them unchanged.
         /// </summary>
         private int _cntApp;
         private int _cntPay;
         private int _cntDel;

        public objCOMPANY(long id_company, string name, string shortname, string adres, string uradres, string telefon, string faks, string inn, string kpp, string ogrn, DateTime ogrndate, string kolvoappr,
          bool rbcheck, int cntApp, int cntPay, int cntDel)
        {
            _id_company = id_company;
            _name = name;
            _shortname = shortname;
            _adres = adres;
            _uradres = uradres;
            _telefon = telefon;
            _faks = faks;
            _inn = inn;
            _kpp = kpp;
            _ogrn = ogrn;
            _ogrndate = ogrndate;
            _kolvoappr = kolvoappr;
            _rbcheck = rbcheck;
            _cntApp = cntApp;
            _cntPay = cntPay;
            _cntDel = cntDel;
        }

        /// <summary>
        /// Загрузка данных о компаниях по id
        /// </summary>
        public static objCOMPANY GetCOMPANYByID(long id)
        {
            // Null when no row matches. If several rows return, the last one wins.
            objCOMPANY retval=null;
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "objCompanySelectID";
            cmd.Parameters.Add("@ID_COMPANY", SqlDbType.BigInt).Value = id;
            SqlDataReader rs = cmd.ExecuteReader();
            while (rs.Read())
            {
                // ogrn_company is read through NullConvertor.ToString, unlike the other text
                // columns. The counters and CHECK_COMPANY go through NullConvertor conversions,
                // while the id cast throws on DBNull.
                retval = new objCOMPANY((long)rs["id_company"], rs["name_company"].ToString(), rs["shortname_company"].ToString(), rs["adres_company"].ToString(), rs["uradres_company"].ToString(),
                        rs["telefon_company"].ToString(), rs["faks_company"].ToString(), rs["inn_company"].ToString(), rs["kpp_company"].ToString(), NullConvertor.ToString(rs["ogrn_company"]),
                        NullConvertor.DBToDateTime(rs["date_ogrn_company"]), rs["KOL_VO_APP"].ToString(), 
                        NullConvertor.DBToBoolean(rs["CHECK_COMPANY"]), NullConvertor.DBToInt(rs["cntApp"]), NullConvertor.DBToInt(rs["cntPay"]), NullConvertor.DBToInt(rs["cntDel"]));
            }
            rs.Close();
            }
            return retval;
        }
        /// <summary>
        /// Загрузка данных о компаниях
        /// </summary>
        public static objCOMPANY[] GetCOMPANY()
        {
            // Row mapping is identical to GetCOMPANYByID, but objCompanySelect takes no
            // parameters. An empty result gives an empty array.
            List<objCOMPANY> retval = new List<objCOMPANY>();
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "objCompanySelect";
            SqlDataReader rs = cmd.ExecuteReader();
            while (rs.Read())
            {
                retval.Add(new objCOMPANY((long)rs["id_company"], rs["name_company"].ToString(), rs["shortname_company"].ToString(), rs["adres_company"].ToString(), rs["uradres_company"].ToString(),
                        rs["telefon_company"].ToString(), rs["faks_company"].ToString(), rs["inn_company"].ToString(), rs["kpp_company"].ToString(), NullConvertor.ToString(rs["ogrn_company"]),
                        NullConvertor.DBToDateTime(rs["date_ogrn_company"]), rs["KOL_VO_APP"].ToString(), 
                        NullConvertor.DBToBoolean(rs["CHECK_COMPANY"]), NullConvertor.DBToInt(rs["cntApp"]), NullConvertor.DBToInt(rs["cntPay"]), NullConvertor.DBToInt(rs["cntDel"])));
            }
            rs.Close();
            }
            return retval.ToArray();
        }
        /// <summary>
        /// Удаление записи о компании
        /// </summary>
        public bool Delete()
        {
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "objCompanyDelete";
            cmd.Parameters.Add("@ID_COMPANY", SqlDbType.BigInt).Value = ID;
            cmd.ExecuteNonQuery();
            }
            // Returns true whenever ExecuteNonQuery does not throw. The object itself is left as
            // it was.
            return true;
        }
        /// <summary>
        /// Добавление компании на сервер БД
        /// </summary>
        public static objCOMPANY Add(string name, string shortname, string adres, string uradres,
            string telefon, string faks, string inn, string kpp, string ogrn, DateTime ogrndate, string kolvoappr,
            bool rbcheck)
        {
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "objCompanyAdd";
            cmd.Parameters.Add("@name_company", SqlDbType.NVarChar).Value = name;
            cmd.Parameters.Add("@shortname_company", SqlDbType.NVarChar).Value = shortname;
            cmd.Parameters.Add("@adres_company", SqlDbType.NVarChar).Value = adres;
            cmd.Parameters.Add("@uradres_company", SqlDbType.NVarChar).Value = uradres;
            cmd.Parameters.Add("@telefon_company", SqlDbType.NVarChar).Value = telefon;
            cmd.Parameters.Add("@faks_company", SqlDbType.NVarChar).Value = faks;
            cmd.Parameters.Add("@inn_company", SqlDbType.NVarChar).Value = inn;
            cmd.Parameters.Add("@kpp_company", SqlDbType.NVarChar).Value = kpp;
            cmd.Parameters.Add("@ogrn_company", SqlDbType.NVarChar).Value = ogrn;
            // ogrndate is passed as is, not through NullConvertor.DateTimeToDB as objSUBJECT_WORK
            // does with its dates.
            cmd.Parameters.Add("@date_ogrn_company", SqlDbType.Date).Value = ogrndate;
            cmd.Parameters.Add("@kol_vo_app", SqlDbType.NVarChar).Value = kolvoappr;
            cmd.Parameters.Add("@check_company", SqlDbType.Int).Value = rbcheck;
            // The procedure reports the new key through this output parameter. The cast below
            // throws if it is DBNull.
            cmd.Parameters.Add("@id_company", SqlDbType.BigInt).Direction = ParameterDirection.Output;
            cmd.ExecuteNonQuery();
            // The counters start at 0 on the new object. They are filled only by GetCOMPANYByID or
            // GetCOMPANY.
            objCOMPANY retval = new objCOMPANY((long)cmd.Parameters["@id_company"].Value, name, shortname, adres, uradres,
            telefon, faks, inn, kpp, ogrn, ogrndate, kolvoappr,
            rbcheck,0,0,0);

            return retval;
            }
        }

        /// <summary>
        /// Обновление записи о компании на сервере БД
        /// </summary>
        public void Update(string name, string shortname, string adres, string uradres,
            string telefon, string faks, string inn, string kpp, string ogrn, DateTime ogrndate, string kolvoappr,
             bool rbcheck)
        {
            
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "objCompanyUpdate";
            // The row is addressed by this object's ID, and the same twelve values as Add are
            // sent.
            cmd.Parameters.Add("@id_company", SqlDbType.BigInt).Value = ID;
            cmd.Parameters.Add("@name_company", SqlDbType.NVarChar).Value = name;
            cmd.Parameters.Add("@shortname_company", SqlDbType.NVarChar).Value = shortname;
            cmd.Parameters.Add("@adres_company", SqlDbType.NVarChar).Value = adres;
            cmd.Parameters.Add("@uradres_company", SqlDbType.NVarChar).Value = uradres;
            cmd.Parameters.Add("@telefon_company", SqlDbType.NVarChar).Value = telefon;
            cmd.Parameters.Add("@faks_company", SqlDbType.NVarChar).Value = faks;
            cmd.Parameters.Add("@inn_company", SqlDbType.NVarChar).Value = inn;
            cmd.Parameters.Add("@kpp_company", SqlDbType.NVarChar).Value = kpp;
            cmd.Parameters.Add("@ogrn_company", SqlDbType.NVarChar).Value = ogrn;
            cmd.Parameters.Add("@date_ogrn_company", SqlDbType.Date).Value = ogrndate;
            cmd.Parameters.Add("@kol_vo_app", SqlDbType.NVarChar).Value = kolvoappr;
            cmd.Parameters.Add("@check_company", SqlDbType.Int).Value = rbcheck;
            cmd.ExecuteNonQuery();
            }

            // Local fields change only after a successful call. The three counters keep their
            // loaded values.
            _name = name;
            _shortname = shortname;
            _adres = adres;
            _uradres = uradres;
            _telefon = telefon;
            _faks = faks;
            _inn = inn;
            _kpp = kpp;
            _ogrn = ogrn;
            _ogrndate = ogrndate;
            _kolvoappr = kolvoappr;
            _rbcheck = rbcheck;
        }

        /// <summary>
        /// Подсчет количества укязанной компании со статусом У Агент по приему платежей 
        /// </summary>
        /// <returns>кол-во</returns>
        public static int GetCountPayment(long id_company)
        {
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "GetCountPayment";
            cmd.Parameters.Add("@ID_org", SqlDbType.BigInt).Value = id_company;
            // The count arrives as the procedure's return value: ExecuteScalar's own result is
            // ignored, and the value is read from @POUT afterwards.
            cmd.Parameters.Add("@POUT", SqlDbType.Int).Direction = ParameterDirection.ReturnValue;
            // 300 seconds, well above SqlCommand's default of 30, allows for a slow count.
            cmd.CommandTimeout = 300;
            cmd.ExecuteScalar();
            // A DBNull return value becomes 0. Anything else goes through Convert.ToInt32.
            if (cmd.Parameters["@POUT"].Value == DBNull.Value) return 0; else
            {
                return Convert.ToInt32(cmd.Parameters["@POUT"].Value);
            }
            }
        }
        

        /// <summary>
        /// Подсчет количества укязанной компании со статусом Э Экспертная организация 
        /// </summary>
        /// <returns>кол-во</returns>
        public static int GetCountAppraiser(long id_company)
        {
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "GetCountAppraiser";
            cmd.Parameters.Add("@ID_org", SqlDbType.BigInt).Value = id_company;
            // Same return-value pattern and timeout as GetCountPayment, with a different
            // procedure.
            cmd.Parameters.Add("@POUT", SqlDbType.Int).Direction = ParameterDirection.ReturnValue;
            cmd.CommandTimeout = 300;
            cmd.ExecuteScalar();
            if (cmd.Parameters["@POUT"].Value == DBNull.Value) return 0; else
            {
                return Convert.ToInt32(cmd.Parameters["@POUT"].Value);
            }
            }
        }

        /// <summary>
        /// Подсчет количества укязанной компании со статусом Р Распространение информации
        /// </summary>
        /// <returns>кол-во</returns>
        public static int GetCountDel(long id_company)
        {
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "GetCountDel";
            cmd.Parameters.Add("@ID_org", SqlDbType.BigInt).Value = id_company;
            // Same pattern as GetCountPayment, with a different procedure.
            cmd.Parameters.Add("@POUT", SqlDbType.Int).Direction = ParameterDirection.ReturnValue;
            cmd.CommandTimeout = 300;
            cmd.ExecuteScalar();
            if (cmd.Parameters["@POUT"].Value == DBNull.Value) return 0; else
            {
                return Convert.ToInt32(cmd.Parameters["@POUT"].Value);
            }
            }
        }

        /// <summary>
        /// Подсчет количества укязанной компании со статусом О Агент по сбору и распространению обратной связи
        /// </summary>
        /// <returns>кол-во</returns>
        public static int GetCountWorker(long id_company)
        {
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "GetCountWorker";
            cmd.Parameters.Add("@ID_org", SqlDbType.BigInt).Value = id_company;
            // Same pattern again, with a different procedure. The two-argument overload below
            // builds on this method.
            cmd.Parameters.Add("@POUT", SqlDbType.Int).Direction = ParameterDirection.ReturnValue;
            cmd.CommandTimeout = 300;
            cmd.ExecuteScalar();
            if (cmd.Parameters["@POUT"].Value == DBNull.Value) return 0; else
            {
                return Convert.ToInt32(cmd.Parameters["@POUT"].Value);
            }
            }
        }

        public int GetCountCompanyWorker()
        {
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "GetCountCompanyWorker";
            cmd.Parameters.Add("@ID_org", SqlDbType.BigInt).Value = ID;
            cmd.Parameters.Add("@POUT", SqlDbType.Int).Direction = ParameterDirection.ReturnValue;
            cmd.CommandTimeout = 300;
            cmd.ExecuteScalar();
            if (cmd.Parameters["@POUT"].Value == DBNull.Value) return 0; else
            {
                return Convert.ToInt32(cmd.Parameters["@POUT"].Value);
            }
            }
        }


        /// <summary>
        /// A positive id_companypay is counted directly. Otherwise the company is taken from the
        /// subject's open records: the first with TYPE_WORK 0, else the first with TYPE_WORK 2;
        /// type 1 is never used. Example: open records of types 1, 2 and 2 give the first type 2
        /// record's company. No match returns 0, and zero or negative ids fall through to the
        /// subject lookup.
        /// </summary>
        public static int GetCountWorker(long id_companypay, long id_subject)
        {
            int retval = 0;
            if (id_companypay > 0) retval = GetCountWorker(id_companypay);
            else
            {

                List<objSUBJECT_WORK> sw = objSUBJECT_WORK.GetWorkListActual(id_subject);
                // List.Find returns the first match in the order GetWorkList returned it, unlike
                // GetWorkLast, which keeps the last type 0.
                objSUBJECT_WORK swo = sw.Find(x => x.TYPE_WORK == 0);
                if (swo == null) swo = sw.Find(x => x.TYPE_WORK == 2);
                if (swo!=null) retval = objCOMPANY.GetCountWorker(swo.ID_COMPANY);
            }
            return retval;
        }

        /// <summary>
        /// Uses the same TYPE_WORK 0 then 2 choice as GetCountWorker, then loads that record's
        /// company. This costs a second query through COMPANY. It returns null when no open record
        /// qualifies or the company row is missing.
        /// </summary>
        public static objCOMPANY GetMainWorker(long id_subject)
        {
            objCOMPANY retval = null;

             List<objSUBJECT_WORK> sw = objSUBJECT_WORK.GetWorkListActual(id_subject);
                objSUBJECT_WORK swo = sw.Find(x => x.TYPE_WORK == 0);
                if (swo == null) swo = sw.Find(x => x.TYPE_WORK == 2);
                if (swo != null) retval = swo.COMPANY;
      
            return retval;
        }

        public long ID
        {
            get { return _id_company; }
        }
        public string NAME
        {
            get { return _name; }
            set { _name = value; }
        }
        public string SHORTNAME
        {
            get { return _shortname; }
            set { _shortname = value; }
        }
        /// <summary>
        /// The short name is used unless it is null or empty. For example, shortname "" with name
        /// "Alpha Ltd" gives "Alpha Ltd".
        /// </summary>
        public string NAMEVIP
        {
            get { return string.IsNullOrEmpty(_shortname)?_name:_shortname; }
        }
        public string ADRES
        {
            get { return _adres; }
            set { _adres = value; }
        }
        public string URADRES
        {
            get { return _uradres; }
            set { _uradres = value; }
        }
        public string TELEFON
        {
            get { return _telefon; }
            set { _telefon = value; }
        }
        public string FAKS
        {
            get { return _faks; }
            set { _faks = value; }
        }
        public string INN
        {
            get { return _inn; }
            set { _inn = value; }
        }
        public string KPP
        {
            get { return _kpp; }
            set { _kpp = value; }
        }
        public string OGRN
        {
            get { return _ogrn; }
            set { _ogrn = value; }
        }
        public DateTime OGRNDATE
        {
            get { return _ogrndate; }
            set { _ogrndate = value; }
        }
        public string KOL_VO_APPR
        {
            get { return _kolvoappr; }
            set { _kolvoappr = value; }
        }
        public bool rbCHECK
        {
            get { return _rbcheck; }
            set { _rbcheck = value; }
        }
        /// <summary>
        /// Read-only. The value is set only from the loading constructor path and is not refreshed
        /// after Add or Update.
        /// </summary>
        public int CountApp
        {
            get { return _cntApp; }
        }
        public int CountPay
        {
            get { return _cntPay; }
        }
        public int CountDel
        {
            get { return _cntDel; }
        }
    }

}
