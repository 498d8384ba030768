/*
 * Loads, creates, changes and deletes voting sessions in the database. Each call gets a new
 * connection from Connections.GetNewConnectionDATA inside a using block and runs one stored
 * procedure. The three readers build objects from the same nine columns in the same way, so a
 * column renamed in the procedures must be changed in all three. Add returns the object with the
 * key the server assigned, and Delete and both Update methods then use that key. The object caches
 * its values: Update overwrites the cache only after the server call succeeds, and changes made
 * elsewhere are not seen until the session is read again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace soltaRix
{
/// <summary>
/// One voting session with its number, name, date, status, texts and video references, read and
/// written through the dgVote stored procedures.
/// </summary>
public class dgVote
    {
        private Int64 _id_vote;
        private string _wait_text;
        private string _reg_text;
        private string _name_vote;
        private string _num_vote;
        private string _video_vote;
        private string _video_wait;
        private DateTime _date_vote;
        /// <summary>
        /// Held as the enum but stored in the database as an int; the readers cast the stored
        /// number back, and a number with no named member still casts without error.
        /// </summary>
        private VoteStatus _status_vote;

        /// <summary>
        /// Stores the values as given and checks none of them; the parameter order after the id
        /// matches Add and Update, with video_wait last.
        /// </summary>
        public dgVote(
            Int64 id_vote,
            string name_vote,
            string num_vote,
            DateTime date_vote,       
            VoteStatus status_vote,
            string video_vote,
            string wait_text,
            string reg_text,
            string video_wait)
        {
            _id_vote = id_vote;
            _name_vote = name_vote;
            _num_vote = num_vote;
            _date_vote = date_vote;
            _status_vote = status_vote;
            _video_vote = video_vote;
            _video_wait = video_wait;
            _wait_text = wait_text;
            _reg_text = reg_text;
        }

        /// <summary>
        /// The display text is the number and the name joined by a space, for use in lists and
        /// combo boxes.
        /// </summary>
        public override string ToString()
        {
            // With number "3" and name "Budget" this yields "3 Budget"; a null part is
            // concatenated as empty, so a missing number leaves a leading space.
            return _num_vote + " " + _name_vote;
        }

        /// <summary>
        /// Returns every session the dgVoteSelect procedure yields, in the order it yields them, as
        /// a new array; no rows gives an empty array, never null.
        /// </summary>
        public static dgVote[] GetVotes()
        {
            // Rows are gathered in a list because their count is not known until the reader
            // finishes.
            List<dgVote> rc = new List<dgVote>();
            // создаем подключение
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dgVoteSelect";
            // The reader is read to the end and closed before the using block disposes the
            // connection.
            SqlDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                // reader[...] gives DBNull for a SQL NULL, and ToString turns that into an empty
                // string, so the text properties are never null after a read. The (Int64) unboxing
                // cast needs a non-null bigint id and throws otherwise.
                rc.Add(new dgVote(
                    (Int64)reader["id_vote"],
                    reader["name_vote"].ToString(),
                    reader["num_vote"].ToString(),
                    NullConvertor.DBToDateTime(reader["date_vote"]),
                    (VoteStatus)(NullConvertor.DBToInt(reader["status_vote"])),
                    reader["video_vote"].ToString(),
                    reader["wait_text"].ToString(),
                    reader["reg_text"].ToString(),
                    reader["video_wait"].ToString()
                    ));
            }
            reader.Close();
            return rc.ToArray();
            }
        }


        /// <summary>
        /// Uses the same column mapping as GetVotes(), but the server filters the rows by status.
        /// </summary>
        public static dgVote[] GetVotes(VoteStatus status_vote)
        {
            List<dgVote> rc = new List<dgVote>();
            // создаем подключение
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dgVoteSelectStatus";
            // Only sessions stored with this status are returned, and an empty array comes back
            // when there are none.
            cmd.Parameters.Add("@status_vote", SqlDbType.Int).Value = status_vote;
            SqlDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                rc.Add(new dgVote(
                    (Int64)reader["id_vote"],
                    reader["name_vote"].ToString(),
                    reader["num_vote"].ToString(),
                    NullConvertor.DBToDateTime(reader["date_vote"]),
                    (VoteStatus)(NullConvertor.DBToInt(reader["status_vote"])),
                    reader["video_vote"].ToString(),
                    reader["wait_text"].ToString(),
                    reader["reg_text"].ToString(),
                    reader["video_wait"].ToString()
                    ));
            }
            reader.Close();
            return rc.ToArray();
            }
        }

        /// <summary>
        /// Returns null when no row has this id. If several rows come back, the last one wins.
        /// </summary>
        public static dgVote GetVote(Int64 id)
        {
            dgVote rc = null;
            // создаем подключение
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dgVoteSelectId";
            cmd.Parameters.Add("@id_vote", SqlDbType.BigInt).Value = id;
            SqlDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                rc = new dgVote(
                    (Int64)reader["id_vote"],
                    reader["name_vote"].ToString(),
                    reader["num_vote"].ToString(),
                    NullConvertor.DBToDateTime(reader["date_vote"]),
                    (VoteStatus)(NullConvertor.DBToInt(reader["status_vote"])),
                    reader["video_vote"].ToString(),
                    reader["wait_text"].ToString(),
                    reader["reg_text"].ToString(),
                    reader["video_wait"].ToString()
                    );
            }
            reader.Close();
            return rc;
            }
        }


        /// <summary>
        /// Removes the row for this object's key through dgVoteDelete. It returns true whenever
        /// ExecuteNonQuery returns, whether or not a row matched; an error surfaces as an exception
        /// instead. The object keeps its values afterwards.
        /// </summary>
        public bool Delete()
        {
            // создаем подключение
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dgVoteDelete";
            cmd.Parameters.Add("@id_vote", SqlDbType.BigInt).Value = ID_VOTE;
            cmd.ExecuteNonQuery();
            return true;
            }
        }

        /// <summary>
        /// Inserts a session through dgVoteAdd and returns an object carrying the given values and
        /// the key set by the server, so the result can be updated or deleted straight away.
        /// </summary>
        public static dgVote Add(string name_vote, string num_vote, DateTime date_vote, VoteStatus status_vote,string video_vote, string wait_text, string reg_text, string video_wait)
        {
            // создаем подключение
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dgVoteAdd";
            cmd.Parameters.Add("@wait_text", SqlDbType.NVarChar).Value = wait_text;
            cmd.Parameters.Add("@reg_text", SqlDbType.NVarChar).Value = reg_text;
            cmd.Parameters.Add("@num_vote", SqlDbType.NVarChar).Value = num_vote;
            cmd.Parameters.Add("@name_vote", SqlDbType.NVarChar).Value = name_vote;
            cmd.Parameters.Add("@video_vote", SqlDbType.NVarChar).Value = video_vote;
            cmd.Parameters.Add("@video_wait", SqlDbType.NVarChar).Value = video_wait;
            // The date is sent as DateTime with its time of day, unlike the Date-only parameters
            // used in stMEETS.cs.
            cmd.Parameters.Add("@date_vote", SqlDbType.DateTime).Value = date_vote;
            cmd.Parameters.Add("@status_vote", SqlDbType.Int).Value = status_vote;
            // The procedure sets the new session's key in this output parameter, and the returned
            // object is built from it.
            cmd.Parameters.Add("@id_vote", SqlDbType.BigInt).Direction = ParameterDirection.Output;
            cmd.ExecuteNonQuery();
            // The (Int64) cast requires the procedure to have set @id_vote; if the value is left
            // NULL, the cast of DBNull throws and no object is returned.
            dgVote rc = new dgVote((Int64)cmd.Parameters["@id_vote"].Value, name_vote, num_vote, date_vote, status_vote,video_vote, wait_text, reg_text, video_wait);
            return rc;
            }
        }

        /// <summary>
        /// Sends all eight editable values for this object's key through dgVoteUpdate; the id
        /// itself cannot be changed. Every field is written, so pass the current property values
        /// for the ones not being edited to keep them as they are.
        /// </summary>
        public void Update(string name_vote, string num_vote, DateTime date_vote, VoteStatus status_vote,string video_vote, string wait_text, string reg_text, string video_wait)
        {
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dgVoteUpdate";
            cmd.Parameters.Add("@id_vote", SqlDbType.BigInt).Value = _id_vote;
            cmd.Parameters.Add("@num_vote", SqlDbType.NVarChar).Value = num_vote;
            cmd.Parameters.Add("@video_wait", SqlDbType.NVarChar).Value = video_wait;
            cmd.Parameters.Add("@video_vote", SqlDbType.NVarChar).Value = video_vote;
            cmd.Parameters.Add("@name_vote", SqlDbType.NVarChar).Value = name_vote;
            cmd.Parameters.Add("@date_vote", SqlDbType.DateTime).Value = date_vote;
            cmd.Parameters.Add("@status_vote", SqlDbType.Int).Value = status_vote;
            cmd.Parameters.Add("@wait_text", SqlDbType.NVarChar).Value = wait_text;
            cmd.Parameters.Add("@reg_text", SqlDbType.NVarChar).Value = reg_text;
            cmd.ExecuteNonQuery();
            // The local fields are replaced only after the stored procedure completes without
            // throwing.
            _name_vote = name_vote;
            _num_vote = num_vote;
            _date_vote = date_vote;
            _status_vote = status_vote;
            _video_vote = video_vote;
            _video_wait = video_wait;
            _wait_text = wait_text;
            _reg_text = reg_text;
            }
        }
        /// <summary>
        /// Changes only the status and leaves the texts and videos as they are on the server. The
        /// local field is set after the call succeeds.
        /// </summary>
        public void Update(VoteStatus status_vote)
        {
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dgVoteUpdateStatus";
            cmd.Parameters.Add("@id_vote", SqlDbType.BigInt).Value = _id_vote;
            cmd.Parameters.Add("@status_vote", SqlDbType.Int).Value = status_vote;
            cmd.ExecuteNonQuery();
            _status_vote = status_vote;
            }
        }

        /// <summary>
        /// The properties are read-only; the cached values change only through the two Update
        /// methods.
        /// </summary>
        public Int64 ID_VOTE { get { return _id_vote; } }
        public VoteStatus STATUS { get { return _status_vote; } }
        public string VIDEO_VOTE { get { return _video_vote; } }
        public string VIDEO_WAIT { get { return _video_wait; } }
        public string NAME_VOTE { get { return _name_vote; } }
        public string NUM_VOTE { get { return _num_vote; } }
        public DateTime DATE_VOTE { get { return _date_vote; } }
        public string WAIT_TEXT { get { return _wait_text; } }
        public string REG_TEXT { get { return _reg_text; } }
    }
}
