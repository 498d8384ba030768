/*
 * Reads the status history of one monitoring record. Each row from objSubRegMonStatusSelect
 * becomes a webSUBJECTRegMonitorStatus holding its own id, the record id, the change date and the
 * status, all exposed read-only. The class has no method that writes status rows.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;


namespace soltaRix
{
    //класс истории статусов мониторинга
    public class webSUBJECTRegMonitorStatus
    {
        long _id_st;                //id объекта
        long _id_mon;               //id мониторинга
        DateTime _dateend;          //дата изменениия
        /// <summary>
        /// Uses the same webStatusEnd type as webSUBJECTRegMonitor.STATUSEND.
        /// </summary>
        webStatusEnd _statusend;    //Статус завершения обработки СМР

        public webSUBJECTRegMonitorStatus(long id_st, long id_mon, DateTime dateend,  webStatusEnd statusend)
        {
            _id_mon = id_mon;
            _id_st = id_st;
            _dateend = dateend;
            _statusend = statusend;
        }


        #region static методы
        //метод, возвращающий список статусов заданного мониторинга
        static public List<webSUBJECTRegMonitorStatus> GetStatus(long id_mon)
        {
            List<webSUBJECTRegMonitorStatus> retArr = new List<webSUBJECTRegMonitorStatus>();
            using (SqlConnection conn = Connections.GetNewConnectionWeb())
            {
                SqlCommand comm = conn.CreateCommand();
                comm.CommandTimeout = 600;
                comm.CommandType = System.Data.CommandType.StoredProcedure;
                comm.CommandText = "objSubRegMonStatusSelect";
                // Requests only the rows for the given monitoring id. The list keeps the
                // procedure's order and is empty when nothing matches.
                comm.Parameters.Add("@id_mon", System.Data.SqlDbType.BigInt).Value = id_mon;
                SqlDataReader dr = comm.ExecuteReader();
                while (dr.Read())
                {
                    // Id_st and Id_mon are unboxed straight to long and must be non-null bigint.
                    // date_end and status_end go through NullConvertor, and any integer casts to
                    // webStatusEnd without error.
                    retArr.Add(new webSUBJECTRegMonitorStatus((long)dr["Id_st"], (long)dr["Id_mon"], 
                                NullConvertor.DBToDateTime(dr["date_end"]),
                                (webStatusEnd)NullConvertor.DBToInt(dr["status_end"])));
                }
                dr.Close();
            }
            return retArr;
        }
        #endregion

        #region Поля

        public long ID
        {
            get { return _id_st; }
        }
        public long ID_MON
        {
            get { return _id_mon; }
        }
        public DateTime DATEEND
        {
            get { return _dateend; }
        }

        public webStatusEnd STATUSEND
        {
            get { return _statusend; }
        }

        #endregion
    }
}
