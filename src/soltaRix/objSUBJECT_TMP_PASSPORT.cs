/*
 * Reads, inserts and updates dated versions of a subject's identity-document record through stored
 * procedures, and each call passes type_pass 1. The four static readers map rows the same way,
 * sort them by DATE_PRAV and then STATUS_PRAV with this class as the comparer, and return arrays.
 * Add builds its result from the arguments plus the key the procedure returns, while Update writes
 * first and then changes the fields. Each database method gets its own connection from
 * Connections.GetNewConnectionDATA inside a using block, so no connection is shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;


namespace soltaRix
{
    /// <summary>
    /// A dated historical version of a subject's document record; also serves as the comparer that
    /// orders such versions.
    /// </summary>
    public class objSUBJECT_TMP_PASSPORT : IComparer<objSUBJECT_TMP_PASSPORT>
    {
        long _id_pass;
        long _id_subject;        
        /// <summary>
        /// Exposed as ID_TMP; the copying constructor leaves it at 0.
        /// </summary>
        long _id_subject_tmp;
        /// <summary>
        /// Primary sort key in Compare; STATUS_PRAV below breaks ties.
        /// </summary>
        DateTime _date_prav;
        long _status_prav;
        string _num_pass;
        DateTime _date_pass;
        string _org_pass;
        string _code_pass;
        DateTime _bird_day;
        string _adres_bird;
        string _adres;

        /// <summary>
        /// Parameter order differs from the field order: id_subject_tmp, date_prav and status_prav
        /// come before id_subject, and every reader and Add in this class passes them in that
        /// order, so a caller must not follow the field list.
        /// </summary>
        public objSUBJECT_TMP_PASSPORT(long id_pass, long id_subject_tmp, DateTime date_prav, long status_prav, long id_subject, string num_pass, DateTime date_pass, string org_pass, string code_pass, DateTime bird_day, string adres_bird, string adres)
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
            _id_subject_tmp = id_subject_tmp;
            _date_prav = date_prav;
            _status_prav = status_prav;
        }
        /// <summary>
        /// Copies only the document fields of a current record; ids, DATE_PRAV and STATUS_PRAV stay
        /// at their defaults (0 and DateTime.MinValue).
        /// </summary>
        public objSUBJECT_TMP_PASSPORT(objSUBJECT_PASSPORT p)
        {
            // A null p throws NullReferenceException here, before any field is set.
            _num_pass = p.NUM_PASS;
            _date_pass = p.DATE_PASS;
            _org_pass = p.ORG_PASS;
            _code_pass = p.CODE_PASS;
            _bird_day = p.BIRD_DAY;
            _adres_bird = p.ADRES_BIRD;
            _adres = p.ADRES;
        }

        /// <summary>
        /// Orders by DATE_PRAV ascending and, for equal dates, by STATUS_PRAV ascending. Items with
        /// the same date and status compare equal, and List.Sort is not stable, so their relative
        /// order is not fixed.
        /// </summary>
        int IComparer<objSUBJECT_TMP_PASSPORT>.Compare(objSUBJECT_TMP_PASSPORT oii1, objSUBJECT_TMP_PASSPORT oii2)
        {
            // The dates are compared as whole DateTime values, time of day included. Example: two
            // versions on the same day with statuses 2 and 1 order as 1, 2; versions on different
            // days order by date whatever their status. A null argument throws.
            if (oii1.DATE_PRAV == oii2.DATE_PRAV)
                return oii1.STATUS_PRAV.CompareTo(oii2.STATUS_PRAV);
            else
                return oii1.DATE_PRAV.CompareTo(oii2.DATE_PRAV);
        }

        /// <summary>
        /// Same caption rule as objSUBJECT_PASSPORT.GetValue: an empty value drops its caption.
        /// </summary>
        public string GetValue(string cap, string val)
        {
            // Example: cap " кем выдан: " with val "X" gives " кем выдан: X"; with val "" it gives
            // "", so the leading space goes too.
            return (val != string.Empty) ? cap + val : string.Empty;
        }
        /// <summary>
        /// Returns every stored version for the subject, sorted by date and status; with no rows
        /// the result is an empty array, never null.
        /// </summary>
        public static objSUBJECT_TMP_PASSPORT[] GetPassportBySub(long id)
        {
            // The rows collect in a list because their count is unknown until the reader ends; the
            // list is turned into an array at the end.
            List<objSUBJECT_TMP_PASSPORT> res = new List<objSUBJECT_TMP_PASSPORT>();
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
                SqlCommand comm = conn.CreateCommand();
                comm.CommandType = CommandType.StoredProcedure;
                comm.CommandText = "objSubTmpPassSelect";
                comm.Parameters.Add("@ID_SUBJECT", SqlDbType.BigInt).Value = id;
                comm.Parameters.Add("@type_pass", SqlDbType.Int).Value = 1;

                // The reader is closed explicitly after the loop; if a cast inside the loop
                // throws, that Close is skipped, but leaving the using block still disposes the
                // connection.
                SqlDataReader reader = comm.ExecuteReader();
                while (reader.Read())
                {
                    // The (long) casts need non-null integer id and status columns, or they throw
                    // InvalidCastException. The text columns go through ToString, so a DBNull
                    // becomes an empty string that GetValue then drops. bird_day is turned into a
                    // string before NullConvertor.DBToDateTime, unlike date_prav and date_pass.
                    res.Add(new objSUBJECT_TMP_PASSPORT((long)reader["id_pass"], (long)reader["Id_subject_tmp"], NullConvertor.DBToDateTime(reader["date_prav"]),
                        (long)reader["status_prav"], (long)reader["id_subject"], reader["num_pass"].ToString(), NullConvertor.DBToDateTime(reader["date_pass"]),
                        reader["org_pass"].ToString(), reader["code_pass"].ToString(), NullConvertor.DBToDateTime(reader["bird_day"].ToString()),
                        reader["adres_bird"].ToString(), reader["adres"].ToString()));
                }
                reader.Close();
            }
            // Any element can act as the comparer because Compare reads no instance state; res[0]
            // is used only when the list is non-empty.
            if (res.Count > 1) res.Sort(res[0]);
            // The caller gets the sorted array, and later changes to it do not touch res.
            return res.ToArray();
        }
        /// <summary>
        /// Same row mapping and ordering as GetPassportBySub, read through the report procedure.
        /// </summary>
        public static objSUBJECT_TMP_PASSPORT[] GetPassportBySubOtchet(long id)
        {
            List<objSUBJECT_TMP_PASSPORT> res = new List<objSUBJECT_TMP_PASSPORT>();
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
                SqlCommand comm = conn.CreateCommand();
                comm.CommandType = CommandType.StoredProcedure;
                // Only the procedure name differs from GetPassportBySub: the parameters, the
                // column mapping and the sort are the same.
                comm.CommandText = "objSubTmpPassSelectOtchet";
                comm.Parameters.Add("@ID_SUBJECT", SqlDbType.BigInt).Value = id;
                comm.Parameters.Add("@type_pass", SqlDbType.Int).Value = 1;

                SqlDataReader reader = comm.ExecuteReader();
                while (reader.Read())
                {
                    res.Add(new objSUBJECT_TMP_PASSPORT((long)reader["id_pass"], (long)reader["Id_subject_tmp"], NullConvertor.DBToDateTime(reader["date_prav"]),
                        (long)reader["status_prav"], (long)reader["id_subject"], reader["num_pass"].ToString(), NullConvertor.DBToDateTime(reader["date_pass"]),
                        reader["org_pass"].ToString(), reader["code_pass"].ToString(), NullConvertor.DBToDateTime(reader["bird_day"].ToString()),
                        reader["adres_bird"].ToString(), reader["adres"].ToString()));
                }
                reader.Close();
            }
            // With zero or one row, Sort is skipped, and with zero rows res[0] does not exist.
            if (res.Count > 1) res.Sort(res[0]);
            return res.ToArray();
        }
        /// <summary>
        /// Only the date part of date_prav is sent, so a time of day on the argument does not
        /// change which rows are selected.
        /// </summary>
        public static objSUBJECT_TMP_PASSPORT[] GetPassportBySubOutMain(long id, DateTime date_prav)
        {
            List<objSUBJECT_TMP_PASSPORT> res = new List<objSUBJECT_TMP_PASSPORT>();
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
                SqlCommand comm = conn.CreateCommand();
                comm.CommandType = CommandType.StoredProcedure;
                // This reader differs from GetPassportBySub in its procedure and in the extra
                // @date_prav filter.
                comm.CommandText = "objSubTmpPassSelectOutMain";
                comm.Parameters.Add("@ID_SUBJECT", SqlDbType.BigInt).Value = id;
                comm.Parameters.Add("@type_pass", SqlDbType.Int).Value = 1;
                // Sent as SqlDbType.Date; date_prav.Date drops the time before it is sent.
                comm.Parameters.Add("@date_prav", SqlDbType.Date).Value = date_prav.Date;

                SqlDataReader reader = comm.ExecuteReader();
                while (reader.Read())
                {
                    res.Add(new objSUBJECT_TMP_PASSPORT((long)reader["id_pass"], (long)reader["Id_subject_tmp"], NullConvertor.DBToDateTime(reader["date_prav"]),
                        (long)reader["status_prav"], (long)reader["id_subject"], reader["num_pass"].ToString(), NullConvertor.DBToDateTime(reader["date_pass"]),
                        reader["org_pass"].ToString(), reader["code_pass"].ToString(), NullConvertor.DBToDateTime(reader["bird_day"].ToString()),
                        reader["adres_bird"].ToString(), reader["adres"].ToString()));
                }
                reader.Close();
            }
            if (res.Count > 1) res.Sort(res[0]);
            return res.ToArray();
        }
        /// <summary>
        /// Same shape as GetPassportBySubOutMain, through the procedure for the user-side
        /// selection.
        /// </summary>
        public static objSUBJECT_TMP_PASSPORT[] GetPassportBySubOutUser(long id, DateTime date_prav)
        {
            List<objSUBJECT_TMP_PASSPORT> res = new List<objSUBJECT_TMP_PASSPORT>();
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
                SqlCommand comm = conn.CreateCommand();
                comm.CommandType = CommandType.StoredProcedure;
                // Same parameters as GetPassportBySubOutMain; only the procedure name differs.
                comm.CommandText = "objSubTmpPassSelectOutUser";
                comm.Parameters.Add("@ID_SUBJECT", SqlDbType.BigInt).Value = id;
                comm.Parameters.Add("@type_pass", SqlDbType.Int).Value = 1;
                comm.Parameters.Add("@date_prav", SqlDbType.Date).Value = date_prav.Date;

                SqlDataReader reader = comm.ExecuteReader();
                while (reader.Read())
                {
                    res.Add(new objSUBJECT_TMP_PASSPORT((long)reader["id_pass"], (long)reader["Id_subject_tmp"], NullConvertor.DBToDateTime(reader["date_prav"]),
                        (long)reader["status_prav"], (long)reader["id_subject"], reader["num_pass"].ToString(), NullConvertor.DBToDateTime(reader["date_pass"]),
                        reader["org_pass"].ToString(), reader["code_pass"].ToString(), NullConvertor.DBToDateTime(reader["bird_day"].ToString()),
                        reader["adres_bird"].ToString(), reader["adres"].ToString()));
                }
                reader.Close();
            }
            // Rows come back in the same date-then-status order as in the other readers.
            if (res.Count > 1) res.Sort(res[0]);
            return res.ToArray();
        }
        /// <summary>
        /// Inserts a version; status_prav goes through NullConvertor.IntIdToDB before it is sent,
        /// while the returned object keeps the raw status_prav.
        /// </summary>
        public static objSUBJECT_TMP_PASSPORT Add(DateTime date_prav, long status_prav, long id_subject_tmp, long id_subject, string num_pass, DateTime date_pass, string org_pass, string code_pass, DateTime bird_day, string adres_bird, string adres)
        {
            // Here the command also sits in a using block, so it is disposed together with the
            // connection once the result is built.
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            using (SqlCommand comm = conn.CreateCommand())
            {
                comm.CommandType = CommandType.StoredProcedure;
                comm.CommandText = "objSubTmpPassAdd";
                comm.Parameters.Add("@id_subject_tmp", SqlDbType.BigInt).Value = id_subject_tmp;
                comm.Parameters.Add("@date_prav", SqlDbType.Date).Value = date_prav;
                comm.Parameters.Add("@status_prav", SqlDbType.BigInt).Value = NullConvertor.IntIdToDB(status_prav);
                comm.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id_subject;
                comm.Parameters.Add("@type_pass", SqlDbType.Int).Value = 1;
                comm.Parameters.Add("@num_pass", SqlDbType.NVarChar).Value = num_pass;
                comm.Parameters.Add("@date_pass", SqlDbType.Date).Value = date_pass;
                comm.Parameters.Add("@org_pass", SqlDbType.NVarChar).Value = org_pass;
                comm.Parameters.Add("@code_pass", SqlDbType.NVarChar).Value = code_pass;
                comm.Parameters.Add("@bird_day", SqlDbType.Date).Value = bird_day;
                comm.Parameters.Add("@adres_bird", SqlDbType.NVarChar).Value = adres_bird;
                comm.Parameters.Add("@adres", SqlDbType.NVarChar).Value = adres;
                // The output parameter has no value until ExecuteNonQuery returns, so the result
                // object is built only after the call.
                comm.Parameters.Add("@id_pass", SqlDbType.BigInt).Direction = ParameterDirection.Output;

                comm.ExecuteNonQuery();
                // As in objSUBJECT_PASSPORT.Add, the cast assumes the procedure always fills @id_pass.
                objSUBJECT_TMP_PASSPORT res = new objSUBJECT_TMP_PASSPORT((long)comm.Parameters["@id_pass"].Value, id_subject_tmp, date_prav, status_prav, id_subject, num_pass, date_pass, org_pass, code_pass, bird_day, adres_bird, adres);
                return res;
            }
        }
        /// <summary>
        /// Fields change only after the write succeeds. The new id_subject_tmp is sent to the
        /// database but _id_subject_tmp is not reassigned, so ID_TMP keeps the old value until the
        /// record is reloaded.
        /// </summary>
        public void Update(DateTime date_prav, long status_prav, long id_subject_tmp, long id_subject, string num_pass, DateTime date_pass, string org_pass, string code_pass, DateTime bird_day, string adres_bird, string adres)
        {
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
                SqlCommand comm = conn.CreateCommand();
                comm.CommandType = CommandType.StoredProcedure;
                comm.CommandText = "objSubTmpPassUpdate";
                // The row is found by this object's own ID, so an object made by the copying
                // constructor targets id_pass 0.
                comm.Parameters.Add("@id_pass", SqlDbType.BigInt).Value = ID;
                comm.Parameters.Add("@id_subject_tmp", SqlDbType.BigInt).Value = id_subject_tmp;
                comm.Parameters.Add("@date_prav", SqlDbType.Date).Value = date_prav;
                // status_prav is converted for the database as in Add, while _status_prav below
                // keeps the raw value.
                comm.Parameters.Add("@status_prav", SqlDbType.BigInt).Value = NullConvertor.IntIdToDB(status_prav);
                comm.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id_subject;
                comm.Parameters.Add("@type_pass", SqlDbType.Int).Value = 1;
                comm.Parameters.Add("@num_pass", SqlDbType.NVarChar).Value = num_pass;
                comm.Parameters.Add("@date_pass", SqlDbType.Date).Value = date_pass;
                comm.Parameters.Add("@org_pass", SqlDbType.NVarChar).Value = org_pass;
                comm.Parameters.Add("@code_pass", SqlDbType.NVarChar).Value = code_pass;
                comm.Parameters.Add("@bird_day", SqlDbType.Date).Value = bird_day;
                comm.Parameters.Add("@adres_bird", SqlDbType.NVarChar).Value = adres_bird;
                comm.Parameters.Add("@adres", SqlDbType.NVarChar).Value = adres;

                // If this throws, nothing below runs and every field keeps its old value.
                comm.ExecuteNonQuery();
            }
            // id_subject is reassigned, so this call can move the version to another subject,
            // while ID stays the same.
            _id_subject = id_subject;
            _num_pass = num_pass;
            _date_pass = date_pass;
            _org_pass = org_pass;
            _code_pass = code_pass;
            _bird_day = bird_day;
            _adres_bird = adres_bird;
            _adres = adres;
            // The sort keys DATE_PRAV and STATUS_PRAV change here, so an array already sorted is
            // no longer ordered until it is reloaded or sorted again.
            _date_prav = date_prav;
            _status_prav = status_prav;
        }

        /// <summary>
        /// Read-only; reflects what the constructor received, even after Update sends a new
        /// id_subject_tmp.
        /// </summary>
        public long ID_TMP
        {
            get
            {
                return _id_subject_tmp;
            }
        }
        /// <summary>
        /// Read-only; only the constructor and Update change it, and Compare reads it as the first
        /// sort key.
        /// </summary>
        public DateTime DATE_PRAV
        {
            get
            {
                return _date_prav;
            }
        }
        /// <summary>
        /// Read-only; used by Compare only when two DATE_PRAV values are equal.
        /// </summary>
        public long STATUS_PRAV
        {
            get
            {
                return _status_prav;
            }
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
        /// <summary>
        /// The setters change only this object. The class has no parameterless Update, so a value
        /// set here reaches the database only when it is passed again as an argument to Update.
        /// </summary>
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
        /// Built by the same rule as objSUBJECT_PASSPORT.TEXT. Example: with NUM_PASS empty,
        /// CODE_PASS "X" and a date that DTtoSTR turns into empty text, the result starts with "
        /// код подразделения: X", leading space included.
        /// </summary>
        public string TEXT
        {
            get
            {
                return GetValue("номер: ", NUM_PASS) + GetValue(" дата выдачи: ", NullConvertor.DTtoSTR(DATE_PASS)) + GetValue(" код подразделения: ", CODE_PASS) + GetValue(" кем выдан: ", ORG_PASS);
            }
        }
    }
}
