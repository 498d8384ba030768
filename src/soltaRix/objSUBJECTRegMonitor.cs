/*
 * Reads and inserts monitoring entries, each tied to a subject ID and a reg ID, through stored
 * procedures. GetMonitors loads every entry objSubRegMonSelect returns for one subject, sending
 * the text and date columns through NullConvertor. Add inserts through objSubRegMonAdd and builds
 * the returned object from its own arguments plus the new ID taken from the output parameter.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;

namespace soltaRix
{
    /// <summary>
    /// One reported problem with a property, linked to a subject by ID_SUBJECT and carrying number,
    /// vellenixl number, address and description.
    /// </summary>
    public class objSUBJECTRegMonitor
    {
        private long _id_mon;
        private long _id_subject;
        private long _id_reg;
        private string _num;
        private string _kn;
        private string _address;
        private string _problema;
        /// <summary>
        /// Taken from the datein column when loaded; for an entry created by Add it is the local
        /// DateTime.Now, not a value read from the database.
        /// </summary>
        private DateTime _datein;

        public objSUBJECTRegMonitor(long id_mon, long id_subject, long id_reg, string num, string kn, string address, string problema, DateTime datein)
        {
            this._id_mon = id_mon;
            this._id_subject = id_subject;
            this._id_reg = id_reg;
            this._num = num;
            this._kn = kn;
            this._address = address;
            this._problema = problema;
            this._datein = datein;
        }

        /// <summary>
        /// id picks the subject and each returned row becomes one entry. The three ID columns are
        /// cast straight to long, so they must be non-null bigints, while num, kn, address,
        /// problema and datein go through NullConvertor instead. Returns an empty list, not null,
        /// when nothing matches.
        /// </summary>
        public static List<objSUBJECTRegMonitor> GetMonitors(long id)
        {
            List<objSUBJECTRegMonitor> list = new List<objSUBJECTRegMonitor>();

            using (SqlConnection cnn = Connections.GetNewConnectionDATA())
            {
                SqlCommand cmd = cnn.CreateCommand();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "objSubRegMonSelect";
                cmd.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id;
                SqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    list.Add(new objSUBJECTRegMonitor((long)reader["Id_mon"], (long)reader["Id_subject"], (long)reader["Id_reg"], NullConvertor.ToString(reader["num"]), NullConvertor.ToString(reader["kn"]), NullConvertor.ToString(reader["address"]), NullConvertor.ToString(reader["problema"]), NullConvertor.DBToDateTime(reader["datein"])));
                }
                reader.Close();
            }

            return list;
        }

        public static objSUBJECTRegMonitor Add(long id_subject, long id_reg, string num, string kn, string address, string problema)
        {
            using (SqlConnection cnn = Connections.GetNewConnectionDATA())
            {
                SqlCommand cmd = cnn.CreateCommand();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "objSubRegMonAdd";
                cmd.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id_subject;
                cmd.Parameters.Add("@id_reg", SqlDbType.BigInt).Value = id_reg;
                cmd.Parameters.Add("@kn", SqlDbType.NVarChar).Value = kn;
                cmd.Parameters.Add("@num", SqlDbType.NVarChar).Value = num;
                cmd.Parameters.Add("@address", SqlDbType.NVarChar).Value = address;
                cmd.Parameters.Add("@problema", SqlDbType.NVarChar).Value = problema;
                cmd.Parameters.Add("@id_mon", SqlDbType.BigInt).Direction = ParameterDirection.Output;
                cmd.ExecuteNonQuery();

                // The new ID is read only after ExecuteNonQuery; a DBNull left in @id_mon would
                // make the long cast throw.
                objSUBJECTRegMonitor obj = new objSUBJECTRegMonitor((long)cmd.Parameters["@id_mon"].Value, id_subject, id_reg, num, kn, address, problema, DateTime.Now);
                return obj;
            }
        }

        public long ID
        {
            get { return this._id_mon; }
        }
        public long ID_SUBJECT
        {
            get { return this._id_subject; }
        }
        public long ID_REG
        {
            get { return this._id_reg; }
        }
        public string NUM
        {
            get { return this._num; }
        }
        public string KN
        {
            get { return this._kn; }
        }
        public string ADDRESS
        {
            get { return this._address; }
        }
        public string PROBLEMA
        {
            get { return this._problema; }
        }
        public DateTime DATEIN
        {
            get { return this._datein; }
        }   
    }
}
