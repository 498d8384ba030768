/*
 * Maps news items to and from stored procedures on the data connection. The two static readers
 * build objNews instances from result rows, Add inserts a row and builds an instance from the id
 * the procedure returns, and Delete and Update act on the row named by the instance's own id. Each
 * call opens its own connection through Connections.GetNewConnectionDATA and disposes it before
 * returning, so no connection is shared between calls. Outside code can only read an instance, and
 * only Update changes its fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;

namespace soltaRix
{
    public class objNews
    {
        private long _id_news;
        private DateTime _start_news;
        private DateTime _stop_news;
        private string _text_news;

        /// <summary>
        /// Plain field assignment with no checks; instances come either from reader rows or from
        /// Add's output id.
        /// </summary>
        public objNews(long id_news, DateTime start_news, DateTime stop_news, string text_news)
        {
            _id_news = id_news;
            _start_news = start_news;
            _stop_news = stop_news;
            _text_news = text_news;
        }

        public override string ToString()
        {
            // Only the text is shown, with no dates or id, and a null text gives null.
            return _text_news;
        }

        /// <summary>
        /// Dates are read through NullConvertor, so a NULL start or stop becomes whatever value
        /// DBToDateTime gives for it.
        /// </summary>
        public static List<objNews> GetNews()
        {
            List<objNews> out_tb = new List<objNews>();

            // A fresh connection per call, disposed at the end of the using block even when an
            // exception is thrown. No Open is called here, so the command relies on the connection
            // already being open.
            using (SqlConnection sqlconndata = Connections.GetNewConnectionDATA())
            {
                SqlCommand delcmd = sqlconndata.CreateCommand();
                delcmd.CommandType = CommandType.StoredProcedure;
                delcmd.CommandText = "objNewsSelect";

                // The using block disposes the reader, so the explicit Close below only closes it
                // earlier. Rows are taken in the order the procedure returns them.
                using (SqlDataReader myReader = delcmd.ExecuteReader())
                {
                    while (myReader.Read())
                    {
                        // The (long) unbox throws InvalidCastException unless id_news comes back
                        // as a non-NULL bigint. text_news goes through ToString, so a NULL text
                        // becomes an empty string.
                        out_tb.Add(
                            new objNews(
                                (long)myReader["id_news"],
                                NullConvertor.DBToDateTime(myReader["start_news"]),
                                NullConvertor.DBToDateTime(myReader["stop_news"]),
                                myReader["text_news"].ToString()
                            ));
                    }

                    myReader.Close();
                }
            }
            // An empty list, not null, when the procedure returns no rows.
            return out_tb;
        }


        /// <summary>
        /// Returns null when no news item matches the id; with several rows the last one is kept.
        /// </summary>
        public static objNews GetNews(long id)
        {
            // Stays null unless at least one row is read.
            objNews out_tb = null;

            using (SqlConnection sqlconndata = Connections.GetNewConnectionDATA())
            {
                SqlCommand delcmd = sqlconndata.CreateCommand();
                delcmd.CommandType = CommandType.StoredProcedure;
                delcmd.CommandText = "tbNewsSelectId";
                // The id is sent as bigint to match the long key.
                delcmd.Parameters.Add("@id_news", SqlDbType.BigInt).Value = id;

                using (SqlDataReader myReader = delcmd.ExecuteReader())
                {
                    while (myReader.Read())
                    {
                        // Each row overwrites the previous one, so only the last row survives.
                        out_tb = new objNews(
                            (long)myReader["id_news"],
                            NullConvertor.DBToDateTime(myReader["start_news"]),
                            NullConvertor.DBToDateTime(myReader["stop_news"]),
                            myReader["text_news"].ToString()
                        );

                    }

                    myReader.Close();
                }
            }

            return out_tb;
        }

        /// <summary>
        /// Returns true whenever no exception is thrown.
        /// </summary>
        public bool Delete()
        {
            using (SqlConnection sqlconndata = Connections.GetNewConnectionDATA())
            {
                SqlCommand delcmd = sqlconndata.CreateCommand();
                delcmd.CommandType = CommandType.StoredProcedure;
                delcmd.CommandText = "objNewsDelete";

                // The row is chosen by this instance's id, and the instance keeps its fields, so
                // it can still be read after the call.
                delcmd.Parameters.Add("@id_news", SqlDbType.BigInt).Value = _id_news;

                delcmd.ExecuteNonQuery();
            }

            return true;
        }

        /// <summary>
        /// Both dates go as SqlDbType.Date, so the time part is dropped in the database, while the
        /// returned object keeps the full DateTime passed in.
        /// </summary>
        public static objNews Add(DateTime start_news, DateTime stop_news, string text_news)
        {
            using (SqlConnection sqlconndata = Connections.GetNewConnectionDATA())
            {
                SqlCommand delcmd = sqlconndata.CreateCommand();
                delcmd.CommandType = CommandType.StoredProcedure;
                delcmd.CommandText = "objNewsAdd";

                delcmd.Parameters.Add("@start_news", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(start_news);
                delcmd.Parameters.Add("@stop_news", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(stop_news);
                delcmd.Parameters.Add("@text_news", SqlDbType.NVarChar).Value = text_news;
                // The procedure fills this output parameter. It is read after ExecuteNonQuery, and
                // the (long) cast throws if it comes back as DBNull.
                delcmd.Parameters.Add("@id_news", SqlDbType.BigInt).Direction = System.Data.ParameterDirection.Output;

                delcmd.ExecuteNonQuery();

                // Built from the caller's values rather than re-read, so whatever the procedure
                // stores differently is not reflected here.
                objNews out_tb = new objNews((long)delcmd.Parameters["@id_news"].Value, start_news, stop_news, text_news);

                // Returning from inside the using block still disposes the connection.
                return out_tb;
            }
        }

        /// <summary>
        /// As in Add, the stored dates lose their time part but the fields keep it until the item
        /// is loaded again.
        /// </summary>
        public void Update(DateTime start_news, DateTime stop_news, string text_news)
        {
            using (SqlConnection sqlconndata = Connections.GetNewConnectionDATA())
            {
                SqlCommand delcmd = sqlconndata.CreateCommand();
                delcmd.CommandType = CommandType.StoredProcedure;
                delcmd.CommandText = "objNewsUpdate";

                // All three values are sent on every call, so a field that should stay the same
                // must be passed with its current value.
                delcmd.Parameters.Add("@id_news", SqlDbType.BigInt).Value = _id_news; 
                delcmd.Parameters.Add("@start_news", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(start_news);
                delcmd.Parameters.Add("@stop_news", SqlDbType.Date).Value = NullConvertor.DateTimeToDB(stop_news);
                delcmd.Parameters.Add("@text_news", SqlDbType.NVarChar).Value = text_news;

                delcmd.ExecuteNonQuery();
            }

            // These assignments come after the using block, so an exception from ExecuteNonQuery
            // leaves the fields unchanged.
            _start_news = start_news;
            _stop_news = stop_news;
            _text_news = text_news;
        }

        /// <summary>
        /// The properties have no setters, so outside code changes an item only through Update.
        /// </summary>
        public long ID_News
        {
            get { return _id_news; }
        }

        public DateTime START_NEWS
        {
            get { return _start_news; }
        }

        public DateTime STOP_NEWS
        {
            get { return _stop_news; }
        }

        public string TEXT_NEWS
        {
            get { return _text_news; }
        }
    }
}
