/*
 * Maps rows from stored procedures to objGOLOS instances and sends add, update and delete calls
 * back through them. Each method gets its own connection from Connections.GetNewConnectionDATA,
 * runs one stored procedure and disposes the connection in a using block, so no connection is
 * shared between calls. Status is stored as an int: writes send 1 or 0, and reads treat only 1 as
 * true. Add returns an object carrying the id from the procedure's output parameter, which Update
 * and Delete then use to target the row.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;

namespace soltaRix
{
    public class objGOLOS
    {
        /// <summary>
        /// Set only by the constructor and exposed without a setter, so an instance keeps the same
        /// row id for its lifetime.
        /// </summary>
        private long _id_golos;
        private bool _status_golos;
        private string _num_golos;
        private string _name_golos;

        /// <summary>
        /// Stores the values as given and touches no database.
        /// </summary>
        public objGOLOS(long id_golos, bool status_golos, string num_golos, string name_golos )
        {
            _id_golos = id_golos;
            _status_golos = status_golos;
            _num_golos = num_golos;
            _name_golos = name_golos;
        }

        public override string ToString()
        {
            // With num "12" and name "Main", this yields "№12 Main".
            return "№"+_num_golos+" "+_name_golos;
        }

        public static objGOLOS[] GetGolos()
        {
            List<objGOLOS> os = new List<objGOLOS>();

            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
                SqlCommand comm = conn.CreateCommand();
                comm.CommandType = CommandType.StoredProcedure;
                comm.CommandText = "tbGolosSelect";
                using (SqlDataReader dr = comm.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // id_golos must arrive as a bigint and status_golos as an int, or the
                        // unboxing casts throw; num and name go through ToString, so a database
                        // null becomes an empty string.
                        os.Add(new objGOLOS((long)dr["id_golos"], (int)dr["status_golos"] == 1,
                            dr["num_golos"].ToString(), dr["name_golos"].ToString()));

                    }
                    dr.Close();
                }
            }
            
            // With no rows this is an empty array, not null.
            return os.ToArray();
        }

        public static objGOLOS GetGolos(long id)
        {
            objGOLOS os = null;

            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
                SqlCommand comm = conn.CreateCommand();
                comm.CommandType = CommandType.StoredProcedure;
                comm.CommandText = "tbGolosSelectByID";
                comm.Parameters.Add("@id_golos", SqlDbType.BigInt).Value = id;
                using (SqlDataReader dr = comm.ExecuteReader())
                {
                    // If the procedure returns several rows, each overwrites the last, so the
                    // final row wins; with none, null is returned.
                    while (dr.Read())
                    {
                        os=new objGOLOS((long)dr["id_golos"], (int)dr["status_golos"] == 1,
                            dr["num_golos"].ToString(), dr["name_golos"].ToString());
                    }
                    dr.Close();
                }
            }
            return os;
        }

        public bool Delete()
        {
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
                SqlCommand comm = conn.CreateCommand();
                comm.CommandType = CommandType.StoredProcedure;
                comm.CommandText = "tbGolosDelete";
                comm.Parameters.Add("@ID_golos", SqlDbType.BigInt).Value = this.ID_GOLOS;
                comm.ExecuteNonQuery();
            }
            // Returns true whenever ExecuteNonQuery does not throw; the number of affected rows is
            // not checked.
            return true;
        }

        public static objGOLOS Add( bool status_golos, string num_golos, string name_golos)
        {
           
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
                SqlCommand comm = conn.CreateCommand();
                comm.CommandType = CommandType.StoredProcedure;
                comm.CommandText = "tbGolosAdd";
                comm.Parameters.Add("@num_golos", SqlDbType.NVarChar).Value = num_golos;
                comm.Parameters.Add("@name_golos", SqlDbType.NVarChar).Value = name_golos;
                // Same 1/0 encoding that the readers decode with == 1.
                comm.Parameters.Add("@status_golos", SqlDbType.Int).Value = (status_golos?1:0);
                // The new id comes back through this output parameter and can be read only after
                // ExecuteNonQuery.
                comm.Parameters.Add("@id_golos", SqlDbType.BigInt).Direction = ParameterDirection.Output;
                comm.ExecuteNonQuery();
                // Built from the arguments rather than re-read from the database, so any value the
                // procedure changes on insert is not reflected here.
                objGOLOS c = new objGOLOS((long)comm.Parameters["@id_golos"].Value,status_golos,
                     num_golos,  name_golos);
                return c;
            }
        }

        public void Update(bool status_golos, string num_golos, string name_golos)
        {
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
                SqlCommand comm = conn.CreateCommand();
                comm.CommandType = CommandType.StoredProcedure;
                comm.CommandText = "tbGolosUpdate";
                comm.Parameters.Add("@id_golos", SqlDbType.BigInt).Value = this.ID_GOLOS;
                comm.Parameters.Add("@status_golos", SqlDbType.Int).Value = (status_golos ? 1 : 0);
                comm.Parameters.Add("@num_golos", SqlDbType.NVarChar).Value = num_golos;
                comm.Parameters.Add("@name_golos", SqlDbType.NVarChar).Value = name_golos;
                comm.ExecuteNonQuery();
            }
            // Fields change only after the call returns, so if the command throws the object keeps
            // its old values.
            _num_golos = num_golos;
            _name_golos = name_golos;
            _status_golos = status_golos;
        }

        public long ID_GOLOS
        {
            get { return _id_golos; }
        }

        public bool ACTUAL_GOLOS
        {
            get { return _status_golos; }
        }

        public string NAME_GOLOS
        {
            get { return _name_golos; }
            // Changes only the in-memory value; nothing reaches the database unless Update is
            // called.
            set { _name_golos = value; }
        }
        
        public string NUM_GOLOS
        {
            get { return _num_golos; }
            // Like NAME_GOLOS, this is not saved until Update runs.
            set { _num_golos = value; }
        }
        
    }
}
