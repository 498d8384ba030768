/*
 * Holds one cadastral engineer's profile and turns it into statement text for a file. GetUser runs
 * sysUserCheck with a login and password, reads the first row into the long constructor, and
 * returns null when no row comes back. After construction only the public ParentSubject field can
 * change. The KI_INFO* methods share one pattern: an empty Sro_Name gives an empty string;
 * otherwise they join FullName with SRO details, and all but KI_INFOTP6 add SNILS and a contract
 * clause.
 */
using System;

namespace kiCommonType
{
    /// <summary>
    /// Пользователь кадастровый инженер
    /// </summary>
    public class itUserItem
    {
        private int nId;
        private string cName;
        private string cLastName;
        private string cPatName;
        private string cProfession;//специальность
        private string cAttestat;//атестат
        private string cTelefon;
        private string cEmail;
        private string cAdres;

        private string cINN;
        private string cNumPass;
        /// <summary>
        /// The three DateTime fields receive whatever NullConvertorMS.DBToDateTime returns for
        /// their columns, including for DBNull.
        /// </summary>
        private DateTime cDatePass;
        private string cIssueOrgan;
        private string cSNILS;
        private string cOGRN;
        private string cSer_Name;
        private string cSer_Num;
        private string cSro_Name;
        private string cSro_Num;
        private string cRos_Num;
        private DateTime cSro_Date;
        private string cSro_Web;
        private string cSro_Reestr;
        private DateTime cSro_ReestrDate;
        /// <summary>
        /// Not set by the constructor or GetUser; stays null until a caller assigns it.
        /// </summary>
        public itSubjectItem ParentSubject;

        /// <summary>
        /// Values are stored by position, and OGRN returns the sro_OGRN argument. Argument order
        /// must match the call in GetUser exactly: many neighbouring parameters share a type, so a
        /// swap would still compile.
        /// </summary>
        public itUserItem(int id, 
            string login, string password, 
            string name, string lastname, string patname, string profession,
            bool admin, bool engineer, bool changestatus, bool delfile,
            string attestat, string telefon, string adres,
            string email, string inn, string numpass, string issueorgan, string snils,
            DateTime datepass, string ser_Name, string ser_Num, string sro_Name, string sro_Num, DateTime sro_Date, 
            string sro_Web, string sro_Reestr, DateTime sro_ReestrDate,
            string ros_Num, string sro_OGRN)
        {
            nId = id;
            cName = name;
            cLastName = lastname;
            cPatName = patname;
            cProfession = profession;
            cAttestat = attestat;
            cTelefon = telefon;
            cAdres = adres;
            cEmail = email;
            cINN = inn;
            cNumPass = numpass;
            cIssueOrgan = issueorgan;
            cSNILS = snils;
            cOGRN = sro_OGRN;
            cDatePass = datepass;
            cSer_Name = ser_Name;
            cSer_Num = ser_Num;
            cSro_Name = sro_Name;
            cRos_Num = ros_Num;
            cSro_Num = sro_Num;
            cSro_Date = sro_Date;
            cSro_Web = sro_Web;
            cSro_Reestr = sro_Reestr;
            cSro_ReestrDate = sro_ReestrDate;
        }
        public int Id
        {
            get
            {
                return nId;
            }
        }
        public string Name
        {
            get
            {
                return cName;
            }
        }
        public string LastName
        {
            get
            {
                return cLastName;
            }
        }
        public string PatName
        {
            get
            {
                return cPatName;
            }
        }
        public string FullName
        {
            get
            {
                // Surname, given name and patronymic joined by single spaces. An empty patronymic
                // leaves a trailing space, and null parts become empty text.
                return cLastName + " " + cName + " "+cPatName;
            }
        }
        public string Profession
        {
            get
            {
                return cProfession;
            }
        }
        public string Attestat
        {
            get
            {
                return cAttestat;
            }
        }
        public string Telefon
        {
            get
            {
                return cTelefon;
            }
        }
        public string Adres
        {
            get
            {
                return cAdres;
            }
        }
        public string NumPass
        {
            get
            {
                return cNumPass;
            }
        }
        public DateTime DatePass
        {
            get
            {
                return cDatePass;
            }
        }
        public string OrganPass
        {
            get
            {
                return cIssueOrgan;
            }
        }
        public string INN
        {
            get
            {
                return cINN;
            }
        }
        public string SNILS
        {
            get
            {
                return cSNILS;
            }
        }
        public string OGRN
        {
            get
            {
                return cOGRN;
            }
        }
        public string Ser_Name
        {
            get
            {
                return cSer_Name;
            }
        }
        public string Ser_Num
        {
            get
            {
                return cSer_Num;
            }
        }
        public string Sro_Name
        {
            get
            {
                return cSro_Name;
            }
        }
        public string Ros_Num
        {
            get
            {
                return cRos_Num;
            }
        }
        public string Sro_Num
        {
            get
            {
                return cSro_Num;
            }
        }
        public DateTime Sro_Date
        {
            get
            {
                return cSro_Date;
            }
        }
        public string Sro_Web
        {
            get
            {
                return cSro_Web;
            }
        }
        public string Sro_Reestr
        {
            get
            {
                return cSro_Reestr;
            }
        }
        public DateTime Sro_ReestrDate
        {
            get
            {
                return cSro_ReestrDate;
            }
        }
        /// <summary>
        /// Only an 11-character value is split, e.g. "12345678901" becomes "123-456-789 01". Any
        /// other length, such as an already formatted 14-character value, comes back unchanged.
        /// </summary>
        public string SNILSREQ
        {
            get
            {
                // СНИЛС в формате XXX-XXX-XXX XX
                if (cSNILS.Length == 11)
                {
                    return cSNILS.Substring(0,3)+"-"+
                        cSNILS.Substring(3,3)+"-"+
                        cSNILS.Substring(6,3)+" "+
                        cSNILS.Substring(9,2);
                }
                else
                {
                    return cSNILS;
                }
            }
        }
        public string Email
        {
            get
            {
                return cEmail;
            }
        }
              
