/*
 * Stores extra addresses of an object in the database and mirrors each stored row in memory. The
 * first constructor inserts a row and gets its id back through an output parameter, the reader
 * constructor maps one result row, and GetList builds an array from all rows of one object. The
 * bool flag goes to the database as the integer 1 or 0 and comes back through
 * NullConvertorMS.DBToBoolean. Update and Del address the row by nId, and the object id set at
 * creation is resent unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;

namespace kiCommonType
{
    /// <summary>
    /// Коллекция Дополнительные адреса
    /// </summary>
    public class ALLObjectAdressDop : ALLBaseInfoItem
    {
        private string _cAdress;
        /// <summary>
        /// Flag exposed as prAdress; kept as bool here although the procedures take it as an int.
        /// </summary>
        private bool _pAdress;
        private long _nObjectId;
        public ALLObjectAdressDop(Int64 nObjectId, string cAdress, bool pAdress)
        {
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "zudObjectAdressAdd";
            cmd.Parameters.Add("@cAdress", SqlDbType.NVarChar).Value = cAdress;
            // true becomes 1 and false becomes 0, because the parameter is typed SqlDbType.Int.
            cmd.Parameters.Add("@pAdress", SqlDbType.Int).Value = pAdress ? 1 : 0;
            cmd.Parameters.Add("@nObjectId", SqlDbType.BigInt).Value = nObjectId;

            cmd.Parameters.Add("@nID", SqlDbType.BigInt).Direction = ParameterDirection.Output;
            cmd.ExecuteNonQuery();
            nId = Convert.ToInt64(cmd.Parameters["@nID"].Value);

            _cAdress = cAdress;
            _pAdress= pAdress;
            _nObjectId= nObjectId;
        }

        /// <summary>
        /// Expects the reader already positioned on a row that has nID, nObjectId, cAdress and
        /// pAdress columns; no database call is made.
        /// </summary>
        public ALLObjectAdressDop(SqlDataReader r)
        {
            nId = Convert.ToInt64(r["nID"]);
            _nObjectId = Convert.ToInt64(r["nObjectId"]);
            _cAdress = NullConvertorMS.ToString(r["cAdress"]);
            _pAdress = NullConvertorMS.DBToBoolean(r["pAdress"]);
        }

        public void Update(string cAdress, bool pAdress)
        {
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "zudObjectAdressUpdate";
            cmd.Parameters.Add("@cAdress", SqlDbType.NVarChar).Value = cAdress;
            cmd.Parameters.Add("@pAdress", SqlDbType.Int).Value = pAdress ? 1 : 0;
            // The owning object id is the one given at creation or read from the row, so Update
            // cannot move an address to another object.
            cmd.Parameters.Add("@nObjectId", SqlDbType.BigInt).Value = _nObjectId;
            cmd.Parameters.Add("@nID", SqlDbType.BigInt).Value = nId;
            cmd.ExecuteNonQuery();

            // Fields change only after the command succeeds, so an exception leaves the old
            // address and flag in place.
            _cAdress = cAdress;
            _pAdress = pAdress;
        }

        public bool Del()
        {
            // nId equal to Int32.MinValue is treated as never stored and stops the delete before
            // the database is touched.
            if (nId == Int32.MinValue)
                throw new Exception("Объект еще не создан в базе. Удаление невозможно.");
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "zudObjectAdressDelete";
            cmd.Parameters.Add("@nID", SqlDbType.BigInt).Value = nId;
            cmd.ExecuteNonQuery();
            return true;
        }

        /// <summary>
        /// Collects every row the select returns for nObjectId; with no rows the result is an empty
        /// array.
        /// </summary>
        public static ALLObjectAdressDop[] GetList(Int64 nObjectId)
        {
            List<ALLObjectAdressDop> lst = new List<ALLObjectAdressDop>();
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "zudObjectAdressSelect";
            cmd.Parameters.Add("@nObjectId", SqlDbType.BigInt).Value = nObjectId;
            SqlDataReader r = cmd.ExecuteReader();
            while (r.Read())
            {
                lst.Add(new ALLObjectAdressDop(r));
            }
            r.Close();
            return lst.ToArray();
        }

        #region Реализация интерфейсов

     
        public override bool CanEdit()
        {
            return true;
        }
        #endregion


        #region Properties

        public string refAdress
        {
            get
            {
                return _cAdress;
            }
        }

        public bool prAdress
        {
            get
            {
                return _pAdress;
            }
        }
        #endregion
    }
}
