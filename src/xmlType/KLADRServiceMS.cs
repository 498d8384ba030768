/*
 * Reads address-level records from the DATA database through stored procedures, and reloads the
 * klrKLADR and klrSTREET tables from an OleDb source. Every method takes the single shared
 * connection from MSSQLConnections.GetConnectionDATA, so each reader is closed before the method
 * returns, which frees that connection for the next command. Import works row by row: the static
 * DeleteAll methods empty a table, and each Insert call sends the one row the caller's
 * OleDbDataReader is positioned on. The Fill methods narrow by region, area, city and location
 * codes and turn each result row into an itKLADRItem wrapped in a recRecordCODE.
 */
using System;
using System.Data.OleDb;
using System.Data;
using System.Data.SqlClient;

using xmlControl;
using alvaVel;

namespace xmlType
{
	public class KLADRServiceMS
	{
		public KLADRServiceMS()
		{
		}

		/// <summary>
		/// Returns the item for the last row that klrOCATOSelect yields for the given code. If
		/// there are no rows, it returns a placeholder with code 0 and an empty name and short
		/// form.
		/// </summary>
		public itKLADRItem GetOKATO(string KLADR)
		{
			itKLADRItem r = new itKLADRItem(0, "", "");

			SqlConnection cn = MSSQLConnections.GetConnectionDATA();

			SqlCommand cmd = cn.CreateCommand();
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "klrOCATOSelect";

			cmd.Parameters.Add("@KLADR", SqlDbType.NVarChar).Value = KLADR;

			SqlDataReader rd = cmd.ExecuteReader();
			while (rd.Read())
			{
				r = new itKLADRItem(rd);
			}
			// Closing here matters because the shared connection accepts no new command while this
			// reader is still open.
			rd.Close();

			return r;
		}

		/// <summary>
		/// Removes every row of klrKLADR in one statement. The 3000-second timeout, against the
		/// 30-second default, leaves room for a large table.
		/// </summary>
		public static void DeleteAllKLADR	()
		{
			SqlConnection cn = MSSQLConnections.GetConnectionDATA();

			SqlCommand cmd = cn.CreateCommand();
			cmd.CommandTimeout = 3000;
			cmd.CommandType = CommandType.Text;
			cmd.CommandText = "delete from klrKLADR";

			cmd.ExecuteNonQuery();

		}

		/// <summary>
		/// Same as DeleteAllKLADR, for klrSTREET.
		/// </summary>
		public static void DeleteAllSTREET	()
		{
			SqlConnection cn = MSSQLConnections.GetConnectionDATA();

			SqlCommand cmd = cn.CreateCommand();
			cmd.CommandTimeout = 3000;
			cmd.CommandType = CommandType.Text;
			cmd.CommandText = "delete from klrSTREET";

			cmd.ExecuteNonQuery();
		}

		/// <summary>
		/// Sends the row the caller's reader is currently on, so Read must have returned true
		/// first. A missing column throws, and a DBNull value becomes an empty string through
		/// ToString.
		/// </summary>
		public static void InsertSTREET(OleDbDataReader r)
		{
			SqlConnection cn = MSSQLConnections.GetConnectionDATA();

			SqlCommand cmd = cn.CreateCommand();
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "klrImportSTREET";

			cmd.Parameters.Add("@NAME", SqlDbType.NVarChar).Value = r["NAME"].ToString();
			cmd.Parameters.Add("@SOCR", SqlDbType.NVarChar).Value = r["SOCR"].ToString();
			cmd.Parameters.Add("@CODE", SqlDbType.NVarChar).Value = r["CODE"].ToString();
			cmd.Parameters.Add("@INDEX", SqlDbType.NVarChar).Value = r["INDEX"].ToString();
			cmd.Parameters.Add("@GNINMB", SqlDbType.NVarChar).Value = r["GNINMB"].ToString();
			cmd.Parameters.Add("@UNO", SqlDbType.NVarChar).Value = r["UNO"].ToString();
			cmd.Parameters.Add("@OCATD", SqlDbType.NVarChar).Value = r["OCATD"].ToString();

			cmd.ExecuteNonQuery();
		}

		/// <summary>
		/// Like InsertSTREET but also passes STATUS, so the source must have that column.
		/// </summary>
		public static void InsertKLADR(OleDbDataReader r)
		{
			SqlConnection cn = MSSQLConnections.GetConnectionDATA();

			SqlCommand cmd = cn.CreateCommand();
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "klrImportKLADR";

			cmd.Parameters.Add("@NAME", SqlDbType.NVarChar).Value = r["NAME"].ToString();
			cmd.Parameters.Add("@SOCR", SqlDbType.NVarChar).Value = r["SOCR"].ToString();
			cmd.Parameters.Add("@CODE", SqlDbType.NVarChar).Value = r["CODE"].ToString();
			cmd.Parameters.Add("@INDEX", SqlDbType.NVarChar).Value = r["INDEX"].ToString();
			cmd.Parameters.Add("@GNINMB", SqlDbType.NVarChar).Value = r["GNINMB"].ToString();
			cmd.Parameters.Add("@UNO", SqlDbType.NVarChar).Value = r["UNO"].ToString();
			cmd.Parameters.Add("@OCATD", SqlDbType.NVarChar).Value = r["OCATD"].ToString();
			cmd.Parameters.Add("@STATUS", SqlDbType.NVarChar).Value = r["STATUS"].ToString();

			cmd.ExecuteNonQuery();
		}