        //Информация о к\и для дела в поле К.И.
        public string KI_INFO(string num_dog, DateTime date_dog)
        {
            string ret = string.Empty;
            // Only an exactly empty Sro_Name suppresses the text. The result names the engineer,
            // SNILS, and the SRO with its KI registry number, date and website, then the SRO
            // registry number and entry date.
            if (Sro_Name != string.Empty)
            {
                string dog = string.Empty;
                string n = num_dog;
                string d = NullConvertorMS.DTtoSTR(date_dog);
                // The contract clause is built from whichever parts exist: number "15" with
                // non-empty date text D gives ", договор №15 от D", number only gives ", договор
                // №15", and both empty add nothing. NullConvertorMS.DTtoSTR decides whether a date
                // yields empty text.
                if (n != string.Empty || d != string.Empty)
                {
                    dog = ", договор";
                    if (n != string.Empty) dog = dog +" №"+ n;
                    if (d != string.Empty) dog = dog + " от " + d;
                }

                // Sro_Date goes through NullConvertorMS.DTtoSTR, whereas Sro_ReestrDate is
                // formatted directly with the dd.MM.yyyy pattern, whose dots are literal and do
                // not follow the culture.
                ret = "Кадастровый инженер " + FullName + ", СНИЛС " + SNILSREQ + ", является членом " + Sro_Name +
                    " (номер в реестре СРО КИ " + Sro_Num + " от " + NullConvertorMS.DTtoSTR(Sro_Date) + ", сайт " + Sro_Web + "), "
                    + "номер в реестре СРО " + Sro_Reestr + ", дата внесения сведений " + Sro_ReestrDate.ToString("dd.MM.yyyy") + dog;
            }
            return ret;
        }
        //Информация о к\и для дела в поле К.И. для МП типа 6
        public string KI_INFOMP6(string num_dog, DateTime date_dog)
        {
            // Same as KI_INFO up to the website, but ends with the state registry number Ros_Num
            // instead of the SRO registry number and entry date.
            string ret = string.Empty;
            if (Sro_Name != string.Empty)
            {
                string dog = string.Empty;
                string n = num_dog;
                string d = NullConvertorMS.DTtoSTR(date_dog);
                if (n != string.Empty || d != string.Empty)
                {
                    dog = ", договор";
                    if (n != string.Empty) dog = dog + " №" + n;
                    if (d != string.Empty) dog = dog + " от " + d;
                }
                ret = "Кадастровый инженер " + FullName + ", СНИЛС " + SNILSREQ + ", является членом " + Sro_Name +
                    " (номер в реестре СРО КИ " + Sro_Num + " от " + NullConvertorMS.DTtoSTR(Sro_Date) + ", сайт " + Sro_Web + "), "
                    + "номер регистрации в государственном реестре лиц, осуществляющих кадастровую деятельность " + Ros_Num + dog;
            }
            return ret;
        }
        //Информация о к\и для дела в поле К.И. для МП типа 8
        public string KI_INFOMP8(string num_dog, DateTime date_dog)
        {
            string ret = string.Empty;
            if (Sro_Name != string.Empty)
            {
                string dog = string.Empty;
                string n = num_dog;
                string d = NullConvertorMS.DTtoSTR(date_dog);
                if (n != string.Empty || d != string.Empty)
                {
                    dog = ", договор";
                    if (n != string.Empty) dog = dog + " №" + n;
                    if (d != string.Empty) dog = dog + " от " + d;
                }

                // Combines both endings: the SRO registry number and date, then the Ros_Num clause
                // only when Ros_Num is neither null nor empty, then the contract clause.
                ret = "Кадастровый инженер " + FullName + ", СНИЛС " + SNILSREQ + ", является членом " + Sro_Name +
                    " (номер в реестре СРО КИ " + Sro_Num + " от " + NullConvertorMS.DTtoSTR(Sro_Date) + ", сайт " + Sro_Web + "), " +
                    "номер в реестре СРО " + Sro_Reestr + ", дата внесения сведений " + Sro_ReestrDate.ToString("dd.MM.yyyy") + 
                    (string.IsNullOrEmpty(Ros_Num)? "" :", номер регистрации в государственном реестре лиц, осуществляющих кадастровую деятельность " + Ros_Num) + dog;
            }
            return ret;
        }
        //Информация о к\и для дела в поле К.И. для ТП типа 6 new
        public string KI_INFOTP6(string num_dog, DateTime date_dog)
        {
            // Short form with name, SRO registry number and entry date only; no SNILS, SRO details
            // or contract clause.
            string ret = string.Empty;
            if (Sro_Name != string.Empty)
            {
                ret = "Кадастровый инженер " + FullName + ", " + "номер в реестре СРО " + Sro_Reestr + ", дата внесения сведений " + Sro_ReestrDate.ToString("dd.MM.yyyy");
            }
            return ret;
        }

