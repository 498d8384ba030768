/*
 * Reads and partly edits the monitoring records of a registered subject; each row becomes one
 * webSUBJECTRegMonitor whose fields are filled once by the constructor. GetMonitors selects a
 * subject's records, and GetParentMonitors selects the earlier records attached to a given record;
 * both map columns the same way through NullConvertor. Three Update overloads each call their own
 * stored procedure and change only the fields that procedure covers. The problem-text properties
 * combine a string of error flags with free text. The FULL variants query the database again on
 * every read to put the earlier records' text in front.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;


namespace soltaRix
{
    //класс мониторингов зарегистрированных физиков
    public class webSUBJECTRegMonitor
    {
        long _id_mon;                   //id объекта
        long _id_subject;               //id физика МО
        long _id_reg;                   //id зарегистрированного в ФИС ГЖИ физика МО
        /// <summary>
        /// The readers store it with every Environment.NewLine sequence removed.
        /// </summary>
        string _num;                    //номер СМР
        string _kn;                     //КН
        string _address;                //Адрес объекта мониторинга
        string _problema;               //Строковое описание проблем
        DateTime _datein;               //Дата сохранения результата мониторингаГГГГ-ММ-ДД ЧЧ:ММ:СС
        DateTime _dateout;              //Дата завершения мониторингаГГГГ-ММ-ДД ЧЧ:ММ:СС
        DateTime _datekuvd;             //Дата присвоения кувд-сведений
        /// <summary>
        /// PROBLEMA and PROBLEMA_CHECK read this string character by character. A '1' at index i
        /// selects entry i of webMonitoringError.GetListError(); any other character is skipped.
        /// </summary>
        string _checkin;                //возможные ошибки
        /// <summary>
        /// Cast from the integer status_end column; STATUSSTR turns it into text through
        /// webStatusEndDict.
        /// </summary>
        webStatusEnd _statusend;        //Статус завершения обработки СМР
        DateTime _ki_check_date;       //Дата окончательной проверки 
        /// <summary>
        /// Update(bool, DateTime) writes this to the database as 1 or 0.
        /// </summary>
        Boolean _ki_check_status;       //да/нет
        /// <summary>
        /// SRO_VOZR shows the objection text only when this date is later than 1 January 2000.
        /// </summary>
        DateTime _sro_vozr_date;       //Дата возражений СРО
        string _sro_vozr_text;       //текст возражений СРО
        DateTime _sro_uved;             //дата уведомления СРО о проверке
        bool _isbut;                    //статус объета - доп или осн (true is BUT)

        /// <summary>
        /// Assigns every field as given, without checks. The parameter order differs from the field
        /// order: datekuvd comes fifth, right after num.
        /// </summary>
        public webSUBJECTRegMonitor(long id_mon, long id_subject, long id_reg, string num, DateTime datekuvd, string kn, string address, string problema,
                                    DateTime datein, DateTime dateout, string checkin, webStatusEnd statusend, DateTime ki_check_date, 
                                    bool ki_check_status, DateTime sro_vozr_date, string sro_vozr_text, DateTime sro_uved,bool isbut)
        {
            _id_mon = id_mon;
            _id_subject = id_subject;
            _id_reg = id_reg;
            _num = num;
            _kn = kn;
            _address = address;
            _problema = problema;
            _datein = datein;
            _dateout = dateout;
            _checkin = checkin;
            _statusend = statusend;
            _ki_check_date = ki_check_date;
            _ki_check_status = ki_check_status;
            _sro_vozr_date = sro_vozr_date;
            _sro_vozr_text = sro_vozr_text;
            _sro_uved = sro_uved;
            _datekuvd = datekuvd;
            _isbut = isbut;
        }

        #region static методы
        //метод, возвращающий массив всех zarегистрированных мониторингов физика МО
        static public List<webSUBJECTRegMonitor> GetMonitors(long id)
        {
            // Returns an empty list, not null, when the subject has no records.
            List<webSUBJECTRegMonitor> retArr = new List<webSUBJECTRegMonitor>();
            using (SqlConnection conn = Connections.GetNewConnectionWeb())
            {
                SqlCommand comm = conn.CreateCommand();
                comm.CommandTimeout = 600;
                comm.CommandType = System.Data.CommandType.StoredProcedure;
                // Takes the subject id as @id_subject; the list keeps the order in which the
                // procedure returns rows.
                comm.CommandText = "objSubRegMonSelect";
                comm.Parameters.Add("@id_subject", System.Data.SqlDbType.BigInt).Value = id;
                SqlDataReader dr = comm.ExecuteReader();
                while (dr.Read())
                {
                    // Id_mon, Id_subject and Id_reg are unboxed straight to long, so those columns
                    // must be non-null bigint. Every other column goes through NullConvertor, and
                    // num also has each Environment.NewLine removed.
                    retArr.Add(new webSUBJECTRegMonitor((long)dr["Id_mon"], (long)dr["Id_subject"], (long)dr["Id_reg"], 
                                NullConvertor.ToString(dr["num"]).Replace ( Environment.NewLine,""),
                                NullConvertor.DBToDateTime(dr["datekuvd"]),
                                NullConvertor.ToString ( dr["kn"]),
                                NullConvertor.ToString(dr["address"]),
                                NullConvertor.ToString(dr["problema"]),
                                NullConvertor.DBToDateTime(dr["datein"]),
                                NullConvertor.DBToDateTime(dr["dateout"]),
                                NullConvertor.ToString(dr["checkin"]),
                                (webStatusEnd)NullConvertor.DBToInt(dr["status_end"]),
                                NullConvertor.DBToDateTime(dr["ki_check_date"]),
                                NullConvertor.DBToBoolean(dr["ki_check_status"]),
                                NullConvertor.DBToDateTime(dr["sro_vozr_date"]),
                                NullConvertor.ToString(dr["sro_vozr_text"]),
                                NullConvertor.DBToDateTime(dr["sro_uved"]),
                                NullConvertor.DBToBoolean(dr["isbut"])));
                }
                dr.Close();
            }
            return retArr;
        }

        //метод, возвращающий массив предыдущих мониторингов по родительскому мониторингу
        static public List<webSUBJECTRegMonitor> GetParentMonitors(long id_parent)
        {
            List<webSUBJECTRegMonitor> retArr = new List<webSUBJECTRegMonitor>();
            using (SqlConnection conn = Connections.GetNewConnectionWeb())
            {
                SqlCommand comm = conn.CreateCommand();
                comm.CommandTimeout = 600;
                comm.CommandType = System.Data.CommandType.StoredProcedure;
                // Same column mapping as GetMonitors, but the procedure is keyed by @id_parent,
                // the id of the record whose predecessors are wanted.
                comm.CommandText = "objSubRegMonSelectParent";
                comm.Parameters.Add("@id_parent", System.Data.SqlDbType.BigInt).Value = id_parent;
                SqlDataReader dr = comm.ExecuteReader();
                while (dr.Read())
                {
                    retArr.Add(new webSUBJECTRegMonitor((long)dr["Id_mon"], (long)dr["Id_subject"], (long)dr["Id_reg"],
                                NullConvertor.ToString(dr["num"]).Replace(Environment.NewLine, ""),
                                NullConvertor.DBToDateTime(dr["datekuvd"]),
                                NullConvertor.ToString(dr["kn"]),
                                NullConvertor.ToString(dr["address"]),
                                NullConvertor.ToString(dr["problema"]),
                                NullConvertor.DBToDateTime(dr["datein"]),
                                NullConvertor.DBToDateTime(dr["dateout"]),
                                NullConvertor.ToString(dr["checkin"]),
                                (webStatusEnd)NullConvertor.DBToInt(dr["status_end"]),
                                NullConvertor.DBToDateTime(dr["ki_check_date"]),
                                NullConvertor.DBToBoolean(dr["ki_check_status"]),
                                NullConvertor.DBToDateTime(dr["sro_vozr_date"]),
                                NullConvertor.ToString(dr["sro_vozr_text"]),
                                NullConvertor.DBToDateTime(dr["sro_uved"]),
                                NullConvertor.DBToBoolean(dr["isbut"])));
                }
                dr.Close();
            }
            return retArr;
        }
        #endregion

        #region методы

        /// <summary>
        /// Saves the final check. The local fields change only after ExecuteNonQuery returns
        /// without an exception.
        /// </summary>
        public void Update(Boolean ki_check_status, DateTime ki_check_date)
        {
            using (SqlConnection conn = Connections.GetNewConnectionWeb())
            {
                SqlCommand comm = conn.CreateCommand();
                comm.CommandTimeout = 600;
                comm.CommandType = System.Data.CommandType.StoredProcedure;
                comm.CommandText = "objSubRegMonUpdateKICheck";
                comm.Parameters.Add("@id_mon", System.Data.SqlDbType.BigInt).Value = _id_mon;
                // The bool is sent as an int: true as 1, false as 0.
                comm.Parameters.Add("@ki_check_status", System.Data.SqlDbType.Int).Value = ki_check_status?1:0;
                // The date goes through NullConvertor.DateTimeToDB before being bound to the
                // DateTime parameter.
                comm.Parameters.Add("@ki_check_date", System.Data.SqlDbType.DateTime).Value = NullConvertor.DateTimeToDB(ki_check_date);
                comm.ExecuteNonQuery();
            }
            _ki_check_date = ki_check_date;
            _ki_check_status = ki_check_status;
        }

        /// <summary>
        /// Saves the SRO objection text and date for this record, then updates the same two fields
        /// locally, so SRO_VOZR reflects them afterwards.
        /// </summary>
        public void Update(string sro_vozr_text, DateTime sro_vozr_date)
        {
            using (SqlConnection conn = Connections.GetNewConnectionWeb())
            {
                SqlCommand comm = conn.CreateCommand();
                comm.CommandTimeout = 600;
                comm.CommandType = System.Data.CommandType.StoredProcedure;
                comm.CommandText = "objSubRegMonUpdateSroVozr";
                comm.Parameters.Add("@id_mon", System.Data.SqlDbType.BigInt).Value = _id_mon;
                comm.Parameters.Add("@sro_vozr_text", System.Data.SqlDbType.NVarChar).Value = sro_vozr_text;
                comm.Parameters.Add("@sro_vozr_date", System.Data.SqlDbType.DateTime).Value = NullConvertor.DateTimeToDB(sro_vozr_date);
                comm.ExecuteNonQuery();
            }
            _sro_vozr_date = sro_vozr_date;
            _sro_vozr_text = sro_vozr_text;
        }

        /// <summary>
        /// Saves only the SRO notification date; the other fields are left untouched.
        /// </summary>
        public void Update(DateTime sro_uved)
        {
            using (SqlConnection conn = Connections.GetNewConnectionWeb())
            {
                SqlCommand comm = conn.CreateCommand();
                comm.CommandTimeout = 600;
                comm.CommandType = System.Data.CommandType.StoredProcedure;
                comm.CommandText = "objSubRegMonUpdateSroUved";
                comm.Parameters.Add("@id_mon", System.Data.SqlDbType.BigInt).Value = _id_mon;
                comm.Parameters.Add("@sro_uved", System.Data.SqlDbType.DateTime).Value = NullConvertor.DateTimeToDB(sro_uved);
                comm.ExecuteNonQuery();
            }
            _sro_uved = sro_uved;
        }
        #endregion

        #region Поля

        public long ID
        {
            get { return _id_mon; }
        }
        public long ID_SUBJECT
        {
            get { return _id_subject; }
        }
        public long ID_REG
        {
            get { return _id_reg; }
        }

        public bool isBut
        {
            get { return _isbut; }
        }
        

        public string NUM
        {
            get { return _num; }
        }
        public string KN
        {
            get { return _kn; }
        }
        public string ADDRESS
        {
            get { return _address; }
        }
        /// <summary>
        /// Builds a bullet list: one "- " line ending in a newline for each '1' in _checkin, then
        /// the free text prefixed with "- " when it is not empty, with no newline after it.
        /// Example: _checkin "0101" and _problema "X" give the lines for error entries 1 and 3,
        /// then "- X".
        /// </summary>
        public string PROBLEMA
        {
            get
            {
                string ret = string.Empty;
                List<string> list = webMonitoringError.GetListError();
                for (int i = 0; i < _checkin.Length; i++)
                {
                    if (_checkin[i] == '1')
                        ret += "- "+list[i] + Environment.NewLine;
                }
                // When _problema is empty, nothing is added and the result ends with the last flag
                // line's newline.
                ret = ret+(string.IsNullOrEmpty(_problema) ? "" : "- ")+ _problema;
                return ret;
            }
        }
        /// <summary>
        /// Gives the same flag lines as PROBLEMA without the free text; if _checkin holds no '1',
        /// the result is an empty string.
        /// </summary>
        public string PROBLEMA_CHECK
        {
            get
            {
                string ret = string.Empty;
                List<string> list = webMonitoringError.GetListError();
                for (int i = 0; i < _checkin.Length; i++)
                {
                    if (_checkin[i] == '1')
                        ret += "- " + list[i] + Environment.NewLine;
                }                
                return ret;
            }
        }
        public string PROBLEMA_ONLY
        {
            get
            {
                return _problema;
            }
        }
        /// <summary>
        /// On each read, queries the earlier records and prints a block for each: its DATEIN, a
        /// colon, a dashed rule, its PROBLEMA and another rule. The same block for this record
        /// comes last.
        /// </summary>
        public string PROBLEMA_FULL 
        {
            get
            {
                string ret=string.Empty;
                // Every read opens a new connection, so reading this property for many records
                // repeats the query each time.
                List<webSUBJECTRegMonitor> arr = GetParentMonitors(ID);
                foreach (webSUBJECTRegMonitor mon in arr)
                {
                    ret += NullConvertor.DTtoSTRTime(mon.DATEIN)+ ":"+Environment.NewLine+"------------------------------------------"+Environment.NewLine+mon.PROBLEMA+Environment.NewLine+"------------------------------------------"+Environment.NewLine;
                }
                ret += NullConvertor.DTtoSTRTime(DATEIN) + ":" + Environment.NewLine + "------------------------------------------" + Environment.NewLine + PROBLEMA+Environment.NewLine + "------------------------------------------" + Environment.NewLine;
                return ret;
            }
        }
        /// <summary>
        /// Joins the non-empty flag lists of the earlier records and then of this record, each
        /// followed by one extra newline, with no dates or rules.
        /// </summary>
        public string PROBLEMA_CHECK_FULL
        {
            get
            {
                string ret = string.Empty;
                List<webSUBJECTRegMonitor> arr = GetParentMonitors(ID);
                foreach (webSUBJECTRegMonitor mon in arr)
                {
                    if (!string.IsNullOrEmpty(mon.PROBLEMA_CHECK ))
                        ret += mon.PROBLEMA_CHECK + Environment.NewLine;
                }
                if (!string.IsNullOrEmpty(PROBLEMA_CHECK))
                    ret += PROBLEMA_CHECK + Environment.NewLine;
                return ret;
            }
        }
        /// <summary>
        /// Works like PROBLEMA_CHECK_FULL but for the free text, skipping any record whose text is
        /// null or empty.
        /// </summary>
        public string PROBLEMA_DESC_FULL
        {
            get
            {
                string ret = string.Empty;
                List<webSUBJECTRegMonitor> arr = GetParentMonitors(ID);
                foreach (webSUBJECTRegMonitor mon in arr)
                {
                    if (!string.IsNullOrEmpty(mon.PROBLEMA_ONLY))
                        ret += mon.PROBLEMA_ONLY + Environment.NewLine;
                }
                if (!string.IsNullOrEmpty(PROBLEMA_ONLY))
                    ret += PROBLEMA_ONLY + Environment.NewLine;
                return ret;
            }
        }
        public string CHECKIN
        {
            get { return _checkin; }
        }
        public DateTime DATEIN
        {
            get { return _datein; }
        }
        public DateTime DATEOUT
        {
            get { return _dateout; }
        }
        public DateTime DATEKUVD
        {
            get { return _datekuvd; }
        }
        public DateTime KI_CHECK_DATE
        {
            get { return _ki_check_date; }
        }
        public DateTime SRO_VOZR_DATE
        {
            get { return _sro_vozr_date; }
        }
        public DateTime SRO_UVED
        {
            get { return _sro_uved; }
        }
        public Boolean KI_CHECK_STATUS
        {
            get { return _ki_check_status; }
        }
        public string SRO_VOZR_TEXT
        {
            get { return _sro_vozr_text; }
        }
        /// <summary>
        /// Returns an empty string when SRO_VOZR_DATE is on or before 1 January 2000. Otherwise it
        /// returns the date, a colon and a dashed rule, followed by the objection text.
        /// </summary>
        public string SRO_VOZR
        {
            get
            {
                string ret = string.Empty;
                if (SRO_VOZR_DATE > new DateTime(2000,1,1))
                {
                    ret += NullConvertor.DTtoSTRTime(SRO_VOZR_DATE) + ":" + Environment.NewLine + "------------------------------------------" + Environment.NewLine + SRO_VOZR_TEXT ;
                }
                return ret;
            }
        }
        public webStatusEnd STATUSEND
        {
            get { return _statusend; }
        }
        /// <summary>
        /// Each read creates a new webStatusEndDict, looks up the record whose id is the enum's
        /// numeric value and returns that record's first value.
        /// </summary>
        public string STATUSSTR
        {
            get
            {
                return (new webStatusEndDict()).GetRecById((long)_statusend).Value[0];
            }
        }
        #endregion
    }
}
