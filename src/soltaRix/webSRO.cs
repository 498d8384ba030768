/*
 * Holds one SRO record from the web database and keeps it in step with the database through the
 * webSRO* stored procedures. Read turns a data reader row into an object, and GetFilials and
 * GetFilial use it to load all records or one. Add, Update and Delete each open their own
 * connection from Connections.GetNewConnectionWeb and dispose of it when the call ends. Params is
 * shared by Add and Update so both send the same nine field parameters. The object's fields change
 * only through Update, and only after the database call has succeeded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace soltaRix
{
    //класс СРО веб-реестра
    public class webSRO
    {
        private long _id_filial;            //id СРО
        private string _name_filial;        //Наименование
        private string _owner_filial;       //Руководитель
        private string _contact_filial;     //Контактное лицо
        private string _adres_filial;       //Адрес
        private string _tel_filial;         //Телефон
        private string _mail_filial;        //Электронная почта
        private string _mail_sro;           //Почта для рассылок СРО
        private string _password;           //Пароль почты
        private StatusSro _status_sro;      //Статус

        /// <summary>
        /// Stores the values exactly as given, with no checks. Read and Add are the two places in
        /// this class that call it.
        /// </summary>
        public webSRO(long id_filial, string name_filial, string owner_filial, string contact_filial, string adres_filial,
            string tel_filial, string mail_filial, string mail_sro, string password, StatusSro status_sro)
        {
            _id_filial = id_filial;
            _name_filial = name_filial;
            _owner_filial = owner_filial;
            _contact_filial = contact_filial;
            _adres_filial = adres_filial;
            _tel_filial = tel_filial;
            _mail_filial = mail_filial;
            _mail_sro = mail_sro;
            _password = password;
            _status_sro = status_sro;
        }

        public override string ToString()
        {
            // Returns the name, so the object shows its name wherever it is displayed as text.
            return _name_filial;
        }

        static webSRO Read(SqlDataReader dr)
        {
            // Text columns pass through NullConvertor.ToString, and a status that DBToInt cannot
            // read defaults to StatusSro.Off. id_filial is unboxed straight to long, so that
            // column must be a non-null bigint or the cast throws.
            return new webSRO((long)dr["id_filial"], NullConvertor.ToString(dr["name_filial"]), NullConvertor.ToString(dr["owner_filial"]),
                NullConvertor.ToString(dr["contact_filial"]), NullConvertor.ToString(dr["adres_filial"]), NullConvertor.ToString(dr["tel_filial"]),
                NullConvertor.ToString(dr["mail_filial"]), NullConvertor.ToString(dr["mail_sro"]), NullConvertor.ToString(dr["password"]),
                (StatusSro)NullConvertor.DBToInt(dr["status_sro"], (int)StatusSro.Off));
        }

        //метод, возвращающий список всех СРО
        public static List<webSRO> GetFilials()
        {
            List<webSRO> list = new List<webSRO>();
            // A new connection is opened and disposed on every call, so no connection is shared
            // between calls.
            using (SqlConnection conn = Connections.GetNewConnectionWeb())
            {
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "webSROSelect";
                using (SqlDataReader dr = cmd.ExecuteReader())
                    while (dr.Read()) list.Add(Read(dr));
            }
            return list;
        }

        //метод, возвращающий СРО по id или null
        public static webSRO GetFilial(long id_filial)
        {
            // Stays null when the procedure returns no row. If several rows come back, the last
            // one read wins.
            webSRO ret = null;
            using (SqlConnection conn = Connections.GetNewConnectionWeb())
            {
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "webSROSelectByID";
                cmd.Parameters.Add("@id_filial", SqlDbType.BigInt).Value = id_filial;
                using (SqlDataReader dr = cmd.ExecuteReader())
                    while (dr.Read()) ret = Read(dr);
            }
            return ret;
        }

        static void Params(SqlCommand cmd, string name, string owner, string contact, string adres, string tel,
            string mail, string mail_sro, string password, StatusSro status)
        {
            cmd.Parameters.Add("@name_filial", SqlDbType.NVarChar).Value = name;
            cmd.Parameters.Add("@owner_filial", SqlDbType.NVarChar).Value = owner;
            cmd.Parameters.Add("@contact_filial", SqlDbType.NVarChar).Value = contact;
            cmd.Parameters.Add("@adres_filial", SqlDbType.NVarChar).Value = adres;
            cmd.Parameters.Add("@tel_filial", SqlDbType.NVarChar).Value = tel;
            cmd.Parameters.Add("@mail_filial", SqlDbType.NVarChar).Value = mail;
            cmd.Parameters.Add("@mail_sro", SqlDbType.NVarChar).Value = mail_sro;
            cmd.Parameters.Add("@password", SqlDbType.NVarChar).Value = password;
            cmd.Parameters.Add("@status_sro", SqlDbType.Int).Value = (int)status;
        }

        public static webSRO Add(string name, string owner, string contact, string adres, string tel,
            string mail, string mail_sro, string password, StatusSro status)
        {
            using (SqlConnection conn = Connections.GetNewConnectionWeb())
            {
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "webSROAdd";
                Params(cmd, name, owner, contact, adres, tel, mail, mail_sro, password, status);
                // The procedure writes the new key into this output parameter. It is read back
                // after ExecuteNonQuery and cast to long for the returned object.
                cmd.Parameters.Add("@id_filial", SqlDbType.BigInt).Direction = ParameterDirection.Output;
                cmd.ExecuteNonQuery();
                return new webSRO((long)cmd.Parameters["@id_filial"].Value, name, owner, contact, adres, tel, mail, mail_sro, password, status);
            }
        }

        public void Update(string name, string owner, string contact, string adres, string tel,
            string mail, string mail_sro, string password, StatusSro status)
        {
            using (SqlConnection conn = Connections.GetNewConnectionWeb())
            {
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "webSROUpdate";
                // The object's own ID selects the row. It never changes, because Update rewrites
                // every field except this one.
                cmd.Parameters.Add("@id_filial", SqlDbType.BigInt).Value = _id_filial;
                Params(cmd, name, owner, contact, adres, tel, mail, mail_sro, password, status);
                cmd.ExecuteNonQuery();
            }
            // The fields are assigned only after ExecuteNonQuery returns. If the call throws, the
            // object keeps its old values.
            _name_filial = name;
            _owner_filial = owner;
            _contact_filial = contact;
            _adres_filial = adres;
            _tel_filial = tel;
            _mail_filial = mail;
            _mail_sro = mail_sro;
            _password = password;
            _status_sro = status;
        }

        public void Delete()
        {
            using (SqlConnection conn = Connections.GetNewConnectionWeb())
            {
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "webSRODelete";
                // Only the database row is removed. The object stays usable in memory with its old
                // values.
                cmd.Parameters.Add("@id_filial", SqlDbType.BigInt).Value = _id_filial;
                cmd.ExecuteNonQuery();
            }
        }

        public static string GetStatus(StatusSro status)
        {
            switch (status)
            {
                case StatusSro.Active: return "Активное";
                case StatusSro.NoActive: return "Неактивное";
                case StatusSro.Mine: return "Свои";
                // Every value other than the three listed, StatusSro.Off included, gets the
                // switched-off label.
                default: return "Выключено";
            }
        }

        public long ID_FILIAL { get { return _id_filial; } }
        public string Name_filial { get { return _name_filial; } }
        public string Owner_filial { get { return _owner_filial; } }
        public string Contact_filial { get { return _contact_filial; } }
        public string Adres_filial { get { return _adres_filial; } }
        public string Tel_filial { get { return _tel_filial; } }
        public string Mail_filial { get { return _mail_filial; } }
        public string Mail_Sro { get { return _mail_sro; } }
        public string Password { get { return _password; } }
        public StatusSro Status_Sro { get { return _status_sro; } }
    }
}
