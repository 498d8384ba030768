/*
 * Moves address-classifier rows between code and a SQL Server database. KLADRServiceMS gets a
 * connection from MSSQLConnections.GetConnectionDATA on each call and runs a stored procedure per
 * level: region, area, city, locality and street. Each lower level is narrowed by the numeric
 * codes chosen above it, and each row becomes an itKLADRItem wrapped in a recRecordCODE for list
 * filling. On the import side, DeleteAllKLADR or DeleteAllSTREET empties a table first. Insert*
 * then reuses one caller-built SqlCommand per row, taking values from an OleDbDataReader or an
 * itKLADRImportItem.
 */
namespace kiCommonType
{
	using System;
	using System.Data;
	using System.Data.OleDb;
	using System.Windows.Forms;
	using System.Data.SqlClient;
	using alvaVel;
	using xmlControl;

	/// <summary>
	/// Stateless apart from the connection each method fetches, so any instance can serve every
	/// lookup; the import methods are static and need no instance.
	/// </summary>
	public class KLADRServiceMS
	{

		public KLADRServiceMS()
		{ }

		/// <summary>
		/// Returns the placeholder (code 0, empty strings) when the procedure yields no row. If it
		/// yields several, the loop overwrites cItem each time, so the last row wins.
		/// </summary>
		public itKLADRItem GetOKATO(String KLADR)
		{
			itKLADRItem cItem = new itKLADRItem(0,"","");
			SqlConnection myOleDbConnection = MSSQLConnections.GetConnectionDATA();
			SqlCommand myOleDbCommand = myOleDbConnection.CreateCommand();
			myOleDbCommand.CommandType = CommandType.StoredProcedure;
			myOleDbCommand.CommandText = "klrOCATOSelect";
			myOleDbCommand.Parameters.Add("@KLADR",SqlDbType.NVarChar).Value = KLADR;
			SqlDataReader reader = myOleDbCommand.ExecuteReader();
			while (reader.Read())
			{
				cItem = new itKLADRItem(reader);
			}
			reader.Close();
			return cItem;
		}

		/// <summary>
		/// CommandTimeout is in seconds, so this unfiltered delete may run up to 3000 s before
		/// SqlCommand throws.
		/// </summary>
		public static void DeleteAllKLADR()
		{
			SqlConnection myOleDbConnection = MSSQLConnections.GetConnectionDATA();
			SqlCommand myOleDbCommand = myOleDbConnection.CreateCommand();
			myOleDbCommand.CommandTimeout = 3000;
			myOleDbCommand.CommandType = CommandType.Text;
			myOleDbCommand.CommandText = "delete from klrKLADR";
			myOleDbCommand.ExecuteNonQuery();
		}

		public static void DeleteAllSTREET()
		{
			SqlConnection myOleDbConnection = MSSQLConnections.GetConnectionDATA();
			SqlCommand myOleDbCommand = myOleDbConnection.CreateCommand();
			myOleDbCommand.CommandTimeout = 3000;
			myOleDbCommand.CommandType = CommandType.Text;
			myOleDbCommand.CommandText = "delete from klrSTREET";
			myOleDbCommand.ExecuteNonQuery();
		}

