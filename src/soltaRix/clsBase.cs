/*
 * Static helpers for a Windows Forms program: SMTP mail sending, a maximum-id query against the
 * data database, reading and writing appSettings in the executable's configuration file, sort-key
 * conversion of strings, SMS sending and status checks over an HTTP XML interface, splitting
 * '#'-delimited values, and fetching a file type's small shell icon. The class keeps no
 * per-instance state, and its only shared state is a set of public static strings. The SMS methods
 * read their endpoint through GetSetupValue, so an smsurl value saved with SetSetupValue redirects
 * both of them. A message sent by SendSMS with some id can be queried by CheckSMS with the same
 * id, because both tag it as msg followed by that id. The mail methods report failure as false
 * plus an error string, while the SMS methods show both replies and errors in message boxes and
 * return nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Security;
using System.IO;
using System.Windows.Forms;
using System.Configuration;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Data.SqlClient;

namespace soltaRix
{
    /// <summary>
    /// Holds only static members, so callers use it without creating an instance.
    /// </summary>
    public class clsBase
    {
        /// <summary>
        /// Version string exposed as a public static field; nothing in this class reads it.
        /// </summary>
        public static string LKVersion = "1.2.2.6";

        /// <summary>
        /// Three numbered sets of server name (LK_SRVN_n), user (LK_SRVU_n) and password
        /// (LK_SRVP_n); none of the methods in this class reads them.
        /// </summary>
        public static string LK_SRVN_1 = "srv1.example";
        public static string LK_SRVN_2 = "srv2.example";
        public static string LK_SRVN_3 = "203.0.113.10";
        public static string LK_SRVU_1 = "lkuser1";
        public static string LK_SRVU_2 = "lkuser1";
        public static string LK_SRVU_3 = "lkuser3";
        public static string LK_SRVP_1 = "PASSWORD_PLACEHOLDER_1";
        public static string LK_SRVP_2 = "PASSWORD_PLACEHOLDER_1";
        public static string LK_SRVP_3 = "PASSWORD_PLACEHOLDER_3";

        /// <summary>
        /// Sends one message to a single address, with an HTML and a plain-text alternate view,
        /// both UTF-8. It returns true once Send completes. Any exception from building or sending,
        /// such as a malformed address, a missing attachment file or a connection or authentication
        /// failure, is caught: its Message goes to error and the method returns false. On success
        /// error is an empty string.
        /// </summary>
        public static bool SendMailBase(string smtpServer, string from, string user, string password,
            int port, string mailto, string caption, string plain,string html, bool notification, out string error, string[] attachFiles = null)
        {
            error = "";
            try
            {
                System.Net.Mail.MailMessage message = new System.Net.Mail.MailMessage();
                message.From = new System.Net.Mail.MailAddress(from);
                message.To.Add(new System.Net.Mail.MailAddress(mailto));
                message.Subject = caption;
                message.SubjectEncoding = System.Text.Encoding.UTF8;
                message.BodyEncoding = System.Text.Encoding.UTF8;
                message.IsBodyHtml = true;
                message.AlternateViews.Add(System.Net.Mail.AlternateView.CreateAlternateViewFromString(html, System.Text.Encoding.UTF8, "text/html"));
                message.AlternateViews.Add(System.Net.Mail.AlternateView.CreateAlternateViewFromString(plain, System.Text.Encoding.UTF8, "text/plain"));
                
                // With notification on, three things are requested: delivery status notifications
                // on success, failure and delay; a read receipt through the
                // Disposition-Notification-To header, addressed to the sender; and the sender as
                // reply-to address.
                if (notification)
                {
                    message.DeliveryNotificationOptions = System.Net.Mail.DeliveryNotificationOptions.OnSuccess | System.Net.Mail.DeliveryNotificationOptions.OnFailure | System.Net.Mail.DeliveryNotificationOptions.Delay;

                    message.Headers.Add("Disposition-Notification-To", from);

                    // On a freshly built message the reply-to list is empty, so the sender is
                    // added here; the check only keeps it from appearing twice.
                    if (!message.ReplyToList.Contains(new System.Net.Mail.MailAddress(from)))
                        message.ReplyToList.Add(new System.Net.Mail.MailAddress(from));
                }

                // Null or empty entries are skipped. Every other entry is opened as a file path,
                // and a path that cannot be opened throws, so the whole send fails with false.
                if (attachFiles != null)
                {
                    foreach (string a in attachFiles)
                    {
                        if (!string.IsNullOrEmpty(a))
                        { System.Net.Mail.Attachment attachment = new System.Net.Mail.Attachment(a) ; message.Attachments.Add(attachment); }
                    }
                }

                // The client is set up on each call from the arguments: a non-SSL connection to
                // the given host and port, authenticating with user and password.
                System.Net.Mail.SmtpClient client = new System.Net.Mail.SmtpClient();
                client.Host = smtpServer;
                client.Port = port;
                client.EnableSsl = false;
                client.Credentials = new System.Net.NetworkCredential(user, password);
                client.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;
                client.Send(message);
                // Disposing the message also disposes its attachments and the file streams they
                // opened.
                message.Dispose();
                
                return true;
            }
            catch (Exception er)
            {
                error = er.Message;
                return false;
            }

        }

        /// <summary>
        /// Overload for several recipients. Every address in mailto goes to To, and every address
        /// in mailcopy goes to Bcc, so the copies stay hidden from other recipients. Both lists
        /// must be non-null, since a null list throws inside the try and comes back as false with
        /// the exception text. All other steps match the single-recipient overload.
        /// </summary>
        public static bool SendMailBase(string smtpServer, string from, string user, string password,
            int port, List<string> mailto,List<string> mailcopy, string caption, string plain, string html, bool notification, out string error, string[] attachFiles = null)
        {
            error = "";
            try
            {
                System.Net.Mail.MailMessage message = new System.Net.Mail.MailMessage();
                message.From = new System.Net.Mail.MailAddress(from);
                System.Net.Mail.SmtpClient client;
                foreach(string s in mailto) message.To.Add(new System.Net.Mail.MailAddress(s));
                foreach (string s in mailcopy) message.Bcc.Add(new System.Net.Mail.MailAddress(s));
                message.Subject = caption;
                message.SubjectEncoding = System.Text.Encoding.UTF8;
                message.BodyEncoding = System.Text.Encoding.UTF8;
                message.IsBodyHtml = true;
                message.AlternateViews.Add(System.Net.Mail.AlternateView.CreateAlternateViewFromString(html, System.Text.Encoding.UTF8, "text/html"));
                message.AlternateViews.Add(System.Net.Mail.AlternateView.CreateAlternateViewFromString(plain, System.Text.Encoding.UTF8, "text/plain"));

                if (notification)
                {
                    message.DeliveryNotificationOptions = System.Net.Mail.DeliveryNotificationOptions.OnSuccess | System.Net.Mail.DeliveryNotificationOptions.OnFailure | System.Net.Mail.DeliveryNotificationOptions.Delay;

                    message.Headers.Add("Disposition-Notification-To", from);

                    if (!message.ReplyToList.Contains(new System.Net.Mail.MailAddress(from)))
                        message.ReplyToList.Add(new System.Net.Mail.MailAddress(from));
                }

                if (attachFiles != null)
                {
                    foreach (string a in attachFiles)
                    {
                        if (!string.IsNullOrEmpty(a))
                        { System.Net.Mail.Attachment attachment = new System.Net.Mail.Attachment(a); message.Attachments.Add(attachment); }
                    }
                }

                client = new System.Net.Mail.SmtpClient();
                client.Host = smtpServer;
                client.Port = port;
                client.EnableSsl = false;
                client.Credentials = new System.Net.NetworkCredential(user, password);
                client.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;
                client.Send(message);
                message.Dispose();

                return true;
            }
            catch (Exception er)
            {
                error = er.Message;
                return false;
            }

        }

        /// <summary>
        /// Performs the same steps as the list overload of SendMailBase, taking To from mailto and
        /// Bcc from mailcopy, with the same true/false and error contract.
        /// </summary>
        public static bool SendMailBaseHtml(string smtpServer, string from, string user, string password,
                  int port, List<string> mailto, List<string> mailcopy, string caption, string plain, string html, bool notification, out string error, string[] attachFiles = null)
        {
            error = "";
            try
            {
                System.Net.Mail.MailMessage message = new System.Net.Mail.MailMessage();
                message.From = new System.Net.Mail.MailAddress(from);
                System.Net.Mail.SmtpClient client;
                foreach (string s in mailto) message.To.Add(new System.Net.Mail.MailAddress(s));
                foreach (string s in mailcopy) message.Bcc.Add(new System.Net.Mail.MailAddress(s));
                message.Subject = caption;
                message.SubjectEncoding = System.Text.Encoding.UTF8;
                message.BodyEncoding = System.Text.Encoding.UTF8;
                message.IsBodyHtml = true;
                message.AlternateViews.Add(System.Net.Mail.AlternateView.CreateAlternateViewFromString(html, System.Text.Encoding.UTF8, "text/html"));
                message.AlternateViews.Add(System.Net.Mail.AlternateView.CreateAlternateViewFromString(plain, System.Text.Encoding.UTF8, "text/plain"));

                if (notification)
                {
                    message.DeliveryNotificationOptions = System.Net.Mail.DeliveryNotificationOptions.OnSuccess | System.Net.Mail.DeliveryNotificationOptions.OnFailure | System.Net.Mail.DeliveryNotificationOptions.Delay;

                    message.Headers.Add("Disposition-Notification-To", from);

                    if (!message.ReplyToList.Contains(new System.Net.Mail.MailAddress(from)))
                        message.ReplyToList.Add(new System.Net.Mail.MailAddress(from));
                }

                if (attachFiles != null)
                {
                    foreach (string a in attachFiles)
                    {
                        if (!string.IsNullOrEmpty(a))
                        { System.Net.Mail.Attachment attachment = new System.Net.Mail.Attachment(a); message.Attachments.Add(attachment); }
                    }
                }

                client = new System.Net.Mail.SmtpClient();
                client.Host = smtpServer;
                client.Port = port;
                client.EnableSsl = false;
                client.Credentials = new System.Net.NetworkCredential(user, password);
                client.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;
                client.Send(message);
                message.Dispose();

                return true;
            }
            catch (Exception er)
            {
                error = er.Message;
                return false;
            }

        }

        public static long GetNextId(string table, string field, string iduser)
        {
            string where =string.Empty;
            if(iduser != string.Empty)
                where=" where id_user=@iduser";

            // The connection must come back open, because ExecuteReader requires it.
            // CommandBehavior.CloseConnection then closes it when the reader is closed below.
            SqlConnection conn = Connections.GetNewConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();


            cmd.CommandText = "select max(" + field + ") as maxx  from "+table + where;
            if (iduser != string.Empty)
                cmd.Parameters.AddWithValue("@iduser", (object)iduser ?? DBNull.Value);


            // Database errors thrown here are not caught and reach the caller.
            SqlDataReader reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
            long res = 0;

              // MAX yields one row; on an empty table, or when no rows match, its value is DBNull.
              while (reader.Read())
           {
               try
               {
                   // The unboxing cast succeeds only when the value is a bigint. DBNull or any
                   // other type, for example from an int column, falls into the catch, and the
                   // result stays 0.
                   res = (System.Int64)reader[0];
               }
               catch
               {
               res = 0;
               }
           }

            reader.Close();

            return res;

        }



        /// <summary>
        /// Считывает настройку из файла конфигурации
        /// </summary>
        /// <param name="_param"> название настройки</param>
        /// <param name="_default">задается, если настройка отсутствует</param>
        public static string GetSetupValue(string _param, string _default)
        {

            // Opens the executable's configuration file on every call and returns the appSettings
            // value for _param, or _default when that key is absent.
            string res = _default;
            System.Configuration.Configuration conf = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            if (conf.AppSettings.Settings[_param] != null)
                res = conf.AppSettings.Settings[_param].Value;

            return res;

        }

        /// <summary>
        /// Изменяет настройку в файле конфигурации
        /// </summary>
        /// <param name="_param">название настройки</param>
        /// <param name="_value">значение</param>
        public static void SetSetupValue(string _param, string _value)
        {

            System.Configuration.Configuration conf = System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // Updates an existing key or adds a new one. Save with Modified writes only the
            // changed settings, and later GetSetupValue calls see the new value because they
            // reopen the file.
            if (conf.AppSettings.Settings[_param] != null)
                conf.AppSettings.Settings[_param].Value = _value;
            else
                conf.AppSettings.Settings.Add(_param, _value);

            conf.Save(ConfigurationSaveMode.Modified);
        }

        /// <summary>
        /// Дата для сортировки
        /// </summary>
        /// <param name="date"></param>
        public static DateTime GetSortDate(string date)
        {
            // A blank string maps to DateTime.MinValue, so entries without a date sort before all
            // others. Otherwise parsing follows the current culture, and a malformed date throws
            // FormatException. A null string also yields DateTime.MinValue, from
            // Convert.ToDateTime itself.
            if (date != string.Empty)
                return Convert.ToDateTime(date);
            else
                return DateTime.MinValue;
        }

        /// <summary>
        /// Число для сортировки
        /// </summary>
        /// <param name="date"></param>
        public static double GetSortDouble(string date)
        {
            // A blank value maps to double.MinValue, so empty cells sort first. Surrounding spaces
            // are trimmed, and the current culture decides the decimal separator: " 12,5 " gives
            // 12.5 under a comma culture. Unparsable text throws FormatException, and null throws
            // at Trim.
            if (date != string.Empty)
                return Convert.ToDouble(date.Trim());
            else
                return double.MinValue;
        }

        /// <summary>
        /// Asks the SMS service for the status of the message that SendSMS sent with the same id,
        /// using operation GETSTATUS and message id msg followed by id. user and pass are
        /// XML-escaped; id is inserted as is, so it must not contain markup characters.
        /// </summary>
        public static void CheckSMS(string user,string pass,string id)
        {
            string xml = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<SMS>\n<operations>\n<operation>GETSTATUS</operation>\n</operations>\n<authentification>\n<username>" + SecurityElement.Escape(user)+ "</username>\n<password>" + SecurityElement.Escape(pass) + "</password>\n</authentification>\n<statistics>\n<messageid>msg" + id + "</messageid>\n</statistics>\n</SMS>\n";

            try
            {
                // сетевой запрос
                HttpWebRequest request = WebRequest.Create(GetSetupValue("smsurl", "http://api.atompark.com/members/sms/xml.php")) as HttpWebRequest;
                // The endpoint comes from the smsurl setting, with a built-in default when that
                // key is absent. The XML document goes out as one urlencoded form field named XML.
                request.Method = "Post";
                request.ContentType = "application/x-www-form-urlencoded";
                // кодировка
                UTF8Encoding encoding = new UTF8Encoding();
                // The XML text is percent-escaped before encoding, so < and > become %3C and %3E.
                // ContentLength is set from these bytes before the request stream is opened.
                byte[] requestBytes = encoding.GetBytes("XML=" + Uri.EscapeDataString(xml));
                request.ContentLength = requestBytes.Length;

                // Записываем запрос, отправляем данные
                Stream requestStream = request.GetRequestStream();
                requestStream.Write(requestBytes, 0, requestBytes.Length);
                // Получаем ответ от сервера
                using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
                {
                    // Проверка статуса
                    if (response.StatusCode != HttpStatusCode.OK)
                        throw new Exception(
                            String.Format(
                            "Server error (HTTP {0}: {1}).",
                            response.StatusCode,
                            response.StatusDescription));

                    // The service's raw reply is shown to the user and is neither parsed nor
                    // returned. A non-200 status, and the WebException that GetResponse itself
                    // throws for error statuses, end in the catch and appear as a message box
                    // instead.
                    StreamReader reader = new StreamReader(response.GetResponseStream());
                    MessageBox.Show(reader.ReadToEnd());
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }    

        }

        /// <summary>
        /// Sends text to number through the same HTTP form interface as CheckSMS, with operation
        /// SEND. podp becomes the sender field, and the number element carries messageID msg
        /// followed by id, the value CheckSMS later queries. Every field except id is XML-escaped.
        /// </summary>
        public static void SendSMS(string number,string text,string user,string pass,string id,string podp)
        {
            string xml = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<SMS>\n<operations>\n<operation>SEND</operation>\n</operations>\n<authentification>\n<username>" + 
                SecurityElement.Escape(user) + "</username>\n<password>" + SecurityElement.Escape(pass) + "</password>\n</authentification>\n<message>\n<sender>" + SecurityElement.Escape(podp)+ 
                "</sender>\n<text>" + SecurityElement.Escape(text) + "</text>\n</message>\n<numbers>\n<number messageID=\"msg" + id + "\">" + SecurityElement.Escape(number) + 
                "</number>\n</numbers>\n</SMS>\n";

            try
            {
                // сетевой запрос
                HttpWebRequest request = WebRequest.Create(GetSetupValue("smsurl", "http://api.atompark.com/members/sms/xml.php")) as HttpWebRequest;
                request.Method = "Post";
                request.ContentType = "application/x-www-form-urlencoded";
                // кодировка
                UTF8Encoding encoding = new UTF8Encoding();
                byte[] requestBytes = encoding.GetBytes("XML=" + Uri.EscapeDataString(xml));
                request.ContentLength = requestBytes.Length;

                // Записываем запрос, отправляем данные
                Stream requestStream = request.GetRequestStream();
                requestStream.Write(requestBytes, 0, requestBytes.Length);
                // Получаем ответ от сервера
                using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
                {
                    // Проверка статуса
                    if (response.StatusCode != HttpStatusCode.OK)
                        throw new Exception(
                            String.Format(
                            "Server error (HTTP {0}: {1}).",
                            response.StatusCode,
                            response.StatusDescription));

                    StreamReader reader = new StreamReader(response.GetResponseStream());
                    // As in CheckSMS, the reply or any error text is shown in a message box, and
                    // the caller gets no result.
                    MessageBox.Show(reader.ReadToEnd());
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        
        }

        /// <summary>
        /// Returns the part at position index after splitting value on '#', or an empty string when
        /// index is past the last part. For "a#b#c", index 1 gives "b" and index 3 gives "".
        /// Adjacent separators yield empty parts. A negative index passes the length check and
        /// throws IndexOutOfRangeException.
        /// </summary>
        public static string GetValueStrByIndex(string value,int index)
        {
            string res = string.Empty;
            string[] mStr = value.Split(new char[] { '#' });
            if (mStr.Length>index)
                return mStr[index];

            return res;
        }

        #region Иконки

        /// <summary>
        /// Shell function that fills SHFILEINFO. The struct size goes in cbFileInfo, and uFlags
        /// selects which members are filled.
        /// </summary>
        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        static extern long SHGetFileInfo(
                               string pszPath,
                               int dwFileAttributes,
                               out SHFILEINFO psfi,
                               int cbFileInfo,
                               FileInfoFlags uFlags);
        /// <summary>
        /// Возвращает маленькую иконку, соответствующую файлу
        /// </summary>
        /// <param name="_FilePath"></param>
        public static Icon GetIcon(string _FilePath)
        {
            SHFILEINFO _SHFILEINFO = new SHFILEINFO();
            // Без shell32 (Mono) - общий значок
            if (Environment.OSVersion.Platform == PlatformID.Unix) return SystemIcons.WinLogo;
            // The flags ask for the small icon. SHGFI_USEFILEATTRIBUTES makes the shell choose it
            // from the path's extension and the passed attributes, 0 here, without accessing the
            // file, so the path need not exist.
            long _IconIndex = SHGetFileInfo(_FilePath, 0,
                                            out _SHFILEINFO, Marshal.SizeOf(typeof(SHFILEINFO)),
                                            FileInfoFlags.SHGFI_ICON |
                                            FileInfoFlags.SHGFI_SMALLICON |
                                            FileInfoFlags.SHGFI_USEFILEATTRIBUTES);

            // A zero handle means the shell returned no icon, and the caller then receives null.
            if (_SHFILEINFO.hIcon.ToInt32() == 0)
                return null;
            else
            return Icon.FromHandle(_SHFILEINFO.hIcon);
        }

        #region Структура и параметры для API SHGetFileInfo

        /// <summary>
        /// Флаги вызова API SHGetFileInfo
        /// </summary>
        [Flags]
        private enum FileInfoFlags : int
        {
            /// <summary>
            /// Values of the shell's SHGFI flags, combined with | into uFlags. SHGFI_LARGEICON is
            /// 0, so a large icon results whenever SHGFI_SMALLICON is not set.
            /// </summary>
            SHGFI_ICON = 0x000000100,     // get icon
            SHGFI_DISPLAYNAME = 0x000000200,     // get display name
            SHGFI_TYPENAME = 0x000000400,     // get type name
            SHGFI_ATTRIBUTES = 0x000000800,     // get attributes
            SHGFI_ICONLOCATION = 0x000001000,     // get icon location
            SHGFI_EXETYPE = 0x000002000,     // return exe type
            SHGFI_SYSICONINDEX = 0x000004000,     // get system icon index
            SHGFI_LINKOVERLAY = 0x000008000,     // put a link overlay on icon
            SHGFI_SELECTED = 0x000010000,     // show icon in selected state
            SHGFI_ATTR_SPECIFIED = 0x000020000,     // get only specified attributes
            SHGFI_LARGEICON = 0x000000000,     // get large icon
            SHGFI_SMALLICON = 0x000000001,     // get small icon
            SHGFI_OPENICON = 0x000000002,     // get open icon
            SHGFI_SHELLICONSIZE = 0x000000004,     // get shell size icon
            SHGFI_PIDL = 0x000000008,     // pszPath is a pidl
            SHGFI_USEFILEATTRIBUTES = 0x000000010,     // use passed dwFileAttribute
            SHGFI_ADDOVERLAYS = 0x000000020,     // apply the appropriate overlays
            SHGFI_OVERLAYINDEX = 0x000000040,     // Get the index of the overlay
        }


        /// <summary>
        /// Структура для получения иконки и прочей информации о файле
        /// </summary>

        private struct SHFILEINFO
        {
            /// <summary>
            /// hIcon receives the icon handle when SHGFI_ICON is requested; iIcon and dwAttributes
            /// are filled only for their matching flags.
            /// </summary>
            public IntPtr hIcon;
            public int iIcon;
            public int dwAttributes;

            /// <summary>
            /// Fixed inline buffers of 260 and 80 characters are part of the struct's layout, so
            /// Marshal.SizeOf in GetIcon counts them in the size passed to the shell.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szDisplayName;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        }

        #endregion

        #endregion



    }
}