        /// <summary>
        /// Пользователь с этими именем и паролем (процедура sysUserCheck); null, если такого нет
        /// </summary>
        public static itUserItem GetUser(string login, string password)
        {
            // Login and password go as NVarChar parameters to sysUserCheck. Only the first row is
            // read, and the using block disposes the reader.
            System.Data.SqlClient.SqlCommand cmd = MSSQLConnections.GetConnectionDATA().CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "sysUserCheck";
            cmd.Parameters.Add("@login", System.Data.SqlDbType.NVarChar).Value = login;
            cmd.Parameters.Add("@password", System.Data.SqlDbType.NVarChar).Value = password;
            using (System.Data.SqlClient.SqlDataReader r = cmd.ExecuteReader())
            {
                // No matching row yields null, so callers must check before using the result.
                if (!r.Read()) return null;
                // Column names map in order onto the constructor arguments. A missing column makes
                // the indexer throw, and Convert.ToInt32 throws if id is DBNull.
                return new itUserItem(Convert.ToInt32(r["id"]), NullConvertorMS.ToString(r["login"]), NullConvertorMS.ToString(r["password"]),
                    NullConvertorMS.ToString(r["name"]), NullConvertorMS.ToString(r["lastname"]), NullConvertorMS.ToString(r["patname"]),
                    NullConvertorMS.ToString(r["profession"]), NullConvertorMS.DBToBoolean(r["admin"]), NullConvertorMS.DBToBoolean(r["engineer"]),
                    NullConvertorMS.DBToBoolean(r["changestatus"]), NullConvertorMS.DBToBoolean(r["delfile"]),
                    NullConvertorMS.ToString(r["attestat"]), NullConvertorMS.ToString(r["telefon"]), NullConvertorMS.ToString(r["adres"]),
                    NullConvertorMS.ToString(r["email"]), NullConvertorMS.ToString(r["inn"]), NullConvertorMS.ToString(r["numpass"]),
                    NullConvertorMS.ToString(r["issueorgan"]), NullConvertorMS.ToString(r["snils"]), NullConvertorMS.DBToDateTime(r["datepass"]),
                    NullConvertorMS.ToString(r["ser_Name"]), NullConvertorMS.ToString(r["ser_Num"]), NullConvertorMS.ToString(r["sro_Name"]),
                    NullConvertorMS.ToString(r["sro_Num"]), NullConvertorMS.DBToDateTime(r["sro_Date"]), NullConvertorMS.ToString(r["sro_Web"]),
                    NullConvertorMS.ToString(r["sro_Reestr"]), NullConvertorMS.DBToDateTime(r["sro_ReestrDate"]),
                    NullConvertorMS.ToString(r["ros_Num"]), NullConvertorMS.ToString(r["sro_OGRN"]));
            }
        }
    }
}
