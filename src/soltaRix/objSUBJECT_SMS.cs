/*
 * Holds the per-subject contact record from objSubSMSSelect: a phone text, a second text kept in
 * log_ins, a date kept in stop_date and a free-text ud_desc. GetSMS behaves like the description
 * lookup. When the subject has no row, it inserts one with empty strings and DateTime.MinValue and
 * returns that, so reading may create data. Dates pass through NullConvertor in both directions.
 * Update saves to the database before changing the fields.
 */
using System;
using System.Data.SqlClient;
using alvaVel;

namespace soltaRix
{
    public class objSUBJECT_SMS
    {
        private long _id_subject;
        private string _sms;
        private string _inst;
        private DateTime _lgot_date;
        private string _ud_desc;

        public objSUBJECT_SMS(long id_subject, string sms, string inst, DateTime lgot_date, string ud_desc)
        {
            _id_subject = id_subject;
            _sms = sms;
            _inst = inst;
            _lgot_date = lgot_date;
            _ud_desc = ud_desc;
        }

        public static objSUBJECT_SMS GetSMS(long id)
        {
            objSUBJECT_SMS ret = null;
            using (SqlConnection Conn = Connections.GetNewConnectionDATA())
            {
                SqlCommand Cmd = Conn.CreateCommand();

                Cmd.CommandType = System.Data.CommandType.StoredProcedure;
                Cmd.CommandText = "objSubSMSSelect";
                Cmd.Parameters.Add("@ID_SUBJECT", System.Data.SqlDbType.BigInt).Value = id;
                SqlDataReader Rdr = Cmd.ExecuteReader();
                while (Rdr.Read())
                {
                    // tel_sms and log_ins use plain ToString, while ud_desc goes through
                    // NullConvertor.ToString. If several rows come back, the last one read wins.
                    ret = new objSUBJECT_SMS((long)Rdr["id_subject"], Rdr["tel_sms"].ToString(), Rdr["log_ins"].ToString(), NullConvertor.DBToDateTime(Rdr["stop_date"]), NullConvertor.ToString(Rdr["ud_desc"]));
                }
                Rdr.Close();
            }
            // Insert on a miss. The placeholder is written through Add with the same conversions
            // as any other value, including DateTimeToDB for the MinValue date.
            if (ret == null) ret = objSUBJECT_SMS.Add(id, "", "", DateTime.MinValue, "");
            return ret;
        }

        /// <summary>
        /// Parameters are bound by name, so adding them in a different order than Update has no
        /// effect. Returns an object made from the arguments, not re-read from the table.
        /// </summary>
        public static objSUBJECT_SMS Add(long id_subject, string sms, string inst, DateTime lgot_date, string ud_desc)
        {
            using (SqlConnection Conn = Connections.GetNewConnectionDATA())
            {
                SqlCommand Cmd = Conn.CreateCommand();
                Cmd.CommandType = System.Data.CommandType.StoredProcedure;
                Cmd.CommandText = "objSubSMSAdd";
                Cmd.Parameters.Add("@id_subject", System.Data.SqlDbType.BigInt).Value = id_subject;
                Cmd.Parameters.Add("@tel_sms", System.Data.SqlDbType.NVarChar).Value = sms;
                Cmd.Parameters.Add("@log_ins", System.Data.SqlDbType.NVarChar).Value = inst;
                Cmd.Parameters.Add("@ud_desc", System.Data.SqlDbType.NVarChar).Value = ud_desc;
                Cmd.Parameters.Add("@stop_date", System.Data.SqlDbType.DateTime).Value = NullConvertor.DateTimeToDB(lgot_date);
                Cmd.ExecuteNonQuery();
            }
            return new objSUBJECT_SMS(id_subject, sms, inst, lgot_date, ud_desc);
        }

        /// <summary>
        /// Only the four data values change; the subject key stays fixed and is used to find the
        /// row.
        /// </summary>
        public void Update(string sms, string inst, DateTime lgot_date, string ud_desc)
        {
            using (SqlConnection Conn = Connections.GetNewConnectionDATA())
            {
                SqlCommand Cmd = Conn.CreateCommand();
                Cmd.CommandType = System.Data.CommandType.StoredProcedure;
                Cmd.CommandText = "objSubSMSUpdate";
                Cmd.Parameters.Add("@id_subject", System.Data.SqlDbType.BigInt).Value = this.ID_SUBJECT;
                Cmd.Parameters.Add("@tel_sms", System.Data.SqlDbType.NVarChar).Value = sms;
                Cmd.Parameters.Add("@log_ins", System.Data.SqlDbType.NVarChar).Value = inst;
                Cmd.Parameters.Add("@stop_date", System.Data.SqlDbType.DateTime).Value = NullConvertor.DateTimeToDB(lgot_date);
                Cmd.Parameters.Add("@ud_desc", System.Data.SqlDbType.NVarChar).Value = ud_desc;
                Cmd.ExecuteNonQuery();
            }
            _sms = sms;
            _inst = inst;
            _lgot_date = lgot_date;
            _ud_desc = ud_desc;
        }

        public long ID_SUBJECT
        {
            get { return _id_subject; }
        }
        public string SMS
        {
            get { return _sms; }
            set { _sms = value; }
        }
        /// <summary>
        /// Backed by _inst, which is read from and written to the log_ins column.
        /// </summary>
        public string INSTAGRAM
        {
            get { return _inst; }
            set { _inst = value; }
        }
        public string UD_DESC
        {
            get { return _ud_desc; }
            set { _ud_desc = value; }
        }

        public DateTime LGOT_DATE
        {
            get { return _lgot_date; }
            set { _lgot_date = value; }
        }
        /// <summary>
        /// Strips plus signs and parentheses only; spaces, dashes and other characters stay. For
        /// example, "+1(23)45" becomes "12345", but "+1 (23)-45" becomes "1 23-45". Throws
        /// NullReferenceException if _sms is null, which GetSMS never produces because it reads the
        /// column with ToString.
        /// </summary>
        public string SMS_SEND
        {
            get { return _sms.Replace("+", "").Replace("(", "").Replace(")", ""); }
        }
    }
}
