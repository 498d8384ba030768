/*
 * Represents one question of a vote and maps it to SQL Server stored procedures for reading,
 * adding, updating, deleting and tallying. Static methods build instances from result rows or from
 * the id that an Add call returns. Instance methods act on the row named by the stored _id_quest
 * and _id_vote. Every method takes its own connection from Connections.GetNewConnectionDATA inside
 * a using block and runs commands on it without opening it, so that connection must come back
 * already open. The Update methods write to the database first and copy values into the fields
 * only after the call returns, so a failed call leaves the object unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace soltaRix
{
    public class dgQuest
    {
        /// <summary>
        /// Database keys are set once in the constructor and never changed. They identify the row
        /// that every instance method acts on.
        /// </summary>
        private long _id_quest;
        private long _id_vote;
        private int _num_quest;
        private string _name_quest;

        /// <summary>
        /// These are kept as enums here but are sent to and read from the database as ints.
        /// </summary>
        private QuestStatus _status_quest;
        private QuestResult _res_quest;

        /// <summary>
        /// Full answer texts for yes, no and the third option are only stored, passed through and
        /// exposed here.
        /// </summary>
        private string _yes_full;
        private string _no_full;
        private string _v_full;

        /// <summary>
        /// Short answer labels become the prefixes of the three lines that GetAllCountText returns.
        /// </summary>
        private string _yes_short;
        private string _no_short;
        private string _v_short;

        /// <summary>
        /// Only copies the arguments into fields; there is no database call or validation here.
        /// </summary>
        public dgQuest(long id_quest, long id_vote, int num_quest, string name_quest, QuestStatus status_quest,
            QuestResult res_quest, string yes_full, string no_full, string v_full, string yes_short, string no_short, string v_short)
        {
            _id_vote = id_vote;
            _id_quest = id_quest;
            _name_quest = name_quest;
            _num_quest = num_quest;
            _status_quest = status_quest;
            _res_quest = res_quest;

            _yes_full = yes_full;
            _no_full = no_full;
            _v_full = v_full;

            _yes_short = yes_short;
            _no_short = no_short;
            _v_short = v_short;
        }

        /// <summary>
        /// With num 3 and name "Budget" this yields "3. Budget".
        /// </summary>
        public override string ToString()
        {
            return _num_quest.ToString() + ". " + _name_quest;
        }

        /// <summary>
        /// Returns every row that dgQuestSelect yields for the vote, in the procedure's row order,
        /// as a new array; no rows give an empty array.
        /// </summary>
        public static dgQuest[] GetQuests(long id_vote)
        {
            List<dgQuest> out_tb = new List<dgQuest>();

            using (SqlConnection sqlconndata = Connections.GetNewConnectionDATA())
            {
            SqlCommand delcmd = sqlconndata.CreateCommand();
            delcmd.CommandType = CommandType.StoredProcedure;
            delcmd.CommandText = "dgQuestSelect";
            delcmd.Parameters.Add("@id_vote", SqlDbType.BigInt).Value = id_vote;

            SqlDataReader myReader = delcmd.ExecuteReader();

            while (myReader.Read())
            {
                // id_quest and id_vote are unboxed straight to long, so those columns must hold
                // non-null bigint values or the cast throws; the int columns go through
                // NullConvertor.DBToInt.
                out_tb.Add(
                    new dgQuest(
                        (long)myReader["id_quest"],
                        (long)myReader["id_vote"],
                        NullConvertor.DBToInt(myReader["num_quest"]),
                        myReader["name_quest"].ToString(),
                        (QuestStatus)NullConvertor.DBToInt(myReader["status_quest"]),
                        (QuestResult)NullConvertor.DBToInt(myReader["res_quest"]),
                        myReader["yes_full"].ToString(),
                        myReader["no_full"].ToString(),
                        myReader["v_full"].ToString(),
                        myReader["yes_short"].ToString(),
                        myReader["no_short"].ToString(),
                        myReader["v_short"].ToString()
                    )
                );
            }

            myReader.Close();

            return out_tb.ToArray();
            }
        }

        /// <summary>
        /// Uses the same row mapping as the other overload but filters through dgQuestSelectStatus,
        /// passing the enum as its int value.
        /// </summary>
        public static dgQuest[] GetQuests(long id_vote, QuestStatus status_quest)
        {
            List<dgQuest> out_tb = new List<dgQuest>();

            using (SqlConnection sqlconndata = Connections.GetNewConnectionDATA())
            {
            SqlCommand delcmd = sqlconndata.CreateCommand();
            delcmd.CommandType = CommandType.StoredProcedure;
            delcmd.CommandText = "dgQuestSelectStatus";
            delcmd.Parameters.Add("@status_quest", SqlDbType.Int).Value = status_quest;
            delcmd.Parameters.Add("@id_vote", SqlDbType.BigInt).Value = id_vote;

            SqlDataReader myReader = delcmd.ExecuteReader();

            while (myReader.Read())
            {
                out_tb.Add(
                    new dgQuest(
                        (long)myReader["id_quest"],
                        (long)myReader["id_vote"],
                        NullConvertor.DBToInt(myReader["num_quest"]),
                        myReader["name_quest"].ToString(),
                        (QuestStatus)NullConvertor.DBToInt(myReader["status_quest"]),
                        (QuestResult)NullConvertor.DBToInt(myReader["res_quest"]),
                        myReader["yes_full"].ToString(),
                        myReader["no_full"].ToString(),
                        myReader["v_full"].ToString(),
                        myReader["yes_short"].ToString(),
                        myReader["no_short"].ToString(),
                        myReader["v_short"].ToString()
                    )
                );
            }

            myReader.Close();

            return out_tb.ToArray();
            }
        }

        /// <summary>
        /// Keeps only the last row read, so earlier rows are dropped if the procedure returns
        /// several. With no rows it returns null, which callers must check.
        /// </summary>
        public static dgQuest GetQuest(long id)
        {
            dgQuest out_tb = null;

            using (SqlConnection sqlconndata = Connections.GetNewConnectionDATA())
            {
            SqlCommand delcmd = sqlconndata.CreateCommand();
            delcmd.CommandType = CommandType.StoredProcedure;
            delcmd.CommandText = "dgQuestSelectId";
            delcmd.Parameters.Add("@id_quest", SqlDbType.BigInt).Value = id;

            SqlDataReader myReader = delcmd.ExecuteReader();

            while (myReader.Read())
            {
                out_tb = new dgQuest(
                    (long)myReader["id_quest"],
                    (long)myReader["id_vote"],
                    NullConvertor.DBToInt(myReader["num_quest"]),
                    myReader["name_quest"].ToString(),
                    (QuestStatus)NullConvertor.DBToInt(myReader["status_quest"]),
                    (QuestResult)NullConvertor.DBToInt(myReader["res_quest"]),
                    myReader["yes_full"].ToString(),
                    myReader["no_full"].ToString(),
                    myReader["v_full"].ToString(),
                    myReader["yes_short"].ToString(),
                    myReader["no_short"].ToString(),
                    myReader["v_short"].ToString()
                );
            }

            myReader.Close();

            return out_tb;
            }
        }

        /// <summary>
        /// Records one subject's answer to this question, turning each flag into 1 or 0. Nothing
        /// here stops more than one flag from being set.
        /// </summary>
        public void UpdateClientQuest(long id_subject, bool yes, bool no, bool yesno)
        {
            using (SqlConnection sqlconndata = Connections.GetNewConnectionDATA())
            {
            SqlCommand delcmd = sqlconndata.CreateCommand();
            delcmd.CommandType = CommandType.StoredProcedure;
            delcmd.CommandText = "dgClientVoteUpdate";
            delcmd.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id_subject;
            delcmd.Parameters.Add("@id_quest", SqlDbType.BigInt).Value = _id_quest;
            delcmd.Parameters.Add("@id_vote", SqlDbType.BigInt).Value = _id_vote;

            delcmd.Parameters.Add("@res_yes", SqlDbType.Int).Value = yes ? 1 : 0;
            delcmd.Parameters.Add("@res_no", SqlDbType.Int).Value = no ? 1 : 0;
            delcmd.Parameters.Add("@res_v", SqlDbType.Int).Value = yesno ? 1 : 0;

            delcmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Reads a subject's stored answer to a question and turns it into flags. The counters
        /// start at 0 and res_type starts at -1. With no row, _new is true, every answer flag is
        /// false and _user is false; with several rows the last one wins.
        /// </summary>
        public static questresult GetNewStatusQuest(long id_subject, long id_vote, long id_quest)
        {
            questresult ret;

            int res_yes = 0;
            int res_no = 0;
            int res_v = 0;
            int res_type = -1;

            using (SqlConnection sqlconndata = Connections.GetNewConnectionDATA())
            {
            SqlCommand delcmd = sqlconndata.CreateCommand();
            delcmd.CommandType = CommandType.StoredProcedure;
            delcmd.CommandText = "dgClientVoteSelect";
            delcmd.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id_subject;
            delcmd.Parameters.Add("@id_vote", SqlDbType.BigInt).Value = id_vote;
            delcmd.Parameters.Add("@id_quest", SqlDbType.BigInt).Value = id_quest;

            SqlDataReader myReader = delcmd.ExecuteReader();

            while (myReader.Read())
            {
                res_yes = NullConvertor.DBToInt(myReader["res_yes"]);
                res_no = NullConvertor.DBToInt(myReader["res_no"]);
                res_v = NullConvertor.DBToInt(myReader["res_v"]);
                res_type = NullConvertor.DBToInt(myReader["res_type"]);
            }

            myReader.Close();
            }

            // ret is declared without initialization and, being a struct, must have all five
            // fields assigned before it is returned. _new is true only when the three counts sum
            // to zero, and _user only when res_type is exactly 0; for example res_yes 1 with the
            // others 0 gives _new false and _yes true.
            ret._new = (res_yes + res_no + res_v) == 0;
            ret._yes = res_yes > 0;
            ret._no = res_no > 0;
            ret._v = res_v > 0;
            ret._user = res_type == 0;

            return ret;
        }

        /// <summary>
        /// Builds a three-line tally. The yes and no counts come from the return value of
        /// GetAllCount, and the third count is derived from the quorum that GetCountQuorum returns.
        /// </summary>
        public string GetAllCountText()
        {
            string text = string.Empty;
            int curquorum = 0;

            using (SqlConnection sqlconndata = Connections.GetNewConnectionDATA())
            {

            SqlCommand commandsqall = sqlconndata.CreateCommand();
            commandsqall.CommandType = CommandType.StoredProcedure;
            commandsqall.CommandText = "GetAllCount";

            commandsqall.Parameters.Add("@id_quest", SqlDbType.BigInt).Value = _id_quest;
            // The count arrives as the procedure's return value rather than as a result set, so
            // the result of ExecuteScalar itself is ignored.
            commandsqall.Parameters.Add("@pOUT", SqlDbType.Int).Direction = System.Data.ParameterDirection.ReturnValue;

            commandsqall.ExecuteScalar();

            if (commandsqall.Parameters["@pOUT"].Value == DBNull.Value) text = string.Empty;

            text = commandsqall.Parameters["@POUT"].Value.ToString();

            SqlCommand sqlquorum = sqlconndata.CreateCommand();
            sqlquorum.CommandType = CommandType.StoredProcedure;
            sqlquorum.CommandText = "GetCountQuorum";

            sqlquorum.Parameters.Add("@id_vote", SqlDbType.BigInt).Value = _id_vote;
            sqlquorum.Parameters.Add("@POUT", SqlDbType.Int).Direction = System.Data.ParameterDirection.ReturnValue;

            sqlquorum.ExecuteScalar();

            // A null return value is treated as a quorum of 0.
            if (sqlquorum.Parameters["@POUT"].Value == DBNull.Value) curquorum = 0;
            else curquorum = Convert.ToInt32(sqlquorum.Parameters["@POUT"].Value);
            }

            /// вычисляем В наименьшее кол-во и выставляем воздержался

            string[] split_text = text.Split(new Char[] { '/' });

            int yes = 0;
            int no = 0;
            int v = 0;

            // The return value is turned into text and split on '/'. Each segment present is
            // parsed with Convert.ToInt32, so an empty or non-numeric segment throws
            // FormatException.
            if (split_text.Length > 0) yes = Convert.ToInt32(split_text[0]);
            if (split_text.Length > 1) no = Convert.ToInt32(split_text[1]);
            if (split_text.Length > 2) v = Convert.ToInt32(split_text[2]);

            // The third count is recomputed from the quorum and replaces any parsed third segment.
            // With yes 5, no 3 and a quorum of 12 it becomes 4; it goes negative if yes plus no
            // exceed the quorum.
            v = curquorum - yes - no;

            // Each line is a short label, a colon, a space and the count, and lines are separated
            // by Environment.NewLine.
            string result = YES_SHORT + ": " + yes.ToString() + System.Environment.NewLine +
                NO_SHORT + ": " + no.ToString() + System.Environment.NewLine +
                V_SHORT + ": " + v.ToString();
            return result;
        }

        /// <summary>
        /// Returns true whenever the procedure call completes; a database error propagates as an
        /// exception rather than producing false.
        /// </summary>
        public bool Delete()
        {
            using (SqlConnection sqlconndata = Connections.GetNewConnectionDATA())
            {
            SqlCommand delcmd = sqlconndata.CreateCommand();
            delcmd.CommandType = CommandType.StoredProcedure;
            delcmd.CommandText = "dgQuestDelete";
            delcmd.Parameters.Add("@id_quest", SqlDbType.BigInt).Value = _id_quest;

            delcmd.ExecuteNonQuery();
            }
            return true;
        }

        public static dgQuest Add(long id_vote, int num_quest, string name_quest, QuestStatus status_quest,
            QuestResult res_quest, string yes_full, string no_full, string v_full, string yes_short, string no_short, string v_short)
        {
            using (SqlConnection sqlconndata = Connections.GetNewConnectionDATA())
            {
            SqlCommand delcmd = sqlconndata.CreateCommand();
            delcmd.CommandType = CommandType.StoredProcedure;
            delcmd.CommandText = "dgQuestAdd";

            delcmd.Parameters.Add("@id_vote", SqlDbType.BigInt).Value = id_vote;
            delcmd.Parameters.Add("@num_quest", SqlDbType.Int).Value = num_quest;
            delcmd.Parameters.Add("@name_quest", SqlDbType.NVarChar).Value = name_quest;

            delcmd.Parameters.Add("@yes_full", SqlDbType.NVarChar).Value = yes_full;
            delcmd.Parameters.Add("@no_full", SqlDbType.NVarChar).Value = no_full;
            delcmd.Parameters.Add("@v_full", SqlDbType.NVarChar).Value = v_full;

            delcmd.Parameters.Add("@yes_short", SqlDbType.NVarChar).Value = yes_short;
            delcmd.Parameters.Add("@no_short", SqlDbType.NVarChar).Value = no_short;
            delcmd.Parameters.Add("@v_short", SqlDbType.NVarChar).Value = v_short;

            delcmd.Parameters.Add("@res_quest", SqlDbType.Int).Value = res_quest;
            delcmd.Parameters.Add("@status_quest", SqlDbType.Int).Value = status_quest;

            // The output parameter is read only after ExecuteNonQuery, and the long cast requires
            // the procedure to set it to a non-null value.
            delcmd.Parameters.Add("@id_quest", SqlDbType.BigInt).Direction = System.Data.ParameterDirection.Output;

            delcmd.ExecuteNonQuery();

            dgQuest out_tb = new dgQuest(
                (long)delcmd.Parameters["@id_quest"].Value,
                id_vote, num_quest, name_quest, status_quest, res_quest, yes_full, no_full, v_full, yes_short, no_short, v_short);

            return out_tb;
            }
        }

        /// <summary>
        /// Writes every editable field of this question; the two ids are fixed and are sent only as
        /// keys.
        /// </summary>
        public void Update(int num_quest, string name_quest, QuestStatus status_quest,
            QuestResult res_quest, string yes_full, string no_full, string v_full, string yes_short, string no_short, string v_short)
        {
            using (SqlConnection sqlconndata = Connections.GetNewConnectionDATA())
            {
            SqlCommand delcmd = sqlconndata.CreateCommand();
            delcmd.CommandType = CommandType.StoredProcedure;
            delcmd.CommandText = "dgQuestUpdate";

            delcmd.Parameters.Add("@id_quest", SqlDbType.BigInt).Value = _id_quest;
            delcmd.Parameters.Add("@id_vote", SqlDbType.BigInt).Value = _id_vote;
            delcmd.Parameters.Add("@num_quest", SqlDbType.Int).Value = num_quest;

            delcmd.Parameters.Add("@name_quest", SqlDbType.NVarChar).Value = name_quest;

            delcmd.Parameters.Add("@yes_full", SqlDbType.NVarChar).Value = yes_full;
            delcmd.Parameters.Add("@no_full", SqlDbType.NVarChar).Value = no_full;
            delcmd.Parameters.Add("@v_full", SqlDbType.NVarChar).Value = v_full;

            delcmd.Parameters.Add("@yes_short", SqlDbType.NVarChar).Value = yes_short;
            delcmd.Parameters.Add("@no_short", SqlDbType.NVarChar).Value = no_short;
            delcmd.Parameters.Add("@v_short", SqlDbType.NVarChar).Value = v_short;

            delcmd.Parameters.Add("@res_quest", SqlDbType.Int).Value = res_quest;
            delcmd.Parameters.Add("@status_quest", SqlDbType.Int).Value = status_quest;

            delcmd.ExecuteNonQuery();
            }

            // Fields are copied only once the database call has returned, which keeps the object
            // in step with the stored row.
            _name_quest = name_quest;
            _num_quest = num_quest;
            _status_quest = status_quest;
            _res_quest = res_quest;

            _yes_full = yes_full;
            _no_full = no_full;
            _v_full = v_full;

            _yes_short = yes_short;
            _no_short = no_short;
            _v_short = v_short;
        }

        /// <summary>
        /// Changes only the status, through its own procedure, and leaves the other fields
        /// untouched in both the row and the object.
        /// </summary>
        public void Update( QuestStatus status_quest )
        {
            using (SqlConnection sqlconndata = Connections.GetNewConnectionDATA())
            {
            SqlCommand delcmd = sqlconndata.CreateCommand();
            delcmd.CommandType = CommandType.StoredProcedure;
            delcmd.CommandText = "dgQuestUpdateStatus";
            delcmd.Parameters.Add("@id_quest", SqlDbType.BigInt).Value = _id_quest;
            delcmd.Parameters.Add("@status_quest", SqlDbType.Int).Value = status_quest;
            delcmd.ExecuteNonQuery();
            }
            _status_quest = status_quest;
        }

        /// <summary>
        /// These are read-only accessors; the ids never change after construction, and the rest
        /// change only through the Update methods.
        /// </summary>
        public long ID_QUEST
        {
            get { return _id_quest; }
        }

        public long ID_VOTE
        {
            get { return _id_vote; }
        }

        public QuestStatus STATUS
        {
            get { return _status_quest; }
        }

        public string NAME_QUEST
        {
            get { return _name_quest; }
        }

        public int NUM_QUEST
        {
            get { return _num_quest; }
        }

        public QuestResult RESULT
        {
            get { return _res_quest; }
        }

        public string YES_FULL
        {
            get { return _yes_full; }
        }

        public string NO_FULL
        {
            get { return _no_full; }
        }

        public string V_FULL
        {
            get { return _v_full; }
        }

        public string YES_SHORT
        {
            get { return _yes_short; }
        }

        public string NO_SHORT
        {
            get { return _no_short; }
        }

        public string V_SHORT
        {
            get { return _v_short; }
        }
    }
}
