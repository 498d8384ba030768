/*
 * A lightweight subject record holding an id, three name fields and an SNILS string, plus optional
 * counters (_countD, _countStag, _countVz) and an _sro flag that only some constructors fill. The
 * static methods each run one stored procedure, read every row and build objects with whichever
 * constructor matches the columns that procedure returns. List methods return arrays, and single
 * lookups return null when nothing matches. Add and Update write the name fields and SNILS through
 * objSubSmallAdd and objSubSmallUpdate and keep the instance in step. ToString and the TXT_VZ and
 * SRO_TXT properties turn the stored data into display text.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data;

namespace soltaRix
{
    /// <summary>
    /// Общий класс объекта SUBJECT
    /// </summary>
    public class objSUBJECTSmall
    {
        /// <summary>
        /// Key used both to match rows in the lookups and to address the row in Update.
        /// </summary>
        private long _id_subject;
        private string _f_subject;
        private string _i_subject;
        private string _o_subject;
        /// <summary>
        /// Depending on the loader, filled from the snils_subject column or from the cont_str
        /// column, so its content follows the procedure that produced the object.
        /// </summary>
        private string _snils;
        /// <summary>
        /// The counters and the flag default to 0 and false unless the object is built by one of
        /// the seven-argument constructors; no method changes them afterwards.
        /// </summary>
        private int _countD;
        private bool _sro;
        private int _countStag;
        private int _countVz;

        /// <summary>
        /// Конструктор небольшого объекта
        /// </summary>
        /// <param name="id_subject"></param>
        /// <param name="f_subject"></param>
        /// <param name="i_subject"></param>
        /// <param name="o_subject"></param>
        /// <param name="snils"></param>
        public objSUBJECTSmall(long id_subject, string f_subject, string i_subject, string o_subject, string snils)
        {
            // Basic form used by most loaders and by Add: counters stay 0 and _sro false, so
            // COUNT_D, COUNT_STAG and COUNT_VZ read 0, TXT_VZ is empty and SRO_TXT gives "Нет".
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
        /// <summary>
        /// Конструктор небольшого объекта для Direct
        /// </summary>
        /// <param name="id_subject"></param>
        /// <param name="f_subject"></param>
        /// <param name="i_subject"></param>
        /// <param name="o_subject"></param>
        /// <param name="snils"></param>
        /// <param name="countd"></param>
        /// <param name="sro"></param>
        public objSUBJECTSmall(long id_subject, string f_subject, string i_subject, string o_subject, string snils, int countd, bool sro)
        {
            // Chosen over the other seven-argument overload when the last argument is a bool;
            // GetSUBJECTSmallListD passes true and GetSUBJECTSmallsD passes false, each with the
            // count from count_d. The stag and vz counters stay 0.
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
        /// Конструктор небольшого объекта для руководителей
        /// </summary>
        /// <param name="id_subject"></param>
        /// <param name="f_subject"></param>
        /// <param name="i_subject"></param>
        /// <param name="o_subject"></param>
        /// <param name="snils"></param>
        /// <param name="countStag"></param>
        /// <param name="countVz"></param>
        public objSUBJECTSmall(long id_subject, string f_subject, string i_subject, string o_subject, string snils, int countStag, int countVz)
        {
            // Chosen when the last two arguments are both int, as in GetSUBJECTSmallListRuk;
            // _countD stays 0 and _sro false.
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
        /// Формирует ФИО + СНИЛС
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Always appends the SNILS part, even when _snils is empty; for name fields "A", "B",
            // "C" and snils "X" the result is "A B C (СНИЛС X)".
            return (_f_subject + " " + _i_subject + " " + _o_subject + " (СНИЛС " + _snils + ")");
        }
        /// <summary>
        /// Формирует ФИО + СНИЛС
        /// </summary>
        /// <returns></returns>
        public string ToString(bool snils)
        {
            // With snils false the bracketed part is dropped, so the same data gives "A B C"; with
            // true the result equals ToString().
            return (_f_subject + " " + _i_subject + " " + _o_subject + (snils ? " (СНИЛС " + _snils + ")" : string.Empty));
        }
        /// <summary>
        /// Отдает список пол типу работы
        /// </summary>
        /// <param name="type_subject"></param>
        /// <param name="sortfio"></param>
        /// <returns></returns>
        public static objSUBJECTSmall[] GetSUBJECTSmallList(tpSubject type_subject, bool sortfio)
        {
            List<objSUBJECTSmall> ret = new List<objSUBJECTSmall>();
            using (SqlConnection Connection = Connections.GetNewConnectionDATA())
            {
            // Each loader obtains its own connection from Connections.GetNewConnectionDATA, and
            // the using block disposes it when the method returns or throws.
            SqlCommand selectCommand = Connection.CreateCommand();
            selectCommand.CommandType = CommandType.StoredProcedure;
            selectCommand.CommandText = "objSubSelectByTypeSmall";
            // The enum value is cast to int and sent in a BigInt parameter; @SORT_FIO carries 1 or
            // 0 from the bool.
            selectCommand.Parameters.Add("@ID_TYPE", SqlDbType.BigInt).Value = (int)type_subject;
            selectCommand.Parameters.Add("@SORT_FIO", SqlDbType.Int).Value = sortfio ? 1 : 0;
            // The reader is closed explicitly after the loop, before the connection is disposed at
            // the end of the using block.
            SqlDataReader objReader = selectCommand.ExecuteReader();
            while (objReader.Read())
            {
                // Text columns go through ToString, so a DBNull there becomes an empty string,
                // while Id_subject must be a non-null bigint for the (long) cast.
                ret.Add(new objSUBJECTSmall(
                    (long)objReader["Id_subject"],
                    objReader["f_subject"].ToString(),
                    objReader["i_subject"].ToString(),
                    objReader["o_subject"].ToString(),
                    objReader["cont_str"].ToString()));
            }
            objReader.Close();
            }
            // ToArray on an empty list gives an empty array, so the list loaders return an empty
            // array rather than null.
            return ret.ToArray();
        }
        /// <summary>
        /// Отдает список пол типу работы
        /// </summary>
        /// <param name="type_subject"></param>
        /// <param name="sortfio"></param>
        /// <returns></returns>
        public static objSUBJECTSmall[] GetSUBJECTSmallListRuk(tpSubject type_subject, bool sortfio)
        {
            List<objSUBJECTSmall> ret = new List<objSUBJECTSmall>();
            using (SqlConnection Connection = Connections.GetNewConnectionDATA())
            {
            SqlCommand selectCommand = Connection.CreateCommand();
            selectCommand.CommandType = CommandType.StoredProcedure;
            selectCommand.CommandText = "objSubSelectByTypeSmallStag";
            selectCommand.Parameters.Add("@ID_TYPE", SqlDbType.BigInt).Value = (int)type_subject;
            selectCommand.Parameters.Add("@SORT_FIO", SqlDbType.Int).Value = sortfio ? 1 : 0;
            // The text columns are converted with ToString, while the two counters below go
            // through NullConvertor.DBToInt.
            SqlDataReader objReader = selectCommand.ExecuteReader();
            while (objReader.Read())
            {
                // Sends the same parameters as GetSUBJECTSmallList but calls
                // objSubSelectByTypeSmallStag, whose rows also carry count_stag and count_vz;
                // passing these two ints selects the stag/vz constructor.
                ret.Add(new objSUBJECTSmall(
                    (long)objReader["Id_subject"],
                    objReader["f_subject"].ToString(),
                    objReader["i_subject"].ToString(),
                    objReader["o_subject"].ToString(),
                    objReader["cont_str"].ToString(),
                    NullConvertor.DBToInt(objReader["count_stag"]),
                    NullConvertor.DBToInt(objReader["count_vz"])));
            }
            objReader.Close();
            }
            return ret.ToArray();
        }
        /// <summary>
        /// Отдает список rkSqlCommandSelectSubjects
        /// </summary>
        /// <returns></returns>
        public static objSUBJECTSmall[] GetSUBJECTSmalls()
        {
            List<objSUBJECTSmall> ret = new List<objSUBJECTSmall>();
            using (SqlConnection Connection = Connections.GetNewConnectionDATA())
            {
            SqlCommand selectCommand = Connection.CreateCommand();
            selectCommand.CommandType = CommandType.StoredProcedure;
            selectCommand.CommandText = "objSubSmallSelect";
            // Takes no parameters and returns every row objSubSmallSelect yields; SNILS comes from
            // snils_subject rather than cont_str.
            SqlDataReader objReader = selectCommand.ExecuteReader();
            while (objReader.Read())
            {
                ret.Add(new objSUBJECTSmall(
                    (long)objReader["Id_subject"],
                    objReader["f_subject"].ToString(),
                    objReader["i_subject"].ToString(),
                    objReader["o_subject"].ToString(),
                    objReader["snils_subject"].ToString()));
            }
            objReader.Close();
            }
            return ret.ToArray();
        }
        /// <summary>
        /// Looks up one subject by id by running the unfiltered objSubSmallSelect and comparing
        /// each row's id in memory; it returns null when no row matches.
        /// </summary>
        public static objSUBJECTSmall GetSUBJECTSmall(long id)
        {
            objSUBJECTSmall ret = null;
            using (SqlConnection Connection = Connections.GetNewConnectionDATA())
            {
            SqlCommand selectCommand = Connection.CreateCommand();
            selectCommand.CommandType = CommandType.StoredProcedure;
            selectCommand.CommandText = "objSubSmallSelect";
            SqlDataReader objReader = selectCommand.ExecuteReader();
            while (objReader.Read())
            {
                objSUBJECTSmall temp = new objSUBJECTSmall(
                    (long)objReader["Id_subject"],
                    objReader["f_subject"].ToString(),
                    objReader["i_subject"].ToString(),
                    objReader["o_subject"].ToString(),
                    objReader["snils_subject"].ToString());
                // The loop does not stop at a match, so a later row with the same id replaces an
                // earlier one.
                if (temp.ID == id)
                    ret = temp;
            }
            objReader.Close();
            }
            return ret;
        }
        /// <summary>
        /// Проверка на существование СНИЛС
        /// </summary>
        /// <param name="snils"></param>
        /// <returns></returns>
        public static objSUBJECTSmall GetSUBJECTSmallSnils(string snils)
        {
            // Stays null when objSubSmallSelectSnils returns no rows, so a null result means no
            // row matched the given SNILS; if several rows come back, the last one read is
            // returned.
            objSUBJECTSmall ret = null;
            using (SqlConnection Connection = Connections.GetNewConnectionDATA())
            {
            SqlCommand selectCommand = Connection.CreateCommand();
            selectCommand.CommandType = CommandType.StoredProcedure;
            selectCommand.CommandText = "objSubSmallSelectSnils";
            selectCommand.Parameters.Add("@snils", SqlDbType.NVarChar).Value = snils;
            SqlDataReader objReader = selectCommand.ExecuteReader();
            while (objReader.Read())
            {
                ret = new objSUBJECTSmall(
                    (long)objReader["Id_subject"],
                    objReader["f_subject"].ToString(),
                    objReader["i_subject"].ToString(),
                    objReader["o_subject"].ToString(),
                    objReader["snils_subject"].ToString());
            }
            objReader.Close();
            }
            return ret;
        }

        /// <summary>
        /// Отдает список пол типу работы
        /// </summary>
        /// <param name="type_subject"></param>
        /// <param name="sortfio"></param>
        /// <returns></returns>
        public static objSUBJECTSmall[] GetSUBJECTSmallListD(tpSubject type_subject, bool sortfio)
        {
            List<objSUBJECTSmall> ret = new List<objSUBJECTSmall>();
            using (SqlConnection Connection = Connections.GetNewConnectionDATA())
            {
            SqlCommand selectCommand = Connection.CreateCommand();
            selectCommand.CommandType = CommandType.StoredProcedure;
            selectCommand.CommandText = "objSubSelectByTypeSmallD";
            SqlDataReader objReader = selectCommand.ExecuteReader();
            while (objReader.Read())
            {
                // Each row gets count_d through NullConvertor.DBToInt and _sro set to true, so
                // SRO_TXT yields "Да" for every object in this list.
                ret.Add(new objSUBJECTSmall(
                    (long)objReader["Id_subject"],
                    objReader["f_subject"].ToString(),
                    objReader["i_subject"].ToString(),
                    objReader["o_subject"].ToString(),
                    objReader["cont_str"].ToString(),
                    NullConvertor.DBToInt(objReader["count_d"]),
                    true));
            }
            objReader.Close();
            }
            return ret.ToArray();
        }
        /// <summary>
        /// Отдает список rkSqlCommandSelectSubjects
        /// </summary>
        /// <returns></returns>
        public static objSUBJECTSmall[] GetSUBJECTSmallsD()
        {
            List<objSUBJECTSmall> ret = new List<objSUBJECTSmall>();
            using (SqlConnection Connection = Connections.GetNewConnectionDATA())
            {
            SqlCommand selectCommand = Connection.CreateCommand();
            selectCommand.CommandType = CommandType.StoredProcedure;
            selectCommand.CommandText = "objSubSmallSelectD";
            SqlDataReader objReader = selectCommand.ExecuteReader();
            while (objReader.Read())
            {
                // Here SNILS comes from snils_subject and _sro is false for every row, so SRO
                // reads false and SRO_TXT gives "Нет" regardless of the data.
                ret.Add(new objSUBJECTSmall(
                    (long)objReader["Id_subject"],
                    objReader["f_subject"].ToString(),
                    objReader["i_subject"].ToString(),
                    objReader["o_subject"].ToString(),
                    objReader["snils_subject"].ToString(), 
                    NullConvertor.DBToInt(objReader["count_d"]),
                    false));
            }
            objReader.Close();
            }
            return ret.ToArray();
        }
        /// <summary>
        /// Отдает список пол типу работы
        /// </summary>
        /// <param name="id_parent"></param>
        /// <returns></returns>
        public static objSUBJECTSmall[] GetSUBJECTSmallListL(long id_parent)
        {
            List<objSUBJECTSmall> ret = new List<objSUBJECTSmall>();
            using (SqlConnection Connection = Connections.GetNewConnectionDATA())
            {
            SqlCommand selectCommand = Connection.CreateCommand();
            selectCommand.CommandType = CommandType.StoredProcedure;
            selectCommand.CommandText = "objSubSelectByTypeSmallL";
            // Filters by @ID_PARENT, the only list loader here keyed by a parent id rather than by
            // a type; its objects use the basic constructor, so their counters stay 0.
            selectCommand.Parameters.Add("@ID_PARENT", SqlDbType.BigInt).Value = id_parent;
            SqlDataReader objReader = selectCommand.ExecuteReader();
            while (objReader.Read())
            {
                ret.Add(new objSUBJECTSmall(
                    (long)objReader["Id_subject"],
                    objReader["f_subject"].ToString(),
                    objReader["i_subject"].ToString(),
                    objReader["o_subject"].ToString(),
                    objReader["cont_str"].ToString()));
            }
            objReader.Close();
            }
            return ret.ToArray();
        }
        /// <summary>
        /// Проверка на существование подопечного подписанта
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static objSUBJECTSmall GetSUBJECTSmallP(long id)
        {
            // Sends the id to objSubSelectByTypeSmallP and still checks each row's id, keeping a
            // row only if it equals the argument; it returns null otherwise, and the last matching
            // row if several match.
            objSUBJECTSmall ret = null;
            using (SqlConnection Connection = Connections.GetNewConnectionDATA())
            {
            SqlCommand selectCommand = Connection.CreateCommand();
            selectCommand.CommandType = CommandType.StoredProcedure;
            selectCommand.CommandText = "objSubSelectByTypeSmallP";
            selectCommand.Parameters.Add("@ID_subject", SqlDbType.BigInt).Value = id;
            SqlDataReader objReader = selectCommand.ExecuteReader();
            while (objReader.Read())
            {
                objSUBJECTSmall temp = new objSUBJECTSmall(
                    (long)objReader["Id_subject"],
                    objReader["f_subject"].ToString(),
                    objReader["i_subject"].ToString(),
                    objReader["o_subject"].ToString(),
                    objReader["cont_str"].ToString());
                if (temp.ID == id)
                    ret = temp;
            }
            objReader.Close();
            }
            return ret;
        }

        /// <summary>
        /// Добавление объекта
        /// </summary>
        /// <param name="f_subject"></param>
        /// <param name="i_subject"></param>
        /// <param name="o_subject"></param>
        /// <param name="snils_subject"></param>
        /// <returns></returns>
        public static objSUBJECTSmall Add(string f_subject, string i_subject, string o_subject, string snils_subject)
        {
            using (SqlConnection Connection = Connections.GetNewConnectionDATA())
            {
            SqlCommand curCommand = Connection.CreateCommand();
            curCommand.CommandType = CommandType.StoredProcedure;
            curCommand.CommandText = "objSubSmallAdd";
            // Names and SNILS are sent as NVarChar without trimming or checks, and the new object
            // holds the same strings.
            curCommand.Parameters.Add("@F", SqlDbType.NVarChar).Value = f_subject;
            curCommand.Parameters.Add("@I", SqlDbType.NVarChar).Value = i_subject;
            curCommand.Parameters.Add("@O", SqlDbType.NVarChar).Value = o_subject;
            curCommand.Parameters.Add("@snils", SqlDbType.NVarChar).Value = snils_subject;
            // @id_subject is an output parameter; its value is read after ExecuteNonQuery and
            // becomes the new object's ID.
            curCommand.Parameters.Add("@id_subject", SqlDbType.BigInt).Direction = ParameterDirection.Output;
            curCommand.ExecuteNonQuery();
            // The object is built from the arguments and the new key with the basic constructor,
            // so its counters are 0; the (long) cast throws if @id_subject comes back as DBNull.
            objSUBJECTSmall newobj = new objSUBJECTSmall((long)curCommand.Parameters["@id_subject"].Value, f_subject, i_subject, o_subject, snils_subject);
            return newobj;
            }
        }
        /// <summary>
        /// Обновление объекта
        /// </summary>
        /// <param name="f_subject"></param>
        /// <param name="i_subject"></param>
        /// <param name="o_subject"></param>
        /// <param name="snils_subject"></param>
        public void Update(string f_subject, string i_subject, string o_subject, string snils_subject)
        {
            using (SqlConnection Connection = Connections.GetNewConnectionDATA())
            {
            SqlCommand curCommand = Connection.CreateCommand();
            curCommand.CommandType = CommandType.StoredProcedure;
            curCommand.CommandText = "objSubSmallUpdate";
            curCommand.Parameters.Add("@F", SqlDbType.NVarChar).Value = f_subject;
            curCommand.Parameters.Add("@I", SqlDbType.NVarChar).Value = i_subject;
            curCommand.Parameters.Add("@O", SqlDbType.NVarChar).Value = o_subject;
            curCommand.Parameters.Add("@snils", SqlDbType.NVarChar).Value = snils_subject;
            // The row is addressed by the stored _id_subject, and the key itself never changes.
            curCommand.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = _id_subject;
            curCommand.ExecuteNonQuery();
            // Fields are overwritten only after ExecuteNonQuery returns, so a failing call leaves
            // the instance unchanged; counters and _sro are not touched.
            _f_subject = f_subject;
            _i_subject = i_subject;
            _o_subject = o_subject;
            _snils = snils_subject;
            }
        }
        /// <summary>
        /// ID_subject
        /// </summary>
        public long ID
        {
            // Returns _id_subject, the key that GetSUBJECTSmall and GetSUBJECTSmallP compare
            // against.
            get { return _id_subject; }
        }
        /// <summary>
        /// F_subject
        /// </summary>
        public string F_Subject
        {
            get { return _f_subject; }
        }
        /// <summary>
        /// I_subject
        /// </summary>
        public string I_Subject
        {
            get { return _i_subject; }
        }
        /// <summary>
        /// O_Subject
        /// </summary>
        public string O_Subject
        {
            get { return _o_subject; }
        }
        /// <summary>
        /// SNILS
        /// </summary>
        public string SNILS
        {
            get { return _snils; }
        }
        /// <summary>
        /// COUNT_D
        /// </summary>
        public int COUNT_D
        {
            // Among the loaders here, only GetSUBJECTSmallListD and GetSUBJECTSmallsD set it to
            // something other than 0.
            get { return _countD; }
        }
        /// <summary>
        /// COUNT_STAG
        /// </summary>
        public int COUNT_STAG
        {
            // Among the loaders here, only GetSUBJECTSmallListRuk fills this and COUNT_VZ.
            get { return _countStag; }
        }
        /// <summary>
        /// COUNT_VZ
        /// </summary>
        public int COUNT_VZ
        {
            get { return _countVz; }
        }
        /// <summary>
        /// TXT_VZ
        /// </summary>
        public string TXT_VZ
        {
            // Gives "Есть" for any positive _countVz, for example 3, and an empty string for 0 or
            // a negative value.
            get { return _countVz > 0 ? "Есть" : ""; }
        }
        /// <summary>
        /// SRO
        /// </summary>
        public bool SRO
        {
            get { return _sro; }
        }
        /// <summary>
        /// SRO_TXT
        /// </summary>
        public string SRO_TXT
        {
            // Maps the flag to "Да" or "Нет"; objects built by the five-argument constructor
            // always give "Нет".
            get { return _sro?"Да":"Нет"; }
        }
    }
}
