/*
 * Keeps the monitor links attached to one check, each joining a check id to a class id and
 * carrying a display name. Every database call opens its own connection through Connections and
 * runs one stored procedure. Get reads all links of a check, Add inserts one and reads back its
 * generated key, and the static Delete removes a check's links one by one through the instance
 * Delete. Links built from ids alone look up their name through dictMonitorError, so each one
 * costs a further lookup.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;

namespace soltaRix
{
    public class objSUBJECT_Monitor
    {
        private long _id_mon;
        private long _id_check;
        private long _id_cls;
        private string _name_cls;

        /// <summary>
        /// Takes the name as given, so no lookup is made; the two-argument constructor without a
        /// name is the one that queries.
        /// </summary>
        public objSUBJECT_Monitor(long id_mon, long id_check, long id_cls, string name_cls)
        {
            this._id_mon = id_mon;
            this._id_cls = id_cls;
            this._id_check = id_check;
            this._name_cls = name_cls;
        }

        /// <summary>
        /// Fills the name from the first entry of the Value of the record that dictMonitorError
        /// returns for id_cls; whatever that lookup throws passes straight to the caller.
        /// </summary>
        public objSUBJECT_Monitor(long id_mon, long id_check, long id_cls)
        {
            this._id_mon = id_mon;
            this._id_cls = id_cls;
            this._id_check = id_check;
            this._name_cls = new dictMonitorError().GetRecById(id_cls).Value[0];
        }
        public override string ToString()
        {
            return this._name_cls;
        }

        #region STATIC METHODS
        /// <summary>
        /// Returns an empty list when the check has no rows; each row goes through the lookup
        /// constructor, so n rows cost n name lookups on top of this query.
        /// </summary>
        public static List<objSUBJECT_Monitor> Get(long id_check)
        {
            List<objSUBJECT_Monitor> arr = new List<objSUBJECT_Monitor>();
            using (SqlConnection connection = Connections.GetNewConnectionDATA())
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "objCheckMonitorSelect";
                cmd.Parameters.Add("@ID_CHECK", SqlDbType.BigInt).Value = id_check;

                using (SqlDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        arr.Add(new objSUBJECT_Monitor
                            (
                                (long)r["id_mon"],
                                (long)r["id_check"],
                                NullConvertor.DBToInt64(r["id_cls"])
                            ));
                    }
                    r.Close();
                }
            }
            return arr;
        }

        /// <summary>
        /// Returns true whenever ExecuteNonQuery does not throw, even if no row matched ID; a
        /// failure comes out as an exception, not false.
        /// </summary>
        public bool Delete()
        {
            using (SqlConnection connection = Connections.GetNewConnectionDATA())
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "objCheckMonitorDelete";
                cmd.Parameters.Add("@ID_mon", SqlDbType.BigInt).Value = this.ID;

                cmd.ExecuteNonQuery();
            }
            return true;
        }

        /// <summary>
        /// Reads the list first and then opens a new connection for every single delete, so a
        /// failure partway leaves the earlier rows already gone.
        /// </summary>
        public static void Delete(long id_check)
        {
            List<objSUBJECT_Monitor> arr = Get(id_check);
            foreach (objSUBJECT_Monitor o in arr)
            {
                o.Delete();
            }
        }

        public static objSUBJECT_Monitor Add(long id_check, long id_cls)
        {
            long id_mon;
            using (SqlConnection connection = Connections.GetNewConnectionDATA())
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "objCheckMonitorAdd";
                cmd.Parameters.Add("@id_cls", SqlDbType.BigInt).Value = id_cls;
                cmd.Parameters.Add("@id_check", SqlDbType.BigInt).Value = NullConvertor.IntIdToDBForenKey(id_check);
                cmd.Parameters.Add("@id_mon", SqlDbType.BigInt).Direction = ParameterDirection.Output;

                cmd.ExecuteNonQuery();
                // The output parameter holds the key the procedure generated; the result is built
                // from it and the given ids.
                id_mon = (long)cmd.Parameters["@id_mon"].Value;
            }
            return new objSUBJECT_Monitor(id_mon, id_check, id_cls);
        }
        #endregion

        public long ID
        {
            get { return _id_mon; }
        }
        public long ID_CLS
        {
            get { return _id_cls; }
        }
        public long ID_CHECK
        {
            get { return _id_check; }
        }
        public string NAME
        {
            get { return _name_cls; }
        }
    }
}
