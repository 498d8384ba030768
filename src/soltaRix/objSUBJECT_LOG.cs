/*
 * Maps three kinds of rows that belong to a subject, namely education log entries, exclusion
 * records and documents, between SQL Server stored procedures and in-memory objects. Each class
 * follows one pattern. A static loader runs a select procedure and turns every reader row into an
 * object. A static Add runs an insert procedure and builds the object from its arguments plus the
 * id returned in an output parameter. Instance Update or Delete calls reuse the object's own id.
 * Each call gets a fresh connection from Connections.GetNewConnectionDATA and disposes it before
 * returning, so no object holds a connection between calls. Integer codes become display text
 * through lookup tables on AllDictionary.GetDictionary().
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

namespace soltaRix
{
    /// <summary>
    /// One logged snapshot of a subject's education record, built by GetList from the database or
    /// by Add after an insert. Its three ids have no setters, so they stay fixed once the object is
    /// built.
    /// </summary>
    public class objSUBJECT_EDUCATE_LOG
    {
        private long _id_log;

        private long _id_educate;
        private long _id_subject;
        private string _name_uz;
        private string _spec;
        private string _num_spec;
        private string _num_new_spec;
        private string _kval;
        private int _year_end;
        private string _diplom;
        private DateTime _date_diplom;
        private int _type_education;
        private DateTime _date_log;
        private string _user_log;
        private string _operation_log;
        private bool _use_pp;
        private string _reg;
        private string _ser;

        /// <summary>
        /// Takes id_log first, then the education fields in the same order as the Add parameters
        /// and the GetList columns, so both callers pass values by position. Swapping two arguments
        /// of the same type here would still compile and put data in the wrong field.
        /// </summary>
        public objSUBJECT_EDUCATE_LOG(long id_log, long id_educate, long id_subject, string name_uz, string spec, string num_spec, string num_new_spec, string kval, int year_end, string diplom, DateTime date_diplom, int type_education, DateTime date_log, string user_log, string operation_log, bool use_pp, string reg, string ser)
        {
            _id_educate = id_educate;
            _id_subject = id_subject;
            _name_uz = name_uz;
            _spec = spec;
            _num_spec = num_spec;
            _num_new_spec = num_new_spec;
            _kval = kval;
            _year_end = year_end;
            _diplom = diplom;
            _date_diplom = date_diplom;
            _type_education = type_education;
            _id_log = id_log;
            _date_log = date_log;
            _user_log = user_log;
            _operation_log = operation_log;
            _use_pp = use_pp;
            _reg = reg;
            _ser = ser;
        }
        /// <summary>
        /// This is the log entry id, not the education record id, which is exposed as ID_EDUCATE.
        /// </summary>
        public long ID
        {
            get { return _id_log; }
        }
        public long ID_EDUCATE
        {
            get { return _id_educate; }
        }
        public long ID_SUBJECT
        {
            get { return _id_subject; }
        }
        public string NAME_UZ
        {
            get { return _name_uz; }
            set { _name_uz = value; }
        }
        public string SPEC
        {
            get { return _spec; }
            set { _spec = value; }
        }
        public string NUM_SPEC
        {
            get { return _num_spec; }
            set { _num_spec = value; }
        }
        public string NUM_NEW_SPEC
        {
            get { return _num_new_spec; }
            set { _num_new_spec = value; }
        }
        public string KVAL
        {
            get { return _kval; }
            set { _kval = value; }
        }
        public DateTime DATE_DIPLOM
        {
            get { return _date_diplom; }
            set { _date_diplom = value; }
        }
        public int STATUS_EDUCATION
        {
            get { return _year_end; }
            set { _year_end = value; }
        }
        public int TYPE_EDUCATION
        {
            get { return _type_education; }
            set { _type_education = value; }
        }
        public string DIPLOM
        {
            get { return _diplom; }
            set { _diplom = value; }
        }
        public string USER_LOG
        {
            get { return _user_log; }
            set { _user_log = value; }
        }
        public string OPERATION_LOG
        {
            get { return _operation_log; }
            set { _operation_log = value; }
        }
        public string REG
        {
            get { return _reg; }
            set { _reg = value; }
        }
        public string SER
        {
            get { return _ser; }
            set { _ser = value; }
        }
        public bool USE_PP
        {
            get { return _use_pp; }
            set { _use_pp = value; }
        }

        public string GetStatus()
        {
            // The numeric education type code is resolved through the dictTypeEducation table, so
            // the returned text depends entirely on that table's contents.
            return AllDictionary.GetDictionary().dictTypeEducation.GetNameById(_type_education);
        }

        /// <summary>
        /// Returns the log entries for one subject id as an array; when the procedure yields no
        /// rows the result is an empty array, not null. The three id columns are cast straight to
        /// long, so a NULL or non-bigint value in any of them throws InvalidCastException and
        /// aborts the whole load, while nullable columns go through NullConvertor instead.
        /// </summary>
        public static objSUBJECT_EDUCATE_LOG[] GetList(long id)
        {
            List<objSUBJECT_EDUCATE_LOG> _list = new List<objSUBJECT_EDUCATE_LOG>();
            using (SqlConnection connection = Connections.GetNewConnectionDATA())
            {
            // Every method builds its command the same way: stored procedure type, procedure name,
            // then named parameters, which SqlClient binds by name, so their order does not
            // matter.
            SqlCommand command = connection.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "objSubEducateSelect";
            command.Parameters.Add("@ID_SUBJECT", SqlDbType.BigInt).Value = id;

            // ExecuteReader needs an open connection and none is opened here, so the connection
            // from GetNewConnectionDATA must already be open.
            SqlDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                // Text columns use ToString, which turns DBNull into an empty string. The use_pp
                // number becomes true only when it equals 1, so 0 or 2 both read as false.
                objSUBJECT_EDUCATE_LOG _rec = new objSUBJECT_EDUCATE_LOG(
                        (long)reader["id_log"],
                        (long)reader["id_educate"],
                        (long)reader["id_subject"],
                        reader["NAME_UZ"].ToString(),
                        reader["SPEC"].ToString(),
                        reader["num_SPEC"].ToString(),
                        reader["num_new_SPEC"].ToString(),
                        reader["KVAL"].ToString(),
                        NullConvertor.DBToInt(reader["year_end"]),
                        reader["diplom"].ToString(),
                        NullConvertor.DBToDateTime(reader["date_diplom"]),
                        NullConvertor.DBToInt(reader["type_education"]),
                        NullConvertor.DBToDateTime(reader["date_log"]),
                        reader["user_log"].ToString(),
                        reader["operation_log"].ToString(),
                        NullConvertor.DBToInt(reader["use_pp"]) == 1,
                        NullConvertor.ToString(reader["reg"]),
                        NullConvertor.ToString(reader["ser"])
                        );

                _list.Add(_rec);
            }
            // The reader is closed before the using block disposes the connection.
            reader.Close();
            }

            return _list.ToArray();
        }

        public bool Delete()
        {
            return true;
        }

        /// <summary>
        /// Writes one log entry through objSubEducateAddLog and returns an object built from the
        /// same arguments plus the id_log sent back by the procedure. The returned object reflects
        /// the values passed in, not anything the procedure may have changed or defaulted.
        /// </summary>
        public static objSUBJECT_EDUCATE_LOG Add(long id_educate, long id_subject, string name_uz, string spec, string num_spec, string num_new_spec, string kval, int year_end, string diplom, DateTime date_diplom, int type_education, DateTime date_log, string user_log, string operation_log, bool use_pp, string reg, string ser)
        {
            using (SqlConnection connection = Connections.GetNewConnectionDATA())
            {
            SqlCommand command = connection.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "objSubEducateAddLog";
            command.Parameters.Add("@USER_LOG", SqlDbType.NVarChar).Value = user_log;
            command.Parameters.Add("@OPERATION_LOG", SqlDbType.NVarChar).Value = operation_log;
            command.Parameters.Add("@DATE_LOG", SqlDbType.DateTime).Value = date_log;

            command.Parameters.Add("@id_educate", SqlDbType.BigInt).Value = id_educate;
            command.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id_subject;
            command.Parameters.Add("@name_uz", SqlDbType.NVarChar).Value = name_uz;
            command.Parameters.Add("@spec", SqlDbType.NVarChar).Value = spec;
            command.Parameters.Add("@num_spec", SqlDbType.NVarChar).Value = num_spec;
            command.Parameters.Add("@num_new_spec", SqlDbType.NVarChar).Value = num_new_spec;
            command.Parameters.Add("@kval", SqlDbType.NVarChar).Value = kval;
            command.Parameters.Add("@year_end", SqlDbType.Int).Value = year_end;
            command.Parameters.Add("@diplom", SqlDbType.NVarChar).Value = diplom;
            // date_diplom is sent as is; the SQL Date type keeps only its day part.
            command.Parameters.Add("@date_diplom", SqlDbType.Date).Value = date_diplom;
            command.Parameters.Add("@type_education", SqlDbType.Int).Value = type_education;
            // The flag travels as a BigInt 1 or 0, the same encoding GetList decodes with == 1.
            command.Parameters.Add("@use_pp", SqlDbType.BigInt).Value = use_pp ? 1 : 0;
            command.Parameters.Add("@reg", SqlDbType.NVarChar).Value = reg;
            command.Parameters.Add("@ser", SqlDbType.NVarChar).Value = ser;

            // The output parameter has no value until ExecuteNonQuery returns. The cast to long
            // that follows throws if the procedure leaves it NULL.
            command.Parameters.Add("@id_log", SqlDbType.BigInt).Direction = ParameterDirection.Output;

            command.ExecuteNonQuery();
            objSUBJECT_EDUCATE_LOG local = new objSUBJECT_EDUCATE_LOG((long)command.Parameters["@id_log"].Value, id_educate, id_subject, name_uz, spec, num_spec, num_new_spec, kval, year_end, diplom, date_diplom, type_education, date_log, user_log, operation_log, use_pp, reg, ser);

            return local;
            }
        }
    }

    /// <summary>
    /// One exclusion record of a subject, with type and kind codes, description, protocol text and
    /// two dates. Besides loading and inserting, it supports in-place Update and Delete through its
    /// id.
    /// </summary>
    public class objSUBJECT_EXCLUDE
    {
        private long _id_exclude;
        private long _id_subject;
        private int _type_exclude;
        private int _vid_exclude;
        private string _description;
        private string _protokol;
        private DateTime _date_ex;
        private DateTime _date_in;

        public objSUBJECT_EXCLUDE(long id_exclude, long id_subject, int type_exclude, int vid_exclude, string description, string protokol, DateTime date_ex, DateTime date_in)
        {
            _id_exclude = id_exclude;
            _id_subject = id_subject;
            _type_exclude = type_exclude;
            _vid_exclude = vid_exclude;
            _description = description;
            _protokol = protokol;
            _date_ex = date_ex;
            _date_in = date_in;
        }
        public long ID
        {
            get { return _id_exclude; }
        }
        public long ID_SUBJECT
        {
            get { return _id_subject; }
        }
        public string DESCRIPTION
        {
            get { return _description; }
            set { _description = value; }
        }
        public string PROTOKOL
        {
            get { return _protokol; }
            set { _protokol = value; }
        }
        public DateTime DATE_EX
        {
            get { return _date_ex; }
            set { _date_ex = value; }
        }
        public DateTime DATE_IN
        {
            get { return _date_in; }
            set { _date_in = value; }
        }

        public int TYPE_EXCLUDE
        {
            get { return _type_exclude; }
            set { _type_exclude = value; }
        }
        public int VID_EXCLUDE
        {
            get { return _vid_exclude; }
            set { _vid_exclude = value; }
        }

        /// <summary>
        /// Static so callers can translate a type code through dictTypeExclude without holding an
        /// instance.
        /// </summary>
        public static string GetStatusType(int _type_exclude)
        {
            return AllDictionary.GetDictionary().dictTypeExclude.GetNameById(_type_exclude);
        }
        /// <summary>
        /// Takes the first element of the dictVidExcludeFull record's Value, while
        /// GetStatusVidPrint below takes the second. Each record's Value must therefore hold at
        /// least two entries for both calls to succeed.
        /// </summary>
        public static string GetStatusVid(int _vid_exclude)
        {
            return AllDictionary.GetDictionary().dictVidExcludeFull.GetRecById(_vid_exclude).Value[0];
        }
        public static string GetStatusVidPrint(int _vid_exclude)
        {
            return AllDictionary.GetDictionary().dictVidExcludeFull.GetRecById(_vid_exclude).Value[1];
        }

        /// <summary>
        /// Loads every exclusion of one subject through objSubExcludeSelect into an array; an empty
        /// result gives an empty array. Both ids are cast directly to long, so a NULL in either
        /// column throws and stops the load.
        /// </summary>
        public static objSUBJECT_EXCLUDE[] GetList(long id)
        {
            List<objSUBJECT_EXCLUDE> _list = new List<objSUBJECT_EXCLUDE>();
            using (SqlConnection connection = Connections.GetNewConnectionDATA())
            {
            SqlCommand command = connection.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "objSubExcludeSelect";
            command.Parameters.Add("@ID_SUBJECT", SqlDbType.BigInt).Value = id;

            SqlDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                objSUBJECT_EXCLUDE _rec = new objSUBJECT_EXCLUDE(
                        (long)reader["id_exclude"],
                        (long)reader["id_subject"],
                        NullConvertor.DBToInt(reader["type_exclude"]),
                        NullConvertor.DBToInt(reader["vid_exclude"]),
                        reader["description"].ToString(),
                        reader["protokol"].ToString(),
                        NullConvertor.DBToDateTime(reader["date_ex"]),
                        NullConvertor.DBToDateTime(reader["date_in"])
                        );

                // Rows are added in the order the procedure returns them; no sorting happens here.
                _list.Add(_rec);
            }
            reader.Close();
            }

            return _list.ToArray();
        }

        /// <summary>
        /// Removes the row whose id is this object's ID via objSubExcludeDelete. It returns true
        /// whenever ExecuteNonQuery does not throw, whether or not a row was affected, and the
        /// in-memory object remains usable afterwards.
        /// </summary>
        public bool Delete()
        {
            using (SqlConnection connection = Connections.GetNewConnectionDATA())
            {
            SqlCommand command = connection.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "objSubExcludeDelete";
            command.Parameters.Add("@ID_EXCLUDE", SqlDbType.BigInt).Value = ID;
            command.ExecuteNonQuery();
            }

            return true;
        }

        public static objSUBJECT_EXCLUDE Add(long id_subject, int type_exclude, int vid_exclude, string description, string protokol, DateTime date_ex, DateTime date_in)
        {
            using (SqlConnection connection = Connections.GetNewConnectionDATA())
            {
            SqlCommand command = connection.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "objSubExcludeAdd";
            command.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id_subject;
            command.Parameters.Add("@type_exclude", SqlDbType.Int).Value = type_exclude;
            command.Parameters.Add("@vid_exclude", SqlDbType.Int).Value = vid_exclude;
            command.Parameters.Add("@description", SqlDbType.NVarChar).Value = description;
            command.Parameters.Add("@protokol", SqlDbType.NVarChar).Value = protokol;
            command.Parameters.Add("@date_ex", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(date_ex);
            command.Parameters.Add("@date_in", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(date_in);

            command.Parameters.Add("@id_exclude", SqlDbType.BigInt).Direction = ParameterDirection.Output;

            command.ExecuteNonQuery();
            objSUBJECT_EXCLUDE local = new objSUBJECT_EXCLUDE((long)command.Parameters["@id_exclude"].Value, id_subject, type_exclude, vid_exclude, description, protokol, date_ex, date_in);
            return local;
            }
        }

        /// <summary>
        /// Sends every field under this object's ID to objSubExcludeUpdate, then copies the
        /// arguments into the fields. The copy happens only after ExecuteNonQuery returns, so if
        /// the call throws the object keeps its previous values.
        /// </summary>
        public void Update(
            long id_subject,
            int type_exclude,
            int vid_exclude,
            string description,
            string protokol,
            DateTime date_ex,
            DateTime date_in)
        {
            using (SqlConnection connection = Connections.GetNewConnectionDATA())
            {
            SqlCommand command = connection.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "objSubExcludeUpdate";
            command.Parameters.Add("@id_exclude", SqlDbType.BigInt).Value = ID;
            command.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id_subject;
            command.Parameters.Add("@type_exclude", SqlDbType.Int).Value = type_exclude;
            command.Parameters.Add("@vid_exclude", SqlDbType.Int).Value = vid_exclude;
            command.Parameters.Add("@description", SqlDbType.NVarChar).Value = description;
            command.Parameters.Add("@protokol", SqlDbType.NVarChar).Value = protokol;
            command.Parameters.Add("@date_ex", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(date_ex);
            command.Parameters.Add("@date_in", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(date_in);
            command.ExecuteNonQuery();
            }

            // ID itself never changes here. id_subject can move the record to another subject, and
            // the field follows it.
            _id_subject = id_subject;
            _type_exclude = type_exclude;
            _vid_exclude = vid_exclude;
            _description = description;
            _protokol = protokol;
            _date_ex = date_ex;
            _date_in = date_in;
        }
    }

    /// <summary>
    /// One document linked to a subject, with use, check and name codes, free-text fields, three
    /// dates, and registration and series numbers. Its properties have no setters, so instances
    /// change only through Update. The VIEW_ properties translate the codes for display each time
    /// they are read.
    /// </summary>
    public class objSUBJECT_DOC
    {
        private long _id_doc;
        private long _id_subject;
        private int _type_use;
        private int _type_check;
        private int _type_name;
        private string _name_doc;
        private string _rek_in;
        private DateTime _date_in;
        private DateTime _date_use;
        private DateTime _date_prav;
        private string _description;
        private string _reg_num;
        private string _ser_num;
        /// <summary>
        /// description comes before date_prav in the parameter list, unlike the field order; the
        /// loaders and Add pass them in this order.
        /// </summary>
        public objSUBJECT_DOC(long id_doc, long id_subject, int type_use, int type_check, int type_name, string name_doc, string rek_in, DateTime date_in, DateTime date_use, string description, DateTime date_prav, string reg_num, string ser_num)
        {
            _id_doc = id_doc;
            _id_subject = id_subject;
            _type_use = type_use;
            _type_check = type_check;
            _type_name = type_name;
            _name_doc = name_doc;
            _rek_in = rek_in;
            _date_in = date_in;
            _date_prav = date_prav;
            _date_use = date_use;
            _description = description;
            _reg_num = reg_num;
            _ser_num = ser_num;
        }

        /// <summary>
        /// Loads all documents of one subject through objSubDocSelect with a 300-second command
        /// timeout instead of the SqlCommand default of 30. Column names differ from property
        /// names: id_use feeds TYPE_USE, check_in feeds TYPE_CHECK and id_name feeds TYPE_NAME.
        /// </summary>
        public static objSUBJECT_DOC[] GetDoc(long id)
        {
            List<objSUBJECT_DOC> _list = new List<objSUBJECT_DOC>();
            using (SqlConnection connection = Connections.GetNewConnectionDATA())
            {
            SqlCommand command = connection.CreateCommand();
            command.CommandTimeout = 300;
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "objSubDocSelect";
            command.Parameters.Add("@ID_SUBJECT", SqlDbType.BigInt).Value = id;

            SqlDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                // Any exception while converting a row, such as a NULL in a directly cast id or
                // code column, is caught and that row is dropped. The result may therefore hold
                // fewer documents than the procedure returned, with nothing to tell the caller.
                try
                {
                    _list.Add(new objSUBJECT_DOC((long)reader["id_doc"], (long)reader["id_subject"], (int)reader["id_use"], (int)reader["check_in"], (int)reader["id_name"], reader["name_doc"].ToString(), reader["rek_in"].ToString(), NullConvertor.DBToDateTime(reader["date_in"]), NullConvertor.DBToDateTime(reader["date_use"]), reader["description"].ToString(), NullConvertor.DBToDateTime(reader["date_prav"]), NullConvertor.ToString(reader["reg_num"]), NullConvertor.ToString(reader["ser_num"])));
                }
                catch
                { }
            }
            reader.Close();
            }

            return _list.ToArray();
        }
        /// <summary>
        /// Runs the same procedure as the one-argument overload but keeps only documents whose
        /// DATE_PRAV falls on the same calendar day as date_prav. The filtering happens here, after
        /// every row has been read and converted. Unlike that overload, a row that fails conversion
        /// is not skipped, and the exception leaves the method.
        /// </summary>
        public static objSUBJECT_DOC[] GetDoc(long id, DateTime date_prav)
        {
            List<objSUBJECT_DOC> _list = new List<objSUBJECT_DOC>();
            using (SqlConnection connection = Connections.GetNewConnectionDATA())
            {
            SqlCommand command = connection.CreateCommand();
            command.CommandTimeout = 300;
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "objSubDocSelect";
            command.Parameters.Add("@ID_SUBJECT", SqlDbType.BigInt).Value = id;

            SqlDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                objSUBJECT_DOC _rec = new objSUBJECT_DOC(
                        (long)reader["id_doc"],
                        (long)reader["id_subject"],
                        (int)reader["id_use"],
                        (int)reader["check_in"],
                        (int)reader["id_name"],
                        reader["name_doc"].ToString(),
                        reader["rek_in"].ToString(),
                        NullConvertor.DBToDateTime(reader["date_in"]),
                        NullConvertor.DBToDateTime(reader["date_use"]),
                        reader["description"].ToString(),
                        NullConvertor.DBToDateTime(reader["date_prav"]), 
                        NullConvertor.ToString(reader["reg_num"]),
                        NullConvertor.ToString(reader["ser_num"])
                        );
                // Comparing .Date drops the time of day, so a stored value at 14:30 matches an
                // argument at midnight of the same day.
                if (_rec.DATE_PRAV.Date == date_prav.Date)
                    _list.Add(_rec);
            }
            reader.Close();
            }

            return _list.ToArray();
        }
        /// <summary>
        /// Finds documents by name code through objSubDocSelectByName with a 600-second timeout;
        /// each row carries its own id_subject. Here REK_IN is filled from the num_reestr column
        /// rather than rek_in, so the same property holds different data depending on which loader
        /// built the object.
        /// </summary>
        public static objSUBJECT_DOC[] GetDocByName(long id)
        {
            List<objSUBJECT_DOC> _list = new List<objSUBJECT_DOC>();
            using (SqlConnection connection = Connections.GetNewConnectionDATA())
            {
            SqlCommand command = connection.CreateCommand();
            command.CommandTimeout = 600;
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "objSubDocSelectByName";
            command.Parameters.Add("@ID_NAME", SqlDbType.BigInt).Value = id;

            SqlDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                _list.Add(new objSUBJECT_DOC((long)reader["id_doc"], (long)reader["id_subject"], (int)reader["id_use"], (int)reader["check_in"], (int)reader["id_name"], reader["name_doc"].ToString(), reader["num_reestr"].ToString(), NullConvertor.DBToDateTime(reader["date_in"]), NullConvertor.DBToDateTime(reader["date_use"]), reader["description"].ToString(), NullConvertor.DBToDateTime(reader["date_prav"]), NullConvertor.ToString(reader["reg_num"]), NullConvertor.ToString(reader["ser_num"])));
            }
            reader.Close();
            }

            return _list.ToArray();
        }

        /// <summary>
        /// Key used by Delete and Update to address this document's row.
        /// </summary>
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
        
        public string VIEW_NAME_DOC
        {
            get {return GetStatusName(TYPE_NAME);}
        }
        public string VIEW_TYPE_USE
        {
            get { return GetStatusUse(TYPE_USE); }
        }
        /// <summary>
        /// VIEW_TYPE_USE and VIEW_TYPE_NPA read the same TYPE_USE code through two different
        /// tables, as VIEW_TYPE_CHECK and VIEW_STATUS_NPA do for TYPE_CHECK.
        /// </summary>
        public string VIEW_TYPE_NPA
        {
            get { return GetTypeNPA(TYPE_USE); }
        }
        public string VIEW_TYPE_CHECK
        {
            get { return GetStatusCheck(TYPE_CHECK); }
        }
        public string VIEW_STATUS_NPA
        {
            get { return GetStatusNPA(TYPE_CHECK); }
        }
        /// <summary>
        /// Static so the same lookup serves both the VIEW_ properties and callers that hold only a
        /// code.
        /// </summary>
        public static string GetStatusName(int type)
        {
            return AllDictionary.GetDictionary().dictDocName.GetNameById(type);
        }
        public static string GetStatusUse(int type)
        {
            return AllDictionary.GetDictionary().dictDocUse.GetNameById(type);
        }
        public static string GetTypeNPA(int type)
        {
            return AllDictionary.GetDictionary().dictTypeNPA.GetNameById(type);
        }
        public static string GetStatusNPA(int type)
        {
            return AllDictionary.GetDictionary().dictStatusNPA.GetNameById(type);
        }
        public static string GetStatusCheck(int type)
        {
            return AllDictionary.GetDictionary().dictDocCheck.GetNameById(type);
        }
        public string SER
        {
            get { return _ser_num; }
        }
        public string REG
        {
            get { return _reg_num; }
        }
        /// <summary>
        /// Deletes the row by this object's ID through objSubDocDelete and returns true when
        /// nothing throws. A failure surfaces as an exception rather than as false.
        /// </summary>
        public bool Delete()
        {
            using (SqlConnection connection = Connections.GetNewConnectionDATA())
            {
            SqlCommand command = connection.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "objSubDocDelete";
            command.Parameters.Add("@ID_doc", SqlDbType.BigInt).Value = ID;
            command.ExecuteNonQuery();
            }

            return true;
        }

        public static objSUBJECT_DOC Add(long id_subject, int type_use, int type_check, int type_name, string name_doc, string rek_in, DateTime date_in, DateTime date_use, string description, string reg_num, string ser_num)
        {
            using (SqlConnection connection = Connections.GetNewConnectionDATA())
            {
            SqlCommand command = connection.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "objSubDocAdd";
            command.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id_subject;
            command.Parameters.Add("@id_use", SqlDbType.Int).Value = type_use;
            command.Parameters.Add("@check_in", SqlDbType.Int).Value = type_check;
            command.Parameters.Add("@id_name", SqlDbType.Int).Value = type_name;
            command.Parameters.Add("@name_doc", SqlDbType.NVarChar).Value = name_doc;
            command.Parameters.Add("@rek_in", SqlDbType.NVarChar).Value = rek_in;
            command.Parameters.Add("@date_in", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(date_in);
            command.Parameters.Add("@date_use", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(date_use);
            command.Parameters.Add("@description", SqlDbType.NVarChar).Value = description;
            command.Parameters.Add("@reg_num", SqlDbType.NVarChar).Value = reg_num;
            command.Parameters.Add("@ser_num", SqlDbType.NVarChar).Value = ser_num;
            // The id is read back as long after ExecuteNonQuery; a NULL output throws
            // InvalidCastException.
            command.Parameters.Add("@id_doc", SqlDbType.BigInt).Direction = ParameterDirection.Output;
            command.ExecuteNonQuery();
            objSUBJECT_DOC local = new objSUBJECT_DOC((long)command.Parameters["@id_doc"].Value, id_subject, type_use, type_check, type_name, name_doc, rek_in, date_in, date_use, description, DateTime.Now, reg_num, ser_num);
            return local;
            }
        }

        /// <summary>
        /// Sends every argument plus ID to objSubDocUpdate and overwrites the fields only after the
        /// call returns, so a thrown exception leaves the object unchanged. DATE_PRAV is neither
        /// sent nor changed.
        /// </summary>
        public void Update(long id_subject, int type_use, int type_check, int type_name, string name_doc, string rek_in, DateTime date_in, DateTime date_use, string description, string reg_num, string ser_num)
        {
            using (SqlConnection connection = Connections.GetNewConnectionDATA())
            {
            SqlCommand command = connection.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "objSubDocUpdate";
            command.Parameters.Add("@id_doc", SqlDbType.BigInt).Value = ID;
            command.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id_subject;
            command.Parameters.Add("@id_use", SqlDbType.Int).Value = type_use;
            command.Parameters.Add("@check_in", SqlDbType.Int).Value = type_check;
            command.Parameters.Add("@id_name", SqlDbType.Int).Value = type_name;
            command.Parameters.Add("@name_doc", SqlDbType.NVarChar).Value = name_doc;
            command.Parameters.Add("@rek_in", SqlDbType.NVarChar).Value = rek_in;
            command.Parameters.Add("@date_in", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(date_in);
            command.Parameters.Add("@date_use", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(date_use);
            command.Parameters.Add("@description", SqlDbType.NVarChar).Value = description;
            command.Parameters.Add("@reg_num", SqlDbType.NVarChar).Value = reg_num;
            command.Parameters.Add("@ser_num", SqlDbType.NVarChar).Value = ser_num;
            command.ExecuteNonQuery();
            }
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
    }
}
