/*
 * Wraps subject records kept in a SQL Server database behind stored procedures, and also supplies
 * two fixed label lists. webSUBJECT holds one row, and outside code can only read it. Its static
 * methods load one record, load lists by filial, by region or in full, and create new records. Its
 * instance methods delete the row or write changes and then copy them into the object's fields.
 * Every call gets its own connection from Connections.GetNewConnectionWeb and disposes it at the
 * end, except UpdateWeb, which borrows the connection owned by LoadXmlForWeb so that one XML
 * import runs over a single connection. All five read methods map the same thirteen columns in the
 * same constructor order, so changing a column means the same edit in each of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

#region SQL
using System.Data;
using System.Data.SqlClient;
#endregion

using alvaVel;
using xmlControl;
using System.Windows.Forms;
using System.Xml;
namespace soltaRix
{
    #region webSUBJECT
    /// <summary>
    /// Тип сущности
    /// </summary>
    public class webSUBJECT
    {
        #region Свойства
        /// <summary>
        /// Backing fields for the read-only properties. _id_subject is set only by the constructor.
        /// The name, login, registry, contact and filial fields change only through the
        /// eleven-argument Update, and _dontdisturb only through Update(bool). In both Update
        /// methods the fields change only after the database call has returned.
        /// </summary>
        private Int64 _id_subject;
        private tpSubject _type_subject;
        private string _f_subject;
        private string _i_subject;
        private string _o_subject;
        private string _login_subject;
        private string _password_subject;
        private string _num_reestr;
        private string _num_rosreestr;
        private string _email_subject;
        private string _tel_subject;
        private Int64 _id_filial;
        private bool _dontdisturb;
        /// <summary>
        /// Код записи в таблице
        /// </summary>
        public Int64 ID
        {
            // Row key that Delete and both Update overloads send to their stored procedures, so an
            // object built with a wrong ID points those calls at another key.
            get { return _id_subject; }
        }

        /// <summary>
        /// Filial key of the record, read from the id_filial column; the filial list methods take
        /// the same kind of key as their parameter.
        /// </summary>
        public Int64 ID_FILIAL
        {
            get { return _id_filial; }
        }

        /// <summary>
        /// Тип сущности
        /// </summary>
        public tpSubject TypeSubject
        {
            // Also chooses the text GetStatus returns: tsReal, tsDel and tsWait each have a fixed
            // label, and any other value gives an empty string.
            get { return _type_subject; }
        }
        public string F_Subject
        {
            get { return _f_subject; }
        }
        public string I_Subject
        {
            get { return _i_subject; }
        }
        public string O_Subject
        {
            get { return _o_subject; }
        }
        public string Login_Subject
        {
            get { return _login_subject; }
        }
        public string Password_Subject
        {
            get { return _password_subject; }
        }
        public string Num_reestr
        {
            get { return _num_reestr; }
        }
        public string Num_rosreestr
        {
            get { return _num_rosreestr; }
        }
        public string Email_Subject
        {
            get { return _email_subject; }
        }
        public string Tel_Subject
        {
            get { return _tel_subject; }
        }
        
        /// <summary>
        /// Read from the dontdisturb column. Add always starts it as false, and afterwards only
        /// Update(bool) changes it.
        /// </summary>
        public bool DontDisturb
        {
            get { return _dontdisturb; }
        }
        #endregion
        #region Методы
        /// <summary>
        /// Конструктор
        /// </summary>
        public webSUBJECT(Int64 id_subject, tpSubject type_subject, string f_subject, string i_subject, string o_subject,
                                string login_subject, string password_subject, string num_reestr, string num_rosreestr,
                                string email_subject, string tel_subject, Int64 id_filial, bool dontdisturb)
        {
            // Copies every argument as given, with no checks; a null string stays null and shows
            // up as empty text when ToString or Podpis concatenates it.
            _id_subject = id_subject;
            _type_subject = type_subject;
            _f_subject = f_subject;
            _i_subject = i_subject;
            _o_subject = o_subject;
            _login_subject = login_subject;
            _password_subject = password_subject;
            _num_reestr = num_reestr;
            _num_rosreestr = num_rosreestr;
            _id_filial = id_filial;
            _email_subject = email_subject;
            _tel_subject = tel_subject;
            _dontdisturb = dontdisturb;
        }
        public override string ToString()
        {
            // Joins the three name parts with single spaces and appends the registry number, so
            // parts "A", "B", "C" with number 15 give "A B C (№15)". An empty middle part leaves
            // two spaces in a row.
            return _f_subject + " " + _i_subject + " " + _o_subject + " (№" + _num_reestr + ")";
        }
        public string ToString(bool num_reestr)
        {
            // Passing false gives only the three name parts; passing true gives exactly the same
            // text as the parameterless ToString.
            if (!num_reestr) return _f_subject + " " + _i_subject + " " + _o_subject;
            else return _f_subject + " " + _i_subject + " " + _o_subject + " (№" + _num_reestr + ")";
        }
        public string Podpis()
        {
            // Surname followed by initials, each the first character of a name part plus a dot, so
            // "Surname", "Name", "Patronymic" give "Surname N. P.". A null or empty part is
            // dropped together with its space, so when both are empty only the surname is left.
            return _f_subject
                + (string.IsNullOrEmpty(_i_subject) ? "" : " " + _i_subject[0] + ".")
                + (string.IsNullOrEmpty(_o_subject) ? "" : " " + _o_subject[0] + ".");
        }
        public bool CheckUser(string pass_name, out bool change)
        {
            bool check = false;
            change = false;
            return check;
        }
        public static webSUBJECT GetSUBJECT (Int64 id_subject)
        {
            // Stays null when the procedure returns no row, so callers must check the result for
            // null.
            webSUBJECT ws = null;
            using (SqlConnection conn = Connections.GetNewConnectionWeb())
            {
                SqlCommand cmd = conn.CreateCommand();
                // CommandTimeout is measured in seconds, so this call, like every other one in the
                // class, can wait up to ten minutes before it times out.
                cmd.CommandTimeout = 600;

                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "objSubSelectByID";
                cmd.Parameters.Add("@ID_SUBJECT", SqlDbType.BigInt).Value = id_subject;
                SqlDataReader dr;
                dr = cmd.ExecuteReader();
                // When several rows come back, each one replaces the object built from the
                // previous row, so the last row read is the one returned.
                while (dr.Read())
                {
                    // Id_subject is unboxed straight to Int64, so a NULL or non-bigint value
                    // throws InvalidCastException. Text columns read through ToString() become
                    // empty strings when NULL, because DBNull.ToString() returns an empty string.
                    // The rest go through NullConvertor.
                    ws = new webSUBJECT(
                    (Int64)dr["Id_subject"],
                    (tpSubject)NullConvertor.DBToInt(dr["type_subject"]),
                    dr["f_subject"].ToString(), 
                    dr["i_subject"].ToString(),
                    dr["o_subject"].ToString(),
                    dr["login_subject"].ToString(),
                    dr["password_subject"].ToString(),
                    dr["num_reestr"].ToString(),
                    NullConvertor.ToString(dr["num_rosreestr"]),
                    dr["email_subject"].ToString(),
                    dr["tel_subject"].ToString(), 
                    NullConvertor.DBToInt64(dr["id_filial"]),
                    NullConvertor.DBToBoolean(dr["dontdisturb"]));
                }
                // The reader is closed inside the using block, before the connection is disposed.
                dr.Close();
            }
            return ws;
        }
        public static webSUBJECT[] GetSUBJECTListFilial(Int64 id_filial)
        {
            // Keeps every row in the order the procedure returns them; with no rows the result is
            // an empty array, never null.
            List<webSUBJECT> lp = new List<webSUBJECT>();
            using (SqlConnection conn = Connections.GetNewConnectionWeb())
            {
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandTimeout = 600;

                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "objSubSelectByFilial";
                // The filial key is sent as BigInt under @ID_FILIAL; the column mapping below is
                // the same one GetSUBJECT uses.
                cmd.Parameters.Add("@ID_FILIAL", SqlDbType.BigInt).Value = id_filial;
                SqlDataReader dr;
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    lp.Add(new webSUBJECT(
                                            (Int64)dr["Id_subject"],
                                            (tpSubject)NullConvertor.DBToInt(dr["type_subject"]),
                                            dr["f_subject"].ToString(), 
                                            dr["i_subject"].ToString(),
                                            dr["o_subject"].ToString(),
                                            dr["login_subject"].ToString(),
                                            dr["password_subject"].ToString(),
                                            dr["num_reestr"].ToString(),
                                            NullConvertor.ToString(dr["num_rosreestr"]),
                                            dr["email_subject"].ToString(),
                                            dr["tel_subject"].ToString(), 
                                            NullConvertor.DBToInt64(dr["id_filial"]),
                                            NullConvertor.DBToBoolean(dr["dontdisturb"]))
                                        );
                }
                dr.Close();
            }
            return lp.ToArray();
        }
        public static webSUBJECT[] GetListMonByFilial(Int64 id_filial)
        {
            // Same shape as GetSUBJECTListFilial, with the same filial parameter; only the stored
            // procedure name differs.
            List<webSUBJECT> lp = new List<webSUBJECT>();
            using (SqlConnection conn = Connections.GetNewConnectionWeb())
            {
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandTimeout = 600;

                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "objSubSelectMonByFilial";
                cmd.Parameters.Add("@ID_FILIAL", SqlDbType.BigInt).Value = id_filial;
                SqlDataReader dr;
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    lp.Add(new webSUBJECT(
                                            (Int64)dr["Id_subject"],
                                            (tpSubject)NullConvertor.DBToInt(dr["type_subject"]),
                                            dr["f_subject"].ToString(),
                                            dr["i_subject"].ToString(),
                                            dr["o_subject"].ToString(),
                                            dr["login_subject"].ToString(),
                                            dr["password_subject"].ToString(),
                                            dr["num_reestr"].ToString(),
                                            NullConvertor.ToString(dr["num_rosreestr"]),
                                            dr["email_subject"].ToString(),
                                            dr["tel_subject"].ToString(),
                                            NullConvertor.DBToInt64(dr["id_filial"]),
                                            NullConvertor.DBToBoolean(dr["dontdisturb"]))
                                        );
                }
                dr.Close();
            }
            return lp.ToArray();
        }
        public static webSUBJECT[] GetListMonByReg(Int64 id_reg)
        {
            // Same mapping again, but the key passed is @ID_REG instead of a filial.
            List<webSUBJECT> lp = new List<webSUBJECT>();
            using (SqlConnection conn = Connections.GetNewConnectionWeb())
            {
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandTimeout = 600;

                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "objSubSelectMonByReg";
                cmd.Parameters.Add("@ID_REG", SqlDbType.BigInt).Value = id_reg;
                SqlDataReader dr;
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    lp.Add(new webSUBJECT(
                                            (Int64)dr["Id_subject"],
                                            (tpSubject)NullConvertor.DBToInt(dr["type_subject"]),
                                            dr["f_subject"].ToString(),
                                            dr["i_subject"].ToString(),
                                            dr["o_subject"].ToString(),
                                            dr["login_subject"].ToString(),
                                            dr["password_subject"].ToString(),
                                            dr["num_reestr"].ToString(),
                                            NullConvertor.ToString(dr["num_rosreestr"]),
                                            dr["email_subject"].ToString(),
                                            dr["tel_subject"].ToString(),
                                            NullConvertor.DBToInt64(dr["id_filial"]),
                                            NullConvertor.DBToBoolean(dr["dontdisturb"]))
                                        );
                }
                dr.Close();
            }
            return lp.ToArray();
        }

        public static webSUBJECT[] GetListMonByAll()
        {
            // Takes no parameter, so it returns whatever rows objSubSelectMonByAll produces,
            // mapped the same way as the other list readers.
            List<webSUBJECT> lp = new List<webSUBJECT>();
            using (SqlConnection conn = Connections.GetNewConnectionWeb())
            {
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandTimeout = 600;

                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "objSubSelectMonByAll";
                SqlDataReader dr;
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    lp.Add(new webSUBJECT(
                                            (Int64)dr["Id_subject"],
                                            (tpSubject)NullConvertor.DBToInt(dr["type_subject"]),
                                            dr["f_subject"].ToString(),
                                            dr["i_subject"].ToString(),
                                            dr["o_subject"].ToString(),
                                            dr["login_subject"].ToString(),
                                            dr["password_subject"].ToString(),
                                            dr["num_reestr"].ToString(),
                                            NullConvertor.ToString(dr["num_rosreestr"]),
                                            dr["email_subject"].ToString(),
                                            dr["tel_subject"].ToString(),
                                            NullConvertor.DBToInt64(dr["id_filial"]),
                                            NullConvertor.DBToBoolean(dr["dontdisturb"]))
                                        );
                }
                dr.Close();
            }
            return lp.ToArray();
        }
        public bool Delete()
        {
            // Runs objSubDelete for this ID and returns true once ExecuteNonQuery comes back. A
            // database error arrives as an exception, not as false, and the object's fields are
            // left as they were either way.
            using (SqlConnection conn = Connections.GetNewConnectionWeb())
            {
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandTimeout = 600;

                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "objSubDelete";
                cmd.Parameters.Add("@ID_SUBJECT", SqlDbType.BigInt).Value = ID;
                cmd.ExecuteNonQuery();
            }
            return true;
        }
        /// <summary>
        /// Добавление пользователя
        /// </summary>
        public static webSUBJECT Add(tpSubject type_subject,
                                        string f_subject, string i_subject, string o_subject,
                                        string login_subject, string password_subject, string num_reestr, string num_rosreestr,
                                        string email_subject, string tel_subject, Int64 id_filial)
        {
            webSUBJECT ws = null;
            using (SqlConnection conn = Connections.GetNewConnectionWeb())
            {
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandTimeout = 600;

                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "objSubAdd";
                // The procedure expects @type_subject as SmallInt, so the enum value is narrowed
                // to Int16 first; Update and UpdateWeb do the same.
                cmd.Parameters.Add("@type_subject", SqlDbType.SmallInt).Value = (Int16)type_subject;
                cmd.Parameters.Add("@F", SqlDbType.NVarChar).Value = f_subject;
                cmd.Parameters.Add("@I", SqlDbType.NVarChar).Value = i_subject;
                cmd.Parameters.Add("@O", SqlDbType.NVarChar).Value = o_subject;
                cmd.Parameters.Add("@Login_subject", SqlDbType.NVarChar).Value = login_subject;
                cmd.Parameters.Add("@Password_subject", SqlDbType.NVarChar).Value = password_subject;
                cmd.Parameters.Add("@num_reestr", SqlDbType.NVarChar).Value = num_reestr;
                cmd.Parameters.Add("@num_rosreestr", SqlDbType.NVarChar).Value = num_rosreestr;
                cmd.Parameters.Add("@email_subject", SqlDbType.NVarChar).Value = email_subject;
                cmd.Parameters.Add("@tel_subject", SqlDbType.NVarChar).Value = tel_subject;
                // id_filial goes through NullConvertor.IntIdToDB here and in both update paths,
                // while the string parameters are passed as given.
                cmd.Parameters.Add("@id_filial", SqlDbType.BigInt).Value = NullConvertor.IntIdToDB(id_filial);
                
                // The new object's ID is read from this output parameter after ExecuteNonQuery.
                // Unboxing it to Int64 throws if the parameter holds DBNull.
                cmd.Parameters.Add("@id_subject", SqlDbType.BigInt).Direction = ParameterDirection.Output;
                cmd.ExecuteNonQuery();
                // Built from the caller's arguments, not read back from the database, with
                // DontDisturb set to false.
                ws = new webSUBJECT ((Int64)cmd.Parameters["@id_subject"].Value, type_subject, 
                                    f_subject, i_subject, o_subject,
                                    login_subject, password_subject, num_reestr, num_rosreestr, 
                                    email_subject, tel_subject, id_filial, false);
            }
            return ws;
        }
        /// <summary>
        /// Обновление пользователя
        /// </summary>
        public void Update(tpSubject type_subject,
                                        string f_subject, string i_subject, string o_subject,
                                        string login_subject, string password_subject, string num_reestr, string num_rosreestr,
                                        string email_subject, string tel_subject, Int64 id_filial)
        {
            using (SqlConnection conn = Connections.GetNewConnectionWeb())
            {
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandTimeout = 600;

                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "objSubUpdate";
                // Unlike Add, the procedure receives this object's ID and returns nothing; the new
                // values are kept only in the arguments until the call succeeds.
                cmd.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = ID;
                cmd.Parameters.Add("@type_subject", SqlDbType.SmallInt).Value = (Int16)type_subject;
                cmd.Parameters.Add("@F", SqlDbType.NVarChar).Value = f_subject;
                cmd.Parameters.Add("@I", SqlDbType.NVarChar).Value = i_subject;
                cmd.Parameters.Add("@O", SqlDbType.NVarChar).Value = o_subject;
                cmd.Parameters.Add("@Login_subject", SqlDbType.NVarChar).Value = login_subject;
                cmd.Parameters.Add("@Password_subject", SqlDbType.NVarChar).Value = password_subject;
                cmd.Parameters.Add("@num_reestr", SqlDbType.NVarChar).Value = num_reestr;
                cmd.Parameters.Add("@num_rosreestr", SqlDbType.NVarChar).Value = num_rosreestr;
                cmd.Parameters.Add("@email_subject", SqlDbType.NVarChar).Value = email_subject;
                cmd.Parameters.Add("@tel_subject", SqlDbType.NVarChar).Value = tel_subject;
                cmd.Parameters.Add("@id_filial", SqlDbType.BigInt).Value = NullConvertor.IntIdToDB(id_filial);
                cmd.ExecuteNonQuery();
            }
            // Fields are copied only after ExecuteNonQuery has returned, so a failed write leaves
            // the object as it was. ID and DontDisturb are not touched here.
            _type_subject = type_subject;
            _f_subject = f_subject;
            _i_subject = i_subject;
            _o_subject = o_subject;
            _login_subject = login_subject;
            _password_subject = password_subject;
            _num_reestr = num_reestr;
            _num_rosreestr = num_rosreestr;
            _id_filial = id_filial;
            _email_subject = email_subject;
            _tel_subject = tel_subject;         
        }
        public void Update(bool dontdisturb)
        {
            using (SqlConnection conn = Connections.GetNewConnectionWeb())
            {
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandTimeout = 600;

                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "objSubDisturbUpdate";
                cmd.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = ID;
                // The flag is sent as an Int, 1 for true and 0 for false, not as a bit.
                cmd.Parameters.Add("@dontdisturb", SqlDbType.Int).Value = dontdisturb ? 1 : 0;
                cmd.ExecuteNonQuery();
            }
            // The field is set only after the stored procedure has run without throwing.
            _dontdisturb = dontdisturb;
        }

        public static void UpdateWeb(Int64 id, tpSubject type_subject,
                                        string f_subject, string i_subject, string o_subject,
                                        string login_subject, string password_subject, string num_reestr, string num_rosreestr,
                                        string email_subject, string tel_subject, Int64 id_filial, SqlConnection newconnection)
        {

            // Uses the caller's connection and neither opens nor disposes it, so the caller owns
            // its lifetime; LoadXmlForWeb passes the same connection for every user it imports.
            SqlCommand cmd = newconnection.CreateCommand();
            cmd.CommandTimeout = 600;

            cmd.CommandType = CommandType.StoredProcedure;
            // A positive id selects objSubUpdateById with that key. Zero or a negative id selects
            // objSubUpdateByNum, which gets no id parameter at all, only the remaining fields.
            if (id > 0)
            {
                cmd.CommandText = "objSubUpdateById";
                cmd.Parameters.Add("@id_subject", SqlDbType.BigInt).Value = NullConvertor.IntIdToDB(id);
            }
            else
            {
                cmd.CommandText = "objSubUpdateByNum";
            }
            // The parameter list after the branch is the same for both procedures and matches the
            // one Update sends.
            cmd.Parameters.Add("@type_subject", SqlDbType.SmallInt).Value = (Int16)type_subject;
            cmd.Parameters.Add("@F", SqlDbType.NVarChar).Value = f_subject;
            cmd.Parameters.Add("@I", SqlDbType.NVarChar).Value = i_subject;
            cmd.Parameters.Add("@O", SqlDbType.NVarChar).Value = o_subject;
            cmd.Parameters.Add("@Login_subject", SqlDbType.NVarChar).Value = login_subject;
            cmd.Parameters.Add("@Password_subject", SqlDbType.NVarChar).Value = password_subject;
            cmd.Parameters.Add("@num_reestr", SqlDbType.NVarChar).Value = num_reestr;
            cmd.Parameters.Add("@num_rosreestr", SqlDbType.NVarChar).Value = num_rosreestr;
            cmd.Parameters.Add("@email_subject", SqlDbType.NVarChar).Value = email_subject;
            cmd.Parameters.Add("@tel_subject", SqlDbType.NVarChar).Value = tel_subject;
            cmd.Parameters.Add("@id_filial", SqlDbType.BigInt).Value = NullConvertor.IntIdToDB(id_filial);
            cmd.ExecuteNonQuery();
            
        }
        public static string GetStatus(tpSubject tw)
        {
            // Starts empty and each if may replace it, so a value matching none of the three
            // members gives an empty string.
            string status = "";
            if (tw == tpSubject.tsReal) status = "Действующий";
            if (tw == tpSubject.tsDel) status = "Исключен";
            if (tw == tpSubject.tsWait) status = "Приостановлен";
            return status;
        }

        public static void LoadXmlForWeb(string file)
        {
            // Load reads the whole file and throws on a missing file or malformed XML before any
            // database work starts.
            XmlDocument Doc = new XmlDocument();
            Doc.Load(file);
            // GetElementsByTagName finds User elements at any depth in the document, not only as
            // children of the root.
            XmlNodeList UserList = Doc.GetElementsByTagName("User");
            using (SqlConnection newconnection = Connections.GetNewConnectionWeb())
            {
                frmWait fw = new frmWait();
                // The wait form shows progress as counter out of the number of User elements. Here
                // it starts at 0, and because counter is increased before each update the shown
                // value then runs from 1 to that number.
                fw.ShowText("Обработка данных", UserList.Count, 0);
                int counter = 0;
                foreach (XmlNode User in UserList)
                {
                    counter++;
                    fw.ShowText("Обработка данных", UserList.Count, counter);
                    // Defaults are reset for every User, so a field missing from one record
                    // becomes tsReal, empty text or zero, never the previous record's value.
                    tpSubject type_subject = tpSubject.tsReal;
                    string f_subject = string.Empty, i_subject = string.Empty, o_subject = string.Empty,
                        login = string.Empty, pass = string.Empty, 
                        num_reester = string.Empty, num_ros = string.Empty,
                        email = string.Empty, tel = string.Empty;

                    long id_filial = 0;
                    long id = 0;
                    // Only direct children are scanned, matched by exact, case-sensitive name.
                    // Unknown names are ignored, and when a name repeats, the last value wins.
                    foreach (XmlNode node in User.ChildNodes)
                    {
                        // Sro, Id and Type_Subject must hold integer text. Convert.ToInt64 throws
                        // FormatException on anything else, including empty text, and that ends
                        // the import with the records already written still in the database.
                        if (node.Name == "Sro") id_filial = System.Convert.ToInt64(node.InnerText);
                        if (node.Name == "Id") id = System.Convert.ToInt64(node.InnerText);
                        // The parsed number is cast to tpSubject with no range check, so any
                        // integer is accepted as it is.
                        if (node.Name == "Type_Subject") type_subject = (tpSubject)System.Convert.ToInt64(node.InnerText);
                        if (node.Name == "Num_Reestr") num_reester = node.InnerText;
                        if (node.Name == "Num_Ros") num_ros = node.InnerText;
                        if (node.Name == "F_Subject") f_subject = node.InnerText;
                        if (node.Name == "I_Subject") i_subject = node.InnerText;
                        if (node.Name == "O_Subject") o_subject = node.InnerText;
                        if (node.Name == "Login_subject") login = node.InnerText;
                        if (node.Name == "Pass_subject") pass = node.InnerText;

                        if (node.Name == "Email") email = node.InnerText;
                        if (node.Name == "Tel") tel = node.InnerText;
                    }
                    // Each record is written as soon as it has been parsed; when Id is missing or
                    // 0, the write goes through objSubUpdateByNum.
                    webSUBJECT.UpdateWeb(id, type_subject,
                                            f_subject, i_subject, o_subject,
                                            login, pass, num_reester, num_ros,
                                            email, tel, id_filial, newconnection);
                }
                // Reached only after every User has been written without an exception.
                fw.HideText();
            }
        }
        #endregion
    }
    #endregion

    #region webStatusEndDict
    /// <summary>
    /// Fixed table of status codes and labels built on recArray. Each entry passes a numeric code,
    /// a one-string label array and a null third argument.
    /// </summary>
    public class webStatusEndDict : recArray
    {
        public webStatusEndDict()
        {
            // The codes are 0 and then 2 through 7; this table has no entry for code 1.
            base.Add(0, new string[] { "В работе" }, null);
            base.Add(2, new string[] { "Учёт пройден" }, null);
            base.Add(3, new string[] { "Заявитель отозвал" }, null);
            base.Add(4, new string[] { "Отказ в учёте" }, null);
            base.Add(5, new string[] { "Приостановка Регистратора" }, null);
            base.Add(6, new string[] { "Приостановка Заявителя" }, null);
            base.Add(7, new string[] { "Возврат без рассмотрения" }, null);

        }
    }
    #endregion

    #region webMonitoringError
    public class webMonitoringError
    {
        public static System.Collections.Generic.List<string> GetListError()
        {
            // A new list is built on every call, so a caller may change its copy freely. The
            // entries are always added in this order, so an item's position is the same on every
            // call.
            List<string> listerr = new List<string>();
            listerr.Add("Объект не является объектом недвижимости (п.19 ч.1 ст.26)");
            listerr.Add("При уточнении границ ЗУ не учтены положения действующего законодательства (п.7 ч.1 ст.26)");
            listerr.Add("Технический план подготовлен без использования документов, предусмотренных законодательством (п.7 ч.1 ст.26)");
            listerr.Add("Нарушены требования к точности и методам определения координат, использовано оборудование, не прошедшее поверку в установленном порядке (п.19.1, 19.2 ч.1 ст.26)");
            listerr.Add("Пересечение границ ЗУ (п.20, 20.1 ч.1 ст.26)");
            listerr.Add("Пересечение границ ЗУ с границами населенных пунктов, территориальных зон, муниципальных образований (п.21, 27, 43 ч.1 ст.26)");
            listerr.Add("Несоответствие вида разрешенного использования ЗУ и (или) объекта капитального строительства (п.22, 23 ч.1 ст.26)");
            listerr.Add("Нарушен порядок согласования границ ЗУ (п.25 ч.1 ст.26)");
            listerr.Add("Земельный участок не обеспечен доступом (п.26 ч.1 ст.26)");
            listerr.Add("Нарушения, связанные с размером ЗУ, объекта капитального строительства (п.28, 30, 32, 42, 53 ч.1 ст.26)");
            listerr.Add("Нарушения изолированности, обособленности помещения (п.34 ч.1 ст.26)");
            listerr.Add("Действия в отношении объекта недвижимости, раздел или выдел из которого невозможны (п.35 ч.1 ст.26)");
            listerr.Add("Полное или частичное совпадение местоположения помещений (п.50, 52 ч.1 ст.26)");
            listerr.Add("Не представлены документы, необходимые для осуществления государственного кадастрового учета ОКС (разрешительная документация) (п.5 ч.1 ст.26)");
            listerr.Add("Технический план не соответствует требованиям (в том числе Декларация) (п.7 с.1 ст. 26)");
            listerr.Add("Истек срок ЭЦП кадастрового инженера");
            listerr.Add("Документы подготовлены для обращения в суд");
            listerr.Add("Документы поданы повторно без устранения нарушений");
            listerr.Add("С заявлением о государственном кадастровом учете и (или) государственной регистрации прав обратилось ненадлежащее лицо (п.2 ч.1 ст.26)");
            listerr.Add("Объект топонекорректен");
            listerr.Add("При определении площади объекта недвижимости не учтены положения действующего законодательства");
            // Returns 21 entries, from index 0 to 20.
            return listerr;
        }
    }
    #endregion
}
