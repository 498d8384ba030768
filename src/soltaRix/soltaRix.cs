/*
 * Maps rows from SQL Server stored procedures into in-memory objects for questions, answers,
 * subject records and ratings, and defines two fixed lookup tables built on recArray. Each static
 * Get method takes a connection from Connections.GetNewConnectionDATA, runs one stored procedure
 * and turns every row it reads into an object. Each Add method runs an insert procedure and builds
 * the new object from its arguments plus the key returned in an output parameter. Each Update
 * method writes first and only then copies the new values into its fields, so the object mirrors
 * the row only after the call succeeds. Delete methods remove the row by key and leave the object
 * itself unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using xmlControl;
using System.Data;
using System.Data.SqlClient;

namespace soltaRix
{
    /// <summary>
    /// One question row keyed by _id_vopros and linked to a parent through _id_golos. Its
    /// properties are read-only, so callers change the state only through Update.
    /// </summary>
    public class objVOPROS
    {
        /// <summary>
        /// Set once in the constructor and never reassigned; Update and Delete send it as the row
        /// key.
        /// </summary>
        long _id_vopros;
        long _id_golos;
        int _num_vopros;
        string _name_vopros;
        string _res_vopros;
        string _variant1;
        string _variant2;
        string _variant3;

        public objVOPROS(long id_vopros, long id_golos, int num_vopros, string name_vopros, string res_vopros,
            string variant1, string variant2, string variant3)
        {
            _id_golos = id_golos;
            _id_vopros = id_vopros;
            _num_vopros = num_vopros;
            _name_vopros = name_vopros;
            _res_vopros = res_vopros;
            _variant1 = variant1;
            _variant2 = variant2;
            _variant3 = variant3;
        }

        /// <summary>
        /// Joins the number and the text, e.g. number 3 and text "Area" give "3. Area".
        /// </summary>
        public override string ToString()
        {
            return _num_vopros.ToString() + ". " + _name_vopros;
        }

        /// <summary>
        /// Returns every question the procedure yields for one id_golos, in the order the reader
        /// delivers them. If no rows match, the result is an empty array, not null.
        /// </summary>
        public static objVOPROS[] GetVOPROSS(long id_golos)
        {
            List<objVOPROS> list = new List<objVOPROS>();
            // The using block disposes the connection even when the command or a cast throws, and
            // the list is only returned after that.
            using (SqlConnection cn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = cn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "tbVoprosSelectByID";
            cmd.Parameters.Add("@id_golos", SqlDbType.BigInt).Value = id_golos;
            SqlDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                // The direct casts require non-null values of the exact CLR type (bigint to long,
                // int to int), and an InvalidCastException aborts the whole read otherwise. The
                // text columns go through ToString instead of a cast.
                list.Add(new objVOPROS((long)dr["id_vopros"], (long)dr["id_golos"], (int)dr["num_vopros"], dr["name_vopros"].ToString(),
                    dr["res_vopros"].ToString(), dr["variant1"].ToString(), dr["variant2"].ToString(), dr["variant3"].ToString()));
            }
            // The reader is closed before the using block disposes its connection. An exception
            // thrown inside the loop skips this line, but disposing the connection still happens.
            dr.Close();
            }
            return list.ToArray();
        }

        /// <summary>
        /// Returns null when the procedure yields no row. If it yields several, each one overwrites
        /// vopros, so the last row read is the one returned.
        /// </summary>
        public static objVOPROS GetVOPROS(long id_vopros)
        {
            objVOPROS vopros=null;
            using (SqlConnection cn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = cn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "tbVoprosSelect";
            cmd.Parameters.Add("@id_vopros", SqlDbType.BigInt).Value = id_vopros;
            SqlDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                vopros=new objVOPROS((long)dr["id_vopros"], (long)dr["id_golos"], (int)dr["num_vopros"], dr["name_vopros"].ToString(),
                    dr["res_vopros"].ToString(), dr["variant1"].ToString(), dr["variant2"].ToString(), dr["variant3"].ToString());
            }
            dr.Close();
            }
            return vopros;
        }

        /// <summary>
        /// Returns true whenever ExecuteNonQuery returns without throwing, whatever the number of
        /// affected rows, and errors surface as exceptions. The instance keeps its values and can
        /// still be read after the call.
        /// </summary>
        public bool Delete()
        {
            using (SqlConnection cn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = cn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "tbVoprosDelete";
            cmd.Parameters.Add("@ID_vopros", SqlDbType.BigInt).Value = this.ID_VOPROS;
            cmd.ExecuteNonQuery();
            }
            return true;
        }

        public static objVOPROS Add(long id_golos, int num_vopros, string name_vopros, string res_vopros,
            string variant1, string variant2, string variant3)
        {
            using (SqlConnection cn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = cn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "tbVoprosAdd";
            cmd.Parameters.Add("@id_golos", SqlDbType.BigInt).Value = id_golos;
            cmd.Parameters.Add("@num_vopros", SqlDbType.Int).Value = num_vopros;
            cmd.Parameters.Add("@name_vopros", SqlDbType.NVarChar).Value = name_vopros;
            cmd.Parameters.Add("@res_vopros", SqlDbType.NVarChar).Value = res_vopros;
            cmd.Parameters.Add("@variant1", SqlDbType.NVarChar).Value = variant1;
            cmd.Parameters.Add("@variant2", SqlDbType.NVarChar).Value = variant2;
            cmd.Parameters.Add("@variant3", SqlDbType.NVarChar).Value = variant3;
            // Declared without a value. SqlCommand fills it only once ExecuteNonQuery completes,
            // so it must be read after that call.
            cmd.Parameters.Add("@id_vopros", SqlDbType.BigInt).Direction = ParameterDirection.Output;

            cmd.ExecuteNonQuery();

            // The unboxing cast to long throws if the procedure leaves @id_vopros as DBNull, and
            // in that case no object is returned even though the insert may already have run.
            objVOPROS zp = new objVOPROS((long)cmd.Parameters["@id_vopros"].Value, id_golos, num_vopros, name_vopros, res_vopros,
            variant1, variant2, variant3);
            return zp;
            }
        }

        /// <summary>
        /// Rewrites every column except the key. id_golos is sent as well, so a question can be
        /// moved to another parent. Parameters are bound by name, so the order of the Add calls
        /// does not matter.
        /// </summary>
        public void Update(long id_golos, int num_vopros, string name_vopros, string res_vopros,
            string variant1, string variant2, string variant3)
        {
            using (SqlConnection cn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = cn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "tbVoprosUpdate";
            cmd.Parameters.Add("@id_golos", SqlDbType.BigInt).Value = id_golos;
            cmd.Parameters.Add("@id_vopros", SqlDbType.BigInt).Value = this._id_vopros;
            cmd.Parameters.Add("@num_vopros", SqlDbType.Int).Value = num_vopros;
            cmd.Parameters.Add("@name_vopros", SqlDbType.NVarChar).Value = name_vopros;
            cmd.Parameters.Add("@variant1", SqlDbType.NVarChar).Value = variant1;
            cmd.Parameters.Add("@variant2", SqlDbType.NVarChar).Value = variant2;
            cmd.Parameters.Add("@variant3", SqlDbType.NVarChar).Value = variant3;
            cmd.Parameters.Add("@res_vopros", SqlDbType.NVarChar).Value = res_vopros;

            cmd.ExecuteNonQuery();
            }
            // Fields change only after ExecuteNonQuery returns. If it throws, the object keeps its
            // old values and still matches the last successful state.
            this._id_golos = id_golos;
            this._num_vopros = num_vopros;
            this._name_vopros = name_vopros;
            this._res_vopros = res_vopros;
            this._variant1 = variant1;
            this._variant2 = variant2;
            this._variant3 = variant3;
        }

        public long ID_VOPROS
        {
            get
            {
                return this._id_vopros;
            }
        }

        public long ID_GOLOS
        {
            get
            {
                return this._id_golos;
            }
        }

        public int NUM_VOPROS
        {
            get
            {
                return this._num_vopros;
            }
        }

        public string NAME_VOPROS
        {
            get
            {
                return this._name_vopros;
            }
        }
        public string RES_VOPROS
        {
            get
            {
                return this._res_vopros;
            }
        }
        public string VARIANT1
        {
            get
            {
                return this._variant1;
            }
        }
        public string VARIANT2
        {
            get
            {
                return this._variant2;
            }
        }
        public string VARIANT3
        {
            get
            {
                return this._variant3;
            }
        }
    }

    /// <summary>
    /// One answer row tying an id_golos to an id_subject, with a date and a result code string that
    /// the Result_* helpers interpret.
    /// </summary>
    public class objOTVET
    {
        long _id_otvet;
        long _id_golos;
        long _id_subject;
        DateTime _date_golos;
        string _res_golos;

        public objOTVET(long id_otvet, long id_golos, long id_subject, DateTime date_golos, string res_golos)
        {
            _id_golos = id_golos;
            _id_otvet = id_otvet;
            _id_subject = id_subject;
            _date_golos = date_golos;
            _res_golos = res_golos;
        }

        /// <summary>
        /// Finds the answer for one id_golos and id_subject pair. It returns null when there is
        /// none, and the last row read when there are several.
        /// </summary>
        public static objOTVET GetOTVET(long id_golos, long id_subject)
        {
            objOTVET otvet = null;
            using (SqlConnection cn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = cn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "tbOtvetSelect";
            cmd.Parameters.Add("@id_golos", SqlDbType.BigInt).Value = id_golos;
            cmd.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id_subject;
            SqlDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                // The date comes from the column data_golos and goes through
                // NullConvertor.DBToDateTime, while the three keys are cast directly and must be
                // non-null bigint values.
                otvet=new objOTVET((long)dr["id_otvet"], (long)dr["id_golos"], (long)dr["id_subject"], NullConvertor.DBToDateTime(dr["data_golos"]),
                    dr["res_golos"].ToString());
            }
            dr.Close();
            }
            return otvet;
        }

        /// <summary>
        /// Lists every answer of one subject across all id_golos values, giving an empty array when
        /// there are none.
        /// </summary>
        public static objOTVET[] GetOTVETS(long id_subject)
        {
            List<objOTVET> list = new List<objOTVET>();
            using (SqlConnection cn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = cn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "tbOtvetSelectAll";
            cmd.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id_subject;
            SqlDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                list.Add(new objOTVET((long)dr["id_otvet"], (long)dr["id_golos"], (long)dr["id_subject"], NullConvertor.DBToDateTime(dr["data_golos"]),
                    dr["res_golos"].ToString()));
            }
            dr.Close();
            }
            return list.ToArray();
        }

        /// <summary>
        /// Like GetOTVETS but filtered by id_golos, so it collects the answers from all subjects
        /// for one vote, which is the input the tallying helpers below work on.
        /// </summary>
        public static objOTVET[] GetOTVETSbyGolos(long id_golos)
        {
            List<objOTVET> list = new List<objOTVET>();
            using (SqlConnection cn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = cn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "tbOtvetSelectGolos";
            cmd.Parameters.Add("@id_golos", SqlDbType.BigInt).Value = id_golos;
            SqlDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                list.Add(new objOTVET((long)dr["id_otvet"],(long)dr["id_golos"],(long)dr["id_subject"],NullConvertor.DBToDateTime(dr["data_golos"]),
                    dr["res_golos"].ToString()));
            }
            dr.Close();
            }
            return list.ToArray();
        }

        /// <summary>
        /// Deletes by _id_otvet and returns true once ExecuteNonQuery completes without an
        /// exception.
        /// </summary>
        public bool Delete()
        {
            using (SqlConnection cn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = cn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "tbOtvetDelete";
            cmd.Parameters.Add("@ID_otvet", SqlDbType.BigInt).Value = this._id_otvet;
            cmd.ExecuteNonQuery();
            }
            return true;
        }

        public static objOTVET Add(long id_golos, long id_subject, DateTime date_golos, string res_golos)
        {
            using (SqlConnection cn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = cn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "tbOtvetAdd";
            cmd.Parameters.Add("@id_golos", SqlDbType.BigInt).Value = id_golos;
            cmd.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id_subject;
            cmd.Parameters.Add("@res_golos", SqlDbType.NVarChar).Value = res_golos;
            cmd.Parameters.Add("@data_golos", SqlDbType.DateTime).Value = date_golos;
            cmd.Parameters.Add("@id_otvet", SqlDbType.BigInt).Direction = ParameterDirection.Output;
            
            cmd.ExecuteNonQuery();

            // The cast throws if the procedure does not set @id_otvet, so callers only get an
            // object when a key came back.
            objOTVET zp = new objOTVET((long)cmd.Parameters["@id_otvet"].Value, id_golos, id_subject, date_golos, res_golos);
            return zp;
            }
        }

        /// <summary>
        /// Maps the result codes "1", "2" and "3" to three fixed labels. Any other string,
        /// including null or a code with spaces, gives "-". The comparison is ordinal and exact.
        /// The method ignores the instance's own fields.
        /// </summary>
        public string Result_Text(string value)
        {
            if (value == "1") return "За";
            else if (value == "2") return "Против";
            else if (value == "3") return "Воздержался";
            else return "-";
        }

        /// <summary>
        /// Returns 1 only for code "1" and 0 for anything else, so summing over a set of answers
        /// counts them. For codes "1", "2", "1", "3" the sum is 2. Result_No and Result_S follow
        /// the same pattern for "2" and "3".
        /// </summary>
        public int Result_Yes(string value)
        {
            if (value == "1") return 1;
            else return 0;
        }

        public int Result_No(string value)
        {
            if (value == "2") return 1;
            else return 0;
        }

        /// <summary>
        /// Over those same four codes Result_S sums to 1 and Result_No to 1, and codes outside "1"
        /// to "3" count toward none of the three.
        /// </summary>
        public int Result_S(string value)
        {
            if (value == "3") return 1;
            else return 0;
        }

        /// <summary>
        /// Compares two tallies: larger yes gives the first label, larger no the second, and equal
        /// values give the third. The final "-" is reached only when a comparison with NaN makes
        /// all three tests false, e.g. yes = double.NaN and no = 2.
        /// </summary>
        public static string Result_Text(double yes,double no)
        {
            if (yes > no) return "За";
            else if (yes < no) return "Против";
            else if (yes == no) return "Не принято";
            else return "-";
        }

        public long ID_OTVET
        {
            get
            {
                return this._id_otvet;
            }
        }
        public long ID_GOLOS
        {
            get
            {
                return this._id_golos;
            }
        }
        public long ID_SUBJECT
        {
            get
            {
                return this._id_subject;
            }
        }
        public DateTime DATE_GOLOS
        {
            get
            {
                return this._date_golos;
            }
        }

        public string RES_GOLOS
        {
            get
            {
                return this._res_golos;
            }
        }


    }

    /// <summary>
    /// One subject record holding a number, three dates, a measure code and a description, with an
    /// optional link to a check through _id_check.
    /// </summary>
    public class objSUBJECT_VZ
    {
        long _id_vz;
        long _id_check;
        long _id_subject;
        string _num_vz;        
        DateTime _date_vz;
        DateTime _date_end_vz;
        long _mera_vz;
        DateTime _date_ust_vz;
        string _desc_vz;

        /// <summary>
        /// The argument order here (id_vz, id_subject, id_check) is the one GetVznos and Add use,
        /// and it differs from the order of the field declarations above.
        /// </summary>
        public objSUBJECT_VZ(long id_vz, long id_subject, long id_check, 
            string num_vz, DateTime date_vz, DateTime date_end_vz, long mera_vz, DateTime date_ust_vz, string desc_vz)
        {
            _id_vz = id_vz;
            _id_subject = id_subject;
            _id_check = id_check;
            _num_vz = num_vz;
            _date_vz = date_vz;
            _date_end_vz = date_end_vz;
            _mera_vz = mera_vz;
            _date_ust_vz = date_ust_vz;
            _desc_vz = desc_vz;
        }

        /// <summary>
        /// Joins the number, a fixed separator word and the date formatted by
        /// NullConvertor.DTtoSTR.
        /// </summary>
        public override string ToString()
        {
            return _num_vz + " от " + NullConvertor.DTtoSTR(_date_vz);
        }

        /// <summary>
        /// Looks up _mera_vz in the dictTypeMera table of AllDictionary.GetDictionary() and returns
        /// whatever name that table gives for the id.
        /// </summary>
        public string GetStatus()
        {
            return AllDictionary.GetDictionary().dictTypeMera.GetNameById(_mera_vz);
        }

        /// <summary>
        /// Returns every record of one subject as an array, which is empty when none exist.
        /// </summary>
        public static objSUBJECT_VZ[] GetVznos(long id)
        {
            List<objSUBJECT_VZ> list = new List<objSUBJECT_VZ>();
            using (SqlConnection cn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = cn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "objSubVZSelect";
            cmd.Parameters.Add("@ID_SUBJECT", SqlDbType.BigInt).Value = id;
            SqlDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                // id_vz, id_subject and mera_vz are unboxed directly and must be non-null, while
                // id_check and the three dates go through NullConvertor helpers, so only those
                // columns may hold DBNull here.
                list.Add(new objSUBJECT_VZ((long)dr["id_vz"], (long)dr["id_subject"], NullConvertor.DBToInt64(dr["id_check"]),
                    dr["num_vz"].ToString(), NullConvertor.DBToDateTime(dr["data_vz"]), NullConvertor.DBToDateTime(dr["data_end_vz"]), (long)dr["mera_vz"],
                    NullConvertor.DBToDateTime(dr["data_ust_vz"]), dr["desc_vz"].ToString()));
            }
            dr.Close();
            }
            return list.ToArray();
        }

        public bool Delete()
        {
            using (SqlConnection cn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = cn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "objSubVZDelete";
            cmd.Parameters.Add("@ID_vz", SqlDbType.BigInt).Value = this.ID;
            cmd.ExecuteNonQuery();
            }
            return true;
        }

        /// <summary>
        /// Inserts a record and returns an object built from the raw arguments. The NullConvertor
        /// conversions apply only to what is sent, so the returned fields hold exactly what the
        /// caller passed.
        /// </summary>
        public static objSUBJECT_VZ Add(long id_subject, long id_check, 
            string num_vz, DateTime date_vz, DateTime date_end_vz, long mera_vz, DateTime date_ust_vz, string desc_vz)
        {
            using (SqlConnection cn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = cn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "objSubVZAdd";
            cmd.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id_subject;
            // id_check goes through IntIdToDBForenKey and the dates through DateTimeToDB, the same
            // conversions Update uses, so both methods store a given argument the same way.
            cmd.Parameters.Add("@id_check", SqlDbType.BigInt).Value = NullConvertor.IntIdToDBForenKey(id_check);
            cmd.Parameters.Add("@mera_vz", SqlDbType.BigInt).Value = mera_vz;
            cmd.Parameters.Add("@num_vz", SqlDbType.NVarChar).Value = num_vz;
            cmd.Parameters.Add("@date_vz", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(date_vz);
            cmd.Parameters.Add("@date_end_vz", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(date_end_vz);
            cmd.Parameters.Add("@date_ust_vz", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(date_ust_vz);
            cmd.Parameters.Add("@desc_vz", SqlDbType.NVarChar).Value = desc_vz;
            cmd.Parameters.Add("@id_vz", SqlDbType.BigInt).Direction = ParameterDirection.Output;

            cmd.ExecuteNonQuery();

            // The key comes from the @id_vz output parameter read after execution. The cast throws
            // if it is DBNull.
            objSUBJECT_VZ zp = new objSUBJECT_VZ((long)cmd.Parameters["@id_vz"].Value, id_subject, id_check,
                num_vz, date_vz, date_end_vz, mera_vz, date_ust_vz, desc_vz);
            return zp;
            }
        }

        /// <summary>
        /// Overwrites every column of the row keyed by this.ID with the given values, using the
        /// same conversions as Add.
        /// </summary>
        public void Update(long id_subject, long id_check, 
            string num_vz, DateTime date_vz, DateTime date_end_vz, long mera_vz, DateTime date_ust_vz, string desc_vz)
        {
            using (SqlConnection cn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = cn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "objSubVZUpdate";
            cmd.Parameters.Add("@id_vz", SqlDbType.BigInt).Value = this.ID;
            cmd.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id_subject;
            cmd.Parameters.Add("@id_check", SqlDbType.BigInt).Value = NullConvertor.IntIdToDBForenKey(id_check);
            cmd.Parameters.Add("@mera_vz", SqlDbType.BigInt).Value = mera_vz;
            cmd.Parameters.Add("@num_vz", SqlDbType.NVarChar).Value = num_vz;
            cmd.Parameters.Add("@date_vz", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(date_vz);
            cmd.Parameters.Add("@date_end_vz", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(date_end_vz);
            cmd.Parameters.Add("@date_ust_vz", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(date_ust_vz);
            cmd.Parameters.Add("@desc_vz", SqlDbType.NVarChar).Value = desc_vz;
            cmd.ExecuteNonQuery();
            }
            // All eight fields are copied only after the command succeeds, so a failing call
            // leaves the object as it was.
            this._id_subject = id_subject;
            this._id_check = id_check;
            this._num_vz = num_vz;
            this._date_vz = date_vz;
            this._mera_vz = mera_vz;            
            this._date_ust_vz = date_ust_vz;
            this._desc_vz = desc_vz;
            this._date_end_vz = date_end_vz;
        }

        public long ID
        {
            get
            {
                return this._id_vz;
            }
        }

        public long ID_SUBJECT
        {
            get
            {
                return this._id_subject;
            }
        }

        public long ID_CHECK
        {
            get
            {
                return this._id_check;
            }
        }

        public long MERA_VZ
        {
            get
            {
                return this._mera_vz;
            }
        }

        public string NUM_VZ
        {
            get
            {
                return this._num_vz;
            }
        }

        public DateTime DATE_VZ
        {
            get
            {
                return this._date_vz;
            }
        }

        public DateTime DATE_END_VZ
        {
            get
            {
                return this._date_end_vz;
            }
        }

        public DateTime DATE_UST_VZ
        {
            get
            {
                return this._date_ust_vz;
            }
        }

        public string DESC_VZ
        {
            get
            {
                return this._desc_vz;
            }
        }
    }

    /// <summary>
    /// A lookup table of error texts keyed by integer id. The parameterless constructor adds
    /// nothing, so that instance starts empty.
    /// </summary>
    public class dictMonitorError: recArray
    {
        public dictMonitorError()
        {
        }

        /// <summary>
        /// Chooses the set of entries by typecheck: 3 adds ids 1 to 30, 2 adds ids 1 to 12 and 1
        /// adds ids 1 to 3. Any other value adds nothing. Every entry is added with one text and
        /// null as the third argument.
        /// </summary>
        public dictMonitorError(int typecheck)
        {
            if (typecheck == 3)
            {
                // Ids 1 to 12 of this set carry the same texts as the typecheck 2 set, and ids 13
                // to 30 exist only here.
                Add(1, new string[] { "Объект не является объектом недвижимости(п.19 ч.1 ст.26)" }, null);
                Add(2, new string[] { "Нарушены требования к точности и методам определения координат, использовано оборудование, не прошедшее поверку в установленном порядке(п.19.1, 19.2 ч.1 ст.26)" }, null);
                Add(3, new string[] { "Пересечение границ земельных участков(п.20, 20.1 ч.1 ст.26)" }, null);
                Add(4, new string[] { "Пересечение границ земельного участка с границами населенных пунктов, территориальных зон, муниципальных образований(п.21, 27, 43 ч.1 ст.26)" }, null);
                Add(5, new string[] { "Несоответствие вида разрешенного использования земельного участка и(или) объекта капитального строительства(п.22, 23 ч.1 ст.26)" }, null);
                Add(6, new string[] { "Нарушен порядок согласования границ земельного участка(п.25 ч.1 ст.26)" }, null);
                Add(7, new string[] { "Земельный участок не обеспечен доступом(п.26 ч.1 ст.26)" }, null);
                Add(8, new string[] { "Нарушения, связанные с размером земельного участка, объекта капитального строительства(п.28, 30, 32, 42, 53 ч.1 ст.26)" }, null);
                Add(9, new string[] { "Нарушения изолированности, обособленности помещения(п.34 ч.1 ст.26)" }, null);
                Add(10, new string[] { "Действия в отношении земельного участка, раздел или выдел из которого невозможны(п.35 ч.1 ст.26)" }, null);
                Add(11, new string[] { "Полное или частичное совпадение местоположения помещений(п.50, 52 ч.1 ст.26)" }, null);
                Add(12, new string[] { "Документы на проверку не предоставлены" }, null);
                Add(13, new string[] { "Нарушен срок очередного повышения квалификации" }, null);
                Add(14, new string[] { "Не предоставлена(предоставлена с нарушением сроков) информация об изменении сведений о кадастровом инженере, содержащихся в реестре членов Ассоциации" }, null);
                Add(15, new string[] { "ТП подготовлен без документов, предусмотренных Требованиями" }, null);
                Add(16, new string[] { "При уточнении ЗУ не соблюдены положения части 1.1 статьи 43 Закона № 218-ФЗ" }, null);
                Add(17, new string[] { "Нарушение стандартов Ассоциации" }, null);
                Add(18, new string[] { "Иное" }, null);
                Add(19, new string[] { "Установлено нарушение прав и обязанностей кадастрового инженера, предусмотренных статьей 29 Закона № 221 - ФЗ;" }, null);
                Add(20, new string[] { "В межевом плане не указаны все объекты капитального строительства, которые по сведениям ЕГРН располагаются в пределах границ земельного участка;" }, null);
                Add(21, new string[] { "В техническом плане не указан кадастровый номер земельного участка(земельных участков) в пределах которого(которых, над которыми, под которыми) расположен объект недвижимости;" }, null);
                Add(22, new string[] { "Технический план подготовлен в отношении не существующего объекта недвижимости;" }, null);
                Add(23, new string[] { "Выявлено некорректное определение координат объекта недвижимости;" }, null);
                Add(24, new string[] { "Отсутствие в письменной форме согласия землепользователей, землевладельцев, арендаторов, залогодержателей исходных земельных участков;" }, null);
                Add(25, new string[] { "При подготовке межевого плана выбран неверный способ образования ЗУ;" }, null);
                Add(26, new string[] { "Исправление реестровой ошибки без достаточных оснований;" }, null);
                Add(27, new string[] { "С заявлением о государственном кадастровом учете и (или) государственной регистрации прав обратилось ненадлежащее лицо (п.2 ч.1 ст.26);" }, null);
                Add(28, new string[] { "При определении площади объекта недвижимости не учтены положения действующего законодательства;" }, null);
                Add(29, new string[] { "Не представлены документы, необходимые для осуществления государственного кадастрового учета ОКС (разрешительная документация) (п.5 ч.1 ст.26);" }, null);
                Add(30, new string[] { "Технический план не соответствует требованиям (в том числе Декларация) (п.7\u00A0с.1\u00A0ст.\u00A026);" }, null);
            }
            else if (typecheck == 2)
            {
                // This set is the first twelve entries of the typecheck 3 set with the same ids.
                Add(1, new string[] { "Объект не является объектом недвижимости(п.19 ч.1 ст.26)" }, null);
                Add(2, new string[] { "Нарушены требования к точности и методам определения координат, использовано оборудование, не прошедшее поверку в установленном порядке(п.19.1, 19.2 ч.1 ст.26)" }, null);
                Add(3, new string[] { "Пересечение границ земельных участков(п.20, 20.1 ч.1 ст.26)" }, null);
                Add(4, new string[] { "Пересечение границ земельного участка с границами населенных пунктов, территориальных зон, муниципальных образований(п.21, 27, 43 ч.1 ст.26)" }, null);
                Add(5, new string[] { "Несоответствие вида разрешенного использования земельного участка и(или) объекта капитального строительства(п.22, 23 ч.1 ст.26)" }, null);
                Add(6, new string[] { "Нарушен порядок согласования границ земельного участка(п.25 ч.1 ст.26)" }, null);
                Add(7, new string[] { "Земельный участок не обеспечен доступом(п.26 ч.1 ст.26)" }, null);
                Add(8, new string[] { "Нарушения, связанные с размером земельного участка, объекта капитального строительства(п.28, 30, 32, 42, 53 ч.1 ст.26)" }, null);
                Add(9, new string[] { "Нарушения изолированности, обособленности помещения(п.34 ч.1 ст.26)" }, null);
                Add(10, new string[] { "Действия в отношении земельного участка, раздел или выдел из которого невозможны(п.35 ч.1 ст.26)" }, null);
                Add(11, new string[] { "Полное или частичное совпадение местоположения помещений(п.50, 52 ч.1 ст.26)" }, null);
                Add(12, new string[] { "Документы на проверку не предоставлены" }, null);
            }
            else if (typecheck == 1)
            {
                // These three texts are ids 12, 13 and 14 in the typecheck 3 set but get ids 1 to
                // 3 here. An id therefore means different texts depending on typecheck: id 1 is
                // the document text here but the first legal ground under typecheck 3.
                Add(1, new string[] { "Документы на проверку не предоставлены" }, null);
                Add(2, new string[] { "Нарушен срок очередного повышения квалификации" }, null);
                Add(3, new string[] { "Не предоставлена(предоставлена с нарушением сроков) информация об изменении сведений о кадастровом инженере, содержащихся в реестре членов Ассоциации" }, null);
            }
        }
    }

    /// <summary>
    /// A fixed table of three program titles with ids 1, 2 and 3, filled the same way on every
    /// construction.
    /// </summary>
    public class dictProgrammPk: recArray
    {
        public dictProgrammPk()
        {
            Add(1, new string[] { "Современные технологии в области кадастровой деятельности" }, null);
            Add(2, new string[] { "Актуальные проблемы взаимодействия субъектов кадастровых отношений" }, null);
            Add(3, new string[] { "Актуальные вопросы законодательства в области кадастровой деятельности" }, null);
        }
    }
    /// <summary>
    /// One rating row for a subject, holding contract and object details, a numeric value, a date,
    /// the sender and a status. Only the status can be changed after construction.
    /// </summary>
    public class objSUBJECT_RATING
    {
	    long _id; 
        long _id_subject;
        string _num_dog;
        DateTime _date_dog;
        string _kn_obj;
        string _adr_obj;
        string _desc_rating;
        string _sender;
        int _value_rating;
        DateTime _date_rating;
        /// <summary>
        /// Changed only by Update, and only after the stored procedure has run once without
        /// throwing.
        /// </summary>
        Status_Rating _status_rating;

        public objSUBJECT_RATING(long id,long id_subject,
        string num_dog,
        DateTime date_dog,
        string kn_obj,
        string adr_obj,
        string desc_rating,
        int value_rating,
        DateTime date_rating,
        Status_Rating status_rating, 
        string sender)
        {
            _id = id;
            _id_subject = id_subject;
            _num_dog = num_dog;
            _date_dog = date_dog;
            _kn_obj = kn_obj;
            _adr_obj = adr_obj;
            _desc_rating = desc_rating;
            _value_rating = value_rating;
            _status_rating = status_rating;
            _date_rating = date_rating;
            _sender = sender;
        }

        /// <summary>
        /// Returns a List rather than an array, which is empty when the subject has no ratings.
        /// Apart from the two keys, every column goes through a NullConvertor helper.
        /// </summary>
        public static List<objSUBJECT_RATING> GetDoc(long id)
        {
            List<objSUBJECT_RATING> list = new List<objSUBJECT_RATING>();
            using (SqlConnection cn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = cn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "objSubRatingSelect";
            cmd.Parameters.Add("@ID_SUBJECT", SqlDbType.BigInt).Value = id;
            SqlDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                // The status is cast from an int, and C# accepts any integer in that cast, so a
                // stored value with no named Status_Rating member still produces an object.
                list.Add(new objSUBJECT_RATING((long)dr["id"],(long)dr["id_subject"],
                    NullConvertor.ToString(dr["num_dog"]),
                    NullConvertor.DBToDateTime(dr["date_dog"]),
                    NullConvertor.ToString(dr["kn_obj"]),
                    NullConvertor.ToString(dr["adr_obj"]),
                    NullConvertor.ToString(dr["desc_rating"]),
                    NullConvertor.DBToInt(dr["value_rating"]),
                    NullConvertor.DBToDateTime(dr["date_rating"]),
                    (Status_Rating)NullConvertor.DBToInt(dr["status_rating"]),
                        NullConvertor.ToString(dr["sender"])));
            }
            dr.Close();
            }
            return list;
        }


        public double Update(Status_Rating status_rating)
        {
            using (SqlConnection cn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = cn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "objSubRatingUpdate";
            cmd.Parameters.Add("@id", SqlDbType.BigInt).Value = this.ID;
            cmd.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = this.ID_SUBJECT;
            cmd.Parameters.Add("@status_rating", SqlDbType.Int).Value = (int)status_rating;
            // Both outputs are declared as Decimal with no value. They are read only after
            // execution and converted to double by NullConvertor.DBToDoubleZero.
            cmd.Parameters.Add("@value", SqlDbType.Decimal).Direction = ParameterDirection.Output;
            cmd.Parameters.Add("@count", SqlDbType.Decimal).Direction = ParameterDirection.Output;
            cmd.ExecuteNonQuery();
            // The field is assigned after the first ExecuteNonQuery, so if that call throws, the
            // object keeps its previous status.
            this._status_rating = status_rating;
            cmd.ExecuteNonQuery();
            
            double value=NullConvertor.DBToDoubleZero(cmd.Parameters["@value"].Value);
            double count = NullConvertor.DBToDoubleZero(cmd.Parameters["@count"].Value);
            // The guard also covers a negative count. Without it, a zero count would give a double
            // division result of NaN or infinity rather than an exception.
            if (count > 0)
                return value / count;
            else
                return 0.00;
            }
        }

        public long ID
        {
            get
            {
                return _id;
            }
        }

        public long ID_SUBJECT
        {
            get
            {
                return _id_subject;
            }
        }

        public string Num_Dog
        {
            get
            {
                return _num_dog;
            }
        }

        public DateTime Date_Dog
        {
            get
            {
                return _date_dog;
            }
        }

        public string Kn_Obj
        {
            get
            {
                return _kn_obj;
            }
        }

        public string Adr_Obj
        {
            get
            {
                return _adr_obj;
            }
        }

        public string Desc_Rating
        {
            get
            {
                return _desc_rating;
            }
        }

        public string Sender
        {
            get
            {
                return _sender;
            }
        }

        public DateTime Date_Rating
        {
            get
            {
                return _date_rating;
            }
        }

        public int Value_Rating
        {
            get
            {
                return _value_rating;
            }
        }

        public Status_Rating Status_Rating
        {
            get
            {
                return _status_rating;
            }
        }
    }
}
