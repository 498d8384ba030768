/*
 * Keeps cached SQL Server connections in static fields, one for the DATA database and one for the
 * REG database. The Get methods create a connection on the first call and afterwards return the
 * same object, reopening it if it is not open. The GetNew methods open a fresh connection and show
 * an error box on failure. On failure, DATA rethrows while REG returns null.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using xmlControl;
using System.Windows.Forms;

namespace xmlType
{
	public class MSSQLConnections
	{
		public static KLADRServiceMS KLADR = null;
		public static SqlConnection MSSQL_DATA = null, MSSQL_REG = null;
		/// <summary>
		/// Read only when a new connection is made, so a change after the first GetConnectionDATA
		/// call does not reach the cached MSSQL_DATA.
		/// </summary>
		public static string ParamConnectionDATA = "server= db.example; user id=sa; password=<password>; database=melleto; connection timeout=30";
        public static string ParamConnectionReg = "Data Source=203.0.113.10;Initial Catalog=reg_melleto;Integrated Security=False;User ID=<user>;password=<password>; Connect Timeout=15;Encrypt=False;Packet Size=4096";

		public static SqlConnection GetConnectionDATA()
		{
			// If GetNewConnection throws, MSSQL_DATA stays null and the next call tries again.
			if (MSSQL_DATA != null) { if (MSSQL_DATA.State != ConnectionState.Open) MSSQL_DATA.Open(); }
			else { MSSQL_DATA = MSSQLConnections.GetNewConnection(); }
			return MSSQL_DATA;
		}

		/// <summary>
		/// Opens a fresh connection. On any failure it shows an error box and passes the error on
		/// to the caller.
		/// </summary>
		public static SqlConnection GetNewConnection()
		{
			SqlConnection tc = null;

			try
			{
				tc = new SqlConnection(ParamConnectionDATA);
				tc.Open();
				return tc;
			}
			catch (SqlException e)
			{
				MessageBox.Show("Ошибка при входе!" + Environment.NewLine + e.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				throw;
			}
			catch (Exception e)
			{
				MessageBox.Show("Ошибка при входе!" + Environment.NewLine + e.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				throw;
			}
		}

		public static SqlConnection GetConnectionReg()
		{
			// When GetNewConnectionReg fails it yields null, so this returns null and callers must
			// check for it.
			if (MSSQL_REG != null) { if (MSSQL_REG.State != ConnectionState.Open) MSSQL_REG.Open(); }
			else { MSSQL_REG = MSSQLConnections.GetNewConnectionReg(); }
			return MSSQL_REG;
		}

		public static SqlConnection GetNewConnectionReg()
		{
			SqlConnection tc = null;

			try
			{
				tc = new SqlConnection(ParamConnectionReg);
				tc.Open();
				return tc;
			}
			catch (SqlException e)
			{
				MessageBox.Show("Ошибка при входе!" + Environment.NewLine + e.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
			catch (Exception e)
			{
				MessageBox.Show("Ошибка при входе!" + Environment.NewLine + e.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
		}

		public static void CloseConnectionReg()
		{
			// Closes the connection but keeps the object, so a later GetConnectionReg reopens it
			// instead of creating another.
			if (MSSQL_REG != null) { if (MSSQL_REG.State == ConnectionState.Open) MSSQL_REG.Close(); }
		}
	}
}
