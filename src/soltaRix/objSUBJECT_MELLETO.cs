/*
 * Keeps monthly complaint counters for a subject, one document per subject and period, and adds
 * increments to them. GetDoc reads a document, Add creates one and Update overwrites its counters,
 * each with its own connection and stored procedure. AddStatistic and AddNowStatistic chain these
 * calls: they read the document, create it with zero counters when it is missing, and then write
 * back the stored values plus the increments.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
//Карта ПК КИ
namespace soltaRix
{
    public class objSUBJECT_MELLETO
    {
        private Int64 _id_doc;
        private Int64 _id_subject;
        private Int64 _period;//Отчетный период в формате ММГГГГ
        //1. 	Количество поступивших жалоб по несоблюдению прав потребителей при оказании им услуг, связанных с качеством услуг
        //2. 	Количество удовлетворенных (частично удовлетврованных) жалоб
        //3. 	Количество жалоб по нарушению кодекса этики и служебного поведения

        private int _mp;//1
        private int _tp;//2
        private int _kp;//3
        private int _ak;//1.1
        private int _kr;//1.2
        private int _eo;//1.3
        public objSUBJECT Subject = null;

        /// <summary>
        /// Stores the values as given; the counts are not checked for sign or range.
        /// </summary>
        public objSUBJECT_MELLETO(Int64 id_doc, Int64 id_subject, Int64 period, int mp, int tp, int kp, int ak, int kr, int eo)
        {
            _id_doc = id_doc;
            _id_subject = id_subject;
            _period = period;
            _mp = mp;
            _tp = tp;
            _kp = kp;
            _ak = ak;
            _kr = kr;
            _eo = eo;
        }
        /// <summary>
        /// Получение одного документа
        /// </summary>
        /// <returns>ответ</returns>
        public static objSUBJECT_MELLETO GetDoc(Int64 id, Int64 period)
        {
            // GetDoc returns null when the procedure returns no row. If it returns several rows,
            // each one overwrites OR and the last row wins.
            objSUBJECT_MELLETO OR = null;

            using (SqlConnection connection = Connections.GetNewConnectionDATA())
            {
            SqlCommand command = connection.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "objSubMELLETOSelect";
            command.Parameters.Add("@ID_SUBJECT", SqlDbType.BigInt).Value = id;
            command.Parameters.Add("@period", SqlDbType.BigInt).Value = period;
            

            // The connection comes straight from Connections and is disposed by the using block. Closing the
            // reader does not close the connection either.
            SqlDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                // The six counters are cast straight to int, so a NULL in any of them throws
                // InvalidCastException. Only period goes through NullConvertor.
                OR = new objSUBJECT_MELLETO ((Int64)reader["id_doc"], (Int64)reader["id_subject"], NullConvertor.DBToInt64 (reader["period"]), (int)reader["mp"], (int)reader["tp"], (int)reader["kp"],(int)reader["ak"],(int)reader["kr"],(int)reader["eo"]);
            }
            reader.Close();
            }

            return OR;
        }
        public static objSUBJECT_MELLETO Add(Int64 id_subject, Int64 period, int mp, int tp, int kp, int ak, int kr, int eo)
        {
            using (SqlConnection connection = Connections.GetNewConnectionDATA())
            {
            SqlCommand command = connection.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "objSubMELLETOAdd";
            command.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id_subject;
            command.Parameters.Add("@period", SqlDbType.BigInt).Value = NullConvertor.IntIdToDBForenKey(period);
            command.Parameters.Add("@mp", SqlDbType.Int).Value = mp;
            command.Parameters.Add("@tp", SqlDbType.Int).Value = tp;
            command.Parameters.Add("@kp", SqlDbType.Int).Value = kp;
            command.Parameters.Add("@ak", SqlDbType.Int).Value = ak;
            command.Parameters.Add("@kr", SqlDbType.Int).Value = kr;
            command.Parameters.Add("@eo", SqlDbType.Int).Value = eo;
            command.Parameters.Add("@id_doc", SqlDbType.BigInt).Direction = ParameterDirection.Output;
            command.ExecuteNonQuery();

            objSUBJECT_MELLETO OR = new objSUBJECT_MELLETO((Int64)command.Parameters["@id_doc"].Value, id_subject, period, mp, tp, kp, ak, kr, eo);

            return OR;
            }
        }
        /// <summary>
        /// Overwrites every counter of the document with this ID with the given values; no adding
        /// happens here. The fields are updated only after the database call succeeds.
        /// </summary>
        public void Update(Int64 id_subject, Int64 period, int mp, int tp, int kp, int ak, int kr, int eo)
        {
            using (SqlConnection connection = Connections.GetNewConnectionDATA())
            {
            SqlCommand command = connection.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "objSubMELLETOUpdate";
            command.Parameters.Add("@id_doc", SqlDbType.BigInt).Value = this.ID;
            command.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = id_subject;
            command.Parameters.Add("@period", SqlDbType.BigInt).Value = NullConvertor.IntIdToDBForenKey(period);
            command.Parameters.Add("@mp", SqlDbType.Int).Value = mp;
            command.Parameters.Add("@tp", SqlDbType.Int).Value = tp;
            command.Parameters.Add("@kp", SqlDbType.Int).Value = kp;
            command.Parameters.Add("@ak", SqlDbType.Int).Value = ak;
            command.Parameters.Add("@kr", SqlDbType.Int).Value = kr;
            command.Parameters.Add("@eo", SqlDbType.Int).Value = eo;
            command.ExecuteNonQuery();
            }

            this._id_subject = id_subject;
            this._period = period;
            this._mp = mp;
            this._tp = tp;
            this._kp = kp;
            this._ak = ak;
            this._kr = kr;
            this._eo = eo;
        }
        /// <summary>
        /// Adds the increments to the stored counters. For example, a stored MP of 4 with mp 2
        /// gives MP 6; for a missing document Add first writes zeros, so MP ends up as 2.
        /// </summary>
        public static void AddStatistic(Int64 id_subject, Int64 period, int mp, int tp, int kp, int ak, int kr, int eo)
        {
            objSUBJECT_MELLETO melleto = GetDoc(id_subject, period);
            // Add returns an object whose counters are all zero, so the Update below stores
            // exactly the increments.
            if (melleto == null) melleto = Add(id_subject, period, 0, 0, 0, 0, 0, 0);
            melleto.Update(id_subject, period, melleto.MP + mp, melleto.TP + tp, melleto.KP + kp, melleto.AK + ak, melleto.KR + kr, melleto.EO + eo);
        }
        /// <summary>
        /// Performs the same accumulation as AddStatistic, with the period taken from
        /// objSUBJECT.GetDateActual instead of from the caller.
        /// </summary>
        public static void AddNowStatistic(Int64 id_subject, int mp, int tp, int kp, int ak, int kr, int eo)
        {
            // Subject id 999999999 is skipped entirely, and nothing is read or written for it.
            if (id_subject != 999999999) //Для этого субъекта статистику не ведем
            {
                // Any exception from the date lookup, GetDoc, Add or Update is caught and
                // discarded, so the caller goes on without knowing whether the counters changed.
                // If Add succeeded but Update threw, a document with zero counters remains.
                try
                {
                    DateTime date_server = objSUBJECT.GetDateActual();

                    // For a date in month 3 of year YYYY, ToString("MMyyyy") gives "03YYYY", and
                    // Convert.ToInt64 drops the leading zero. So months 1–9 give five-digit
                    // periods and months 10–12 give six-digit ones.
                    Int64 period = Convert.ToInt64(date_server.ToString("MMyyyy"));

                    objSUBJECT_MELLETO melleto = GetDoc(id_subject, period);
                    if (melleto == null) melleto = Add(id_subject, period, 0, 0, 0, 0, 0, 0);
                    melleto.Update(id_subject, period, melleto.MP + mp, melleto.TP + tp, melleto.KP + kp, melleto.AK + ak, melleto.KR + kr, melleto.EO + eo);
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// All counter properties are read-only; the counters change only through Update,
        /// AddStatistic or AddNowStatistic.
        /// </summary>
        public Int64 ID { get { return _id_doc; } }
        public Int64 ID_SUBJECT { get { return _id_subject; } }
        public Int64 PERIOD { get { return _period; } }
        public int MP { get { return _mp; } }
        public int TP { get { return _tp; } }
        public int KP { get { return _kp; } }
        public int AK { get { return _ak; } }
        public int KR { get { return _kr; } }
        public int EO { get { return _eo; } }
    }
}
