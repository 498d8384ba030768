/*
 * Represents one registry key record, read and written through stored procedures on the shared
 * connection from MSSQLConnections.GetConnectionReg. Static methods load all keys, find one by
 * text key or by text key plus dongle number, request one from keySelectTextKeyNew, add or delete
 * a row, and store a binary payload. Instance methods update the row and fetch or save that
 * payload. Every reader-based query closes its reader before returning, because the connection is
 * shared. Properties are read-only, and only Update changes an object after construction.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.IO;

namespace kiCommonType
{
    public class objKey
    {
        /// <summary>
        /// The three arrays are parallel, one entry per grid column in the same order: width,
        /// caption and bound property name. All three have eight entries, and the last four widths
        /// are 0.
        /// </summary>
        public static int[] MainTableWidth = { 120, 80, 90, 80, 0, 0, 0, 0 };
        public static string[] MainTableCaption = { "Ключ", "Начало", "Окончание", "Статус", "Организация", "Телефон", "Почта", "Адрес" };
        public static string[] MainTableName = { "fStr1", "dtStr2", "dtStr3", "fStr4", "fStr5", "fStr6", "fStr7", "fStr8" };
        private long _id_key;
        private long _dongle_key;
        private string _text_key;
        private DateTime _start_key;
        private DateTime _stop_key;
        private long _type_key;
        private string _mod_key;
        private string _name_org;
        private string _adr_org;
        private string _tel_org;
        private string _mail_org;
        private string _schet_org;
        private DateTime _date_pay;
        private double _sum_pay;
        /// <summary>
        /// The loaders derive _okuse from the stop date and the row's currdate, while Add sets it
        /// to true.
        /// </summary>
        private bool _okuse;
        public System.Int64 ID_KEY { get { return _id_key; } }
        public System.Int64 DONGLE_KEY { get { return _dongle_key; } }
        /// <summary>
        /// Format "X" gives uppercase hex without a prefix, so 255 becomes "0xFF". A negative value
        /// prints its 64-bit two's complement, so -1 becomes "0xFFFFFFFFFFFFFFFF".
        /// </summary>
        public string DONGLE_KEY_STR { get {string s = _dongle_key.ToString("X"); return "0x" + s; } }
        public string TEXT_KEY { get { return _text_key; } }
        public string MOD_KEY { get { return _mod_key; } }
        public System.DateTime START_KEY { get { return _start_key; } }
        public System.DateTime STOP_KEY { get { return _stop_key; } }
        public System.Int64 TYPE_KEY { get { return _type_key; } }
        public string NAME_ORG { get { return _name_org; } }
        public string ADR_ORG { get { return _adr_org; } }
        public string TEL_ORG { get { return _tel_org; } }
        public string MAIL_ORG { get { return _mail_org; } }
        public string SCHET_ORG { get { return _schet_org; } }
        public System.DateTime DATE_PAY { get { return _date_pay; } }
        public System.Double SUM_PAY { get { return _sum_pay; } }
        public System.Boolean OKUSE { get { return _okuse; } }

        public objKey(System.Int64 aid_key, System.Int64 adongle_key, string atext_key, string amod_key, System.DateTime astart_key, System.DateTime astop_key, System.Int64 atype_key, string aname_org, string aadr_org, string atel_org, string amail_org, string aschet_org, System.DateTime adate_pay, System.Double asum_pay, System.Boolean aokuse)
        {
            _id_key = aid_key;
            _dongle_key = adongle_key;
            _text_key = atext_key;
            _mod_key = amod_key;
            _start_key = astart_key;
            _stop_key = astop_key;
            _type_key = atype_key;
            _name_org = aname_org;
            _adr_org = aadr_org;
            _tel_org = atel_org;
            _mail_org = amail_org;
            _schet_org = aschet_org;
            _date_pay = adate_pay;
            _sum_pay = asum_pay;
            _okuse = aokuse;
        }

        /// <summary>
        /// Status text for TYPE_KEY: 0 free, 1 demo, 2 activated, 3 reserve. Any other value gives
        /// an empty string.
        /// </summary>
        public override string ToString()
        {
            if (TYPE_KEY == 0)
                return "Свободен";
            else
                if (TYPE_KEY == 1)
                    return "Демо";
                else
                    if (TYPE_KEY == 2)
                        return "Активирован";
                    else
                        if (TYPE_KEY == 3)
                            return "Резерв";
            return string.Empty;
        }

        /// <summary>
        /// Returns every row of keySelectTextAll as an array, or an empty array when the procedure
        /// returns no rows.
        /// </summary>
        public static objKey[] GetKeys()
        {
            List<objKey> _list = new List<objKey>();

            // GetConnectionReg opens the shared connection on demand, and no method in this class
            // closes it.
            SqlConnection cnn = MSSQLConnections.GetConnectionReg();
            SqlCommand cmd = cnn.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "keySelectTextAll";

            // The registry connection string does not enable multiple active result sets. This
            // reader must therefore be closed before any other command runs on the shared
            // connection.
            SqlDataReader dr = cmd.ExecuteReader();

            while (dr.Read())
            {

                // The Int64 casts unbox directly, so those columns must come back as non-null
                // bigint or InvalidCastException is thrown. Text columns go through ToString,
                // which turns DBNull into an empty string. OKUSE compares only the date parts of
                // stop_key and the row's currdate: a key stopping on the currdate day is still
                // true, and one stopping the day before is false.
                _list.Add(new objKey((System.Int64)dr["id_key"], (System.Int64)dr["dongle_key"], dr["text_key"].ToString(), dr["mod_key"].ToString(), NullConvertorMS.DBToDateTime(dr["start_key"]), NullConvertorMS.DBToDateTime(dr["stop_key"]), (System.Int64)dr["type_key"], dr["name_org"].ToString(), dr["adr_org"].ToString(), dr["tel_org"].ToString(), dr["mail_org"].ToString(), dr["schet_org"].ToString(), NullConvertorMS.DBToDateTime(dr["date_pay"]), NullConvertorMS.DBToDouble(dr["sum_pay"]), NullConvertorMS.DBToDateTime(dr["stop_key"]).Date >= NullConvertorMS.DBToDateTime(dr["currdate"]).Date));
            }

            dr.Close();

            return _list.ToArray();
        }

        /// <summary>
        /// Returns the key whose text matches, or null when no row comes back. With several rows,
        /// the loop keeps the last.
        /// </summary>
        public static objKey GetKey(string text_key)
        {
            objKey key = null;
            SqlConnection cnn = MSSQLConnections.GetConnectionReg();
            SqlCommand cmd = cnn.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "keySelectTextKey";
            cmd.Parameters.Add("@text_key", SqlDbType.NVarChar).Value = text_key;
            SqlDataReader dr = cmd.ExecuteReader();

            while (dr.Read())
            {

                key = new objKey((System.Int64)dr["id_key"], (System.Int64)dr["dongle_key"], dr["text_key"].ToString(), dr["mod_key"].ToString(), NullConvertorMS.DBToDateTime(dr["start_key"]), NullConvertorMS.DBToDateTime(dr["stop_key"]), (System.Int64)dr["type_key"], dr["name_org"].ToString(), dr["adr_org"].ToString(), dr["tel_org"].ToString(), dr["mail_org"].ToString(), dr["schet_org"].ToString(), NullConvertorMS.DBToDateTime(dr["date_pay"]), NullConvertorMS.DBToDouble(dr["sum_pay"]), NullConvertorMS.DBToDateTime(dr["stop_key"]).Date >= NullConvertorMS.DBToDateTime(dr["currdate"]).Date);

            }
            dr.Close();
            return key;
        }

        /// <summary>
        /// Same as the single-argument lookup, but filters by both dongle number and text key
        /// through keySelectTextDongleKey.
        /// </summary>
        public static objKey GetKey(string text_key, System.Int64 dongle_key)
        {
            objKey key = null;
            SqlConnection cnn = MSSQLConnections.GetConnectionReg();
            SqlCommand cmd = cnn.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "keySelectTextDongleKey";
            cmd.Parameters.Add("@dongle_key", SqlDbType.BigInt).Value = dongle_key;
            cmd.Parameters.Add("@text_key", SqlDbType.NVarChar).Value = text_key;
            SqlDataReader dr = cmd.ExecuteReader();

            while (dr.Read())
            {

                key = new objKey((System.Int64)dr["id_key"], (System.Int64)dr["dongle_key"], dr["text_key"].ToString(), dr["mod_key"].ToString(), NullConvertorMS.DBToDateTime(dr["start_key"]), NullConvertorMS.DBToDateTime(dr["stop_key"]), (System.Int64)dr["type_key"], dr["name_org"].ToString(), dr["adr_org"].ToString(), dr["tel_org"].ToString(), dr["mail_org"].ToString(), dr["schet_org"].ToString(), NullConvertorMS.DBToDateTime(dr["date_pay"]), NullConvertorMS.DBToDouble(dr["sum_pay"]), NullConvertorMS.DBToDateTime(dr["stop_key"]).Date >= NullConvertorMS.DBToDateTime(dr["currdate"]).Date);

            }
            dr.Close();
            return key;
        }

        /// <summary>
        /// Reads the binary payload for this object's ID_KEY. Returns null when no row exists and
        /// the last row's value when several do. The byte[] cast throws if exe_key is DBNull.
        /// </summary>
        public byte[] GetExeKeyByte()
        {
            byte[] exe_key = null;
            SqlConnection cnn = MSSQLConnections.GetConnectionReg();
            SqlCommand cmd = cnn.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "keySelectData";
            cmd.Parameters.Add("@id_key", SqlDbType.BigInt).Value = ID_KEY;
            SqlDataReader dr = cmd.ExecuteReader();

            while (dr.Read())
            {

                exe_key = (byte[])dr["exe_key"];

            }
            dr.Close();
            return exe_key;
        }

        /// <summary>
        /// Passes the text key and organisation details to keySelectTextKeyNew and builds the key
        /// from the row it returns, or returns null if none comes back.
        /// </summary>
        public static objKey GetNewKey(string atext_key, string aname_org, string aadr_org, string atel_org, string amail_org)
        {
            objKey key = null;
            SqlConnection cnn = MSSQLConnections.GetConnectionReg();
            SqlCommand cmd = cnn.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "keySelectTextKeyNew";
            cmd.Parameters.Add("@text_key", SqlDbType.NVarChar).Value = atext_key;
            cmd.Parameters.Add("@name_org", SqlDbType.NVarChar).Value = aname_org;
            cmd.Parameters.Add("@adr_org", SqlDbType.NVarChar).Value = aadr_org;
            cmd.Parameters.Add("@tel_org", SqlDbType.NVarChar).Value = atel_org;
            cmd.Parameters.Add("@mail_org", SqlDbType.NVarChar).Value = amail_org;
            SqlDataReader dr = cmd.ExecuteReader();

            while (dr.Read())
            {

                key = new objKey((System.Int64)dr["id_key"], (System.Int64)dr["dongle_key"], dr["text_key"].ToString(), dr["mod_key"].ToString(), NullConvertorMS.DBToDateTime(dr["start_key"]), NullConvertorMS.DBToDateTime(dr["stop_key"]), (System.Int64)dr["type_key"], dr["name_org"].ToString(), dr["adr_org"].ToString(), dr["tel_org"].ToString(), dr["mail_org"].ToString(), dr["schet_org"].ToString(), NullConvertorMS.DBToDateTime(dr["date_pay"]), NullConvertorMS.DBToDouble(dr["sum_pay"]), NullConvertorMS.DBToDateTime(dr["stop_key"]).Date >= NullConvertorMS.DBToDateTime(dr["currdate"]).Date);

            }
            dr.Close();
            return key;
        }

        public static void AddData(System.Int64 aid_key, byte[] aexe_key)
        {
            SqlConnection cnn = MSSQLConnections.GetConnectionReg();
            SqlCommand cmd = cnn.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "keyExeAdd";

            cmd.Parameters.Add("@id_key", SqlDbType.BigInt).Value = aid_key;
            cmd.Parameters.Add("@BIG_DATA", SqlDbType.VarBinary).Value = aexe_key;

            cmd.ExecuteNonQuery();

        }

        /// <summary>
        /// Inserts through keyAdd and returns a new object built from the arguments, not re-read
        /// from the database.
        /// </summary>
        public static objKey Add(System.Int64 adongle_key, string atext_key, string amod_key, System.DateTime astart_key, System.DateTime astop_key, System.Int64 atype_key, string aname_org, string aadr_org, string atel_org, string amail_org, string aschet_org, System.DateTime adate_pay, System.Double asum_pay)
        {
            SqlConnection cnn = MSSQLConnections.GetConnectionReg();
            SqlCommand cmd = cnn.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "keyAdd";
            cmd.Parameters.Add("@dongle_key", SqlDbType.BigInt).Value = adongle_key;
            cmd.Parameters.Add("@text_key", SqlDbType.NVarChar).Value = atext_key;
            cmd.Parameters.Add("@mod_key", SqlDbType.NVarChar).Value = amod_key;
            // SqlDbType.Date keeps only the date part, so any time of day is dropped in the
            // database while the returned object keeps it.
            cmd.Parameters.Add("@start_key", SqlDbType.Date).Value = NullConvertorMS.DateTimeToDB(astart_key);
            cmd.Parameters.Add("@stop_key", SqlDbType.Date).Value = NullConvertorMS.DateTimeToDB(astop_key);
            cmd.Parameters.Add("@type_key", SqlDbType.BigInt).Value = atype_key;
            cmd.Parameters.Add("@name_org", SqlDbType.NVarChar).Value = aname_org;
            cmd.Parameters.Add("@adr_org", SqlDbType.NVarChar).Value = aadr_org;
            cmd.Parameters.Add("@tel_org", SqlDbType.NVarChar).Value = atel_org;
            cmd.Parameters.Add("@mail_org", SqlDbType.NVarChar).Value = amail_org;
            cmd.Parameters.Add("@schet_org", SqlDbType.NVarChar).Value = aschet_org;
            cmd.Parameters.Add("@date_pay", SqlDbType.Date).Value = NullConvertorMS.DateTimeToDB(adate_pay);
            cmd.Parameters.Add("@sum_pay", SqlDbType.Decimal).Value = NullConvertorMS.DoubleToDB(asum_pay);
            // The new id comes back only through this output parameter, read after
            // ExecuteNonQuery. A DBNull there would fail the Int64 cast.
            cmd.Parameters.Add("@id_key", SqlDbType.BigInt).Direction = ParameterDirection.Output;


            cmd.ExecuteNonQuery();

            // OKUSE is passed as true instead of being compared with a current date, so it can
            // differ from what GetKey later computes for the same row.
            objKey key = new objKey((System.Int64)cmd.Parameters["@id_key"].Value, adongle_key, atext_key, amod_key, astart_key, astop_key, atype_key, aname_org, aadr_org, atel_org, amail_org, aschet_org, adate_pay, asum_pay, true);
            return key;
        }

        /// <summary>
        /// Writes all editable fields for this object's _id_key through keyUpdate, then copies them
        /// into the fields.
        /// </summary>
        public void Update(System.Int64 adongle_key, string atext_key, string amod_key, System.DateTime astart_key, System.DateTime astop_key, System.Int64 atype_key, string aname_org, string aadr_org, string atel_org, string amail_org, string aschet_org, System.DateTime adate_pay, System.Double asum_pay)
        {
            SqlConnection cnn = MSSQLConnections.GetConnectionReg();
            SqlCommand cmd = cnn.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "keyUpdate";
            cmd.Parameters.Add("@dongle_key", SqlDbType.BigInt).Value = adongle_key;
            cmd.Parameters.Add("@text_key", SqlDbType.NVarChar).Value = atext_key;
            cmd.Parameters.Add("@mod_key", SqlDbType.NVarChar).Value = amod_key;
            cmd.Parameters.Add("@start_key", SqlDbType.Date).Value = NullConvertorMS.DateTimeToDB(astart_key);
            cmd.Parameters.Add("@stop_key", SqlDbType.Date).Value = NullConvertorMS.DateTimeToDB(astop_key);
            cmd.Parameters.Add("@type_key", SqlDbType.BigInt).Value = atype_key;
            cmd.Parameters.Add("@name_org", SqlDbType.NVarChar).Value = aname_org;
            cmd.Parameters.Add("@adr_org", SqlDbType.NVarChar).Value = aadr_org;
            cmd.Parameters.Add("@tel_org", SqlDbType.NVarChar).Value = atel_org;
            cmd.Parameters.Add("@mail_org", SqlDbType.NVarChar).Value = amail_org;
            cmd.Parameters.Add("@schet_org", SqlDbType.NVarChar).Value = aschet_org;
            cmd.Parameters.Add("@date_pay", SqlDbType.Date).Value = NullConvertorMS.DateTimeToDB(adate_pay);
            cmd.Parameters.Add("@sum_pay", SqlDbType.Decimal).Value = NullConvertorMS.DoubleToDB(asum_pay);
            // @id_key is an input here, taken from this object, so Update always targets the row
            // this object was loaded or created for.
            cmd.Parameters.Add("@id_key", SqlDbType.BigInt).Value = _id_key;

            cmd.ExecuteNonQuery();

            // Fields change only after ExecuteNonQuery returns, so a failed update leaves the
            // object as it was. _id_key and _okuse are not touched, so OKUSE keeps its earlier
            // value even if the stop date moves.
            _dongle_key = adongle_key;
            _text_key = atext_key;
            _mod_key = amod_key;
            _start_key = astart_key;
            _stop_key = astop_key;
            _type_key = atype_key;
            _name_org = aname_org;
            _adr_org = aadr_org;
            _tel_org = atel_org;
            _mail_org = amail_org;
            _schet_org = aschet_org;
            _date_pay = adate_pay;
            _sum_pay = asum_pay;
        }

        /// <summary>
        /// Deletes by id only; objKey instances already loaded keep their data.
        /// </summary>
        public static void Delete(System.Int64 aid_key)
        {
            SqlConnection cnn = MSSQLConnections.GetConnectionReg();
            SqlCommand cmd = cnn.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "keyDelete";
            cmd.Parameters.Add("@id_key", SqlDbType.BigInt).Value = aid_key;

            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Reads the whole file into memory and stores it as the payload of the given key through
        /// AddData.
        /// </summary>
        public static void AddFile(System.Int64 aid_key, string filename)
        {
            byte[] theFile = null;
            string fName = filename;
            using (BinaryReader fReader = new BinaryReader(new FileStream(fName, FileMode.Open, FileAccess.Read, FileShare.Read)))
            {
                // The buffer is sized to the stream length, so a 1,024-byte file gives a
                // 1,024-byte array that is read and sent.
                theFile = new Byte[fReader.BaseStream.Length];
                fReader.Read(theFile, 0, theFile.Length);
            }
            AddData(aid_key, theFile);

        }

        /// <summary>
        /// Writes this key's payload to filename under the application's startup folder and returns
        /// that full path.
        /// </summary>
        public string SaveFile(string filename)
        {
            byte[] exetodll = GetExeKeyByte();

            string filrray = System.Windows.Forms.Application.StartupPath + "\\" + filename;

            // FileMode.Create overwrites an existing file. If GetExeKeyByte returned null, Write
            // throws after the file has already been created or truncated.
            using (BinaryWriter fWriter = new BinaryWriter(new FileStream(filrray, FileMode.Create, FileAccess.Write, FileShare.None)))
            {
                fWriter.Write(exetodll);
            }

            return filrray;
        }
    }
}
