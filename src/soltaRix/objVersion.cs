/*
 * Keeps version records, each a number string and a text, in step with the database through stored
 * procedures. Each call runs on its own connection, which is disposed before the method returns.
 * GetVersions and GetVersion build objects from reader rows, and Add inserts a row and returns an
 * object keyed by the id the procedure hands back. Delete and Update address the row by this
 * instance's id. ToString gives the number string, so the number is what shows wherever an
 * instance is turned into text.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using System.Data.Sql;

namespace soltaRix
{
    public class objVersion
    {
        private long _id_version;
        private string _num_version;
        private string _text_version;

        /// <summary>
        /// No checks are made, and either string may be null.
        /// </summary>
        public objVersion(long id_version, string num_version, string text_version)
        {
            _id_version = id_version;
            _num_version = num_version;
            _text_version = text_version;

        }

        public override string ToString()
        {
            // Gives the version number only; rows read from the database carry an empty string
            // rather than null here.
            return _num_version;
        }

        /// <summary>
        /// Loads every version row; the id column is cast straight to long, so a NULL id throws.
        /// </summary>
        public static objVersion[] GetVersions()
        {
            List<objVersion> out_tb = new List<objVersion>();

            using (SqlConnection sqlconndata = Connections.GetNewConnectionDATA())
            {
            SqlCommand delcmd = sqlconndata.CreateCommand();
            delcmd.CommandType = CommandType.StoredProcedure;
            delcmd.CommandText = "objVersionSelect";

            SqlDataReader myReader = delcmd.ExecuteReader();

            // Rows become objects in the order the procedure returns them. num_version and
            // text_version use ToString, so NULL values arrive as empty strings.
            while (myReader.Read())
            {
                out_tb.Add(
                    new objVersion(
                        (long)myReader["id_version"],
                        myReader["num_version"].ToString(),
                        myReader["text_version"].ToString()
                    )
                );
            }

            myReader.Close();
            }

            // A new array on every call, and an empty one when there are no rows, so changing it
            // does not affect later reads.
            return out_tb.ToArray();
        }

        /// <summary>
        /// Returns null when no version has this id; if several rows come back the last one is
        /// kept.
        /// </summary>
        public static objVersion GetVersion(long id)
        {
            objVersion out_tb = null;

            using (SqlConnection sqlconndata = Connections.GetNewConnectionDATA())
            {
            SqlCommand delcmd = sqlconndata.CreateCommand();
            delcmd.CommandType = CommandType.StoredProcedure;
            delcmd.CommandText = "tbVersionSelectId";
            // The id is sent as bigint to match the long key.
            delcmd.Parameters.Add("@id_version", SqlDbType.BigInt).Value = id;

            SqlDataReader myReader = delcmd.ExecuteReader();

            while (myReader.Read())
            {
                // Each row replaces the previous value of out_tb.
                out_tb = new objVersion(
                    (long)myReader["id_version"],
                    myReader["num_version"].ToString(),
                    myReader["text_version"].ToString()
                );

            }

            myReader.Close();
            }

            return out_tb;
        }

        /// <summary>
        /// Returns true whenever no exception is thrown, whether or not a row was removed.
        /// </summary>
        public bool Delete()
        {
            using (SqlConnection sqlconndata = Connections.GetNewConnectionDATA())
            {
            SqlCommand delcmd = sqlconndata.CreateCommand();
            delcmd.CommandType = CommandType.StoredProcedure;
            delcmd.CommandText = "objVersionDelete";

            // The instance keeps its fields after its row is removed.
            delcmd.Parameters.Add("@id_version", SqlDbType.BigInt).Value = _id_version;

            delcmd.ExecuteNonQuery();
            }

            return true;
        }

        /// <summary>
        /// The new id comes back through the output parameter, and the object is built from it plus
        /// the passed strings.
        /// </summary>
        public static objVersion Add(string num_version, string text_version)
        {
            using (SqlConnection sqlconndata = Connections.GetNewConnectionDATA())
            {
            SqlCommand delcmd = sqlconndata.CreateCommand();
            delcmd.CommandType = CommandType.StoredProcedure;
            delcmd.CommandText = "objVersionAdd";
            delcmd.Parameters.Add("@num_version", SqlDbType.NVarChar).Value = num_version;
            delcmd.Parameters.Add("@text_version", SqlDbType.NVarChar).Value = text_version;
            // An output-only parameter, read after ExecuteNonQuery; the (long) cast throws if the
            // procedure leaves it NULL.
            delcmd.Parameters.Add("@id_version", SqlDbType.BigInt).Direction = System.Data.ParameterDirection.Output;

            delcmd.ExecuteNonQuery();

            // The returned object holds the caller's strings, not values re-read from the table.
            objVersion out_tb = new objVersion((long)delcmd.Parameters["@id_version"].Value, num_version, text_version);

            return out_tb;
            }
        }

        /// <summary>
        /// Local fields change only after the database call succeeds.
        /// </summary>
        public void Update(string num_version, string text_version)
        {
            using (SqlConnection sqlconndata = Connections.GetNewConnectionDATA())
            {
            SqlCommand delcmd = sqlconndata.CreateCommand();
            delcmd.CommandType = CommandType.StoredProcedure;
            delcmd.CommandText = "objVersionUpdate";

            // Both strings are sent on every call, so a value that should stay the same must be
            // passed as it stands.
            delcmd.Parameters.Add("@id_version", SqlDbType.BigInt).Value = _id_version;

            delcmd.Parameters.Add("@num_version", SqlDbType.NVarChar).Value = num_version;
            delcmd.Parameters.Add("@text_version", SqlDbType.NVarChar).Value = text_version;

            delcmd.ExecuteNonQuery();
            }

            _num_version = num_version;
            _text_version = text_version;
        }

        /// <summary>
        /// Read-only; the fields change only through Update.
        /// </summary>
        public long ID_VERSION
        {
            get { return _id_version; }
        }

        public string NUM_VERSION
        {
            get { return _num_version; }
        }

        public string TEXT_VERSION
        {
            get { return _text_version; }
        }
    }
}