		/// <summary>
		/// Lists every region from klrRegionSelect with a 300-second timeout. Each record is keyed
		/// by the item code as text and labelled with FullName, and the item itself is stored with
		/// it. For example, code 77 with NAME "Москва" and SOCR "г" gives key "77" and label
		/// "Москва г".
		/// </summary>
		public recArrayCODE FillRegionRec()
		{
			recArrayCODE ret = new recArrayCODE();

			SqlConnection cn = MSSQLConnections.GetConnectionDATA();

			SqlCommand cmd = cn.CreateCommand();
			cmd.CommandTimeout = 300;
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "klrRegionSelect";

			SqlDataReader rd = cmd.ExecuteReader();
			while (rd.Read())
			{
				itKLADRItem adr = new itKLADRItem(rd);
				ret.Records.Add(new recRecordCODE(adr.Code.ToString(), adr.FullName, adr));
			}
			rd.Close();

			return ret;
		}

		public recArrayCODE FillArea(int nReg)
		{
			// A zero region returns an empty list without touching the database.
			if (nReg == 0) return new recArrayCODE();

			recArrayCODE ret = new recArrayCODE();

			SqlConnection cn = MSSQLConnections.GetConnectionDATA();

			SqlCommand cmd = cn.CreateCommand();
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "klrDistrictSelect";

			cmd.Parameters.Add("@nReg", SqlDbType.Int).Value = nReg;

			SqlDataReader rd = cmd.ExecuteReader();
			while (rd.Read())
			{
				itKLADRItem adr = new itKLADRItem(rd);
				ret.Records.Add(new recRecordCODE(adr.Code.ToString(), adr.FullName, adr));
			}
			rd.Close();

			return ret;
		}

		/// <summary>
		/// Only nReg is checked; a zero nArea is passed to klrCitySelect as it is.
		/// </summary>
		public recArrayCODE FillCity(int nReg, int nArea)
		{
			if (nReg == 0) return new recArrayCODE();

			recArrayCODE ret = new recArrayCODE();

			SqlConnection cn = MSSQLConnections.GetConnectionDATA();

			SqlCommand cmd = cn.CreateCommand();
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "klrCitySelect";

			cmd.Parameters.Add("@nReg", SqlDbType.Int).Value = nReg;
			cmd.Parameters.Add("@nArea", SqlDbType.Int).Value = nArea;

			SqlDataReader rd = cmd.ExecuteReader();
			while (rd.Read())
			{
				itKLADRItem adr = new itKLADRItem(rd);
				ret.Records.Add(new recRecordCODE(adr.Code.ToString(), adr.FullName, adr));
			}
			rd.Close();

			return ret;

		}

		/// <summary>
		/// Same pattern one level down: a zero region gives an empty list, and the other codes go
		/// to klrLocationSelect unchanged.
		/// </summary>
		public recArrayCODE FillTownRec(int nReg, int nArea, int nCity)
		{
			if (nReg == 0) return new recArrayCODE();

			recArrayCODE ret = new recArrayCODE();

			SqlConnection cn = MSSQLConnections.GetConnectionDATA();

			SqlCommand cmd = cn.CreateCommand();
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "klrLocationSelect";

			cmd.Parameters.Add("@nReg", SqlDbType.Int).Value = nReg;
			cmd.Parameters.Add("@nArea", SqlDbType.Int).Value = nArea;
			cmd.Parameters.Add("@nCity", SqlDbType.Int).Value = nCity;

			SqlDataReader rd = cmd.ExecuteReader();
			while (rd.Read())
			{
				itKLADRItem adr = new itKLADRItem(rd);
				ret.Records.Add(new recRecordCODE(adr.Code.ToString(), adr.FullName, adr));
			}
			rd.Close();

			return ret;
		}

		public recArrayCODE FillStreetRec(int nReg, int nArea, int nCity, int nTown)
		{
			if (nReg == 0) return new recArrayCODE();

			recArrayCODE ret = new recArrayCODE();

			SqlConnection cn = MSSQLConnections.GetConnectionDATA();

			SqlCommand cmd = cn.CreateCommand();
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandTimeout = 300;
			cmd.CommandText = "klrStreetSelect";

			cmd.Parameters.Add("@nReg", SqlDbType.Int).Value = nReg;
			cmd.Parameters.Add("@nArea", SqlDbType.Int).Value = nArea;
			cmd.Parameters.Add("@nCity", SqlDbType.Int).Value = nCity;
			cmd.Parameters.Add("@nLocation", SqlDbType.Int).Value = nTown;

			SqlDataReader rd = cmd.ExecuteReader();
			while (rd.Read())
			{
				itKLADRItem adr = new itKLADRItem(rd);
				ret.Records.Add(new recRecordCODE(adr.Code.ToString(), adr.FullName, adr));
			}
			rd.Close();

			return ret;
		}




		public string ExecSelectOCATD(string strCmd)
		{
			string ret = String.Empty;

			return ret;
		}

		private recArrayCODE ExecSelectRec(string strCmd)
		{
			recArrayCODE ret = new recArrayCODE();

			return ret;
		}




	}
}