		public static void InsertSTREET(OleDbDataReader r,SqlCommand myOleDbCommand)
		{
			string strCode=r["CODE"].ToString(); // Получим код текущей записи
			// Only codes whose last two characters are "00" are written. For example,
			// "12345678901200" is inserted and "12345678901251" is skipped silently.
			if (strCode.Substring(strCode.Length-2,2) == "00")
			{
				myOleDbCommand.Parameters["@NAME"].Value = r["NAME"].ToString();
				myOleDbCommand.Parameters["@SOCR"].Value = r["SOCR"].ToString();
				myOleDbCommand.Parameters["@CODE"].Value = r["CODE"].ToString();
				myOleDbCommand.Parameters["@INDEX"].Value = r["INDEX"].ToString();
				myOleDbCommand.Parameters["@GNINMB"].Value = r["GNINMB"].ToString();
				myOleDbCommand.Parameters["@UNO"].Value = r["UNO"].ToString();
				myOleDbCommand.Parameters["@OCATD"].Value = r["OCATD"].ToString();
				myOleDbCommand.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Same filter and parameter set as the reader overload, but values come from an
		/// itKLADRImportItem already read into strings. A null cCODE throws before the filter.
		/// </summary>
		public static void InsertSTREET(itKLADRImportItem r,SqlCommand myOleDbCommand)
		{
			String strCode=r.cCODE; // Получим код текущей записи
			if (strCode.Substring(strCode.Length-2,2) == "00")
			{
				myOleDbCommand.Parameters["@NAME"].Value = r.cNAME;
				myOleDbCommand.Parameters["@SOCR"].Value = r.cSOCR;
				myOleDbCommand.Parameters["@CODE"].Value = r.cCODE;
				myOleDbCommand.Parameters["@INDEX"].Value = r.cINDEX;
				myOleDbCommand.Parameters["@GNINMB"].Value = r.cGNINMB;
				myOleDbCommand.Parameters["@UNO"].Value = r.cUNO;
				myOleDbCommand.Parameters["@OCATD"].Value = r.cOCATD;
				myOleDbCommand.ExecuteNonQuery();
			}
		}

		public static void InsertKLADR(OleDbDataReader r,SqlCommand myOleDbCommand)
		{
			string strCode=r["CODE"].ToString(); // Получим код текущей записи
			if (strCode.Substring(strCode.Length-2,2) == "00")
			{
				myOleDbCommand.Parameters["@NAME"].Value = r["NAME"].ToString();
				myOleDbCommand.Parameters["@SOCR"].Value = r["SOCR"].ToString();
				myOleDbCommand.Parameters["@CODE"].Value = r["CODE"].ToString();
				myOleDbCommand.Parameters["@INDEX"].Value = r["INDEX"].ToString();
				myOleDbCommand.Parameters["@GNINMB"].Value = r["GNINMB"].ToString();
				myOleDbCommand.Parameters["@UNO"].Value = r["UNO"].ToString();
				myOleDbCommand.Parameters["@OCATD"].Value = r["OCATD"].ToString();
				myOleDbCommand.Parameters["@STATUS"].Value = r["STATUS"].ToString();
				myOleDbCommand.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Writes cSTATUS as is. An item built with status false carries null here.
		/// </summary>
		public static void InsertKLADR(itKLADRImportItem r,SqlCommand myOleDbCommand)
		{
			string strCode=r.cCODE; // Получим код текущей записи
			if (strCode.Substring(strCode.Length-2,2) == "00")
			{
				myOleDbCommand.Parameters["@NAME"].Value = r.cNAME;
				myOleDbCommand.Parameters["@SOCR"].Value = r.cSOCR;
				myOleDbCommand.Parameters["@CODE"].Value = r.cCODE;
				myOleDbCommand.Parameters["@INDEX"].Value = r.cINDEX;
				myOleDbCommand.Parameters["@GNINMB"].Value = r.cGNINMB;
				myOleDbCommand.Parameters["@UNO"].Value = r.cUNO;
				myOleDbCommand.Parameters["@OCATD"].Value = r.cOCATD;
				myOleDbCommand.Parameters["@STATUS"].Value = r.cSTATUS;
				myOleDbCommand.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Lists every region without parameters, with a 300 s timeout. Each entry's key is the
		/// numeric Code as text, its display text is FullName, and it carries the item itself for
		/// later lookups.
		/// </summary>
		public recArrayCODE FillRegionRec()
		{
			recArrayCODE recArray = new recArrayCODE();
			SqlConnection myOleDbConnection = MSSQLConnections.GetConnectionDATA();
			SqlCommand myOleDbCommand = myOleDbConnection.CreateCommand();
			myOleDbCommand.CommandTimeout = 300;
			myOleDbCommand.CommandType = CommandType.StoredProcedure;
			myOleDbCommand.CommandText = "klrRegionSelect";
			SqlDataReader reader = myOleDbCommand.ExecuteReader();
			while (reader.Read())
			{
				itKLADRItem pItem = new itKLADRItem(reader);
				recArray.Records.Add(new recRecordCODE(pItem.Code.ToString(),pItem.FullName,pItem));
			}
			reader.Close();
			return recArray;
		}

		public recArrayCODE FillArea(int nReg)
		{
			// A zero region returns an empty list without touching the database.
			if (nReg==0) return new recArrayCODE();
			recArrayCODE recArray = new recArrayCODE();
			SqlConnection myOleDbConnection = MSSQLConnections.GetConnectionDATA();
			SqlCommand myOleDbCommand = myOleDbConnection.CreateCommand();
			myOleDbCommand.CommandType = CommandType.StoredProcedure;
			myOleDbCommand.CommandText = "klrDistrictSelect";
			myOleDbCommand.Parameters.Add("@nReg",SqlDbType.Int).Value = nReg;
			SqlDataReader reader = myOleDbCommand.ExecuteReader();
			while (reader.Read())
			{
				itKLADRItem pItem = new itKLADRItem(reader);
				recArray.Records.Add(new recRecordCODE(pItem.Code.ToString(),pItem.FullName,pItem));
			}
			reader.Close();
			return recArray;
		}

		/// <summary>
		/// Only nReg is checked. A zero nArea is passed to klrCitySelect unchanged, and the
		/// procedure decides what zero means.
		/// </summary>
		public recArrayCODE FillCity(int nReg,int nArea)
		{
			if (nReg==0) return new recArrayCODE();
			recArrayCODE recArray = new recArrayCODE();
			SqlConnection myOleDbConnection = MSSQLConnections.GetConnectionDATA();
			SqlCommand myOleDbCommand = myOleDbConnection.CreateCommand();
			myOleDbCommand.CommandType = CommandType.StoredProcedure;
			myOleDbCommand.CommandText = "klrCitySelect";
			myOleDbCommand.Parameters.Add("@nReg",SqlDbType.Int).Value = nReg;
			myOleDbCommand.Parameters.Add("@nArea",SqlDbType.Int).Value = nArea;
			SqlDataReader reader = myOleDbCommand.ExecuteReader();
			while (reader.Read())
			{
				itKLADRItem pItem = new itKLADRItem(reader);
				recArray.Records.Add(new recRecordCODE(pItem.Code.ToString(),pItem.FullName,pItem));
			}
			reader.Close();
			return recArray;
		}

		/// <summary>
		/// Same zero check on nReg only; nArea and nCity go to klrLocationSelect as given.
		/// </summary>
		public recArrayCODE FillTownRec(int nReg, int nArea, int nCity)
		{
			if (nReg==0) return new recArrayCODE();
			recArrayCODE recArray = new recArrayCODE();
			SqlConnection myOleDbConnection = MSSQLConnections.GetConnectionDATA();
			SqlCommand myOleDbCommand = myOleDbConnection.CreateCommand();
			myOleDbCommand.CommandType = CommandType.StoredProcedure;
			myOleDbCommand.CommandText = "klrLocationSelect";
			myOleDbCommand.Parameters.Add("@nReg",SqlDbType.Int).Value = nReg;
			myOleDbCommand.Parameters.Add("@nArea",SqlDbType.Int).Value = nArea;
			myOleDbCommand.Parameters.Add("@nCity",SqlDbType.Int).Value = nCity;
			SqlDataReader reader = myOleDbCommand.ExecuteReader();
			while (reader.Read())
			{
				itKLADRItem pItem = new itKLADRItem(reader);
				recArray.Records.Add(new recRecordCODE(pItem.Code.ToString(),pItem.FullName,pItem));
			}
			reader.Close();
			return recArray;
		}

		public recArrayCODE FillStreetRec(int nReg, int nArea, int nCity, int nTown)
		{
			if (nReg==0) return new recArrayCODE();
			recArrayCODE recArray = new recArrayCODE();
			SqlConnection myOleDbConnection = MSSQLConnections.GetConnectionDATA();
			SqlCommand myOleDbCommand = myOleDbConnection.CreateCommand();
			myOleDbCommand.CommandType = CommandType.StoredProcedure;
			myOleDbCommand.CommandText = "klrStreetSelect";
			myOleDbCommand.Parameters.Add("@nReg",SqlDbType.Int).Value = nReg;
			myOleDbCommand.Parameters.Add("@nArea",SqlDbType.Int).Value = nArea;
			myOleDbCommand.Parameters.Add("@nCity",SqlDbType.Int).Value = nCity;
			// The locality level is called nTown here but is sent as @nLocation.
			myOleDbCommand.Parameters.Add("@nLocation",SqlDbType.Int).Value = nTown;
			SqlDataReader reader = myOleDbCommand.ExecuteReader();
			while (reader.Read())
			{
				itKLADRItem pItem = new itKLADRItem(reader);
				recArray.Records.Add(new recRecordCODE(pItem.Code.ToString(),pItem.FullName,pItem));
			}
			reader.Close();
			return recArray;
		}

		public string ExecSelectOCATD(string strCmd)
		{
			string str=string.Empty;
			return str;
		}

		private recArrayCODE ExecSelectRec(string strCmd)
		{
			return new recArrayCODE();
		}

	}

	/// <summary>
	/// Read-only view of one classifier row. Equality and hash use nCode alone, so two items with
	/// the same code but different names count as equal in lists and dictionaries.
	/// </summary>
	public class itKLADRItem
	{
		private int nCode;
		private string cName;
		private string cShort;
		private string cOKATO;
		private string cIndex;
		private string cKLADR;

		/// <summary>
		/// Reads the code from the column OKATD and never sets cKLADR, so KLADR returns null for
		/// items built from a DataRow. Convert.ToInt32 throws if NCODE is DBNull.
		/// </summary>
		public itKLADRItem(System.Data.DataRow r)
		{
			nCode = Convert.ToInt32(r["NCODE"]);
			cName = r["NAME"].ToString().Trim();
			cShort = r["SOCR"].ToString().Trim();
			cOKATO = r["OKATD"].ToString().Trim();
			cIndex = r["INDEX"].ToString().Trim();
		}

		/// <summary>
		/// Expects the columns NCODE, NAME, SOCR, OCATD, INDEX and CODE in the result set, or the
		/// indexer throws. Every text value is trimmed, and the CODE string goes to KLADR.
		/// </summary>
		public itKLADRItem(SqlDataReader r)
		{
			nCode = Convert.ToInt32(r["NCODE"]);
			cName = r["NAME"].ToString().Trim();
			cShort = r["SOCR"].ToString().Trim();
			cOKATO = r["OCATD"].ToString().Trim();
			cIndex = r["INDEX"].ToString().Trim();
			cKLADR = r["CODE"].ToString().Trim();
		}

		/// <summary>
		/// GetOKATO uses this form with (0, "", "") as its not-found result; OKATO, Index and KLADR
		/// are then empty strings, not null.
		/// </summary>
		public itKLADRItem(int code,string name,string shortadr)
		{
			nCode = code;
			cName = name;
			cShort = shortadr;
			cOKATO = string.Empty;
			cIndex = string.Empty;
			cKLADR = string.Empty;
		}

		/// <summary>
		/// List controls show only the name; FullName adds the short form.
		/// </summary>
		public override string ToString()
		{
			return cName ?? string.Empty;
		}

		public override bool Equals(object obj)
		{
			itKLADRItem other = obj as itKLADRItem;
			if (other == null)
				return false;

			return this.nCode == other.nCode;
		}

		public override int GetHashCode()
		{
			return this.nCode.GetHashCode();
		}

		public int Code
		{ get { return nCode; } }
		/// <summary>
		/// Name, a space, then the short form. For example, "Lenina" and "ul" give "Lenina ul", and
		/// an empty short form leaves a trailing space.
		/// </summary>
		public string FullName
		{ get { return cName + " " +Short; } }
		public string Name
		{ get { return cName; } }
		public string Short
		{ get { return cShort; } }
		public string OKATO
		{ get { return cOKATO; } }
		public string KLADR
		{ get { return cKLADR; } }
		public string Index
		{ get { return cIndex; } }

	}

	/// <summary>
	/// Mutable holder for one source row, all values as strings, which Insert* copies into command
	/// parameters.
	/// </summary>
	public class itKLADRImportItem
	{
		public string cNAME;
		public string cSOCR;
		public string cCODE;
		public string cINDEX;
		public string cGNINMB;
		public string cUNO;
		public string cOCATD;
		public string cSTATUS;

		/// <summary>
		/// Reads all eight columns, STATUS included, through NullConvertorMS.ToString instead of
		/// ToString.
		/// </summary>
		public itKLADRImportItem(OleDbDataReader r)
		{
			cNAME = NullConvertorMS.ToString(r["NAME"]);
			cSOCR = NullConvertorMS.ToString(r["SOCR"]);
			cCODE = NullConvertorMS.ToString(r["CODE"]);
			cINDEX = NullConvertorMS.ToString(r["INDEX"]);
			cGNINMB = NullConvertorMS.ToString(r["GNINMB"]);
			cUNO = NullConvertorMS.ToString(r["UNO"]);
			cOCATD = NullConvertorMS.ToString(r["OCATD"]);
			cSTATUS = NullConvertorMS.ToString(r["STATUS"]);
		}

		/// <summary>
		/// With status false, STATUS is not read and cSTATUS stays null. This lets a reader without
		/// that column be used, since the OleDbDataReader indexer throws IndexOutOfRangeException
		/// for an unknown column name.
		/// </summary>
		public itKLADRImportItem(OleDbDataReader r,bool status)
		{
			cNAME = r["NAME"].ToString();
			cSOCR = r["SOCR"].ToString();
			cCODE = r["CODE"].ToString();

			cINDEX = r["INDEX"].ToString();
			cGNINMB = r["GNINMB"].ToString();
			cUNO = r["UNO"].ToString();
			cOCATD = r["OCATD"].ToString();
			if (status)
				cSTATUS = r["STATUS"].ToString();
		}

	}
}
