/*
 * Keeps shared SQL Server connections in static fields, one for the data database and one for the
 * registry database, so every caller reuses the same object. GetConnectionDATA and
 * GetConnectionReg build a connection on first use through GetNewConnection or
 * GetNewConnectionReg. On later calls they reopen it if it is not open. A failed creation shows a
 * message box and leaves the field null, so the next call tries again.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace kiCommonType
{
    public class MSSQLConnections
    {
        /// <summary>
        /// Built once, when the class is first used. The server comes from the dbregserver app
        /// setting, or the loopback address when that setting is absent, so later config edits are
        /// not seen.
        /// </summary>
        public static string ParamConnectionReg = "Data Source=" + (System.Configuration.ConfigurationManager.AppSettings["dbregserver"] ?? "127.0.0.1") + ";Initial Catalog=registry_db;Integrated Security=False;User ID=<db_user>;password=<db_password>; Connect Timeout=15;Encrypt=False;Packet Size=4096";
        /// <summary>
        /// With this empty default, Open throws InvalidOperationException, and GetNewConnection
        /// shows that error and returns null. Assign a real string before the first
        /// GetConnectionDATA.
        /// </summary>
        public static string ParamConnectionDATA = "";

        //Авторизованный пользователь
        public static itUserItem LoggedUser = null;
        public static SqlConnection MSSQL_DATA = null;
        public static SqlConnection MSSQL_REG = null;
        //Соединение с кладром данных
        public static KLADRServiceMS KLADR = new KLADRServiceMS();

        public static SqlConnection GetConnectionDATA()
        {
            // Reopening happens outside any try block, so a failure here throws to the caller
            // instead of showing the message box used on first creation.
            if (MSSQL_DATA != null)
            {
                if (MSSQL_DATA.State != System.Data.ConnectionState.Open)
                    MSSQL_DATA.Open();
            }
            else
            {
                MSSQL_DATA = GetNewConnection();
            }
            return MSSQL_DATA;
        }


        public static SqlConnection GetNewConnection()
        {
            SqlConnection sqlconTemp = null;
            try
            {
                sqlconTemp = new SqlConnection(ParamConnectionDATA);
                // Both catch blocks show the error text and return null rather than rethrowing, so
                // a failed open reaches callers as a null connection.
                sqlconTemp.Open();
                return sqlconTemp;
            }
            catch (SqlException sqlEx)
            {
                MessageBox.Show("Ошибка при входе!" + System.Environment.NewLine + sqlEx.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка при входе!" + System.Environment.NewLine + ex.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

        }


        public static SqlConnection GetConnectionReg()
        {
            if (MSSQL_REG != null)
            {
                if (MSSQL_REG.State != System.Data.ConnectionState.Open)
                    MSSQL_REG.Open();
            }
            else
            {
                MSSQL_REG = GetNewConnectionReg();
            }
            return MSSQL_REG;
        }


        public static SqlConnection GetNewConnectionReg()
        {
            SqlConnection sqlconTemp = null;
            try
            {
                sqlconTemp = new SqlConnection(ParamConnectionReg);
                sqlconTemp.Open();
                return sqlconTemp;
            }
            catch (SqlException sqlEx)
            {
                MessageBox.Show("Ошибка при входе!" + System.Environment.NewLine + sqlEx.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка при входе!" + System.Environment.NewLine + ex.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

        }

        public static void CloseConnectionReg()
        {
            if (MSSQL_REG != null)
            {
                // Close leaves MSSQL_REG set, so the next GetConnectionReg reopens this same
                // object instead of building a new one.
                if (MSSQL_REG.State == System.Data.ConnectionState.Open)
                    MSSQL_REG.Close();
            }
        }

    }
}
