/*
 * Reads, creates, changes and deletes company records through stored procedures, holding one
 * record's columns in memory as an objCOMPANYTEMP. Every database method opens its own connection
 * from Connections.GetNewConnectionDATA inside a using block, so no connection is shared between
 * calls or kept by an instance. The two static readers map result columns to the constructor in
 * the same order. Add returns a new instance that carries the identifier handed back by the
 * procedure, and the instance methods Update and Delete address the row by that identifier. Update
 * writes to the database before it copies the new values into the fields.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace soltaRix
{
    // Класс "Компаний"
    public class objCOMPANYTEMP
    {
        // Приватные поля
        private Int64 _id_company;
        private String _name;
        private String _adres;
        private String _uradres;
        private String _telefon;
        private String _faks;
        private String _inn;
        private String _kpp;
        private String _ogrn;
        /// <summary>
        /// Non-nullable DateTime, filled through NullConvertor.DBToDateTime when read and sent as a
        /// Date parameter when saved.
        /// </summary>
        private DateTime _ogrndate;
        /// <summary>
        /// Kept and passed as text (NVarChar, read back with ToString), so nothing in this class
        /// checks that the count is numeric.
        /// </summary>
        private String _kolvoappr;
        private bool _rbcheck;

        /// <summary>
        ///  Конструктор класса "Компаний"
        /// </summary>
        /// <param name="id_company">Код</param>
        /// <param name="name">Название</param>
        /// <param name="adres">Адрес</param>
        /// <param name="uradres">Юр. адрес</param>
        /// <param name="telefon">Телефон</param>
        /// <param name="faks">Факс</param>
        /// <param name="inn">ИНН</param>
        /// <param name="kpp">КПП</param>
        /// <param name="ogrn">ОГРН</param>
        /// <param name="ogrndate">Дата регистрации ОГРН</param>
        /// <param name="kolvoappr">Колличество аппаратов</param>
        /// <param name="rbcheck">Проверка перед отправкой</param>
        public objCOMPANYTEMP(Int64 id_company, String name,
            String adres, String uradres, String telefon,
            String faks, String inn, String kpp, String ogrn, DateTime ogrndate
            , String kolvoappr, bool rbcheck)
        {
            // Values are stored exactly as passed, with no checks, so null strings stay null; this
            // constructor is the only place _id_company is set, because ID has no setter.
            this._id_company = id_company;
            this._name = name;
            this._adres = adres;
            this._uradres = uradres;
            this._telefon = telefon;
            this._faks = faks;
            this._inn = inn;
            this._kpp = kpp;
            this._ogrn = ogrn;
            this._ogrndate = ogrndate;
            this._kolvoappr = kolvoappr;
            this._rbcheck = rbcheck;
        }

        /// <summary>
        /// Поиск компаний по коду
        /// </summary>
        /// <param name="id">Код компании</param>
        /// <returns>Объект "Компаний"</returns>
        public static objCOMPANYTEMP GetCOMPANYByID(Int64 id)
        {
            // Stays null when the procedure returns no row, so callers get null rather than an
            // exception for an unknown id.
            objCOMPANYTEMP retobj = null;

            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand com = conn.CreateCommand();
            com.CommandType = CommandType.StoredProcedure;
            com.CommandText = "objCompanyTempSelectID";
            com.Parameters.Add("@ID_COMPANY", SqlDbType.BigInt).Value = id;

            SqlDataReader reader = com.ExecuteReader();
            // The loop reads to the end of the result, and each row replaces the previous object,
            // so if two rows come back for one id the second one is returned.
            while (reader.Read())
            {
                // id_company is unboxed directly, so a DBNull or non-bigint value throws
                // InvalidCastException; the plain text columns use ToString, which turns DBNull
                // into an empty string, while ogrn, its date and the check flag go through
                // NullConvertor.
                retobj = new objCOMPANYTEMP((Int64)reader["id_company"],
                    reader["name_company"].ToString(),
                    reader["adres_company"].ToString(),
                    reader["uradres_company"].ToString(),
                    reader["telefon_company"].ToString(),
                    reader["faks_company"].ToString(),
                    reader["inn_company"].ToString(),
                    reader["kpp_company"].ToString(),
                    NullConvertor.ToString(reader["ogrn_company"]),
                    NullConvertor.DBToDateTime(reader["date_ogrn_company"]),
                    reader["KOL_VO_APP"].ToString(),
                    NullConvertor.DBToBoolean(reader["CHECK_COMPANY"]));
            }
            // Closes the reader before the using block disposes the connection; the returned
            // object holds only the copied values.
            reader.Close();
            }

            // Null here means no matching row was found.
            return retobj;
        }

       
       
        /// <summary>
        /// Список компаний
        /// </summary>
        /// <returns>Массив объектов "Компаний"</returns>
        public static objCOMPANYTEMP[] GetCOMPANY()
        {
            // Starts empty, so a result with no rows gives a zero-length array, not null.
            List<objCOMPANYTEMP> list = new List<objCOMPANYTEMP>();
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand com = conn.CreateCommand();
            com.CommandType = CommandType.StoredProcedure;
            // No parameters are sent, so the rows and their order are whatever this procedure
            // selects.
            com.CommandText = "objCompanyTempSelect";
            SqlDataReader reader = com.ExecuteReader();
            while (reader.Read())
            {
                // Same column mapping as GetCOMPANYByID; a change to one column read must be made
                // in both places to keep the two readers consistent.
                list.Add(new objCOMPANYTEMP((Int64)reader["id_company"],
                    reader["name_company"].ToString(),
                    reader["adres_company"].ToString(),
                    reader["uradres_company"].ToString(),
                    reader["telefon_company"].ToString(),
                    reader["faks_company"].ToString(),
                    reader["inn_company"].ToString(),
                    reader["kpp_company"].ToString(),
                    NullConvertor.ToString(reader["ogrn_company"]),
                    NullConvertor.DBToDateTime(reader["date_ogrn_company"]),
                    reader["KOL_VO_APP"].ToString(),
                    NullConvertor.DBToBoolean(reader["CHECK_COMPANY"])));
            }
            reader.Close();
            }
            return list.ToArray();
        }

        /// <summary>
        /// Удаление компаний из БД
        /// </summary>
        /// <returns>Подтверждение удаления</returns>
        public bool Delete()
        {
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand com = conn.CreateCommand();
            com.CommandType = CommandType.StoredProcedure;
            com.CommandText = "objCompanyTempDelete";
            // Relies on this.ID, so the instance must come from a reader or from Add; the
            // instance's fields stay as they were after the row is removed.
            com.Parameters.Add("@ID_COMPANY", SqlDbType.BigInt).Value = this.ID;
            // The affected-row count is ignored, so deleting an id that has no row still goes on
            // to return true.
            com.ExecuteNonQuery();
            }

            // True whenever ExecuteNonQuery completes; a failure shows up only as an exception
            // from the call above.
            return (true);
        }

        /// <summary>
        /// Добавление компаний в БД
        /// </summary>
        /// <param name="name">Название</param>
        /// <param name="adres">Адрес</param>
        /// <param name="uradres">Юр. адрес</param>
        /// <param name="telefon">Телефон</param>
        /// <param name="faks">Факс</param>
        /// <param name="inn">ИНН</param>
        /// <param name="kpp">КПП</param>
        /// <param name="ogrn">ОГРН</param>
        /// <param name="ogrndate">Дата регистрации ОГРН</param>
        /// <param name="kolvoappr">Колличество аппаратов</param>
        /// <param name="rbcheck">Проверка перед отправкой</param>
        /// <returns>Объект "Компаний"</returns>
        public static objCOMPANYTEMP Add(String name,
            String adres, String uradres, String telefon,
            String faks, String inn, String kpp, String ogrn, DateTime ogrndate
            , String kolvoappr, bool rbcheck)
        {
            // Coздание подключения с БД
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand com = conn.CreateCommand();
            com.CommandType = CommandType.StoredProcedure;
            com.CommandText = "objCompanyTempAdd";
            // Stored-procedure parameters are bound by name, and NVarChar parameters without an
            // explicit size take their size from the value.
            com.Parameters.Add("@name_company", SqlDbType.NVarChar).Value = name;
            com.Parameters.Add("@adres_company", SqlDbType.NVarChar).Value = adres;
            com.Parameters.Add("@uradres_company", SqlDbType.NVarChar).Value = uradres;
            com.Parameters.Add("@telefon_company", SqlDbType.NVarChar).Value = telefon;
            com.Parameters.Add("@faks_company", SqlDbType.NVarChar).Value = faks;
            com.Parameters.Add("@inn_company", SqlDbType.NVarChar).Value = inn;
            com.Parameters.Add("@kpp_company", SqlDbType.NVarChar).Value = kpp;
            com.Parameters.Add("@ogrn_company", SqlDbType.NVarChar).Value = ogrn;
            // Sent as SqlDbType.Date, so the time part is not stored, while the returned instance
            // keeps the full DateTime that was passed in.
            com.Parameters.Add("@date_ogrn_company", SqlDbType.Date).Value = ogrndate;
            com.Parameters.Add("@kol_vo_app", SqlDbType.NVarChar).Value = kolvoappr;
            // The bool goes into an Int parameter, and the provider converts it to 1 or 0 when the
            // command runs.
            com.Parameters.Add("@check_company", SqlDbType.Int).Value = rbcheck;
            // The output value exists only after ExecuteNonQuery; the procedure must set it, or
            // Value is DBNull and the Int64 cast when building the result throws.
            com.Parameters.Add("@id_company", SqlDbType.BigInt).Direction = ParameterDirection.Output;
            com.ExecuteNonQuery();
            // Создание объекта "Компаний" с заданными свойствами
            objCOMPANYTEMP comp_store = new objCOMPANYTEMP((Int64)com.Parameters["@id_company"].Value,
                name, adres, uradres ,telefon,
                 faks, inn, kpp, ogrn, ogrndate
                , kolvoappr, rbcheck);
            // The instance is built from the arguments, not re-read from the row, and it is
            // returned inside the using block so the connection is disposed after it is built.
            return comp_store;
            }
        }

        /// <summary>
        /// Обновление компаний в БД
        /// </summary>
        /// <param name="name">Название</param>
        /// <param name="adres">Адрес</param>
        /// <param name="uradres">Юр. адрес</param>
        /// <param name="telefon">Телефон</param>
        /// <param name="faks">Факс</param>
        /// <param name="inn">ИНН</param>
        /// <param name="kpp">КПП</param>
        /// <param name="ogrn">ОГРН</param>
        /// <param name="ogrndate">Дата регистрации ОГРН</param>
        /// <param name="kolvoappr">Колличество аппаратов</param>
        /// <param name="rbcheck">Проверка перед отправкой</param>
        public void Update(String name,
            String adres, String uradres, String telefon,
            String faks, String inn, String kpp, String ogrn, DateTime ogrndate
            , String kolvoappr, bool rbcheck)
        {
            // Coздание подключения с БД
            using (SqlConnection conn = Connections.GetNewConnectionDATA())
            {
            SqlCommand com = conn.CreateCommand();
            com.CommandType = CommandType.StoredProcedure;
            com.CommandText = "objCompanyTempUpdate";
            // The row is chosen by this.ID, so Update cannot change a company's identifier.
            com.Parameters.Add("@id_company", SqlDbType.BigInt).Value = this.ID;
            com.Parameters.Add("@name_company", SqlDbType.NVarChar).Value = name;
            com.Parameters.Add("@adres_company", SqlDbType.NVarChar).Value = adres;
            com.Parameters.Add("@uradres_company", SqlDbType.NVarChar).Value = uradres;
            com.Parameters.Add("@telefon_company", SqlDbType.NVarChar).Value = telefon;
            com.Parameters.Add("@faks_company", SqlDbType.NVarChar).Value = faks;
            com.Parameters.Add("@inn_company", SqlDbType.NVarChar).Value = inn;
            com.Parameters.Add("@kpp_company", SqlDbType.NVarChar).Value = kpp;
            com.Parameters.Add("@ogrn_company", SqlDbType.NVarChar).Value = ogrn;
            com.Parameters.Add("@date_ogrn_company", SqlDbType.Date).Value = ogrndate;
            com.Parameters.Add("@kol_vo_app", SqlDbType.NVarChar).Value = kolvoappr;
            com.Parameters.Add("@check_company", SqlDbType.Int).Value = rbcheck;
            // If this throws, the field assignments below are skipped, and the instance keeps its
            // earlier values.
            com.ExecuteNonQuery();
            }

            // Присвоение объекту "Компаний" новых свойств
            this._name = name;
            // From here the instance mirrors the arguments just saved, so the properties return
            // the new values without another read.
            this._adres = adres;
            this._uradres = uradres;
            this._telefon = telefon;
            this._faks = faks;
            this._inn = inn;
            this._kpp = kpp;
            this._ogrn = ogrn;
            this._ogrndate = ogrndate;
            this._kolvoappr = kolvoappr;
            this._rbcheck = rbcheck;
        }
        // "Публичные" методы класса

        #region Public properties

        // id_company - Код
        public Int64 ID
        {
            // Read-only: the value comes only from the constructor, which gets it from the
            // database row or from the Add output parameter.
            get { return _id_company; }
        }
        // name_company - Название
        public String NAME
        {
            get { return _name; }
            // Like the other setters, this changes memory only; Update takes its values as
            // arguments, so a caller who set NAME must pass it to Update to store it.
            set { _name = value; }
        }
        // adres_company - Адрес
        public String ADRES
        {
            get { return _adres; }
            set { _adres = value; }
        }
        // uradres_company - Юр. адрес
        public String URADRES
        {
            get { return _uradres; }
            set { _uradres = value; }
        }
        // telefon_company - Телефон
        public String TELEFON
        {
            get { return _telefon; }
            set { _telefon = value; }
        }
        // faks_company - Факс
        public String FAKS
        {
            get { return _faks; }
            set { _faks = value; }
        }
        // inn_company - ИНН
        public String INN
        {
            get { return _inn; }
            set { _inn = value; }
        }
        // kpp_company - КПП
        public String KPP
        {
            get { return _kpp; }
            set { _kpp = value; }
        }
        // ogrn_company - ОГРН
        public String OGRN
        {
            get { return _ogrn; }
            set { _ogrn = value; }
        }
        // date_ogrn_company - Дата ОГРН
        public DateTime OGRNDATE
        {
            get { return _ogrndate; }
            // Setting this does not reach the database until it is passed to Update.
            set { _ogrndate = value; }
        }
        // KOL_VO_APP - Кол-во аппаратов
        public String KOL_VO_APPR
        {
            get { return _kolvoappr; }
            // Text value matching the KOL_VO_APP column; it is not parsed here.
            set { _kolvoappr = value; }
        }

        // check_company - Проверка
        public bool rbCHECK
        {
            // Mirrors the CHECK_COMPANY column read through NullConvertor.DBToBoolean.
            get { return _rbcheck; }
            set { _rbcheck = value; }
        }
        #endregion
    }
}
