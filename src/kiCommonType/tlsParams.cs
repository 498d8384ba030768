/*
 * Reads and writes named text settings through stored procedures on the connection from
 * MSSQLConnections.GetConnectionDATA. GetValue and CheckName both call tlsParamSelect with the
 * name. UpdateParam asks CheckName first, then calls tlsParamUpdate for an existing name or
 * tlsParamAdd for a new one, so each write costs a lookup.
 */
using System.Data.SqlClient;
using System.Data;

namespace kiCommonType
{
	public class tlsParams
	{
		#region "Параметры"
		public static string GetValue(string name)
		{
			// Stays empty when no row matches, so a missing name and an empty stored value look
			// alike.
			string rValue = string.Empty;

			SqlConnection myConnectSQL = MSSQLConnections.GetConnectionDATA();

			SqlCommand myCommand = myConnectSQL.CreateCommand();

			myCommand.CommandType = CommandType.StoredProcedure;
			myCommand.CommandText = "tlsParamSelect";
			myCommand.Parameters.Add("@nName", SqlDbType.NVarChar).Value = name;

			SqlDataReader reader = myCommand.ExecuteReader();
			// If several rows return, each overwrites the previous, so the last row's nValue wins.
			while (reader.Read())
			{
				rValue = reader["nValue"].ToString();
			}
			reader.Close();

			return rValue;
		}
		public static bool CheckName(string name)
		{
			bool rValue = false;

			SqlConnection myConnectSQL = MSSQLConnections.GetConnectionDATA();

			SqlCommand myCommand = myConnectSQL.CreateCommand();

			myCommand.CommandType = CommandType.StoredProcedure;
			myCommand.CommandText = "tlsParamSelect";
			myCommand.Parameters.Add("@nName", SqlDbType.NVarChar).Value = name;

			SqlDataReader reader = myCommand.ExecuteReader();
			// Any returned row counts as the name existing, whatever its value.
			while (reader.Read())
			{
				rValue = true;
			}
			reader.Close();

			return rValue;
		}
		public static bool UpdateParam(string name, string value)
		{
			if (CheckName(name))
			{
				SqlConnection myConnectSQL = MSSQLConnections.GetConnectionDATA();

				SqlCommand myCommand = myConnectSQL.CreateCommand();

				myCommand.CommandType = CommandType.StoredProcedure;
				myCommand.CommandText = "tlsParamUpdate";
				myCommand.Parameters.Add("@nName", SqlDbType.NVarChar).Value = name;
				myCommand.Parameters.Add("@nValue", SqlDbType.NVarChar).Value = value;

				myCommand.ExecuteNonQuery();
				// Both branches return true; a failing call throws from ExecuteNonQuery instead.
				return true;
			}
			else
			{
				SqlConnection myConnectSQL = MSSQLConnections.GetConnectionDATA();

				SqlCommand myCommand = myConnectSQL.CreateCommand();

				myCommand.CommandType = CommandType.StoredProcedure;
				myCommand.CommandText = "tlsParamAdd";
				myCommand.Parameters.Add("@nName", SqlDbType.NVarChar).Value = name;
				myCommand.Parameters.Add("@nValue", SqlDbType.NVarChar).Value = value;

				myCommand.ExecuteNonQuery();
				return true;
			}
		}
		#endregion
	}
}
