/*
 * Stores, changes, deletes and reads request records for a project by calling stored procedures on
 * the connection returned by MSSQLConnections.GetConnectionDATA. Add writes a new row and Update
 * rewrites the mutable fields of an existing one. Both find the row by request id plus project id,
 * and each instance keeps that pair for its lifetime. The Get methods turn result rows back into
 * instances, converting the two byte payloads through NullConvertorMS in both directions. No state
 * is shared between calls beyond the connection each method fetches.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

namespace kiCommonType
{
    public class ALLRequestPortal
    {
        /// <summary>
        /// Together with _projectId, this is the key that Update sends to pick the row; nothing in
        /// the class reassigns either field after construction.
        /// </summary>
        private string _reqId;
        private long _projectId;
        private string _sertificate;
        private string _number;
        private string _ID;
        private string _status=null;
        private string _date;
        /// <summary>
        /// Raw payloads. They stay null when the instance comes from GetListShort, which does not
        /// load them.
        /// </summary>
        private byte[] _datain, _dataout;
        public long ProjectId { get { return _projectId; } }
        public string Sertificate { get { return _sertificate; } }        
        public string Number { get { return _number; } }
        public string ID { get { return _ID; } }
        public string ReqID { get { return _reqId; } }
        public string Status { get { return _status; } }
        public string Date { get { return _date; } }
        public byte[] DataIn { get { return _datain; } }
        public byte[] DataOut { get { return _dataout; } }

        /// <summary>
        /// Only stores the values and touches no database, so an instance built here is not
        /// persisted unless the same values go through Add.
        /// </summary>
        public ALLRequestPortal(string reqid, long projectId, string sertificate, string number, string id, string status, string date, byte[] datain, byte[] dataout)
        {
            _projectId = projectId;
            _number = number;
            _ID = id;
            _status = status;
            _sertificate = sertificate;
            _date = date;
            _datain = datain;
            _dataout = dataout;
            _reqId = reqid;
        }

        /// <summary>
        /// Inserts a row through refStatusAdd, then returns an instance built from the arguments,
        /// not one read back. Any default or change the procedure applies is therefore not
        /// reflected in the returned object.
        /// </summary>
        public static ALLRequestPortal Add(string reqid, long projectId, string sertificate, string number, string id, string status, string date, byte[] datain, byte[] dataout)
        {
            SqlConnection mscon = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = mscon.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "refStatusAdd";
            cmd.Parameters.Add("@CREQID", System.Data.SqlDbType.NVarChar).Value = reqid;
            cmd.Parameters.Add("@NPROJECTID", System.Data.SqlDbType.BigInt).Value = projectId;
            // The type id is always sent as 0 here, whatever the caller intends.
            cmd.Parameters.Add("@NTYPEID", System.Data.SqlDbType.Int).Value = 0;
            cmd.Parameters.Add("@CSERTIFICATE", System.Data.SqlDbType.NVarChar).Value = sertificate;
            cmd.Parameters.Add("@CNUMBER", System.Data.SqlDbType.NVarChar).Value = number;
            cmd.Parameters.Add("@CID", System.Data.SqlDbType.NVarChar).Value = id;
            // The date travels as text with no parsing, so the procedure receives exactly the
            // format the caller supplied.
            cmd.Parameters.Add("@DDATE", System.Data.SqlDbType.NVarChar).Value = date;
            cmd.Parameters.Add("@CSTATUS", System.Data.SqlDbType.NVarChar).Value = status;
            // Payloads are converted by String64ToDB and sent as NVarChar; the Get methods reverse
            // this with DBToByteArr when reading CDATAIN and CDATAOUT.
            cmd.Parameters.Add("@CDATAIN", System.Data.SqlDbType.NVarChar).Value = NullConvertorMS.String64ToDB(datain);
            cmd.Parameters.Add("@CDATAOUT", System.Data.SqlDbType.NVarChar).Value = NullConvertorMS.String64ToDB(dataout);
            cmd.ExecuteNonQuery();
            return new ALLRequestPortal(reqid,projectId, sertificate, number, id, status, date, datain, dataout);
        }

        /// <summary>
        /// Rewrites number, id, status, date and both payloads of the row identified by this
        /// instance's request id and project id. The certificate is not sent, so it cannot change
        /// through this method.
        /// </summary>
        public void Update(string number, string id, string status, string date, byte[] datain, byte[] dataout)
        {
            SqlConnection mscon = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = mscon.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "refStatusUpdate";
            cmd.Parameters.Add("@CREQID", System.Data.SqlDbType.NVarChar).Value = _reqId;
            cmd.Parameters.Add("@NPROJECTID", System.Data.SqlDbType.BigInt).Value = _projectId;
            cmd.Parameters.Add("@CNUMBER", System.Data.SqlDbType.NVarChar).Value = number;
            cmd.Parameters.Add("@CID", System.Data.SqlDbType.NVarChar).Value = id;
            cmd.Parameters.Add("@DDATE", System.Data.SqlDbType.NVarChar).Value = date;
            cmd.Parameters.Add("@CSTATUS", System.Data.SqlDbType.NVarChar).Value = status;
            cmd.Parameters.Add("@CDATAIN", System.Data.SqlDbType.NVarChar).Value = NullConvertorMS.String64ToDB(datain);
            cmd.Parameters.Add("@CDATAOUT", System.Data.SqlDbType.NVarChar).Value = NullConvertorMS.String64ToDB(dataout);           
            cmd.ExecuteNonQuery();            
            // Fields are assigned only after ExecuteNonQuery returns. If the call throws, the
            // instance keeps its previous values and still matches the database as last loaded.
            _number = number;
            _ID = id;
            _status = status;
            _date = date;
            _datain = datain;
            _dataout = dataout;
        }      

        /// <summary>
        /// Deletes one request of a project by its request id.
        /// </summary>
        public static bool Del(long idproject,string reqid)
        {
            SqlConnection mscon = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = mscon.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "refStatusDelete";
            cmd.Parameters.Add("@CREQID", System.Data.SqlDbType.NVarChar).Value = reqid;
            cmd.Parameters.Add("@NPROJECTID", System.Data.SqlDbType.BigInt).Value = idproject;
            cmd.ExecuteNonQuery();
            // True is returned whenever the call completes, even if no row matched, because the
            // affected-row count is ignored. A database error surfaces as an exception, not as
            // false.
            return true;
        }

        /// <summary>
        /// Deletes every request of the given project through refStatusDeleteAll, with the same
        /// return behaviour as Del.
        /// </summary>
        public static bool DelAll(long idproject)
        {
            SqlConnection mscon = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = mscon.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "refStatusDeleteAll";
            cmd.Parameters.Add("@NPROJECTID", System.Data.SqlDbType.BigInt).Value = idproject;
            cmd.ExecuteNonQuery();
            return true;
        }

        /// <summary>
        /// Loads every request of the project with payloads, in the order refStatusSelect returns
        /// them. An empty result gives an empty array, not null.
        /// </summary>
        public static ALLRequestPortal[] GetList(long idproject,int type)
        {
            List<ALLRequestPortal> als = new List<ALLRequestPortal>();
            SqlConnection mscon = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = mscon.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "refStatusSelect";            
            cmd.Parameters.Add("@NPROJECTID", System.Data.SqlDbType.BigInt).Value = idproject;
            SqlDataReader sqlReader = cmd.ExecuteReader();
            while (sqlReader.Read())
            {
                // Text columns go through ToString, so a database NULL (DBNull) becomes an empty
                // string rather than null.
                ALLRequestPortal alr = new ALLRequestPortal(
                        sqlReader["CREQID"].ToString(),
                        NullConvertorMS.DBToInt(sqlReader["NPROJECTID"]),                                               
                        sqlReader["CSERTIFICATE"].ToString(),
                        sqlReader["CNUMBER"].ToString(),
                        sqlReader["CID"].ToString(),
                        sqlReader["CSTATUS"].ToString(),
                        sqlReader["DDATE"].ToString(),
                        NullConvertorMS.DBToByteArr(sqlReader["CDATAIN"]),
                        NullConvertorMS.DBToByteArr(sqlReader["CDATAOUT"])
                     );
                als.Add(alr);                
            }
            // The reader is closed after the loop, because a connection without multiple active
            // result sets accepts no further command while a reader is open on it.
            sqlReader.Close();             
            return als.ToArray();
        }

        /// <summary>
        /// Runs the same procedure as GetList, but keeps only the rows whose CID is empty.
        /// </summary>
        public static ALLRequestPortal[] GetListMain(long idproject, int type)
        {
            List<ALLRequestPortal> als = new List<ALLRequestPortal>();
            SqlConnection mscon = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = mscon.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "refStatusSelect";
            cmd.Parameters.Add("@NPROJECTID", System.Data.SqlDbType.BigInt).Value = idproject;
            SqlDataReader sqlReader = cmd.ExecuteReader();
            while (sqlReader.Read())
            {
                ALLRequestPortal alr = new ALLRequestPortal(
                        sqlReader["CREQID"].ToString(),
                        NullConvertorMS.DBToInt(sqlReader["NPROJECTID"]),
                        sqlReader["CSERTIFICATE"].ToString(),
                        sqlReader["CNUMBER"].ToString(),
                        sqlReader["CID"].ToString(),
                        sqlReader["CSTATUS"].ToString(),
                        sqlReader["DDATE"].ToString(),
                        NullConvertorMS.DBToByteArr(sqlReader["CDATAIN"]),
                        NullConvertorMS.DBToByteArr(sqlReader["CDATAOUT"])
                     );
                // Example: a row with CID NULL reads as DBNull, whose ToString gives "", so it is
                // kept. A row with CID "A1" is skipped. Filtering happens here in memory, so every
                // row is still transferred.
                if (alr.ID == string.Empty) als.Add(alr);
            }
            sqlReader.Close();
            return als.ToArray();
        }

        /// <summary>
        /// Lighter listing through refStatusSelectShort that fills the same text fields but no
        /// payloads.
        /// </summary>
        public static ALLRequestPortal[] GetListShort(long idproject,int type)
        {
            List<ALLRequestPortal> als = new List<ALLRequestPortal>();
            SqlConnection mscon = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = mscon.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "refStatusSelectShort";
            cmd.Parameters.Add("@NPROJECTID", System.Data.SqlDbType.BigInt).Value = idproject;
            SqlDataReader sqlReader = cmd.ExecuteReader();
            while (sqlReader.Read())
            {
                ALLRequestPortal alr = new ALLRequestPortal(
                        sqlReader["CREQID"].ToString(),
                        NullConvertorMS.DBToInt(sqlReader["NPROJECTID"]),                        
                        sqlReader["CSERTIFICATE"].ToString(),
                        sqlReader["CNUMBER"].ToString(),
                        sqlReader["CID"].ToString(),
                        sqlReader["CSTATUS"].ToString(),
                        sqlReader["DDATE"].ToString(),
                        null,
                        null
                     );
                als.Add(alr);
            }
            sqlReader.Close();
            return als.ToArray();
        }

        /// <summary>
        /// Returns the request with the given request id, or null when no row comes back. The
        /// project id is not part of this lookup.
        /// </summary>
        public static ALLRequestPortal GetRequestByReqID(string idreq)
        {
            ALLRequestPortal als = null;
            SqlConnection mscon = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = mscon.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "refStatusSelectByREQID";
            cmd.Parameters.Add("@CREQID", System.Data.SqlDbType.NVarChar).Value = idreq;
            SqlDataReader sqlReader = cmd.ExecuteReader();
            // Each row read overwrites the previous one, so if several rows come back, the last
            // one read is returned.
            while (sqlReader.Read())
            {
                als = new ALLRequestPortal(
                        sqlReader["CREQID"].ToString(),
                        NullConvertorMS.DBToInt(sqlReader["NPROJECTID"]),                        
                        sqlReader["CSERTIFICATE"].ToString(),
                        sqlReader["CNUMBER"].ToString(),
                        sqlReader["CID"].ToString(),
                        sqlReader["CSTATUS"].ToString(),
                        sqlReader["DDATE"].ToString(),
                        NullConvertorMS.DBToByteArr(sqlReader["CDATAIN"]),
                        NullConvertorMS.DBToByteArr(sqlReader["CDATAOUT"])
                     );
            }
            sqlReader.Close();
            return als;
        }

        /// <summary>
        /// Looks up a request by its CID within one project. It returns null when nothing matches
        /// and the last row read when several do.
        /// </summary>
        public static ALLRequestPortal GetRequestByID(string id, long idproject, int type)
        {
            ALLRequestPortal als = null;
            SqlConnection mscon = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = mscon.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "refStatusSelectByID";
            cmd.Parameters.Add("@CID", System.Data.SqlDbType.NVarChar).Value = id;
            cmd.Parameters.Add("@NPROJECTID", System.Data.SqlDbType.BigInt).Value = idproject;
            SqlDataReader sqlReader = cmd.ExecuteReader();
            // Rows are mapped exactly as in the other readers, with payloads loaded through
            // DBToByteArr.
            while (sqlReader.Read())
            {
                als = new ALLRequestPortal(
                        sqlReader["CREQID"].ToString(),
                        NullConvertorMS.DBToInt(sqlReader["NPROJECTID"]),                        
                        sqlReader["CSERTIFICATE"].ToString(),
                        sqlReader["CNUMBER"].ToString(),
                        sqlReader["CID"].ToString(),
                        sqlReader["CSTATUS"].ToString(),
                        sqlReader["DDATE"].ToString(),
                        NullConvertorMS.DBToByteArr(sqlReader["CDATAIN"]),
                        NullConvertorMS.DBToByteArr(sqlReader["CDATAOUT"])
                     );
            }
            sqlReader.Close();
            return als;
        }

    }
}
