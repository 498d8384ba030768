using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace kiCommonType
{
	/// <summary>
	/// Информация о пунктах ОМС
	/// </summary>
	public class itOMSItem
	{
		#region Private Members

		/// <summary>
		/// One point of the OMS table. cDescr, cVid and cSK share a single database column, joined
		/// as "descr|vid|sk".
		/// </summary>
		private int nId;
		private string cNum;
		private string cDescr;
		private string cVid;
		private string cSK;
		private double dX;
		private double dY;
		private string cClass;
		private string cType;
		private int nType;

		#endregion

		#region Constructors

		/// <summary>
		/// Конструктор класса. Осуществляет построчное считывание данных о пункте ОМС из локальной БД.
		/// </summary>
		/// <param name="r"></param>
		public itOMSItem(DataRow r)
		{
			nId = System.Convert.ToInt32(r[@"nId"]);
			cNum = NullConvertorMS.ToString(r[@"cNumber"]);
			// The stored column is split on '|'. For example, "Tower|A|MSK" gives the description
			// "Tower", the kind "A" and the system "MSK". Missing parts become empty, and a '|'
			// inside the description shifts the later parts.
			var st = r[@"cDescr"].ToString().Split(new char[] { '|' });
			cDescr = st[0];
			cVid = string.Empty;
			cSK = string.Empty;
			if (st.Length > 1)
				cVid = st[1];
			if (st.Length > 2)
				cSK = st[2];
			// A direct cast needs the columns to be of type double exactly; DBNull or a decimal
			// column throws InvalidCastException.
			dX = (double)r[@"dX"];
			dY = (double)r[@"dY"];
			cClass = r[@"cClass"].ToString();
			cType = r[@"cTypeOMC"].ToString();
			// The unboxing cast needs a non-null int column.
			nType = (int)r[@"nTypeOMC"];
		}

		/// <summary>
		/// Конструктор класса. Осуществляет построчное считывание информации о пункте из БД типа SQL SERVER.
		/// </summary>
		/// <param name="r">Текущая строка с описанием информации о пункте ОМС</param>
		public itOMSItem(SqlDataReader r)
		{
			nId = System.Convert.ToInt32(r["nId"]);
			cNum = System.Convert.ToString(NullConvertorMS.ToString(r[@"cNumber"]));
			var st = r[@"cDescr"].ToString().Split(new char[] { '|' });
			cDescr = st[0]; cVid = string.Empty;
			cSK = string.Empty;
			if (st.Length > 1)
				cVid = st[1];
			if (st.Length > 2)
				cSK = st[2];

			dX = System.Convert.ToDouble(r["dX"]);
			dY = System.Convert.ToDouble(r["dY"]);
			cClass = r["cClass"].ToString();
			cType = r["cTypeOMC"].ToString();
			// The unboxing cast throws on DBNull or on any type other than int.
			nType = (int)r["nTypeOMC"];
		}

		/// <summary>
		/// Конструктор класса. Инициализирует конструктор значениями, полученными перед данными из БД.
		/// </summary>
		/// <param name="id"></param>
		/// <param name="num"></param>
		/// <param name="descr"></param>
		/// <param name="vid"></param>
		/// <param name="sk"></param>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <param name="cls"></param>
		/// <param name="type"></param>
		/// <param name="status"></param>
		public itOMSItem(int id, string num,string descr,string vid,string sk, double x, double y, string cls, string type, int status)
		{
			// Builds an item from the given values only, without a database call.
			nId = id;
			cNum = num;
			cDescr = descr;
			cVid = vid;
			cSK = sk;
			dX = x;
			dY = y;
			cClass = cls;
			cType = type;
			nType = status;
		}

		/// <summary>
		/// Конструктор класса.Осуществляет выделение памяти и инициализацию нового экземпляра класса ot_oms_item.
		/// </summary>
		/// <param name="num">Номер</param>
		/// <param name="descr">Описание</param>
		/// <param name="vid">Вид</param>
		/// <param name="sk">Система координат</param>
		/// <param name="x">Координата X</param>
		/// <param name="y">Координата Y</param>
		/// <param name="cls">Класс</param>
		/// <param name="type">Тип</param>
		/// <param name="status">Состояние</param>
		/// <param name="closecon">true - закрыть соединение с базой данных; в противном случае - false</param>
		public itOMSItem(string num, string descr, string vid, string sk, double x, double y, string cls, string type, int status,bool closecon)
		{
			// The row is inserted before any field is set; if the procedure throws, the exception
			// leaves the constructor and no item is created.
			var conn = MSSQLConnections.GetConnectionDATA();
			var cmd = conn.CreateCommand();
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = @"sprOMCAdd";
			cmd.Parameters.Add("@cNumber", SqlDbType.NVarChar).Value = num;
			// The three text fields are joined with '|' so that the reading constructors can split
			// them back apart.
			cmd.Parameters.Add("@cDescr", SqlDbType.NVarChar).Value = descr+"|"+vid+"|"+sk;
			cmd.Parameters.Add("@dX", SqlDbType.Decimal).Value = x;
			cmd.Parameters.Add("@dY", SqlDbType.Decimal).Value = y;
			cmd.Parameters.Add("@cClass", SqlDbType.NVarChar).Value = cls;
			cmd.Parameters.Add("@cTypeOMC", SqlDbType.NVarChar).Value = type;
			cmd.Parameters.Add("@nTypeOMC", SqlDbType.Int).Value = status;
			cmd.Parameters.Add("@nID", SqlDbType.BigInt).Direction = ParameterDirection.Output;
			cmd.ExecuteNonQuery();
			// The bigint key is narrowed to int, and Convert.ToInt32 throws OverflowException
			// above int.MaxValue.
			nId = System.Convert.ToInt32(cmd.Parameters["@nID"].Value);
			cNum = num;
			cDescr = descr;
			cVid = vid;
			cSK = sk;
			dX = x;
			dY = y;
			cClass = cls;
			cType = type;
			nType = status;
		}

		/// <summary>
		/// Изменяет сведения о ключевом пункте в локальной базе данных
		/// </summary>
		/// <param name="num"></param>
		/// <param name="descr"></param>
		/// <param name="vid"></param>
		/// <param name="sk"></param>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <param name="cls"></param>
		/// <param name="type"></param>
		/// <param name="status"></param>
		/// <param name="closecon"></param>
		/// <returns>true - если операция завершена успешно; в противном случае - false</returns>
		public bool Alter(string num, string descr, string vid, string sk, double x, double y, string cls, string type, int status, bool closecon)
		{
			var conn = MSSQLConnections.GetConnectionDATA();
			var cmd = conn.CreateCommand();
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = @"sprOMCUpdate";
			cmd.Parameters.Add("@cNumber", SqlDbType.NVarChar).Value = num;
			cmd.Parameters.Add("@cDescr", SqlDbType.NVarChar).Value = descr + "|" + vid + "|" + sk;
			cmd.Parameters.Add("@dX", SqlDbType.Decimal).Value = x;
			cmd.Parameters.Add("@dY", SqlDbType.Decimal).Value = y;
			cmd.Parameters.Add("@cClass", SqlDbType.NVarChar).Value = cls;
			cmd.Parameters.Add("@cTypeOMC", SqlDbType.NVarChar).Value = type;
			cmd.Parameters.Add("@nTypeOMC", SqlDbType.Int).Value = status;
			cmd.Parameters.Add("@nID", SqlDbType.BigInt).Value = nId;
			cmd.ExecuteNonQuery();
			// Fields change only after the update returns; the method returns true or throws,
			// never false.
			cNum = num;
			cDescr = descr;
			cVid = vid;
			cSK = sk;
			dX = x;
			dY = y;
			cClass = cls;
			cType = type;
			nType = status;
			return true;
		}

		/// <summary>
		/// Удаляет данные о ключевом пункте из базы данных.
		/// </summary>
		/// <returns>true - если операция завершена успешно; в противном случае - false</returns>
		public bool Del()
		{
			var conn = MSSQLConnections.GetConnectionDATA();
			var cmd = conn.CreateCommand();
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = @"sprOMCDelete";
			cmd.Parameters.Add(@"@nID", SqlDbType.BigInt).Value = nId;
			cmd.ExecuteNonQuery();
			// Returns true whenever it returns; a database failure surfaces as an exception
			// instead.
			return true;
		}

		/// <summary>
		/// Осуществляет удаление всех ключевых пунктов из базы данных.
		/// </summary>
		/// <param name="closecon">true - закрыть соединение с базой данных; в противном случае - false</param>
		/// <param name="error">Текст при возникновении ошибки</param>
		/// <returns>true - если операция завершена успешно; в противном случае - false</returns>
		public static bool DelAll(bool closecon, string error)
		{
			var conn = MSSQLConnections.GetConnectionDATA();
			var cmd = conn.CreateCommand();
			cmd.CommandType = CommandType.StoredProcedure;
			// Removes every point in the table with one procedure call and returns true or throws.
			cmd.CommandText = @"sprOMCDeleteAll";
			cmd.ExecuteNonQuery();
			return true;
		}

		/// <summary>
		/// Считывает из базы данных записи о ключевых пунктов.
		/// </summary>
		/// <param name="closecon">true - закрыть соединение с базой данных; в противном случае - false</param>
		/// <returns>Массив пунктов ОМС</returns>
		public static itOMSItem[] GetList(bool closecon)
		{
			var oms = new List<itOMSItem>();
			var conn = MSSQLConnections.GetConnectionDATA();
			var cmd = conn.CreateCommand();
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "sprOMCSelect";
			SqlDataReader reader = cmd.ExecuteReader();
			while (reader.Read()
		  )
			{
				oms.Add(new itOMSItem(reader));
			}
			reader.Close();
			// No rows gives an empty array, never null.
			return oms.ToArray();
		}

		/// <summary>
		/// Возвращает информацию о пункте ОМС из БД типа SQL SERVER
		/// </summary>
		/// <param name="id">id пункта ОМС</param>
		/// <returns>ot_oms_item</returns>
		public static itOMSItem GetOMS(int id)
		{
			itOMSItem oms = null;
			var conn = MSSQLConnections.GetConnectionDATA();
			var cmd = conn.CreateCommand();
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = @"sprOMCSelectByID";
			cmd.Parameters.Add(@"@nID", SqlDbType.BigInt).Value = id;
			SqlDataReader reader = cmd.ExecuteReader();
			// If several rows match, the last one is kept; with no rows the result is null.
			while (reader.Read()
		  )
			{
				oms = new itOMSItem(reader);
			}
			reader.Close();
			return oms;
		}

		/// <summary>
		/// Возвращает информацию о пункте ОМС из бд типа SQL SERVER
		/// </summary>
		/// <param name="_x">Координата X</param>
		/// <param name="_y">Координата Y</param>
		/// <returns>ot_oms_item</returns>
		public static string GetOMS(double _x, double _y)
		{
			string oms = string.Empty;
			var conn = MSSQLConnections.GetConnectionDATA();
			var cmd = conn.CreateCommand();
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = @"sprOMCSelectByXY";
			cmd.Parameters.Add("@dX", SqlDbType.Decimal).Value = _x;
			cmd.Parameters.Add("@dY", SqlDbType.Decimal).Value = _y;
			SqlDataReader reader = cmd.ExecuteReader();
			while (reader.Read()
		  )
			{
				// Only the number is returned, from the last matching row; with no match the
				// result is an empty string.
				oms = new itOMSItem(reader).cNum;
			}
			reader.Close();
			return oms;
		}
		#endregion

		#region Overridden items

		/// <summary>
		/// Возвращает хэш-код для этого пункта ОМС.
		/// </summary>
		/// <returns>A 32-bit signed integer hash code.</returns>
		public override int GetHashCode()
		{
			// Hashing and Equals use only nId, so items with the same id are equal whatever their
			// other fields hold.
			return nId;
		}

		/// <summary>
		/// Проверка на равенство координат
		/// </summary>
		/// <param name="oms">Пункт ОМС</param>
		/// <returns>true - равны; в противном случае - false</returns>
		public bool EqualsXY(itOMSItem oms)
		{
			// The tolerance is under 0.01 on each axis. For example, X values of 100.004 and
			// 100.012 differ by 0.008 and count as equal. Equals does not use this check.
			return (Math.Abs(dX - oms.dX) < 0.01 && Math.Abs(dY - oms.dY) < 0.01);
		}

		/// <summary>
		/// Определяет равенство пунктов ОМС
		/// </summary>
		/// <param name="obj">Объект-компаратор</param>
		/// <returns>true - объекты равны; в противном случае - false</returns>
		public override bool Equals(object obj)
		{
			var sarg = obj as itOMSItem;
			return (sarg != null) ? nId.Equals(sarg.nId) : false;
		}

		/// <summary>
		/// Возвращает номер пункта ОМС
		/// </summary>
		/// <returns>Номер пункта ОМС</returns>
		public override string ToString()
		{
			return cNum;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Возвращает Id пункта ОМС.
		/// </summary>
		public int Id
		{
		  get { return nId; }
		}

		/// <summary>
		/// Возвращает номер пункта ОМС.
		/// </summary>
		public string Num
		{
		  get { return cNum; }
		}

		/// <summary>
		/// Возвращает описание пункта ОМС.
		/// </summary>
		public string Descr
		{
		  get { return cDescr; }
		}

		/// <summary>
		/// Возвращает вид пункта ОМС.
		/// </summary>
		public string Vid
		{
		  get { return cVid; }
		}

		/// <summary>
		/// Возвращает систему координат пункта ОМС
		/// </summary>
		public string SK
		{
		  get { return cSK; }
		}

		/// <summary>
		/// Возвращает координату X пункта ОМС.
		/// </summary>
		public double X
		{
		  get { return dX; }
		}

		/// <summary>
		/// Возвращаетr координату Y пункта ОМС.
		/// </summary>
		public double Y
		{
		  get { return dY; }
		}

		/// <summary>
		/// Возвращает класс пункта ОМС.
		/// </summary>
		public string Class
		{
		  get { return cClass; }
		}

		/// <summary>
		/// Возвращает тип пункта ОМС.
		/// </summary>
		public string Type
		{
		  get { return cType; }
		}

		/// <summary>
		/// Возвращает код текущей записи.
		/// </summary>
		public int TypeN
		{
		  get { return nType; }
		}

		/// <summary>
		/// Возвращает состояние наружного знака.
		/// </summary>
	   public string GetStatus1(out string code)
		{
			dictMeasureStatus _dictMs = new dictMeasureStatus();
			string _sReturn = string.Empty;
			int _status = TypeN;
			// The digit layout is the same as in refOMS.SetToListView: above 110, each of the
			// first three digits is a dictMeasureStatus code.
			if (_status > 110)
			{
				string _sts = _status.ToString();

				_sReturn = _dictMs.GetValueByCode(_sts[0].ToString());
				code = _sts[0].ToString();
			}
			else
			{
				_sReturn = _dictMs.GetValueByCode("1");
				code = "1";
			}
			return _sReturn;
		}

		/// <summary>
		/// Возвращает состояние центра знака.
		/// </summary>
		public string GetStatus2(out string code)
		{
			dictMeasureStatus _dictMs = new dictMeasureStatus();
			string _sReturn = string.Empty;
			int _status = TypeN;
			if (_status > 110)
			{
				string _sts = _status.ToString();
				_sReturn = _dictMs.GetValueByCode(_sts[1].ToString());
				code = _sts[1].ToString();
			}
			else
			{
				_sReturn = _dictMs.GetValueByCode("1");
				code = "1";
			}
			return _sReturn;
		}

		/// <summary>
		/// Возвращает состояние марки.
		/// </summary>
		public string GetStatus3(out string code)
		{
			dictMeasureStatus _dictMs = new dictMeasureStatus();
			string _sReturn = string.Empty;
			int _status = TypeN;
			if (_status > 110)
			{
				string _sts = _status.ToString();
				_sReturn = _dictMs.GetValueByCode(_sts[2].ToString());
				code = _sts[2].ToString();
			}
			else
			{
				_sReturn = _dictMs.GetValueByCode("1");
				code = "1";
			}
			return _sReturn;
		}

		/// <summary>
		/// Возвращает дату обследования.
		/// </summary>
		public string GetStatus4()
		{
			dictMeasureStatus _dictMs = new dictMeasureStatus();
			string _sReturn = string.Empty;
			int _status = TypeN;
			if (_status > 110)
			{
				string _sts = _status.ToString();
				if (_sts.Length > 3)
				{
					// Digits four to nine are read as ddMMyy with the century fixed at 20, so
					// 321150624 gives "15.06.2024". A value longer than three digits must have all
					// nine.
					_sReturn = Convert.ToDateTime(_sts[3].ToString() + _sts[4] + "." + _sts[5] + _sts[6] + ".20" + _sts[7] + _sts[8]).ToString(@"dd.MM.yyyy");
				}
				else
				{
					_sReturn = string.Empty;
				}
			}
			else
			{
				_sReturn = string.Empty;
			}
			return _sReturn;
		}

		/// <summary>
		/// Возвращает значения пунктов ОМС
		/// </summary>
		public string[] VItems
		{
			get
			{
				string sts1;
				string sts2;
				string sts3;
				// The order must match the twelve columns created in refOMS. X and Y are formatted
				// with the current culture, while file import parses them with the invariant
				// culture.
				return new string[] { cNum, cDescr, System.Convert.ToString(dX), System.Convert.ToString(dY), System.Convert.ToString(cClass), System.Convert.ToString(cType), System.Convert.ToString(cVid), System.Convert.ToString(cSK), GetStatus1(out sts1), GetStatus2(out sts2), GetStatus3(out sts3), GetStatus4() };
			}
		}
		#endregion
	}
}
