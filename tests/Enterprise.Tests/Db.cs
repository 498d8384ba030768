using System.Data.SqlClient;
using kiCommonType;

namespace Enterprise.Tests
{
    /// <summary>The database behind the SQL Server stand-in, as the programs' App.config names it.</summary>
    static class Db
    {
        public const string Connection = "Data Source=127.0.0.1;Initial Catalog=enterprise;User ID=ki;Password=ki;Encrypt=False";

        /// <summary>Points the programs' shared connection at the test database, as frmLogin does.</summary>
        public static SqlConnection Use()
        {
            MSSQLConnections.ParamConnectionDATA = Connection;
            MSSQLConnections.MSSQL_DATA = null;
            return MSSQLConnections.GetConnectionDATA();
        }
    }
}
