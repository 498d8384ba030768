/*
 * Keeps reference-book entries, each a kind string and a name, in the database through the
 * sprReference procedures. The first constructor inserts an entry and reads back its id; the
 * reader constructor maps one row and serves both GetList, for all entries of a kind, and
 * GetReference, for one entry by id. Update changes only the name and resends the stored kind, and
 * Del removes the row named by nId.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;

namespace kiCommonType
{
    /// <summary>
    /// Коллекция Справочников
    /// </summary>
    public class ALLReference : ALLBaseInfoItem
    {
        /// <summary>
        /// Kind the entry belongs to; set once by a constructor and never changed by Update.
        /// </summary>
        private string _nVid;
        private string _nName;
        public ALLReference(string _Vid, string _Name)
        {
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sprReferenceAdd";
            cmd.Parameters.Add("@nVid", SqlDbType.NVarChar).Value = _Vid;
            cmd.Parameters.Add("@nName", SqlDbType.NVarChar).Value = _Name;

            // The new entry's id arrives through this output parameter and is read into nId after
            // the command runs.
            cmd.Parameters.Add("@nID", SqlDbType.BigInt).Direction = ParameterDirection.Output;
            cmd.ExecuteNonQuery();
            nId = Convert.ToInt64(cmd.Parameters["@nID"].Value);

            _nVid= _Vid;
            _nName= _Name;
        }

        /// <summary>
        /// Calling ToString on a database null gives an empty string, because DBNull.ToString
        /// returns String.Empty, so both fields are never null here.
        /// </summary>
        public ALLReference(SqlDataReader r)
        {
            nId = Convert.ToInt64(r["nID"]);
            _nName = r["nName"].ToString();
            _nVid = r["nVid"].ToString();
        }

        public void Update(string _Name)
        {
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sprReferenceUpdate";
            // The kind is taken from the field, not from the caller, so an entry cannot move to
            // another kind.
            cmd.Parameters.Add("@nVid", SqlDbType.NVarChar).Value = _nVid;
            cmd.Parameters.Add("@nName", SqlDbType.NVarChar).Value = _Name;
            cmd.Parameters.Add("@nID", SqlDbType.BigInt).Value = nId;
            cmd.ExecuteNonQuery();

            // The name changes locally only after the command succeeds; a failed update keeps the
            // old name.
            _nName = _Name;
        }

        public bool Del()
        {
            // An nId of Int32.MinValue marks an entry never stored and stops the delete before any
            // call.
            if (nId == Int32.MinValue)
                throw new Exception("Объект еще не создан в базе. Удаление невозможно.");
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sprReferenceDelete";
            cmd.Parameters.Add("@nID", SqlDbType.BigInt).Value = nId;
            cmd.ExecuteNonQuery();
            return true;
        }

        /// <summary>
        /// Lists entries whose kind matches vid; an empty array comes back when none match.
        /// </summary>
        public static ALLReference[] GetList(string vid)
        {
            List<ALLReference> lst = new List<ALLReference>();
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sprReferenceSelect";
            cmd.Parameters.Add("@nVid", SqlDbType.NVarChar).Value = vid;
            SqlDataReader r = cmd.ExecuteReader();
            while (r.Read())
            {
                lst.Add(new ALLReference(r));
            }
            r.Close();
            return lst.ToArray();
        }

        /// <summary>
        /// Returns null when no row matches id; if several rows come back, the last one read is
        /// kept.
        /// </summary>
        public static ALLReference GetReference(Int64 id)
        {
            ALLReference lst = null;
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sprReferenceSelectCode";
            cmd.Parameters.Add("@nId", SqlDbType.BigInt).Value = id;
            SqlDataReader r = cmd.ExecuteReader();
            while (r.Read())
            {
                lst = new ALLReference(r);
            }
            r.Close();
            return lst;
        }
         #region Реализация интерфейсов

     
        public override bool CanEdit()
        {
            return true;
        }

        #endregion

        #region Properties

        public string refVid
        {
            get
            {
                return _nVid;
            }
        }

        public string refName
        {
            get
            {
                return _nName;
            }
        }
        #endregion


    }
}
