/*
 * Maps rows from two sets of stored procedures to in-memory records keyed by a subject id, and
 * writes them back. stSUBJECT_DOC covers the stSubDoc procedures and objSUBJECT_CHECK covers the
 * objSubCheck procedures. Each database call takes its own connection from
 * Connections.GetNewConnectionDATA inside a using block, so no connection is shared between calls.
 * Loaders turn each reader row into an object. Add builds the returned object from its arguments
 * plus the id from an output parameter. Update writes first and then copies its arguments into the
 * fields. Display properties turn integer codes into text, through the shared AllDictionary lookup
 * or through fixed tables in objSUBJECT_CHECK.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;

namespace soltaRix
{
    /// <summary>
    /// Holds one row of the stSubDoc procedures in private fields that only the constructor and
    /// Update write; DATE_PRAV is written by the constructor alone.
    /// </summary>
    public class stSUBJECT_DOC
    {
        long     _id_doc;
        long     _id_subject;
        /// <summary>
        /// Code from the id_use column; VIEW_TYPE_USE renders it through dictDocUse, and
        /// VIEW_TYPE_NPA renders the same value through dictTypeNPA.
        /// </summary>
        int      _type_use;
        /// <summary>
        /// Code from the check_in column; it is rendered both as a check status through
        /// dictDocCheck and as an NPA status through dictStatusNPA.
        /// </summary>
        int      _type_check;
        int      _type_name;
        string   _name_doc;
        /// <summary>
        /// Filled from the rek_in column by both GetDoc overloads but from num_reestr by
        /// GetDocByName, so what it holds depends on which loader built the object.
        /// </summary>
        string   _rek_in;
        DateTime _date_in;
        DateTime _date_use;
        /// <summary>
        /// The one field Add and Update never send: loaders take it from the date_prav column, Add
        /// sets it to the local clock, and Update leaves it as it was.
        /// </summary>
        DateTime _date_prav;
        string   _description;
        /// <summary>
        /// Both numbers are read through NullConvertor.ToString, while name_doc, rek_in and
        /// description call ToString on the raw column value.
        /// </summary>
        string   _reg_num;
        string   _ser_num;

        /// <summary>
        /// The parameter order differs from the field order: date_prav sits after description and
        /// before reg_num, and since three DateTime parameters are positional, swapping any two of
        /// them still compiles.
        /// </summary>
        public stSUBJECT_DOC(long id_doc, long id_subject, int type_use, int type_check,
                                     int type_name, string name_doc, string rek_in, DateTime date_in,
                                     DateTime date_use, string description, DateTime date_prav, string reg_num, string ser_num)
        {
            _id_doc      = id_doc;
            _id_subject  = id_subject;
            _type_use    = type_use;
            _type_check  = type_check;
            _type_name   = type_name;
            _name_doc    = name_doc;
            _rek_in      = rek_in;
            _date_in     = date_in;
            _date_prav   = date_prav;
            _date_use    = date_use;
            _description = description;
            _reg_num     = reg_num;
            _ser_num     = ser_num;
        }

        public static stSUBJECT_DOC[] GetDoc(long id)
        {
            List<stSUBJECT_DOC> ret = new List<stSUBJECT_DOC>();
            // The connection is disposed when the block exits, also on exceptions; no Open call is
            // made here, so the factory must return an open connection for ExecuteReader to
            // succeed.
            using (SqlConnection Connect = Connections.GetNewConnectionDATA())
            {
            SqlCommand Command = Connect.CreateCommand();
            // Allows up to 300 seconds instead of the SqlCommand default of 30.
            Command.CommandTimeout = 300;
            Command.CommandType = CommandType.StoredProcedure;
            Command.CommandText = "stSubDocSelect";
            Command.Parameters.Add("@ID_SUBJECT", SqlDbType.BigInt).Value = id;
            SqlDataReader MyDataReader = Command.ExecuteReader();
            // The try/catch is the whole loop body, so a row whose casts or conversions throw (for
            // example a DBNull in id_doc, which cannot be unboxed to long) is left out and reading
            // goes on with the next row; exceptions from Read itself still leave the method.
            while(MyDataReader.Read())
                try
                {
                    // Id and code columns are unboxed with direct casts, which need the value to
                    // be exactly a bigint or int, while nullable dates and the two number strings
                    // go through NullConvertor.
                    ret.Add(new stSUBJECT_DOC((long)MyDataReader["id_doc"], (long)MyDataReader["id_subject"],
                                            (int)MyDataReader["id_use"], (int)MyDataReader["check_in"],
                                            (int)MyDataReader["id_name"], MyDataReader["name_doc"].ToString(),
                                            MyDataReader["rek_in"].ToString(), NullConvertor.DBToDateTime(MyDataReader["date_in"]),
                                            NullConvertor.DBToDateTime(MyDataReader["date_use"]),
                                            MyDataReader["description"].ToString(),
                                            NullConvertor.DBToDateTime(MyDataReader["date_prav"]),
                                            NullConvertor.ToString(MyDataReader["reg_num"]),
                                            NullConvertor.ToString(MyDataReader["ser_num"]))
                           );
                   }
            catch
            {
            }
            MyDataReader.Close();
           return ret.ToArray();
            }
        }

        /// <summary>
        /// Runs the same select as GetDoc(long) and keeps only rows whose DATE_PRAV falls on the
        /// calendar day of date_prav; every row of the subject is read and filtered in memory. This
        /// overload has no per-row catch, so one row that fails to convert aborts the whole call.
        /// </summary>
        public static stSUBJECT_DOC[] GetDoc(long id, DateTime date_prav)
        {
            List<stSUBJECT_DOC> ret = new List<stSUBJECT_DOC>();
            using (SqlConnection Connect = Connections.GetNewConnectionDATA())
            {
            SqlCommand Command = Connect.CreateCommand();
            Command.CommandTimeout = 300;
            Command.CommandType = CommandType.StoredProcedure;
            Command.CommandText = "stSubDocSelect";
            Command.Parameters.Add("@ID_SUBJECT", SqlDbType.BigInt).Value = id;
            SqlDataReader MyDataReader = Command.ExecuteReader();
            while (MyDataReader.Read())
            {
                stSUBJECT_DOC buf = new stSUBJECT_DOC((long)MyDataReader["id_doc"], (long)MyDataReader["id_subject"],
                                            (int)MyDataReader["id_use"], (int)MyDataReader["check_in"],
                                            (int)MyDataReader["id_name"], MyDataReader["name_doc"].ToString(),
                                            MyDataReader["rek_in"].ToString(), NullConvertor.DBToDateTime(MyDataReader["date_in"]),
                                            NullConvertor.DBToDateTime(MyDataReader["date_use"]),
                                            MyDataReader["description"].ToString(),
                                            NullConvertor.DBToDateTime(MyDataReader["date_prav"]),
                                            NullConvertor.ToString(MyDataReader["reg_num"]),
                                            NullConvertor.ToString(MyDataReader["ser_num"]));
                // Comparing .Date drops the time of day: rows stamped 09:00 and 23:30 on the
                // requested day both pass, while 00:00 of the following day does not.
                if (buf.DATE_PRAV.Date == date_prav.Date) ret.Add(buf);
            }
            MyDataReader.Close();
            return ret.ToArray();
            }
        }

        /// <summary>
        /// Selects by the id_name code through stSubDocSelectByName instead of by subject, so the
        /// result can span many subjects; the id is bound as bigint although the column is read
        /// back and cast as int.
        /// </summary>
        public static stSUBJECT_DOC[] GetDocByName(long id)
        {
            List<stSUBJECT_DOC> ret = new List<stSUBJECT_DOC>();
            using (SqlConnection Connect = Connections.GetNewConnectionDATA())
            {
            SqlCommand Command = Connect.CreateCommand();
            // This select gets 600 seconds, twice the timeout of the other two loaders.
            Command.CommandTimeout = 600;
            Command.CommandType = CommandType.StoredProcedure;
            Command.CommandText = "stSubDocSelectByName";
            Command.Parameters.Add("@ID_NAME", SqlDbType.BigInt).Value = id;
            SqlDataReader MyDataReader = Command.ExecuteReader();
            while (MyDataReader.Read())
            {
                // The rek_in constructor slot is filled from this procedure's num_reestr column,
                // so REK_IN on these objects holds that value.
                ret.Add(new stSUBJECT_DOC((long)MyDataReader["id_doc"], (long)MyDataReader["id_subject"],
                                            (int)MyDataReader["id_use"], (int)MyDataReader["check_in"],
                                            (int)MyDataReader["id_name"], MyDataReader["name_doc"].ToString(),
                                            MyDataReader["num_reestr"].ToString(), NullConvertor.DBToDateTime(MyDataReader["date_in"]),
                                            NullConvertor.DBToDateTime(MyDataReader["date_use"]),
                                            MyDataReader["description"].ToString(),
                                            NullConvertor.DBToDateTime(MyDataReader["date_prav"]),
                                            NullConvertor.ToString(MyDataReader["reg_num"]),
                                            NullConvertor.ToString(MyDataReader["ser_num"]))
                           );
            }
            MyDataReader.Close();
            return ret.ToArray();
            }
        }


        /// <summary>
        /// Asks AllDictionary.GetDictionary() for the dictionary on every call and returns the
        /// dictDocName text for the code.
        /// </summary>
        public static string GetStatusName(int type)
        {
            return AllDictionary.GetDictionary().dictDocName.GetNameById(type);
        }

        /// <summary>
        /// Text for an id_use code from dictDocUse.
        /// </summary>
        public static string GetStatusUse(int type)
        {
            return AllDictionary.GetDictionary().dictDocUse.GetNameById(type);
        }
        /// <summary>
        /// Text for a code from dictTypeNPA; VIEW_TYPE_NPA feeds it TYPE_USE.
        /// </summary>
        public static string GetTypeNPA(int type)
        {
            return AllDictionary.GetDictionary().dictTypeNPA.GetNameById(type);
        }
        /// <summary>
        /// Text for a code from dictStatusNPA; VIEW_STATUS_NPA feeds it TYPE_CHECK.
        /// </summary>
        public static string GetStatusNPA(int type)
        {
            return AllDictionary.GetDictionary().dictStatusNPA.GetNameById(type);
        }

        /// <summary>
        /// Text for a check_in code from dictDocCheck.
        /// </summary>
        public static string GetStatusCheck(int type)
        {
            return AllDictionary.GetDictionary().dictDocCheck.GetNameById(type);
        }

        /// <summary>
        /// Deletes the row with this object's ID and leaves the object itself unchanged; the result
        /// is always true, because failures surface only as exceptions from ExecuteNonQuery.
        /// </summary>
        public bool Delete()
        {
            using (SqlConnection Connect = Connections.GetNewConnectionDATA())
            using (SqlCommand Command = Connect.CreateCommand())
            {
            Command.CommandType = CommandType.StoredProcedure;
            Command.CommandText = "stSubDocDelete";
            Command.Parameters.Add("@ID_doc", SqlDbType.BigInt).Value = ID;
            Command.ExecuteNonQuery();
            return true;
            }
        }

        public static stSUBJECT_DOC Add(long id_subject, int type_use, int type_check,
                                     int type_name, string name_doc, string rek_in, DateTime date_in,
                                     DateTime date_use, string description, string reg_num, string ser_num)
        {
            using (SqlConnection Connect = Connections.GetNewConnectionDATA())
            {
            SqlCommand Command = Connect.CreateCommand();
            Command.CommandType = CommandType.StoredProcedure;
            Command.CommandText = "stSubDocAdd";
            Command.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id_subject;
            Command.Parameters.Add("@id_use", SqlDbType.Int).Value = type_use;
            Command.Parameters.Add("@check_in", SqlDbType.Int).Value = type_check;
            Command.Parameters.Add("@id_name", SqlDbType.Int).Value = type_name;
            Command.Parameters.Add("@name_doc", SqlDbType.NVarChar).Value = name_doc;
            Command.Parameters.Add("@rek_in", SqlDbType.NVarChar).Value = rek_in;
            // Dates go through NullConvertor.DateTimeToDB and are bound as SqlDbType.Date, a type
            // that carries no time of day.
            Command.Parameters.Add("@date_in", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(date_in);
            Command.Parameters.Add("@date_use", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(date_use);
            Command.Parameters.Add("@description", SqlDbType.NVarChar).Value = description;
            Command.Parameters.Add("@reg_num", SqlDbType.NVarChar).Value = reg_num;
            Command.Parameters.Add("@ser_num", SqlDbType.NVarChar).Value = ser_num;
            // The output parameter is read after ExecuteNonQuery; the procedure must set it,
            // because an unset output stays DBNull and the (long) cast below would throw.
            Command.Parameters.Add("@id_doc", SqlDbType.BigInt).Direction = ParameterDirection.Output;
            Command.ExecuteNonQuery();
            // DATE_PRAV is set to DateTime.Now on the client, not read back from the database.
            stSUBJECT_DOC buf = new stSUBJECT_DOC((long)Command.Parameters["@id_doc"].Value,
                                             id_subject, type_use, type_check, type_name, name_doc, rek_in,
                                             date_in, date_use, description, DateTime.Now, reg_num, ser_num);
            return buf;
            }
        }

        /// <summary>
        /// Writes every editable column for this ID and then copies the arguments into the fields;
        /// the id and DATE_PRAV never change here.
        /// </summary>
        public void Update(long id_subject, int type_use, int type_check,
                                     int type_name, string name_doc, string rek_in, DateTime date_in,
                                     DateTime date_use, string description, string reg_num, string ser_num)
        {
            using (SqlConnection Connect = Connections.GetNewConnectionDATA())
            {
            SqlCommand Command = Connect.CreateCommand();
            Command.CommandType = CommandType.StoredProcedure;
            Command.CommandText = "stSubDocUpdate";
            Command.Parameters.Add("@id_doc", SqlDbType.BigInt).Value = ID;
            Command.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id_subject;
            Command.Parameters.Add("@id_use", SqlDbType.Int).Value = type_use;
            Command.Parameters.Add("@check_in", SqlDbType.Int).Value = type_check;
            Command.Parameters.Add("@id_name", SqlDbType.Int).Value = type_name;
            Command.Parameters.Add("@name_doc", SqlDbType.NVarChar).Value = name_doc;
            Command.Parameters.Add("@rek_in", SqlDbType.NVarChar).Value = rek_in;
            Command.Parameters.Add("@date_in", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(date_in);
            Command.Parameters.Add("@date_use", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(date_use);
            Command.Parameters.Add("@description", SqlDbType.NVarChar).Value = description;
            Command.Parameters.Add("@reg_num", SqlDbType.NVarChar).Value = reg_num;
            Command.Parameters.Add("@ser_num", SqlDbType.NVarChar).Value = ser_num;
            Command.ExecuteNonQuery();
            }
            // The fields are assigned only after ExecuteNonQuery returns, so a throw leaves the
            // object as it was, and on success the object holds the sent arguments rather than a
            // re-read row.
            _id_subject = id_subject;
            _type_use = type_use;
            _type_check = type_check;
            _type_name = type_name;
            _name_doc = name_doc;
            _rek_in = rek_in;
            _date_in = date_in;
            _date_use = date_use;
            _description = description;
            _reg_num = reg_num;
            _ser_num = ser_num;
        }

        public long ID
        {
            get { return _id_doc; }
        }
        public long ID_SUBJECT
        {
            get { return _id_subject; }
        }
        public int TYPE_USE
        {
            get { return _type_use; }
        }
        public int TYPE_NAME
        {
            get { return _type_name; }
        }
        public int TYPE_CHECK
        {
            get { return _type_check; }
        }
        public string NAME_DOC
        {
            get { return _name_doc; }
        }
        public string REK_IN
        {
            get { return _rek_in; }
        }
        public DateTime DATE_IN
        {
            get { return _date_in; }
        }
        public DateTime DATE_USE
        {
            get { return _date_use; }
        }
        public DateTime DATE_PRAV
        {
            get { return _date_prav; }
        }
        public string DESCRIPTION
        {
            get { return _description; }
        }
        /// <summary>
        /// Recomputed on every read by looking up TYPE_NAME in dictDocName.
        /// </summary>
        public string VIEW_NAME_DOC
        {
            get { return GetStatusName(TYPE_NAME); }
        }
        public string VIEW_TYPE_USE
        {
            get { return GetStatusUse(TYPE_USE); }
        }
        /// <summary>
        /// Uses TYPE_USE, the same code VIEW_TYPE_USE shows, but looks it up in the NPA type
        /// dictionary.
        /// </summary>
        public string VIEW_TYPE_NPA
        {
            get { return GetTypeNPA(TYPE_USE); }
        }
        public string VIEW_TYPE_CHECK
        {
            get { return GetStatusCheck(TYPE_CHECK); }
        }
        /// <summary>
        /// Uses TYPE_CHECK, the same code VIEW_TYPE_CHECK shows, but looks it up in the NPA status
        /// dictionary.
        /// </summary>
        public string VIEW_STATUS_NPA
        {
            get { return GetStatusNPA(TYPE_CHECK); }
        }
        public string SER
        {
            get { return _ser_num; }
        }
        public string REG
        {
            get { return _reg_num; }
        }
    }
  /// <summary>
  /// Holds one row of the objSubCheck procedures, keyed by subject and carrying an extra id_jalob
  /// link, begin and document dates and a mera text; its status texts come from fixed tables in
  /// this class rather than from AllDictionary.
  /// </summary>
  public class objSUBJECT_CHECK
    {
        long     _id_doc;
        long     _id_subject;
        /// <summary>
        /// The only id read through NullConvertor.DBToInt64 instead of a direct cast; Add and
        /// Update send it through NullConvertor.IntIdToDBForenKey.
        /// </summary>
        long     _id_jalob;
        int      _type_use;
        int      _type_check;
        int      _type_name;
        string   _name_doc;
        string   _rek_in;
        DateTime _date_in;
        DateTime _date_begin;
        DateTime _date_doc;
        string   _description;
        string   _mera;

        /// <summary>
        /// The constructor leaves this null; GetDoc(DateTime) fills it, and ToString prefers it
        /// when it is set.
        /// </summary>
        public objSUBJECT Subject;

        public objSUBJECT_CHECK(long id_doc, long id_subject, long id_jalob, int type_use, 
                                int type_check, int type_name, string name_doc, string rek_in, DateTime date_in,
                                DateTime date_begin, DateTime date_doc, string description, string mera)
        {
            _id_doc = id_doc;
            _id_subject = id_subject;
            _id_jalob = id_jalob;
            _type_use = type_use;
            _type_check = type_check;
            _type_name = type_name;
            _name_doc = name_doc;
            _rek_in = rek_in;
            _date_in = date_in;
            _date_begin = date_begin;
            _date_doc = date_doc;
            _description = description;
            _mera = mera;
        }

        /// <summary>
        /// With Subject set, the subject's own text is returned; otherwise the check kind and begin
        /// date are joined, so TYPE_CHECK 2 gives "Внеплановая проверка от " followed by DTtoSTR of
        /// DATE_BEGIN, and an unknown code leaves only " от " and the date.
        /// </summary>
        public override string ToString()
        {
            if (Subject != null) return Subject.ToString();
            else return VIEW_TYPE_CHECK + " от " + NullConvertor.DTtoSTR(_date_begin);
        }

      /// <summary>
      /// Loads all checks of one subject through objSubCheckSelect with the default command
      /// timeout; there is no per-row catch, so a row that fails to convert aborts the call.
      /// </summary>
      public static objSUBJECT_CHECK[] GetDoc(long id)
        {
            List<objSUBJECT_CHECK> ret = new List<objSUBJECT_CHECK>();
            using (SqlConnection Connect = Connections.GetNewConnectionDATA())
            {
            SqlCommand Command = Connect.CreateCommand();
            Command.CommandType = CommandType.StoredProcedure;
            Command.CommandText = "objSubCheckSelect";
            Command.Parameters.Add("@ID_SUBJECT", SqlDbType.BigInt).Value = id;
            SqlDataReader MyDataReader = Command.ExecuteReader();
            while (MyDataReader.Read())
            {
                ret.Add(new objSUBJECT_CHECK((long)MyDataReader["id_doc"], (long)MyDataReader["id_subject"],
                                            NullConvertor.DBToInt64(MyDataReader["id_jalob"]),
                                            (int)MyDataReader["id_use"], 
                                            (int)MyDataReader["check_in"],
                                            (int)MyDataReader["id_name"], 
                                            MyDataReader["name_doc"].ToString(),
                                            MyDataReader["rek_in"].ToString(), 
                                            NullConvertor.DBToDateTime(MyDataReader["date_in"]),
                                            NullConvertor.DBToDateTime(MyDataReader["date_begin"]),
                                            NullConvertor.DBToDateTime(MyDataReader["date_doc"]),
                                            MyDataReader["description"].ToString(),
                                            NullConvertor.ToString(MyDataReader["mera"]))
                           );
            }
            MyDataReader.Close();
            return ret.ToArray();
            }
        }
      /// <summary>
      /// Loads the checks of one subject for a period; both bounds are cut to midnight before
      /// binding, and objSubCheckSelectPeriod decides how they are applied.
      /// </summary>
      public static objSUBJECT_CHECK[] GetDoc(long id, DateTime start, DateTime stop)
      {
          List<objSUBJECT_CHECK> ret = new List<objSUBJECT_CHECK>();
          using (SqlConnection Connect = Connections.GetNewConnectionDATA())
          {
          SqlCommand Command = Connect.CreateCommand();
          Command.CommandType = CommandType.StoredProcedure;
          Command.CommandText = "objSubCheckSelectPeriod";
          Command.Parameters.Add("@ID_SUBJECT", SqlDbType.BigInt).Value = id;
          Command.Parameters.Add("@date_start", SqlDbType.DateTime).Value = start.Date;
          Command.Parameters.Add("@date_stop", SqlDbType.DateTime).Value = stop.Date;
          SqlDataReader MyDataReader = Command.ExecuteReader();
          while (MyDataReader.Read())
          {
              ret.Add(new objSUBJECT_CHECK((long)MyDataReader["id_doc"], (long)MyDataReader["id_subject"],
                                          NullConvertor.DBToInt64(MyDataReader["id_jalob"]),
                                          (int)MyDataReader["id_use"],
                                          (int)MyDataReader["check_in"],
                                          (int)MyDataReader["id_name"],
                                          MyDataReader["name_doc"].ToString(),
                                          MyDataReader["rek_in"].ToString(),
                                          NullConvertor.DBToDateTime(MyDataReader["date_in"]),
                                          NullConvertor.DBToDateTime(MyDataReader["date_begin"]),
                                          NullConvertor.DBToDateTime(MyDataReader["date_doc"]),
                                          MyDataReader["description"].ToString(),
                                          NullConvertor.ToString(MyDataReader["mera"]))
                         );
          }
          MyDataReader.Close();
          return ret.ToArray();
          }
      }
     /// <summary>
     /// Loads every check returned by objSubCheckSelectDate for a start date, then fetches each
     /// check's subject with objSUBJECT.GetSUBJECT and shows progress in a frmWait window. The
     /// subject fetches run after the reader and connection are closed, one call per row.
     /// </summary>
     public static objSUBJECT_CHECK[] GetDoc(DateTime start)
        {
            alvaVel.frmWait wait = new alvaVel.frmWait();
            // Shown with zero counts before the query, so the window is visible while the select
            // runs.
            wait.ShowText("Получение данных", 0, 0);
            try
            {
            List<objSUBJECT_CHECK> ret = new List<objSUBJECT_CHECK>();
            using (SqlConnection Connect = Connections.GetNewConnectionDATA())
            {
            SqlCommand Command = Connect.CreateCommand();
            Command.CommandType = CommandType.StoredProcedure;
            Command.CommandText = "objSubCheckSelectDate";
            Command.Parameters.Add("@date_start", SqlDbType.DateTime).Value = start.Date;
            SqlDataReader MyDataReader = Command.ExecuteReader();
            while (MyDataReader.Read())
            {
                objSUBJECT_CHECK inf = new objSUBJECT_CHECK((long)MyDataReader["id_doc"], (long)MyDataReader["id_subject"],
                                            NullConvertor.DBToInt64(MyDataReader["id_jalob"]),
                                            (int)MyDataReader["id_use"], 
                                            (int)MyDataReader["check_in"],
                                            (int)MyDataReader["id_name"],
                                            MyDataReader["name_doc"].ToString(), 
                                            MyDataReader["rek_in"].ToString(),
                                            NullConvertor.DBToDateTime(MyDataReader["date_in"]),
                                            NullConvertor.DBToDateTime(MyDataReader["date_begin"]),
                                            NullConvertor.DBToDateTime(MyDataReader["date_doc"]),
                                            MyDataReader["description"].ToString(),
                                            NullConvertor.ToString(MyDataReader["mera"]));
                ret.Add(inf);
            }
           MyDataReader.Close();
            }
            // i counts subjects already fetched: with 3 rows the window shows 0, 1 and 2 of 3, and
            // the last update comes before the final fetch.
            int i = 0;
            foreach (objSUBJECT_CHECK buf in ret)
            {
                wait.ShowText("Получение данных", ret.Count, i);
                // Each row makes its own GetSUBJECT call, so rows that share a subject id fetch it
                // again.
                buf.Subject = objSUBJECT.GetSUBJECT(buf.ID_SUBJECT);
                i++;
            }
            return ret.ToArray();
            }
            finally
            {
                // The window is hidden whether loading completes or throws.
                wait.HideText();
            }
        }
      /// <summary>
      /// Returns the check that links a subject to one id_jalob, or null when the select yields no
      /// row; if it yields several, each overwrites the previous one and the last row read is
      /// returned.
      /// </summary>
      public static objSUBJECT_CHECK GetDoc(long id_subject, long id_jalob)
      {
          objSUBJECT_CHECK ret = null;
          using (SqlConnection Connect = Connections.GetNewConnectionDATA())
          {
          SqlCommand Command = Connect.CreateCommand();
          Command.CommandType = CommandType.StoredProcedure;
          Command.CommandText = "objSubCheckSelectJalob";
          Command.Parameters.Add("@ID_jalob", SqlDbType.BigInt).Value = id_jalob;
          Command.Parameters.Add("@ID_subject", SqlDbType.BigInt).Value = id_subject;
          SqlDataReader MyDataReader = Command.ExecuteReader();
          while (MyDataReader.Read())
          {
              ret = new objSUBJECT_CHECK((long)MyDataReader["id_doc"], (long)MyDataReader["id_subject"],
                                          NullConvertor.DBToInt64(MyDataReader["id_jalob"]),
                                          (int)MyDataReader["id_use"],
                                          (int)MyDataReader["check_in"],
                                          (int)MyDataReader["id_name"],
                                          MyDataReader["name_doc"].ToString(),
                                          MyDataReader["rek_in"].ToString(),
                                          NullConvertor.DBToDateTime(MyDataReader["date_in"]),
                                          NullConvertor.DBToDateTime(MyDataReader["date_begin"]),
                                          NullConvertor.DBToDateTime(MyDataReader["date_doc"]),
                                          MyDataReader["description"].ToString(),
                                          NullConvertor.ToString(MyDataReader["mera"]));
          }
          MyDataReader.Close();
          return ret;
          }
      }

      /// <summary>
      /// Looks up a document-name code in dictDocName, although VIEW_NAME_DOC in this class returns
      /// the stored name directly.
      /// </summary>
      public static string GetStatusName(int type)
      {
          return AllDictionary.GetDictionary().dictDocName.GetNameById(type);
      }

      /// <summary>
      /// Fixed texts for codes 1 to 3; any other code, 0 included, gives an empty string.
      /// </summary>
      public static string GetStatusUse(int type)
      {
          if (type == 1) return "Пройдена";
          if (type == 2) return "Не пройдена";
          if (type == 3) return "В процессе";
          return string.Empty;
      }

      /// <summary>
      /// Codes 1 and 2 map to a planned and an unscheduled check; any other code gives an empty
      /// string, which makes ToString begin with " от ".
      /// </summary>
      public static string GetStatusCheck(int type)
      {
          if (type == 1) return "Плановая проверка";
          if (type == 2) return "Внеплановая проверка";
          return string.Empty;
      }

        /// <summary>
        /// Deletes the row with this object's ID; it always returns true, and errors reach the
        /// caller only as exceptions.
        /// </summary>
        public bool Delete()
        {
            using (SqlConnection Connect = Connections.GetNewConnectionDATA())
            {
            SqlCommand Command = Connect.CreateCommand();
            Command.CommandType = CommandType.StoredProcedure;
            Command.CommandText = "objSubCheckDelete";
            Command.Parameters.Add("@ID_doc", SqlDbType.BigInt).Value = ID;
            Command.ExecuteNonQuery();
            return true;
            }
        }

        /// <summary>
        /// Mirrors stSUBJECT_DOC.Add but stores all three dates as given, date_doc included. The
        /// returned object keeps the raw id_jalob, while the database receives the value produced
        /// by NullConvertor.IntIdToDBForenKey.
        /// </summary>
        public static objSUBJECT_CHECK Add(long id_subject, long id_jalob, int type_use, int type_check, 
                                     int type_name, string name_doc, string rek_in, DateTime date_in,
                                     DateTime date_begin, DateTime date_doc, string description, string mera)
        {
            using (SqlConnection Connect = Connections.GetNewConnectionDATA())
            {
            SqlCommand Command = Connect.CreateCommand();
            Command.CommandType = CommandType.StoredProcedure;
            Command.CommandText = "objSubCheckAdd";
            Command.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id_subject;
            Command.Parameters.Add("@id_jalob", SqlDbType.BigInt).Value = NullConvertor.IntIdToDBForenKey(id_jalob);
            Command.Parameters.Add("@id_use", SqlDbType.Int).Value = type_use;
            Command.Parameters.Add("@check_in", SqlDbType.Int).Value = type_check;
            Command.Parameters.Add("@id_name", SqlDbType.Int).Value = type_name;
            Command.Parameters.Add("@name_doc", SqlDbType.NVarChar).Value = name_doc;
            Command.Parameters.Add("@rek_in", SqlDbType.NVarChar).Value = rek_in;
            Command.Parameters.Add("@date_in", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(date_in);
            Command.Parameters.Add("@date_begin", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(date_begin);
            Command.Parameters.Add("@date_doc", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(date_doc);
            Command.Parameters.Add("@description", SqlDbType.NVarChar).Value = description;
            Command.Parameters.Add("@mera", SqlDbType.NVarChar).Value = mera;
            Command.Parameters.Add("@id_doc", SqlDbType.BigInt).Direction = ParameterDirection.Output;
            Command.ExecuteNonQuery();
            // The procedure must set @id_doc, because an unset output stays DBNull and the (long)
            // cast would throw.
            objSUBJECT_CHECK buf = new objSUBJECT_CHECK((long)Command.Parameters["@id_doc"].Value, id_subject, id_jalob,
                                                        type_use, type_check, type_name, name_doc, rek_in,
                                                        date_in, date_begin, date_doc, description, mera);
            return buf;
            }
        }

        /// <summary>
        /// Writes all columns for ID and then updates the fields, so a throw from ExecuteNonQuery
        /// leaves the object unchanged; unlike stSUBJECT_DOC.Update, every stored field except the
        /// id can change here.
        /// </summary>
        public void Update(long id_subject, long id_jalob, int type_use, int type_check, 
                                     int type_name, string name_doc, string rek_in, DateTime date_in,
                                     DateTime date_begin, DateTime date_doc, string description, string mera)
        {
            using (SqlConnection Connect = Connections.GetNewConnectionDATA())
            {
            SqlCommand Command = Connect.CreateCommand();
            Command.CommandType = CommandType.StoredProcedure;
            Command.CommandText = "objSubCheckUpdate";
            Command.Parameters.Add("@id_doc", SqlDbType.BigInt).Value = ID;
            Command.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id_subject;
            Command.Parameters.Add("@id_jalob", SqlDbType.BigInt).Value = NullConvertor.IntIdToDBForenKey(id_jalob);
            Command.Parameters.Add("@id_use", SqlDbType.Int).Value = type_use;
            Command.Parameters.Add("@check_in", SqlDbType.Int).Value = type_check;
            Command.Parameters.Add("@id_name", SqlDbType.Int).Value = type_name;
            Command.Parameters.Add("@name_doc", SqlDbType.NVarChar).Value = name_doc;
            Command.Parameters.Add("@rek_in", SqlDbType.NVarChar).Value = rek_in;
            Command.Parameters.Add("@date_in", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(date_in);
            Command.Parameters.Add("@date_begin", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(date_begin);
            Command.Parameters.Add("@date_doc", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(date_doc);
            Command.Parameters.Add("@description", SqlDbType.NVarChar).Value = description;
            Command.Parameters.Add("@mera", SqlDbType.NVarChar).Value = mera;
            Command.ExecuteNonQuery();
            }
            _id_subject = id_subject;
            _id_jalob = id_jalob;
            _type_use = type_use;
            _type_check = type_check;
            _type_name = type_name;
            _name_doc = name_doc;
            _rek_in = rek_in;
            _date_in = date_in;
            _date_begin = date_begin;
            _date_doc = date_doc;
            _description = description;
            _mera = mera;
        }

        public long ID
        {
            get { return _id_doc; }
        }
        public long ID_SUBJECT
        {
            get { return _id_subject; }
        }
        public long ID_JALOB
        {
            get { return _id_jalob; }
        }
        public int TYPE_USE
        {
            get { return _type_use; }
        }
        public int TYPE_NAME
        {
            get { return _type_name; }
        }
        public int TYPE_CHECK
        {
            get { return _type_check; }
        }
        public string NAME_DOC
        {
            get { return _name_doc; }
        }
        public string REK_IN
        {
            get { return _rek_in; }
        }
        public DateTime DATE_IN
        {
            get { return _date_in; }
        }
        public DateTime DATE_BEGIN
        {
            get { return _date_begin; }
        }
        public DateTime DATE_DOC
        {
            get { return _date_doc; }
        }
        public string DESCRIPTION
        {
            get { return _description; }
        }
        public string MERA
        {
            get { return _mera; }
        }
        /// <summary>
        /// Returns the stored document name as is, while stSUBJECT_DOC maps its TYPE_NAME code
        /// through dictDocName.
        /// </summary>
        public string VIEW_NAME_DOC
        {
            get { return _name_doc; }
        }
        /// <summary>
        /// Fixed text from GetStatusUse; codes outside 1 to 3 show as empty.
        /// </summary>
        public string VIEW_TYPE_USE
        {
            get { return GetStatusUse(TYPE_USE); }
        }
        /// <summary>
        /// Fixed text from GetStatusCheck; codes other than 1 and 2 show as empty.
        /// </summary>
        public string VIEW_TYPE_CHECK
        {
            get { return GetStatusCheck(TYPE_CHECK); }
        }
    }

}
