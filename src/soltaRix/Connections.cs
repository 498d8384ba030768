using System;
using System.Data.SqlClient;

namespace soltaRix
{
    /// <summary>
    /// Соединения с базами СРО: данные (DATA), веб-реестр (Web) и файлы (FILE). Сервер, пользователь и
    /// пароль - clsBase.LK_SRV*, их заменяют настройки lkserver1..3, lkuser1..3, lkpass1..3; имена баз -
    /// настройки lkdbdata, lkdbweb, lkdbfile. Сервер 3 - резервный.
    /// </summary>
    public class Connections
    {
        /// <summary>Вход выполнен через резервный сервер</summary>
        public static bool ConnectingReserved = false;
        /// <summary>Ни один сервер не ответил</summary>
        public static bool NotConnecting = false;

        static int server = 0;

        static string Param(int n, string db)
        {
            string[] name = { clsBase.LK_SRVN_1, clsBase.LK_SRVN_2, clsBase.LK_SRVN_3 };
            string[] user = { clsBase.LK_SRVU_1, clsBase.LK_SRVU_2, clsBase.LK_SRVU_3 };
            string[] pass = { clsBase.LK_SRVP_1, clsBase.LK_SRVP_2, clsBase.LK_SRVP_3 };
            return "Data Source=" + clsBase.GetSetupValue("lkserver" + n, name[n - 1])
                + ";Initial Catalog=" + db
                + ";Integrated Security=False;User ID=" + clsBase.GetSetupValue("lkuser" + n, user[n - 1])
                + ";password=" + clsBase.GetSetupValue("lkpass" + n, pass[n - 1])
                + "; Connect Timeout=15;Encrypt=False";
        }

        static SqlConnection Open(string key, string db)
        {
            db = clsBase.GetSetupValue(key, db);
            if (server == 0)
            {
                // Первый вызов выбирает сервер: основные по порядку, затем резервный
                for (int n = 1; n <= 3; n++)
                {
                    try
                    {
                        SqlConnection c = new SqlConnection(Param(n, db));
                        c.Open();
                        server = n;
                        ConnectingReserved = n == 3;
                        NotConnecting = false;
                        return c;
                    }
                    catch (Exception)
                    {
                    }
                }
                ConnectingReserved = true;
                NotConnecting = true;
                throw new Exception("Нет соединения с сервером СРО");
            }
            SqlConnection conn = new SqlConnection(Param(server, db));
            conn.Open();
            return conn;
        }

        public static SqlConnection GetNewConnectionDATA()
        {
            return Open("lkdbdata", "sro_data");
        }

        public static SqlConnection GetNewConnectionWeb()
        {
            return Open("lkdbweb", "sro_web");
        }

        public static SqlConnection GetNewConnectionFILE()
        {
            // Её открывают сами вызывающие (objFILE)
            SqlConnection c = Open("lkdbfile", "sro_file");
            c.Close();
            return c;
        }
    }
}
