/*
 * Reads, creates and updates the one description text stored for a subject key through the
 * objSubDesc stored procedures. GetDesc never returns null. When no row exists it inserts one with
 * an empty description through Add and returns that, so a read can write to the database. Update
 * writes first and then changes the in-memory text.
 */
using System.Data.SqlClient;
using alvaVel;

namespace soltaRix
{
    public class objSUBJECT_DESC
    {
        private long _id_subject;
        private string _desc;

        public objSUBJECT_DESC(long id_subject, string desc)
        {
            _id_subject = id_subject;
            _desc = desc;
        }

        public static objSUBJECT_DESC GetDesc(long id)
        {
            objSUBJECT_DESC ret = null;
            using (SqlConnection Conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand Cmd = Conn.CreateCommand();

            Cmd.CommandType = System.Data.CommandType.StoredProcedure;
            Cmd.CommandText = "objSubDescSelect";
            Cmd.Parameters.Add("@ID_SUBJECT", System.Data.SqlDbType.BigInt).Value = id;
            // CloseConnection makes closing the reader close the connection too; the using block
            // still disposes it afterwards.
            SqlDataReader Rdr = Cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
            while (Rdr.Read())
            {
                // If more than one row comes back, the last one read is kept.
                ret = new objSUBJECT_DESC((long)Rdr["id_subject"], Rdr["description"].ToString());
            }
            Rdr.Close();
            }
            // Runs after the first connection has been disposed, so Add opens its own. If Add
            // fails, its exception propagates and nothing is returned.
            if (ret == null) ret = objSUBJECT_DESC.Add(id, "");
            return ret;
        }

        public static objSUBJECT_DESC Add(long id_subject, string desc)
        {
            using (SqlConnection Conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand Cmd = Conn.CreateCommand();
            Cmd.CommandType = System.Data.CommandType.StoredProcedure;
            Cmd.CommandText = "objSubDescAdd";
            Cmd.Parameters.Add("@id_subject", System.Data.SqlDbType.BigInt).Value = id_subject;
            Cmd.Parameters.Add("@description", System.Data.SqlDbType.NVarChar).Value = desc;
            Cmd.ExecuteNonQuery();
            }
            return new objSUBJECT_DESC(id_subject, desc);
        }

        /// <summary>
        /// Persists the text for this subject key and then copies it into the field. The DESC
        /// setter alone changes memory only.
        /// </summary>
        public void Update(string desc)
        {
            using (SqlConnection Conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand Cmd = Conn.CreateCommand();
            Cmd.CommandType = System.Data.CommandType.StoredProcedure;
            Cmd.CommandText = "objSubDescUpdate";
            Cmd.Parameters.Add("@id_subject", System.Data.SqlDbType.BigInt).Value = this.ID_SUBJECT;
            Cmd.Parameters.Add("@description", System.Data.SqlDbType.NVarChar).Value = desc;
            Cmd.ExecuteNonQuery();
            }
            _desc = desc;
        }

        public long ID_SUBJECT
        {
            get { return _id_subject; }
        }
        public string DESC
        {
            get { return _desc; }
            set { _desc = value; }
        }
    }
}
