/*
 * Holds one record of extra details for a premises object, made of a text, a flag and an area,
 * stored through its own stored procedures. The text can carry two values joined by '|', which
 * refDop and refType split apart on every read. Creation inserts a row and reads back the id,
 * while GetList returns a single instance built from the last row read, or null. The area goes to
 * the database as a decimal through NullConvertorMS.DoubleToDB and comes back through DBToDouble.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace kiCommonType
{
    /// <summary>
    /// Дополнительные сведения о помещении
    /// </summary>
    public class ALLObjectPMDop : ALLBaseInfoItem
    {
        /// <summary>
        /// Combined text: the part before the first '|' is shown by refDop and the part after it by
        /// refType.
        /// </summary>
        private string _cDop;
        private bool _pDop;
        private double _pSquare;
        private long _nObjectId;
        public ALLObjectPMDop(Int64 nObjectId, string cDop, bool pDop, double pSquare)
        {
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "zudObjectPMAdd";
            cmd.Parameters.Add("@cDop", SqlDbType.NVarChar).Value = cDop;
            // Flag sent as 1 or 0 because the parameter is typed SqlDbType.Int.
            cmd.Parameters.Add("@pDop", SqlDbType.Int).Value = pDop ? 1 : 0;
            cmd.Parameters.Add("@pSquare", SqlDbType.Decimal).Value = NullConvertorMS.DoubleToDB(pSquare);
            cmd.Parameters.Add("@nObjectId", SqlDbType.BigInt).Value = nObjectId;

            cmd.Parameters.Add("@nID", SqlDbType.BigInt).Direction = ParameterDirection.Output;
            cmd.ExecuteNonQuery();
            nId = Convert.ToInt64(cmd.Parameters["@nID"].Value);

            _cDop = cDop;
            _pDop = pDop;
            _pSquare = pSquare;
            _nObjectId = nObjectId;
        }

        /// <summary>
        /// Maps the reader's current row; the caller must have advanced it with Read first.
        /// </summary>
        public ALLObjectPMDop(SqlDataReader r)
        {
            nId = Convert.ToInt64(r["nID"]);
            _nObjectId = Convert.ToInt64(r["nObjectId"]);
            _cDop = NullConvertorMS.ToString(r["cDop"]);
            _pDop = NullConvertorMS.DBToBoolean(r["pDop"]);
            _pSquare = NullConvertorMS.DBToDouble(r["pSquare"]);
        }

        public void Update(string cDop, bool pDop, double pSquare)
        {
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "zudObjectPMUpdate";
            cmd.Parameters.Add("@cDop", SqlDbType.NVarChar).Value = cDop;
            cmd.Parameters.Add("@pDop", SqlDbType.Int).Value = pDop ? 1 : 0;
            cmd.Parameters.Add("@pSquare", SqlDbType.Decimal).Value = NullConvertorMS.DoubleToDB(pSquare);
            // Object id fixed at creation, so Update cannot attach the record to another object.
            cmd.Parameters.Add("@nObjectId", SqlDbType.BigInt).Value = _nObjectId;
            cmd.Parameters.Add("@nID", SqlDbType.BigInt).Value = nId;
            cmd.ExecuteNonQuery();

            // Local values are replaced only after the update succeeds; a thrown exception keeps
            // the old text, flag and area.
            _cDop = cDop;
            _pDop = pDop;
            _pSquare = pSquare;
        }

        public bool Del()
        {
            // An nId of Int32.MinValue marks an object never stored, per the message, and the
            // delete is refused before any call.
            if (nId == Int32.MinValue)
                throw new Exception("Объект еще не создан в базе. Удаление невозможно.");
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "zudObjectPMDelete";
            cmd.Parameters.Add("@nID", SqlDbType.BigInt).Value = nId;
            cmd.ExecuteNonQuery();
            return true;
        }

        /// <summary>
        /// Each Read overwrites lst, so with several rows the last one wins, and with no rows the
        /// method returns null, which callers must check.
        /// </summary>
        public static ALLObjectPMDop GetList(Int64 nObjectId)
        {
            ALLObjectPMDop lst = null;
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "zudObjectPMSelect";
            cmd.Parameters.Add("@nObjectId", SqlDbType.BigInt).Value = nObjectId;
            SqlDataReader r = cmd.ExecuteReader();
            while (r.Read())
            {
                lst = new ALLObjectPMDop(r);
            }
            r.Close();
            return lst ;
        }

        #region Реализация интерфейсов

     
        public override bool CanEdit()
        {
            return true;
        }
        #endregion


        #region Properties

        public string refDop
        {
            get
            {
                // Returns the whole text when it holds no '|': "abc" gives "abc", and "abc|2" also
                // gives "abc".
                return _cDop.Split('|')[0];
            }
        }

        public string refType
        {
            get
            {
                // Gives the second '|' segment or "0" when there is none: "abc|2" gives "2",
                // "a|b|c" gives "b", and "abc" gives "0".
                if (_cDop.Split('|').Length > 1)
                    return _cDop.Split('|')[1];
                else
                    return "0";
            }
        }

        public bool prDop
        {
            get
            {
                return _pDop;
            }
        }

        public double refSquare
        {
            get
            {
                return _pSquare;
            }
        }
        #endregion
    }
}
