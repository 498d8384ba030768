/*
 * Maps rows from the objPeriod stored procedures to named date ranges and adds, updates and
 * deletes them, with a fresh connection for each call. GetPeriodNow loads every period and picks
 * one in memory, while GetPeriod(long) asks the database for a single key. IS_USE is the shared
 * test for whether a date lies inside a range. Update keeps the object in step with what was
 * written. Add returns an object built from its arguments and the generated key.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using alvaVel;

namespace soltaRix
{
    public class objPERIOD
    {
        private long _id_period;
        private string _period;
        private DateTime _begin;
        private DateTime _end;

        public objPERIOD(long id_period, string period, DateTime begin, DateTime end)
        {
            _id_period = id_period;
            _period = period;
            _begin = begin;
            _end = end;
        }
        /// <summary>
        /// Returns the period name, so a period shows that text wherever it is converted to a
        /// string.
        /// </summary>
        public override string ToString()
        {
            return _period;
        }

        /// <summary>
        /// Loads every period in procedure order and disposes the command and reader as well as the
        /// connection. No rows gives an empty array.
        /// </summary>
        public static objPERIOD[] GetPeriod() 
        {
            List<objPERIOD> list = new List<objPERIOD>();
            // No Open call is made, so ExecuteReader relies on GetNewConnectionDATA returning a
            // connection that is already open.
            using (SqlConnection Conn = Connections.GetNewConnectionDATA())
            using (SqlCommand Cmd = Conn.CreateCommand())
            {
                Cmd.CommandType = System.Data.CommandType.StoredProcedure;
                Cmd.CommandText = "objPeriodSelect";
                using (SqlDataReader Rdr = Cmd.ExecuteReader())
                {
                    while (Rdr.Read()) 
                    {
                        // begin_date and end_date go through NullConvertor.DBToDateTime, while
                        // id_period must be a non-null bigint for the direct cast.
                        list.Add(new objPERIOD((long)Rdr["id_period"], Rdr["period"].ToString(),
                            NullConvertor.DBToDateTime(Rdr["begin_date"]), NullConvertor.DBToDateTime(Rdr["end_date"])));     
                    }
                    Rdr.Close();
                }
            }
            
            return list.ToArray();
        }

        /// <summary>
        /// Scans all periods and returns the one that contains today, or null when
        /// none does.
        /// </summary>
        public static objPERIOD GetPeriodNow()
        {
            // Every row is read even after a match, so when periods overlap today the last one the
            // procedure returns wins.
            objPERIOD retVal = null;
            using (SqlConnection Conn = Connections.GetNewConnectionDATA())
            {
                SqlCommand Cmd = Conn.CreateCommand();
                Cmd.CommandType = System.Data.CommandType.StoredProcedure;
                Cmd.CommandText = "objPeriodSelect";
                SqlDataReader Rdr = Cmd.ExecuteReader();
                while (Rdr.Read())
                {
                    objPERIOD p = new objPERIOD((long)Rdr["id_period"], Rdr["period"].ToString(),
                        NullConvertor.DBToDateTime(Rdr["begin_date"]), NullConvertor.DBToDateTime(Rdr["end_date"]));
                    // DateTime.Today has no time part, so a period counts when today lies between
                    // its dates, with both ends included.
                    if (p.IS_USE(DateTime.Today)) retVal = p;
                }
                Rdr.Close();
            }

            return retVal;
        }
        /// <summary>
        /// Asks objPeriodSelectByID for one key. If several rows come back the last is kept; if
        /// none do the result is null.
        /// </summary>
        public static objPERIOD GetPeriod(long id)
        {
            objPERIOD retVal = null;
            using (SqlConnection Conn = Connections.GetNewConnectionDATA())
            {
                SqlCommand Cmd = Conn.CreateCommand();
                Cmd.CommandType = System.Data.CommandType.StoredProcedure;
                Cmd.CommandText = "objPeriodSelectByID";
                Cmd.Parameters.Add("@ID_PERIOD", System.Data.SqlDbType.BigInt).Value = id;
                SqlDataReader Rdr = Cmd.ExecuteReader();
                while (Rdr.Read())
                {
                    retVal = new objPERIOD((long)Rdr["id_period"], Rdr["period"].ToString(),
                        NullConvertor.DBToDateTime(Rdr["begin_date"]), NullConvertor.DBToDateTime(Rdr["end_date"]));
                }
                Rdr.Close();
            }

            return retVal;
        }

        /// <summary>
        /// Always returns true. Failures surface as exceptions from ExecuteNonQuery, and the
        /// object's fields stay as they were.
        /// </summary>
        public bool Delete()
        {
            using (SqlConnection Conn = Connections.GetNewConnectionDATA())
            using (SqlCommand Cmd = Conn.CreateCommand())
            {
                Cmd.CommandType = System.Data.CommandType.StoredProcedure;
                Cmd.CommandText = "objPeriodDelete";
                Cmd.Parameters.Add("@ID_period", System.Data.SqlDbType.BigInt).Value = this.ID_PERIOD;
                Cmd.ExecuteNonQuery();
            }
            return true;
        }

        public static objPERIOD Add(string period, DateTime begin, DateTime end)
        {
            using (SqlConnection Conn = Connections.GetNewConnectionDATA())
            {
                SqlCommand Cmd = Conn.CreateCommand();
                Cmd.CommandType = System.Data.CommandType.StoredProcedure;
                Cmd.CommandText = "objPeriodAdd";
                Cmd.Parameters.Add("@period", System.Data.SqlDbType.NVarChar).Value = period;
                // SqlDbType.Date sends only the calendar date, but the returned object keeps begin
                // and end as passed, including any time of day.
                Cmd.Parameters.Add("@begin_date", System.Data.SqlDbType.Date).Value = begin;
                Cmd.Parameters.Add("@end_date", System.Data.SqlDbType.Date).Value = end;
                Cmd.Parameters.Add("@id_period", System.Data.SqlDbType.BigInt).Direction = System.Data.ParameterDirection.Output;
                Cmd.ExecuteNonQuery();
                objPERIOD ret = new objPERIOD((long)Cmd.Parameters["@id_period"].Value,
                            period, begin, end);
                return ret;
            }
        }

        /// <summary>
        /// Sends the new values for this ID and only then updates the fields, so a failed call
        /// leaves the object unchanged.
        /// </summary>
        public void Update(string period, DateTime begin, DateTime end)
        {
            using (SqlConnection Conn = Connections.GetNewConnectionDATA())
            {
                SqlCommand Cmd = Conn.CreateCommand();
                Cmd.CommandType = System.Data.CommandType.StoredProcedure;
                Cmd.CommandText = "objPeriodUpdate";
                Cmd.Parameters.Add("@id_period", System.Data.SqlDbType.BigInt).Value = this.ID_PERIOD;
                Cmd.Parameters.Add("@period", System.Data.SqlDbType.NVarChar).Value = period;
                Cmd.Parameters.Add("@begin_date", System.Data.SqlDbType.Date).Value = begin;
                Cmd.Parameters.Add("@end_date", System.Data.SqlDbType.Date).Value = end;
                Cmd.ExecuteNonQuery();
            }
            _period = period;
            _begin = begin;
            _end = end;
        }

        public long ID_PERIOD
        {
            get { return _id_period; }
        }
        public string PERIOD
        {
            get { return _period; }
            set { _period = value; }
        }

        public DateTime BEGIN_DATE
        {
            get { return _begin; }
            set { _begin = value; }
        }
        public DateTime END_DATE
        {
            get { return _end; }
            set { _end = value; }
        }

        /// <summary>
        /// Inclusive at both ends. Suppose BEGIN_DATE and END_DATE are both midnight of the same
        /// day: that midnight matches, but any later time that day is past END_DATE and does not.
        /// The single &amp; evaluates both comparisons, which does not change the result.
        /// </summary>
        public bool IS_USE(DateTime value)
        {
            return this.END_DATE >= value & this.BEGIN_DATE <= value;
        }

    }
}
