/*
 * Maps system users and journal records to stored procedures, one fresh connection per call.
 * objUserItem inserts a user from its first constructor and loads one from a data reader in the
 * other, and GetUsers, both GetUser overloads, Update and Del run the other operations. A user's
 * rights are kept as one string of '0' and '1' characters, and each pr property reads a single
 * position of it through GetRight. objLogItem reads journal rows the same way and holds its own
 * flag string, taken from the PASSWORD_SUBJECT column, from which it reads two positions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;


namespace soltaRix
{
    public class objUserItem
    {
        private string f_name;
        private string i_name;
        private string o_name;
        private string login_name;
        private string password_name;
        /// <summary>
        /// Holds the value sent and read as pr_admin, which the constructor receives as auser_type.
        /// </summary>
        private int id_dolg;
        /// <summary>
        /// Database key of the user; it stays an int, so keys from the BigInt column are narrowed
        /// when read.
        /// </summary>
        private int nId;
        /// <summary>
        /// Flag string of '0'/'1' characters; position n answers the n-th pr property.
        /// </summary>
        private string right;

        /// <summary>
        /// Building the object inserts a new user row; the fields are set only after
        /// ExecuteNonQuery succeeds, so a failed insert throws and leaves no object.
        /// </summary>
        public objUserItem(string af_name, string ai_name, string ao_name, string alogin_name,
            string apassword_name, int auser_type, string aright)
        {
            using (SqlConnection connection = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "tbUserAdd";
            cmd.Parameters.Add("@f_name", SqlDbType.NVarChar).Value = af_name;
            cmd.Parameters.Add("@i_name", SqlDbType.NVarChar).Value = ai_name;
            cmd.Parameters.Add("@o_name", SqlDbType.NVarChar).Value = ao_name;
            cmd.Parameters.Add("@login_name", SqlDbType.NVarChar).Value = alogin_name;
            cmd.Parameters.Add("@password_name", SqlDbType.NVarChar).Value = apassword_name;
            cmd.Parameters.Add("@right_user", SqlDbType.NVarChar).Value = aright;
            cmd.Parameters.Add("@pr_admin", SqlDbType.Int).Value = auser_type;
            cmd.Parameters.Add("@ID", SqlDbType.BigInt).Direction = ParameterDirection.Output;

            cmd.ExecuteNonQuery();
            // Convert.ToInt32 throws OverflowException when the generated BigInt key is beyond the
            // int range.
            nId = Convert.ToInt32(cmd.Parameters["@ID"].Value);
            }
            f_name = af_name;
            i_name = ai_name;
            o_name = ao_name;
            login_name = alogin_name;
            password_name = apassword_name;
            id_dolg = auser_type;
            right = aright;
        }

        /// <summary>
        /// A position past the end of the string counts as not granted, so shorter strings stay
        /// valid. Example: with "101", index 0 gives true, index 1 gives false, index 2 gives true,
        /// and index 3 gives false because it lies past the end.
        /// </summary>
        private Boolean GetRight(String _right, int index)
        {
            bool res = false;
            if (_right.Length > index)
                return _right[index] == '1';
            return res;
        }


        /// <summary>
        /// Copies the current row of a reader that the caller has already advanced with Read; the
        /// column names must match what the select procedures return.
        /// </summary>
        public objUserItem(SqlDataReader r)
        {
            nId = Convert.ToInt32(r["ID"]);
            f_name = NullConvertor.ToString(r["f_name"]);
            i_name = NullConvertor.ToString(r["i_name"]);
            o_name = NullConvertor.ToString(r["o_name"]);
            login_name = NullConvertor.ToString(r["login_name"]);
            password_name = NullConvertor.ToString(r["password_name"]);
            right = NullConvertor.ToString(r["right_user"]);
            id_dolg = Convert.ToInt32(r["pr_admin"]);
        }

        /// <summary>
        /// Builds the surname followed by initials. Example: F_NAME "Abc", I_NAME "Def", O_NAME ""
        /// gives "Abc D. " with a trailing space, because the separator is added even when a part
        /// is empty.
        /// </summary>
        public override string ToString()
        {
            String _F_NAME = F_NAME;
            String _I_NAME = I_NAME;
            String _O_NAME = O_NAME;
            if (_I_NAME.Length > 0)
                _I_NAME = _I_NAME[0] + ".";
            if (_O_NAME.Length > 0)
                _O_NAME = _O_NAME[0] + ".";
            return _F_NAME + " " + _I_NAME + " " + _O_NAME;
        }

        /// <summary>
        /// Возвращает коллекцию всех поользователей
        /// системы
        /// </summary>
        /// <returns></returns>
        public static objUserItem[] GetUsers()
        {
            // Each user is built from the current reader row, so rows come back in the order the
            // procedure returns them.
            List<objUserItem> arr = new List<objUserItem>();

            using (SqlConnection connection = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "tbUserSelect";

            SqlDataReader r = cmd.ExecuteReader();
            while (r.Read())
            {
                objUserItem el = new objUserItem(r);
                arr.Add(el);
            }

            r.Close();
            }
            return arr.ToArray();
        }
        /// <summary>
        /// Возвращает объект присланный его по его ID
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static objUserItem GetUser(long id)
        {
            // Stays null when no row matches; if several rows came back, the last one would win
            // because the loop overwrites.
            objUserItem user = null;
            using (SqlConnection connection = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "tbUserSelectById";
            cmd.Parameters.Add("@Id", SqlDbType.BigInt).Value = id;

            SqlDataReader r = cmd.ExecuteReader();
            while (r.Read())
            {
                user = new objUserItem(r);
            }

            r.Close();
            }
            return user;
        }
        /// <summary>
        /// Возвращает объект пользователя с указанным
        /// LOGIN
        /// </summary>
        /// <param name="login"></param>
        /// <returns></returns>
        public static objUserItem GetUser(String login)
        {
            // As with the id lookup, null means no user with that login, and the last row read
            // wins.
            objUserItem user = null;

            using (SqlConnection connection = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "tbUserSelectByLogin";
            cmd.Parameters.Add("@login_name", SqlDbType.NVarChar).Value = login;

            SqlDataReader r = cmd.ExecuteReader();
            while (r.Read())
            {
                user = new objUserItem(r);
            }

            r.Close();
            }
            return user;
        }
        /// <summary>
        /// Обновляет информацию о пользователе
        /// </summary>
        /// <param name="af_name"></param>
        /// <param name="ai_name"></param>
        /// <param name="ao_name"></param>
        /// <param name="alogin_name"></param>
        /// <param name="apassword_name"></param>
        /// <param name="auser_type"></param>
        /// <param name="aright"></param>
        /// <returns></returns>
        public bool Update(string af_name, string ai_name, string ao_name, string alogin_name,
            string apassword_name, int auser_type, string aright)
        {
            // The row is picked by nId, so the object must come from the database or the insert
            // constructor first.
            using (SqlConnection connection = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = connection.CreateCommand();

            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "tbUserUpdate";
            cmd.Parameters.Add("@f_name", SqlDbType.NVarChar).Value = af_name;
            cmd.Parameters.Add("@i_name", SqlDbType.NVarChar).Value = ai_name;
            cmd.Parameters.Add("@o_name", SqlDbType.NVarChar).Value = ao_name;
            cmd.Parameters.Add("@login_name", SqlDbType.NVarChar).Value = alogin_name;
            cmd.Parameters.Add("@password_name", SqlDbType.NVarChar).Value = apassword_name;
            cmd.Parameters.Add("@right_user", SqlDbType.NVarChar).Value = aright;
            cmd.Parameters.Add("@pr_admin", SqlDbType.Int).Value = auser_type;
            cmd.Parameters.Add("@ID", SqlDbType.BigInt).Value = nId;

            cmd.ExecuteNonQuery();
            }

            // Fields are replaced only after the update succeeds, so a thrown exception leaves the
            // object holding its old values.
            this.f_name = af_name;
            this.i_name = ai_name;
            this.o_name = ao_name;
            this.login_name = alogin_name;
            this.password_name = apassword_name;
            this.id_dolg = auser_type;
            this.right = aright;
            return true;
        }

        /// <summary>
        /// удаляет указанного пользователя из системы
        /// </summary>
        /// <returns></returns>
        public bool Del()
        {
            // int.MinValue is taken to mean the object has no row yet; this guard throws before
            // any connection is opened.
            if (Id == int.MinValue)
                throw (new Exception("Объект еще не создан в базе. Удаление невозможно."));
            using (SqlConnection connection = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = connection.CreateCommand();

            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "tbUserDelete";
            cmd.Parameters.Add("@ID", SqlDbType.BigInt).Value = this.Id;

            // Returns true whenever no exception is thrown; the fields of the object are kept
            // unchanged after the delete.
            cmd.ExecuteNonQuery();
            }
            return true;
        }

        /// <summary>
        /// Метод проверки пароля ввода
        /// </summary>
        /// <param name="password">Контрольный пароль</param>
        /// <returns>true - если разрешить доступ</returns>
        public bool CheckPassword(string password)
        {
            // Plain string equality, so the match is exact and case-sensitive; a null on both
            // sides also compares as equal.
            return this.password_name == password;
        }

        public string F_NAME
        {
            get { return f_name; }
        }
        public string I_NAME
        {
            get { return i_name; }
        }
        public string O_NAME
        {
            get { return o_name; }
        }
        public string LOGIN_NAME
        {
            get { return login_name; }
        }
        public string PASSWORD_NAME
        {
            get { return password_name; }
        }
        public string RIGHT
        {
            get { return right; }
        }
        public int ID_DOLG
        {
            get { return id_dolg; }
        }
        public int Id
        {
            get
            {
                return nId;
            }
        }

        /// <summary>
        /// The pr properties below each read one fixed position of RIGHT, from 0 here to 24 for
        /// prSMS; an added right needs a new position, and existing positions must keep their
        /// order.
        /// </summary>
        public bool prViewSpr
        {
            get { return GetRight(right, 0); }
        }
        public bool prViewOtchet
        {
            get { return GetRight(right, 1); }
        }
        public bool prViewOperation
        {
            get { return GetRight(right, 2); }
        }
        public bool prViewUsers
        {
            get { return GetRight(right, 3); }
        }
        public bool prEditInfo
        {
            get { return GetRight(right, 4); }
        }
        public bool prPrintInfo
        {
            get { return GetRight(right, 5); }
        }
        public bool prListHistory
        {
            get { return GetRight(right, 6); }
        }
        public bool prContact
        {
            get { return GetRight(right, 7); }
        }
        public bool prWork
        {
            get { return GetRight(right, 8); }
        }
        public bool prEducate
        {
            get { return GetRight(right, 9); }
        }
        public bool prStag
        {
            get { return GetRight(right, 10); }
        }
        public bool prVznos
        {
            get { return GetRight(right, 11); }
        }
        public bool prSprav
        {
            get { return GetRight(right, 12); }
        }
        public bool prJalob
        {
            get { return GetRight(right, 13); }
        }
        public bool prCheck
        {
            get { return GetRight(right, 14); }
        }
        public bool prVZ
        {
            get { return GetRight(right, 15); }
        }
        public bool prExclude
        {
            get { return GetRight(right, 16); }
        }
        public bool prDoc
        {
            get { return GetRight(right, 17); }
        }
        public bool prGolos
        {
            get { return GetRight(right, 18); }
        }
        public bool prViewSt
        {
            get { return GetRight(right, 19); }
        }
        public bool prViewRating
        {
            get { return GetRight(right, 20); }
        }
        public bool prCheckDel
        {
            get { return GetRight(right, 21); }
        }
        public bool prJalobDel
        {
            get { return GetRight(right, 22); }
        }
        public bool prVzDel
        {
            get { return GetRight(right, 23); }
        }
        public bool prSMS
        {
            get { return GetRight(right, 24); }
        }
    }

    /// <summary>
    /// Read-only record of the journal; unlike a user, it has no insert, update or delete path.
    /// </summary>
    public class objLogItem
    {
        private string f_name;
        private string i_name;
        private string o_name;
        private string num_reestr;
        private string res_text;
        private DateTime date;
        private string right;
        private long id_subject;

        /// <summary>
        /// Same rule as in objUserItem: a position past the end reads as false.
        /// </summary>
        private Boolean GetRight(String _right, int index)
        {
            bool res = false;
            if (_right.Length > index)
                return _right[index] == '1';
            return res;
        }

        /// <summary>
        /// The flag string comes from the PASSWORD_SUBJECT column of the row.
        /// </summary>
        public objLogItem(SqlDataReader r)
        {
            f_name = NullConvertor.ToString(r["f_subject"]);
            i_name = NullConvertor.ToString(r["i_subject"]);
            o_name = NullConvertor.ToString(r["o_subject"]);
            num_reestr = NullConvertor.ToString(r["num_reestr"]);
            res_text = NullConvertor.ToString(r["res_text"]);
            right = NullConvertor.ToString(r["PASSWORD_SUBJECT"]);
            date = NullConvertor.DBToDateTime(r["date"]);
            id_subject = NullConvertor.DBToInt64(r["id_subject"]);
        }

        /// <summary>
        /// Возвращает коллекцию всех записей журнала
        /// </summary>
        /// <returns></returns>
        public static objLogItem[] GetPhotos()
        {
            List<objLogItem> arr = new List<objLogItem>();

            using (SqlConnection connection = Connections.GetNewConnectionDATA())
            {
            SqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "xxLogSelect";

            SqlDataReader r = cmd.ExecuteReader();
            while (r.Read())
            {
                objLogItem el = new objLogItem(r);
                arr.Add(el);
            }

            r.Close();
            }
            return arr.ToArray();
        }

        public string F_NAME
        {
            get { return f_name; }
        }
        public string I_NAME
        {
            get { return i_name; }
        }
        public string O_NAME
        {
            get { return o_name; }
        }
        public string NUM_REESTR
        {
            get { return num_reestr; }
        }
        public string RES_TEXT
        {
            get { return res_text; }
        }
        public long ID_SUBJECT
        {
            get { return id_subject; }
        }
        public DateTime DATE
        {
            get { return date; }
        }

        /// <summary>
        /// Positions 11 and 12 are the only flags this class reads from its string.
        /// </summary>
        public bool prCheckPhoto
        {
            get { return GetRight(right, 11); }
        }
        public bool prCheckUdo
        {
            get { return GetRight(right, 12); }
        }

    }
}
