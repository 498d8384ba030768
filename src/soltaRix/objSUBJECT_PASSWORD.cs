/*
 * Reads and rewrites the password row kept for a subject through two stored procedures, each call
 * taking its own connection from Connections.GetNewConnectionDATA and disposing it at the end of
 * its using block. GetPasswordBySub builds the object from a result row. Update sends a new
 * password keyed by the subject id and copies it into the in-memory object only after the
 * procedure call returns.
 */
using System.Data.SqlClient;
using System.Data;

namespace soltaRix
{
    /// <summary>
    /// Пароли для получения документов
    /// </summary>
    public class objSUBJECT_PASSWORD
    {
        private long _id_password;
        private long _id_subject;
        private string _text_password;

        public objSUBJECT_PASSWORD(long id_password, long id_subject, string text_password)
        {
            _id_password = id_password;
            _id_subject = id_subject;
            _text_password = text_password;
        }

        /// <summary>
        /// Загрузка пароля объекта оценки
        /// </summary>
        /// <param name="id">id объекта</param>
        /// <returns>пароль объекта</returns>
        public static objSUBJECT_PASSWORD GetPasswordBySub(long id)
        {
            // Stays null when the procedure returns no rows, so callers must check for null.
            objSUBJECT_PASSWORD retval = null;
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "objSubPasswordSelect";
                cmd.Parameters.Add("@ID_SUBJECT", SqlDbType.BigInt).Value = id;
                using (SqlDataReader rs = cmd.ExecuteReader())
                {
                    // If several rows come back, each one overwrites retval, so the last row read
                    // wins.
                    while (rs.Read())
                    {
                        // The long casts throw if id_password or id_subject is DBNull or not a
                        // bigint. ToString turns a DBNull password into an empty string.
                        retval = new objSUBJECT_PASSWORD((long)rs["id_password"], (long)rs["id_subject"], rs["text_password"].ToString());
                    }
                    rs.Close();
                }
            }
            return retval;
        }

        public void Update(string password)
        {
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "objSubPasswordUpdate";
                // The procedure is keyed by the subject id, not by this object's own ID.
                cmd.Parameters.Add("@ID_subject", SqlDbType.BigInt).Value = ID_SUBJECT;
                cmd.Parameters.Add("@text_password", SqlDbType.NVarChar).Value = password;
                cmd.ExecuteNonQuery();
            }

            // Assigned after ExecuteNonQuery, so an exception from the database leaves the cached
            // PASSWORD unchanged.
            _text_password = password;
        }

        public long ID
        {
            get { return _id_password; }
        }
        public long ID_SUBJECT
        {
            get { return _id_subject; }
        }
        public string PASSWORD
        {
            get { return _text_password; }
        }

    }
}
