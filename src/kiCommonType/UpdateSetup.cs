/*
 * Gathers the versions of a fixed set of program files into parallel lists, compares them with
 * another such list to find differing versions, and writes or reads that list as XML. A usual
 * sequence is Init on the local install, Load on a second UpdateSetup, CheckUpdate against it, and
 * then NewDll or Save. clsInfoAssembly reads the file versions for Init. SetupParams stores named
 * text settings through stored procedures, and it also keeps per-user default organizations inside
 * one of those settings as user#org pairs.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Data.SqlClient;
using System.Reflection;
using System.Data;
using allCommonTypeObmen;

namespace kiCommonType
{
    /// <summary>
    /// Its constructor does the whole job: it adds one entry to the given UpdateSetup for each name
    /// in DLLs that exists in Path, giving the version and an empty new version. Missing files are
    /// skipped.
    /// </summary>
    internal class clsInfoAssembly : MarshalByRefObject
    {
        public string VersionBaseItem = String.Empty;
        public string VersionControl = String.Empty;
        public string VersionObmen = String.Empty;
        public string VersionPrint = String.Empty;
        public string VersionRegister = String.Empty;
        public string VersionWordObmen = String.Empty;
        public string VersionXMLOut = String.Empty;

        public clsInfoAssembly(string Path, UpdateSetup setup)
        {
            // A temporary domain rooted at the current directory is created here and unloaded
            // after the loop.
            AppDomain domain = CreateDomain(Directory.GetCurrentDirectory());
            foreach (String s in setup.DLLs)
            {
                // AssemblyName.GetAssemblyName reads the version from the file's metadata. A file
                // that is not a .NET assembly throws here, and nothing in this class catches it.
                if (File.Exists(Path + "\\" + s)) setup.AddDll(s, AssemblyName.GetAssemblyName(Path + "\\" + s).Version.ToString(),"");
               
            }
           UnloadDomain(domain);
           domain = null;
              System.GC.Collect();
        }

        private static AppDomain CreateDomain(String path)
        {
            AppDomainSetup domaininfo = new AppDomainSetup();
            domaininfo.ApplicationBase = path;
            return AppDomain.CreateDomain("Temporary domain", null, domaininfo);
        }

        private static void UnloadDomain(AppDomain domain)
        {
            AppDomain.Unload(domain);
        }
    }

    public class UpdateSetup
    {
        /// <summary>
        /// Three parallel lists: index i in each one describes the same file (name, current
        /// version, new version). AddDll and Load append to all three together. Save, NewDll and
        /// CheckUpdate index all three by _DllName.Count.
        /// </summary>
        public List<String> _DllName = null;
        public List<String> _DllCur = null;
        public List<String> _DllNew = null;

        /// <summary>
        /// The file names whose versions Init collects from the startup folder.
        /// </summary>
        public String[] DLLs = new String[] { "BaseItems.dll", "ZUDControls.dll", "clsObmen.dll", "Print.dll", 
                                              "clsRegister.dll", "clsWordObmen.dll", "clsXMLOut.dll", "oksBaseItems.dll", "oksControls.dll", "oksObmen.dll",
                                              "oksPrint.dll", "oksRegister.dll", "oksWordObmen.dll", "oksXMLOut.dll" , "Administrator.exe", "AdministratorOKS.exe" };

        /// <summary>
        /// Current database version, and the differing one found by CheckUpdate. An empty
        /// BDNewVersion means no database change was found.
        /// </summary>
        public string BDVersion = String.Empty;
        public string BDNewVersion = String.Empty;

        public UpdateSetup()
        {
            _DllName = new List<string>();
            _DllCur = new List<string>();
            _DllNew = new List<string>();
        }

        private void AddAttribute(XmlDocument xmlFile, XmlNode xn, String name, String value)
        {
            XmlAttribute xAttr = xn.Attributes.Append(xmlFile.CreateAttribute(name));
            xAttr.Value = value;
        }

        /// <summary>
        /// The lists are never cleared, so calling Init twice duplicates every entry. If
        /// Ionic.Zip.dll is absent, it is listed with version "1.0", so a list with any other
        /// non-empty version for it marks it as new.
        /// </summary>
        public void Init(string verBD)
        {
            clsInfoAssembly assembly = new clsInfoAssembly(Application.StartupPath, this);
            if (!File.Exists(Application.StartupPath + "\\Ionic.Zip.dll"))
            {
                AddDll("Ionic.Zip.dll", "1.0", "");
            }

            BDVersion = verBD;
            BDNewVersion = String.Empty;
        }

        /// <summary>
        /// Overwrites DllUpdateList.xml in the startup folder with the shape UpdateList &gt;
        /// UpdateListDll &gt; UpdateDll(_Dll, _Cur, _New) plus UpdateList &gt; UpdateListBD &gt;
        /// BD(CurrentVersion, NewVersion). XmlDocument.Save writes the file in the declaration's
        /// windows-1251 encoding.
        /// </summary>
        public void Save()
        {
            XmlDocument xmlFile = new XmlDocument();
            // Create the XML Declaration, and append it to XML document
            XmlNode docNode = xmlFile.CreateXmlDeclaration("1.0", "windows-1251", null);
            xmlFile.AppendChild(docNode);

            XmlNode nodeRest = xmlFile.CreateElement("UpdateList");
            XmlNode nodeRestDll = xmlFile.CreateElement("UpdateListDll");
            XmlNode nodeRestBD = xmlFile.CreateElement("UpdateListBD");
            nodeRest.AppendChild(nodeRestDll);
            nodeRest.AppendChild(nodeRestBD);
            for (int i = 0; i < _DllName.Count; i++)
            {
                XmlNode nodeRestItem = xmlFile.CreateElement("UpdateDll");
                AddAttribute(xmlFile, nodeRestItem, "_Dll", _DllName[i]);
                AddAttribute(xmlFile, nodeRestItem, "_Cur", _DllCur[i]);
                AddAttribute(xmlFile, nodeRestItem, "_New", _DllNew[i]);
                
                nodeRestDll.AppendChild(nodeRestItem);
            }

            XmlNode nodeRestBDItem = xmlFile.CreateElement("BD");;
            AddAttribute(xmlFile, nodeRestBDItem, "CurrentVersion", BDVersion);
            AddAttribute(xmlFile, nodeRestBDItem, "NewVersion", BDNewVersion);
            nodeRestBD.AppendChild(nodeRestBDItem);
            
            
            xmlFile.AppendChild(nodeRest);
            xmlFile.Save(Application.StartupPath + "\\DllUpdateList.xml");
        }

        /// <summary>
        /// Returns the names whose new version is non-empty. Right after Init every new version is
        /// empty, so the result is empty until CheckUpdate has filled some in.
        /// </summary>
        public String[] NewDll()
        {
            List<String> sl = new List<String>();
            for (int i = 0; i < _DllName.Count; i++)
            {
                if (_DllNew[i] != String.Empty)
                    sl.Add(_DllName[i]);
            }
            return sl.ToArray();
        }

        public void AddDll(String _dll, String _cur, String _new)
        {
            _DllName.Add(_dll);
            _DllCur.Add(_cur);
            _DllNew.Add(_new);
        }

        public bool CheckUpdate(UpdateSetup checksetup)
        {
            bool find = false;
            for (int i = 0; i < _DllName.Count; i++)
            {
                for (int j = 0; j < checksetup._DllName.Count; j++)
                {
                    if (_DllName[i] == checksetup._DllName[j])
                    {
                        if (_DllCur[i] != checksetup._DllCur[j] & checksetup._DllCur[j] != String.Empty)
                        {
                            _DllNew[i] = checksetup._DllCur[j];
                            find = true;
                        }
                    }
                }
            }

            // The same rule applies to the database version: a non-empty, different value is
            // copied into BDNewVersion.
            if (BDVersion != checksetup.BDVersion & checksetup.BDVersion != String.Empty)
            {
                BDNewVersion = checksetup.BDVersion;
                find = true;
            }

            return find;
        }

        /// <summary>
        /// Appends to whatever the lists already hold rather than replacing it. Any error,
        /// including a missing attribute, returns false, and items appended before the error stay
        /// in the lists.
        /// </summary>
        public Boolean Load(String filename)
        {
            try
            {
                XmlDocument xmlFile = new XmlDocument();
                // A null XmlResolver stops the document from fetching external resources while
                // loading.
                xmlFile.XmlResolver = null;
                WebClient client = new WebClient();
                xmlFile.Load(filename);

                XmlNodeList pNodeListRestDll = xmlFile.GetElementsByTagName("UpdateListDll");
                if (pNodeListRestDll.Count > 0)
                {
                    foreach (XmlNode node in pNodeListRestDll[0].ChildNodes)
                    {
                        _DllName.Add(node.Attributes["_Dll"].Value);
                        _DllCur.Add(node.Attributes["_Cur"].Value);
                        _DllNew.Add(node.Attributes["_New"].Value);
                    }
                }

                XmlNodeList pNodeListRestBD = xmlFile.GetElementsByTagName("UpdateListBD");
                if (pNodeListRestBD.Count > 0)
                {
                    foreach (XmlNode node in pNodeListRestBD[0].ChildNodes)
                    {
                        // With several BD elements, the last one's values are kept.
                        BDVersion = node.Attributes["CurrentVersion"].Value;
                        BDNewVersion = node.Attributes["NewVersion"].Value;
                    }
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

    }

    /// <summary>
    /// Сервисный класс для операций с доступными организациями для пользователя
    /// </summary>
    public class KIOrg
    {
        /// <summary>
        /// One user-to-organization pair parsed from the KIOrganization setting.
        /// </summary>
        public long ID_User;
        public long ID_Org;
    }

    /// <summary>
    /// Методы для обработки и сохранения параметров настроек!
    /// </summary>
    public class SetupParams
    {
        /// <summary>
        /// Maps each CNAME to its CVALUE, and with duplicate names the first row wins. Every method
        /// here uses the connection from MSSQLConnections.GetConnectionDATA as it is, without
        /// opening or closing it.
        /// </summary>
        public static Dictionary<string, string> GetParamsDict()
        {
            System.Data.SqlClient.SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            Dictionary<string, string> list = new Dictionary<string, string>();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "SetupParamSelect";
            SqlDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                string key = reader["CNAME"].ToString();
                string value = reader["CVALUE"].ToString();
                if (!list.ContainsKey(key)) list.Add(key, value);
            }
            reader.Close();
            return list;
        }

        /// <summary>
        /// The last row's CVALUE wins, and no rows gives an empty string.
        /// </summary>
        public static string GetValue(string name, bool close = true)
        {
            string _result = string.Empty;
            System.Data.SqlClient.SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "SetupParamSelectByName";
            cmd.Parameters.Add("@cName", SqlDbType.NVarChar).Value = name;
            SqlDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                _result = reader["CVALUE"].ToString();
            }
            reader.Close();
            return _result;
        }

        /// <summary>
        /// The default replaces any empty result, both when there is no row and when the stored
        /// value is empty; a DBNull value also turns into "" through ToString.
        /// </summary>
        public static string GetValue(string name, string _default)
        {
            string _result = string.Empty;
            System.Data.SqlClient.SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "SetupParamSelectByName";
            cmd.Parameters.Add("@cName", SqlDbType.NVarChar).Value = name;
            SqlDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                _result = reader["CVALUE"].ToString();
            }
            reader.Close();
            if (_result == string.Empty) _result = _default;
            return _result;
        }

        /// <summary>
        /// Unlike the overload above, the default is used only when there is no row. A stored empty
        /// value comes back as "". For example, a row with CVALUE "" returns "", not the default.
        /// </summary>
        public static string GetValueEmpty(string name, string _default)
        {
            string _result = string.Empty;
            System.Data.SqlClient.SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "SetupParamSelectByName";
            cmd.Parameters.Add("@cName", SqlDbType.NVarChar).Value = name;
            SqlDataReader reader = cmd.ExecuteReader();
            bool notempty = false;
            while (reader.Read())
            {
                notempty = true;
                _result = reader["CVALUE"].ToString();
            }
            reader.Close();
            if (_result == string.Empty && !notempty) _result = _default;
            return _result;
        }

        /// <summary>
        /// True when SetupParamSelectByName returns at least one row.
        /// </summary>
        public static bool CheckName(string name, bool closecon)
        {
            bool exists = false;
            System.Data.SqlClient.SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "SetupParamSelectByName";
            cmd.Parameters.Add("@cName", SqlDbType.NVarChar).Value = name;
            SqlDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                exists = true;
            }
            reader.Close();
            return exists;
        }

        public static bool AlterParam(string name, string value)
        {
            if (CheckName(name, true))
            {
                System.Data.SqlClient.SqlConnection connC = MSSQLConnections.GetConnectionDATA();
                SqlCommand cmdC = connC.CreateCommand();
                cmdC.CommandType = CommandType.StoredProcedure;
                cmdC.CommandText = "SetupParamUpdate";
                cmdC.Parameters.Add("@cName", SqlDbType.NVarChar).Value = name;
                cmdC.Parameters.Add("@cValue", SqlDbType.NVarChar).Value = value;
                cmdC.ExecuteNonQuery();
                return true;
            } 
            else 
            {
                System.Data.SqlClient.SqlConnection connC = MSSQLConnections.GetConnectionDATA();
                SqlCommand cmdC = connC.CreateCommand();
                cmdC.CommandType = CommandType.StoredProcedure;
                cmdC.CommandText = "SetupParamAdd";
                cmdC.Parameters.Add("@cName", SqlDbType.NVarChar).Value = name;
                cmdC.Parameters.Add("@cValue", SqlDbType.NVarChar).Value = value;
                cmdC.Parameters.Add("@nID", SqlDbType.BigInt).Direction = ParameterDirection.Output;
                cmdC.ExecuteNonQuery();
                return true;
            }
        }

        public static bool AlterParams(string[] names, string[] values)
        {
            // values must be at least as long as names; extra values are ignored. A shorter array
            // throws IndexOutOfRangeException after the earlier pairs are already saved.
            for (int i = 0; i < names.Length; i++)
            {
                AlterParam(names[i], values[i]);
            }
            return true;
        }

        #region Работа с сохранением организации по умолчанию!
        /// <summary>
        /// Возвращает идентификатор организации установленной для пользователя по умолчанию
        /// </summary>
        /// <param name="id_user"></param>
        /// <returns></returns>
        public static long GetOrganizationDefault(long id_user)
        {
            List<KIOrg> lt = new List<KIOrg>();
            // The setting holds "user#org" pairs joined by '|'. For example, "5#12|7#30" gives 30
            // for user 7. A user with no pair gets -1000. Pieces without '#' are skipped,
            // non-numeric parts throw FormatException, and for a repeated user the first pair
            // wins.
            long _result = -1000;
            string rp = SetupParams.GetValue("KIOrganization", String.Empty);
            string[] org = rp.Split('|');
            foreach (string s in org)
            {
                string[] wl = s.Split('#');
                if (wl.Length > 1)
                {
                    lt.Add(new KIOrg { ID_Org = Convert.ToInt64(wl[1]), ID_User = Convert.ToInt64(wl[0]) });
                }
            }
            KIOrg finded = lt.Find(x => x.ID_User == id_user);
            if (finded != null) _result = finded.ID_Org;
            return _result;
        }
        /// <summary>
        /// Устанавливает идентификатор организации по умолчанию для пользователя
        /// </summary>
        /// <param name="id_user"></param>
        /// <param name="id_org"></param>
        public static void SetOrganizationDefault(long id_user, long id_org)
        {
            List<KIOrg> lt = new List<KIOrg>();
            long _result = -1;
            string rp = SetupParams.GetValue("KIOrganization", String.Empty);
            string[] org = rp.Split('|');
            foreach (string s in org)
            {
                string[] wl = s.Split('#');
                if (wl.Length > 1)
                {
                    lt.Add(new KIOrg { ID_Org = Convert.ToInt64(wl[1]), ID_User = Convert.ToInt64(wl[0]) });
                }
            }
            KIOrg finded = lt.Find(x => x.ID_User == id_user);
            // Replaces the organization of the first pair for this user, or appends a new pair.
            // For example, "5#12" with (7, 30) becomes "5#12|7#30". An empty setting splits into
            // one empty piece, which is skipped, giving "7#30". Rewriting also drops any piece
            // that had no '#'.
            if (finded != null) lt.Find(x => x.ID_User == id_user).ID_Org = id_org;
            else lt.Add(new KIOrg { ID_Org = id_org, ID_User = id_user });
            string sRP = string.Empty;
            foreach (KIOrg k in lt)
            {
                sRP += k.ID_User.ToString() + "#" + k.ID_Org.ToString() + "|";
            }
            sRP = sRP.TrimEnd('|');
            SetupParams.AlterParam("KIOrganization", sRP);
        }
        #endregion
    }
}
