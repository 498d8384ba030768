/*
 * Holds one subject's name parts (f, i, o) and SNILS string, plus optional counters and an SRO
 * flag, and loads, inserts and updates such records through stored procedures on connections from
 * Connections.GetNewConnectionDATA. The three lookups differ: GetSUBJECTSmalls returns every row
 * of objSubRegSelect, GetSUBJECTSmall scans that same full result for one ID, and
 * GetSUBJECTSmallSnils passes the SNILS to objSubRegSelectSnils. Add returns a new instance
 * carrying the ID the procedure writes to its output parameter. Update writes the database first
 * and changes the in-memory fields only after that call returns. Objects built by the lookups and
 * by Add leave the counters at zero and SRO false.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;

namespace soltaRix
{
    public class objSUBJECTReg
    {
        private long _id_subject;
        private string _f_subject;
        private string _i_subject;
        private string _o_subject;
        private string _snils;
        /// <summary>
        /// _countD and _sro are set only by the constructor taking an int and a bool; _countStag
        /// and _countVz only by the one taking two ints.
        /// </summary>
        private int _countD;
        private bool _sro;
        private int _countStag;
        private int _countVz;

        /// <summary>
        /// Every counter is zero and SRO false here; all lookups and Add build objects through this
        /// form.
        /// </summary>
        public objSUBJECTReg(long id_subject, string f_subject, string i_subject, string o_subject, string snils)
        {
            _id_subject = id_subject;
            _f_subject = f_subject;
            _i_subject = i_subject;
            _o_subject = o_subject;
            _snils = snils;
            _countD = 0;
            _sro = false;
            _countStag = 0;
            _countVz = 0;
        }
        public objSUBJECTReg(long id_subject, string f_subject, string i_subject, string o_subject, string snils, int countd, bool sro)
        {
            _id_subject = id_subject;
            _f_subject = f_subject;
            _i_subject = i_subject;
            _o_subject = o_subject;
            _snils = snils;
            _countD = countd;
            _sro = sro;
            _countStag = 0;
            _countVz = 0;
        }

        /// <summary>
        /// When the last two arguments are both int, overload resolution picks this form over the
        /// int/bool one, leaving _countD at 0 and _sro false.
        /// </summary>
        public objSUBJECTReg(long id_subject, string f_subject, string i_subject, string o_subject, string snils, int countStag, int countVz)
        {
            _id_subject = id_subject;
            _f_subject = f_subject;
            _i_subject = i_subject;
            _o_subject = o_subject;
            _snils = snils;
            _countD = 0;
            _sro = false;
            _countStag = countStag;
            _countVz = countVz;
        }

        /// <summary>
        /// Always appends the SNILS in parentheses: F "A", I "B", O "C", SNILS "1" gives "A B C
        /// (СНИЛС 1)". An empty patronymic still leaves both separating spaces, giving "A B  (СНИЛС
        /// 1)".
        /// </summary>
        public override string ToString()
        {
            return _f_subject + " " + _i_subject + " " + _o_subject + " (СНИЛС " + _snils + ")";
        }

        /// <summary>
        /// With true this matches ToString(); with false the parenthesised part is dropped, so the
        /// example above becomes "A B C".
        /// </summary>
        public string ToString(bool snils)
        {
            return _f_subject + " " + _i_subject + " " + _o_subject + (snils ? " (СНИЛС " + _snils + ")" : string.Empty);
        }

        /// <summary>
        /// One object per row of objSubRegSelect, in the order the procedure returns them; no rows
        /// gives an empty array, not null. The long cast needs Id_subject to be a non-null bigint
        /// or the read throws, while the name and SNILS columns go through ToString, so a DBNull
        /// becomes an empty string.
        /// </summary>
        public static objSUBJECTReg[] GetSUBJECTSmalls()
        {
            List<objSUBJECTReg> list = new List<objSUBJECTReg>();

            // The reader and connection are closed when the block exits, even if a read fails.
            using (SqlConnection cnn = Connections.GetNewConnectionDATA())
            {
                SqlCommand cmd = cnn.CreateCommand();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "objSubRegSelect";
                SqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    list.Add(new objSUBJECTReg((long)reader["Id_subject"], reader["f_subject"].ToString(), reader["i_subject"].ToString(), reader["o_subject"].ToString(), reader["snils_subject"].ToString()));
                }
                reader.Close();
            }

            return list.ToArray();
        }

        /// <summary>
        /// Reads the whole objSubRegSelect result and compares each row's ID with id. The loop does
        /// not stop at a match, so if the same ID came back twice the last row read would be kept.
        /// Returns null when no row matches.
        /// </summary>
        public static objSUBJECTReg GetSUBJECTSmall(long id)
        {
            objSUBJECTReg obj = null;

            using (SqlConnection cnn = Connections.GetNewConnectionDATA())
            {
                SqlCommand cmd = cnn.CreateCommand();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "objSubRegSelect";
                SqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    objSUBJECTReg readSubject = new objSUBJECTReg((long)reader["Id_subject"], reader["f_subject"].ToString(), reader["i_subject"].ToString(), reader["o_subject"].ToString(), reader["snils_subject"].ToString());
                    if (readSubject.ID == id)
                        obj = readSubject;
                }
                reader.Close();
            }

            return obj;
        }

        /// <summary>
        /// The SNILS goes to objSubRegSelectSnils as an NVarChar parameter; if several rows come
        /// back the last one read is returned, and null if none do.
        /// </summary>
        public static objSUBJECTReg GetSUBJECTSmallSnils(string snils)
        {
            objSUBJECTReg obj = null;

            using (SqlConnection cnn = Connections.GetNewConnectionDATA())
            {
                SqlCommand cmd = cnn.CreateCommand();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "objSubRegSelectSnils";
                cmd.Parameters.Add("@snils", SqlDbType.NVarChar).Value = snils;
                SqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    obj = new objSUBJECTReg((long)reader["Id_subject"], reader["f_subject"].ToString(), reader["i_subject"].ToString(), reader["o_subject"].ToString(), reader["snils_subject"].ToString());
                }
                reader.Close();
            }

            return obj;
        }

        public static objSUBJECTReg Add(string f_subject, string i_subject, string o_subject, string snils_subject)
        {
            using (SqlConnection cnn = Connections.GetNewConnectionDATA())
            using (SqlCommand cmd = cnn.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "objSubRegAdd";
                cmd.Parameters.Add("@F", SqlDbType.NVarChar).Value = f_subject;
                cmd.Parameters.Add("@I", SqlDbType.NVarChar).Value = i_subject;
                cmd.Parameters.Add("@O", SqlDbType.NVarChar).Value = o_subject;
                cmd.Parameters.Add("@snils", SqlDbType.NVarChar).Value = snils_subject;
                cmd.Parameters.Add("@id_subject", SqlDbType.BigInt).Direction = ParameterDirection.Output;
                cmd.ExecuteNonQuery();

                objSUBJECTReg obj = new objSUBJECTReg((long)cmd.Parameters["@id_subject"].Value, f_subject, i_subject, o_subject, snils_subject);
                return obj;
            }
        }

        /// <summary>
        /// Changes the database row keyed by this instance's ID, then copies the new values into
        /// the fields. If ExecuteNonQuery throws, the assignments below are skipped and the object
        /// keeps its old values.
        /// </summary>
        public void Update(string f_subject, string i_subject, string o_subject, string snils_subject)
        {
            using (SqlConnection cnn = Connections.GetNewConnectionDATA())
            {
                SqlCommand cmd = cnn.CreateCommand();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "objSubRegUpdate";
                cmd.Parameters.Add("@F", SqlDbType.NVarChar).Value = f_subject;
                cmd.Parameters.Add("@I", SqlDbType.NVarChar).Value = i_subject;
                cmd.Parameters.Add("@O", SqlDbType.NVarChar).Value = o_subject;
                cmd.Parameters.Add("@snils", SqlDbType.NVarChar).Value = snils_subject;
                cmd.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = _id_subject;
                cmd.ExecuteNonQuery();
            }

            this._f_subject = f_subject;
            this._i_subject = i_subject;
            this._o_subject = o_subject;
            this._snils = snils_subject;
        }

        public long ID
        {
            get { return this._id_subject; }
        }
        public string F_Subject
        {
            get { return this._f_subject; }
        }
        public string I_Subject
        {
            get { return this._i_subject; }
        }
        public string O_Subject
        {
            get { return this._o_subject; }
        }
        public string SNILS
        {
            get { return this._snils; }
        }
        public int COUNT_D
        {
            get { return this._countD; }
        }
        public int COUNT_STAG
        {
            get { return this._countStag; }
        }
        public int COUNT_VZ
        {
            get { return this._countVz; }
        }
        /// <summary>
        /// "Есть" whenever _countVz is positive, otherwise empty, which includes every object from
        /// the constructors that leave the count at 0.
        /// </summary>
        public string TXT_VZ
        {
            get { return this._countVz>0?"Есть":""; }
        }
        public bool SRO
        {
            get { return this._sro; }
        }
        /// <summary>
        /// "Да" for true, "Нет" for false.
        /// </summary>
        public string SRO_TXT
        {
            get { return (_sro?"Да":"Нет"); }
        }
    }
}
