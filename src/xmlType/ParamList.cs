/*
 * Holds application-wide settings in the static fields of AllParamItem, and moves portal request
 * messages to and from the database through reqPortalRequest. AllParamItem has no instance state,
 * so every caller reads and writes one shared copy of each setting. A reqPortalRequest object
 * comes from a SqlDataReader row in the lookup methods, or from Add, which inserts a row and takes
 * the new key from an output parameter. Each database method gets a connection from
 * MSSQLConnections.GetConnectionDATA and runs one stored procedure. GetLastStatus builds on the
 * lookups and turns the latest message text into a status label.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using kiCommonType;

namespace xmlType
{
    //----------
    // список параметров для формы AddressRF
    //----------
    public class AllParamItem
    {
        public static long UserId = 5;						// идентификатор текущего пользователя
		public static string Version = "v.1.0.0.0";			// текущая версия программы
		public static string SertifacateNum = "000-000-000-000";		// номер сертификата ЭП
		public static string SertifacateName = "";		// владелец сертификата ЭП
		
        /// <summary>
        /// Fields without an initializer start as null. cSro_Date starts as default(DateTime),
        /// which equals the DateTime.MinValue given explicitly to cSro_ReestrDate.
        /// </summary>
        public static string cSro_Name;					// наименование СРО
        public static string cSro_Num;			// номер СРО в реестре
        public static DateTime cSro_Date;				// дата СРО
        public static string cSro_Web = "www.sro.example";					// сайт СРО
		public static string cRos_Num;						// номен СРО в реестре рос.кадастр
		public static string cSro_Reestr;		// номер СРО в реестре ППКП
		public static DateTime cSro_ReestrDate = DateTime.MinValue;		// дата СРО в реестре ППКП

		public static string cName;					// имя кадастрового инженера
        public static string	cLastName;				// фамилия кадастрового инженера
        public static string	cPatName;				// отчество кадастрового инженера
        public static string	cProfession;				// вид деятельности
        public static string	cAttestat;				// номер квалификационного аттестата
        public static string	cTelefon;				// телефон
        public static string	cEmail;					// Email
        public static string	cAdres;					// местный адрес
        public static string	cINN;					// ИНН
        public static string	cNumPass;				// номер паспорта
        public static DateTime	cDatePass;				// дата выдачи паспорта
        public static string	cIssueOrgan;			// кем выдан паспорт
        public static string	cSNILS;					// СНИЛС
        public static string	cOGRN;					// ОГРН
        //
        public static bool ViewKI = false;								// флаг показывать или нет меню Книжка
        //
        public static bool dbLocalConnect = true;						// флаг использования локального подключения к базе или подключения через веб-сервис
        public static bool dbOkConnect = false;						// флаг ОК работы на компьютере в компании
        //
        public static bool dbLoginECP = true;							// флаг авторизации по ЭП
        public static bool dbLoginDemo = false;							// флаг авторизации под учетной записью Demo
        //
        public static bool dbCloseLastWindow = true;					// флаг автоматического закрытия открывающихся окон
        public static bool dbUseAgentKartaPlan = true;					// флаг для сохранения выбранных общих параметров на кладке Основные
        //
        public static bool dbWindowLK = false;							// флаг на открытие окна Личного кабинета (пункт Меню)
        public static bool dbWindowOnline = false;						// флаг на открытие окна для Онлайн-запросов (пункт Меню)
        public static bool dbWindowMELLETO = false;						
		//
		public static string dbServer;					// настройки сервера
		public static string dbBase;						// настройки сервера
		public static string dbUser;						// настройки сервера
		public static string dbPassword;					// настройки сервера
        //
		public static DateTime GetSortDate(string date)
		{
			if (date != string.Empty)
			{
				return Convert.ToDateTime(date);
			}
			else
				return DateTime.MinValue;
		}

		/// <summary>
		/// Same scheme for numbers: an empty string gives double.MinValue, and any other text is
		/// trimmed and parsed with the current culture. Under a culture whose decimal separator is
		/// a comma, " 12,5 " becomes 12.5. A string of only spaces is not empty, trims to "" and
		/// then throws FormatException, as does any other text that cannot be parsed.
		/// </summary>
		public static double GetSortDouble(string date)
		{
			if (date != string.Empty)
			{
				return Convert.ToDouble(date.Trim());
			}
			else
				return double.MinValue;
		}

    }

    /// <summary>
    /// One message record for a request, keyed by id_portal. The properties expose the fields
    /// read-only, and the fields change only through the constructors and Update.
    /// </summary>
    public class reqPortalRequest
    {
        #region private
        private long id_portal;
        private long id_request;
        private string eventId;
        private string num_request;
        private string message_txt;
        private string num_sert;
        private DateTime date;
        #endregion

        #region .ctor
        public reqPortalRequest(
                    long _id_portal,
                    long _id_request,
                    string _eventId,
                    string _num_sert,
                    string _num_request,
                    string _message_txt,
                    DateTime _date)
        {
            this.id_portal = _id_portal;
            this.id_request = _id_request;
            this.eventId = _eventId;
            this.num_request = _num_request;
            this.message_txt = _message_txt;
            this.num_sert = _num_sert;
            this.date = _date;
        }
        /// <summary>
        /// Reads one row by column name. The two id columns go straight through Convert.ToInt64,
        /// and the text and date columns go through NullConvertorMS.
        /// </summary>
        public reqPortalRequest(SqlDataReader r)
        {
            this.id_portal = Convert.ToInt64(r["Id_Portal"]);
            this.id_request = Convert.ToInt64(r["Id_Request"]);
            this.eventId = NullConvertorMS.ToString(r["Req_EventId"]);
            this.num_request = NullConvertorMS.ToString(r["Req_Num_Request"]);
            this.message_txt = NullConvertorMS.ToString(r["Req_Message_Txt"]);
            this.num_sert = NullConvertorMS.ToString(r["Req_Num_Sert"]);
            this.date = NullConvertorMS.DBToDateTime(r["Req_Date"]);
        }
        #endregion

        #region static
        static public reqPortalRequest Add(
                long _id_request,
                string _eventId,
                string _num_sert,
                string _num_request,
                string _message_txt,
                DateTime _date)
        {
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "reqPortalRequestAdd";
            cmd.Parameters.Add("@Id_Request", SqlDbType.BigInt).Value = _id_request;
            cmd.Parameters.Add("@Req_EventId", SqlDbType.NVarChar).Value = _eventId;
            cmd.Parameters.Add("@Req_Num_Request", SqlDbType.NVarChar).Value = _num_request;
            cmd.Parameters.Add("@Req_Message_Txt", SqlDbType.NVarChar).Value = _message_txt;
            cmd.Parameters.Add("@Req_Num_Sert", SqlDbType.NVarChar).Value = _num_sert;
            cmd.Parameters.Add("@Req_Date", SqlDbType.DateTime).Value = NullConvertorMS.DateTimeToDB(_date);
            // This parameter is output-only, so its Value can be read only after ExecuteNonQuery
            // has run.
            cmd.Parameters.Add("@Id_Portal", SqlDbType.BigInt).Direction = ParameterDirection.Output;
            cmd.ExecuteNonQuery();

            return new reqPortalRequest(
                    Convert.ToInt64(cmd.Parameters["@Id_Portal"].Value),
                    _id_request,
                    _eventId, _num_sert, _num_request, _message_txt, _date);
        }

        /// <summary>
        /// Rewrites the row keyed by this object's id_portal, which itself never changes. The
        /// fields are copied only after ExecuteNonQuery returns, so if the call throws, the object
        /// keeps its old values. The method returns true whenever it returns at all.
        /// </summary>
        public bool Update(
                long _id_request,
                string _eventId,
                string _num_sert,
                string _num_request,
                string _message_txt,
                DateTime _date)
        {
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "reqPortalRequestUpdate";
            cmd.Parameters.Add("@Id_Portal", SqlDbType.BigInt).Value = this.id_portal;
            cmd.Parameters.Add("@Id_Request", SqlDbType.BigInt).Value = _id_request;
            cmd.Parameters.Add("@Req_EventId", SqlDbType.NVarChar).Value = _eventId;
            cmd.Parameters.Add("@Req_Num_Request", SqlDbType.NVarChar).Value = _num_request;
            cmd.Parameters.Add("@Req_Message_Txt", SqlDbType.NVarChar).Value = _message_txt;
            cmd.Parameters.Add("@Req_Num_Sert", SqlDbType.NVarChar).Value = _num_sert;
            cmd.Parameters.Add("@Req_Date", SqlDbType.DateTime).Value = NullConvertorMS.DateTimeToDB(_date);
            cmd.ExecuteNonQuery();

            this.id_request = _id_request;
            this.eventId = _eventId;
            this.num_request = _num_request;
            this.message_txt = _message_txt;
            this.num_sert = _num_sert;
            this.date = _date;

            return true;
        }

        /// <summary>
        /// Returns every record the procedure yields for the request, in the procedure's row order.
        /// When there are no rows, the result is an empty array rather than null.
        /// </summary>
        static public reqPortalRequest[] GetItems(long _id_request)
        {
            var list = new List<reqPortalRequest>();
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "reqPortalRequestGetItems";
            cmd.Parameters.Add("@Id_Request", SqlDbType.BigInt).Value = _id_request;
            SqlDataReader r = cmd.ExecuteReader();
            while (r.Read())
            {
                list.Add(new reqPortalRequest(r));
            }
            r.Close();
            return list.ToArray();
        }

        /// <summary>
        /// Returns null when no row comes back. If several rows come back, each one overwrites
        /// result, so the last row read wins.
        /// </summary>
        static public reqPortalRequest GetLastItems(long _id_user)
        {
            reqPortalRequest result = null;
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "reqPortalRequestGetLastItem";
            cmd.Parameters.Add("@Id_User", SqlDbType.BigInt).Value = _id_user;
            SqlDataReader r = cmd.ExecuteReader();
            while (r.Read())
            {
                result = new reqPortalRequest(r);
            }
            r.Close();
            return result;
        }

        /// <summary>
        /// Works like the one-argument overload but is narrowed to one request through a different
        /// procedure. GetLastStatus depends on this overload.
        /// </summary>
        static public reqPortalRequest GetLastItems(long _id_user, long _id_request)
        {
            reqPortalRequest result = null;
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "reqPortalRequestGetLastItemRequest";
            cmd.Parameters.Add("@Id_User", SqlDbType.BigInt).Value = _id_user;
            cmd.Parameters.Add("@Id_Request", SqlDbType.BigInt).Value = _id_request;
            SqlDataReader r = cmd.ExecuteReader();
            while (r.Read())
            {
                result = new reqPortalRequest(r);
            }
            r.Close();
            return result;
        }

		/// <summary>
		/// Maps the latest message for a user and request to a label. No record gives an empty
		/// string, an empty message gives "Отправлено", and a message that does not start with the
		/// code prefix gives "В работе".
		/// </summary>
		static public string GetLastStatus(long _id_user, long _id_request)
		{
			string result = string.Empty;

			reqPortalRequest item = GetLastItems(_id_user, _id_request);
			if (item != null)
			{
				string str_code = item.Message_Txt;
				if (str_code == string.Empty)
					result = "Отправлено";
				else
				{
					// Replacing the prefix with '#' lets a single character test detect it at the
					// start of the text. Example: "Заявление: код - 003 принято" becomes "#003
					// принято", then "003 принято" once the '#' is removed, then "003" after
					// splitting on spaces, which gives "В работе".
					str_code = str_code.Replace("Заявление: код - ", "#");
					if (str_code[0] == '#')
					{
						// Removes every '#' in the text, not just the leading one.
						str_code = str_code.Replace("#", "");
						string[] n = str_code.Split(' ');
						// Only the first space-separated token is compared. A code not matched by
						// any test below leaves result as an empty string.
						str_code = n[0];
						// заявление создано
						if (str_code == "000") result = "Заявление создано";

						// началась обработка
						if (str_code == "001") result = "Начало обработки";

						// в работе
						if (str_code == "003") result = "В работе";

						// сведения заверены
						if (str_code == "004") result = "Сведения удостоверены";

						// проверка не пройдена
						if (str_code == "0010") result = "Проверка не пройдена";

						// приостановлено
						if (str_code == "0042") result = "Приостановка";
					}
					else
					{
						result = "В работе";
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Finds a record by request number for a user. As with the other single-item lookups, no
		/// rows give null and several rows give the last one read.
		/// </summary>
		static public reqPortalRequest GetItemByNum(long _id_user, string _num)
        {
            reqPortalRequest result = null;
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "reqPortalRequestGetItemByNum";
            cmd.Parameters.Add("@Id_User", SqlDbType.BigInt).Value = _id_user;
            cmd.Parameters.Add("@num", SqlDbType.NVarChar).Value = _num;
            SqlDataReader r = cmd.ExecuteReader();
            while (r.Read())
            {
                result = new reqPortalRequest(r);
            }
            r.Close();
            return result;
        }

        /// <summary>
        /// Looks up a record by request id and event id, with the same rules for no rows and
        /// several rows.
        /// </summary>
        static public reqPortalRequest GetItem(long _id_request, string _eventId)
        {
            reqPortalRequest result = null;
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "reqPortalRequestGetItem";
            cmd.Parameters.Add("@Id_Request", SqlDbType.BigInt).Value = _id_request;
            cmd.Parameters.Add("@Req_EventId", SqlDbType.NVarChar).Value = _eventId;
            SqlDataReader r = cmd.ExecuteReader();
            while (r.Read())
            {
                result = new reqPortalRequest(r);
            }
            r.Close();
            return result;
        }


        #endregion

        #region public
        /// <summary>
        /// Read-only views of the fields.
        /// </summary>
        public long Id_Portal
        {
            get { return id_portal; }
        }

        public long Id_Request
        {
            get { return id_request; }
        }

        public string EventId
        {
            get { return eventId; }
        }

        public string Num_Request
        {
            get { return num_request; }
        }

        public string Message_Txt
        {
            get { return message_txt; }
        }
        public string Num_Sert
        {
            get { return num_sert; }
        }

        public DateTime Date
        {
            get { return date; }
        }
        #endregion
    }
}
