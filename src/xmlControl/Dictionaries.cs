/*
 * Supplies fixed lookup tables and reads the KLADR address database into WinForms combo boxes and
 * dictionaries. The recArray-based classes fill their entries in their constructors: federal
 * districts, regions keyed two different ways, and lists of cadastral characteristics, with
 * subclasses reusing or trimming a parent's list. KLADRService must be opened on a folder holding
 * KLADR.DBF, STREET.DBF and SOCRBASE.DBF before any Fill method is called. Each Fill method builds
 * a Visual FoxPro SQL query that picks one address level by slicing the CODE column, and a shared
 * ExecSelect turns each row into a KLADRItem. Query and connection failures are not thrown to the
 * caller; they come back as false, with the reason kept for the Error property, and the
 * ProcessComboKeys methods add type-ahead completion to the filled combo boxes.
 */
using System;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using alvaVel;

namespace xmlControl
{
    /// <summary>
    /// федеральный_округ
    /// </summary>
    public class dictFederalOkrug : recArray
    {
        /// <summary>
        /// Keys 1 to 9 are the district codes that dictSubjectRF stores as the first string of each
        /// region entry; each value array holds only the district name.
        /// </summary>
        public dictFederalOkrug()
        {
            Add(1, new string[] { "Центральный" });
            Add(2, new string[] { "Южный" });
            Add(3, new string[] { "Северо-Западный" });
            Add(4, new string[] { "Дальневосточный" });
            Add(5, new string[] { "Сибирский" });
            Add(6, new string[] { "Уральский" });
            Add(7, new string[] { "Приволжский" });
            Add(8, new string[] { "Северо-Кавказский" });
            Add(9, new string[] { "Крымский" });
        }
    }
    /// <summary>
    ///  субъект_РФ
    /// </summary>
    public class dictSubjectRF : recArray
    {
        /// <summary>
        /// Each entry pairs a region key with a two-string array: the federal district code as
        /// text, one of the keys of dictFederalOkrug from "1" to "9", and the region name. These
        /// keys follow their own numbering, not the one in dictSubjectRegion, so one region has
        /// different keys in the two tables (Московская область is 30 here and 50 there). Entries
        /// are grouped by district rather than sorted by key.
        /// </summary>
        public dictSubjectRF()
        {
            Add(05, new string[] { "1", "Белгородская область" });
            Add(06, new string[] { "1", "Брянская область" });
            Add(07, new string[] { "1", "Владимирская область" });
            Add(10, new string[] { "1", "Воронежская область" });
            Add(12, new string[] { "1", "Ивановская область" });
            Add(16, new string[] { "1", "Калужская область" });
            Add(22, new string[] { "1", "Костромская область" });
            Add(25, new string[] { "1", "Курская область" });
            Add(27, new string[] { "1", "Липецкая область" });
            Add(30, new string[] { "1", "Московская область" });
            Add(38, new string[] { "1", "Орловская область" });
            Add(60, new string[] { "1", "Рязанская область" });
            Add(65, new string[] { "1", "Смоленская область" });
            Add(67, new string[] { "1", "Тамбовская область" });
            Add(68, new string[] { "1", "Тверская область" });
            Add(70, new string[] { "1", "Тульская область" });
            Add(80, new string[] { "1", "Ярославская область" });
            Add(29, new string[] { "1", "Город федерального значения Москва" });
            Add(43, new string[] { "2", "Республика Адыгея" });
            Add(49, new string[] { "2", "Республика Калмыкия" });
            Add(23, new string[] { "2", "Краснодарский край" });
            Add(4, new string[] { "2", "Астраханская область" });
            Add(8, new string[] { "2", "Волгоградская область" });
            Add(59, new string[] { "2", "Ростовская область" });
            Add(50, new string[] { "3", "Республика Карелия" });
            Add(51, new string[] { "3", "Республика Коми" });
            Add(3, new string[] { "3", "Архангельская область" });
            Add(9, new string[] { "3", "Вологодская область" });
            Add(15, new string[] { "3", "Калининградская область" });
            Add(26, new string[] { "3", "Ленинградская область" });
            Add(31, new string[] { "3", "Мурманская область" });
            Add(34, new string[] { "3", "Новгородская область" });
            Add(42, new string[] { "3", "Псковская область" });
            Add(62, new string[] { "3", "Город федерального значения Санкт-Петербург" });
            Add(32, new string[] { "3", "Ненецкий автономный округ" });
            Add(54, new string[] { "4", "Республика Саха (Якутия)" });
            Add(17, new string[] { "4", "Камчатский край" });
            Add(41, new string[] { "4", "Приморский край" });
            Add(74, new string[] { "4", "Хабаровский край" });
            Add(2, new string[] { "4", "Амурская область" });
            Add(28, new string[] { "4", "Магаданская область" });
            Add(89, new string[] { "4", "Сахалинская область" });
            Add(11, new string[] { "4", "Еврейская автономная область" });
            Add(79, new string[] { "4", "Чукотский автономный округ" });
            Add(44, new string[] { "5", "Республика Алтай" });
            Add(46, new string[] { "5", "Республика Бурятия" });
            Add(57, new string[] { "5", "Республика Тыва" });
            Add(58, new string[] { "5", "Республика Хакасия" });
            Add(1, new string[] { "5", "Алтайский край" });
            Add(77, new string[] { "5", "Забайкальский край" });
            Add(88, new string[] { "5", "Красноярский край" });
            Add(13, new string[] { "5", "Иркутская область" });
            Add(19, new string[] { "5", "Кемеровская область" });
            Add(35, new string[] { "5", "Новосибирская область" });
            Add(36, new string[] { "5", "Омская область" });
            Add(69, new string[] { "5", "Томская область" });
            Add(24, new string[] { "6", "Курганская область" });
            Add(64, new string[] { "6", "Свердловская область" });
            Add(71, new string[] { "6", "Тюменская область" });
            Add(75, new string[] { "6", "Челябинская область" });
            Add(82, new string[] { "6", "Ханты-Мансийский автономный округ — Югра" });
            Add(83, new string[] { "6", "Ямало-Ненецкий автономный округ" });
            Add(45, new string[] { "7", "Республика Башкортостан" });
            Add(52, new string[] { "7", "Республика Марий Эл" });
            Add(53, new string[] { "7", "Республика Мордовия" });
            Add(56, new string[] { "7", "Республика Татарстан" });
            Add(72, new string[] { "7", "Удмуртская Республика" });
            Add(78, new string[] { "7", "Чувашская Республика" });
            Add(20, new string[] { "7", "Кировская область" });
            Add(33, new string[] { "7", "Нижегородская область" });
            Add(37, new string[] { "7", "Оренбургская область" });
            Add(39, new string[] { "7", "Пензенская область" });
            Add(73, new string[] { "7", "Ульяновская область" });
            Add(61, new string[] { "7", "Самарская область" });
            Add(63, new string[] { "7", "Саратовская область" });
            Add(40, new string[] { "7", "Пермский край" });
            Add(47, new string[] { "8", "Республика Дагестан" });
            Add(48, new string[] { "8", "Республика Ингушетия" });
            Add(14, new string[] { "8", "Кабардино-Балкарская Республика" });
            Add(18, new string[] { "8", "Карачаево-Черкесская Республика" });
            Add(55, new string[] { "8", "Республика Северная Осетия — Алания" });
            Add(76, new string[] { "8", "Чеченская Республика" });
            Add(66, new string[] { "8", "Ставропольский край" });
            // Keys 91 and 92 name the same two regions here as in dictSubjectRegion.
            Add(91, new string[] { "9", "Республика Крым" });
            Add(92, new string[] { "9", "Город федерального значения Севастополь" });
        }
    }
    /// <summary>
    /// субъект_РФ по коду региона (01..92); имена те же, что в dictSubjectRF
    /// </summary>
    public class dictSubjectRegion : recArray
    {
        /// <summary>
        /// NameDictionary sets the display title; each value array holds one name. Keys run from 1
        /// to 92 with gaps: 80, 81, 82, 84, 85, 88 and 90 have no entry.
        /// </summary>
        public dictSubjectRegion()
        {
            NameDictionary = "Субъекты РФ";
            Add(1, new string[] { "Республика Адыгея" });
            Add(2, new string[] { "Республика Башкортостан" });
            Add(3, new string[] { "Республика Бурятия" });
            Add(4, new string[] { "Республика Алтай" });
            Add(5, new string[] { "Республика Дагестан" });
            Add(6, new string[] { "Республика Ингушетия" });
            Add(7, new string[] { "Кабардино-Балкарская Республика" });
            Add(8, new string[] { "Республика Калмыкия" });
            Add(9, new string[] { "Карачаево-Черкесская Республика" });
            Add(10, new string[] { "Республика Карелия" });
            Add(11, new string[] { "Республика Коми" });
            Add(12, new string[] { "Республика Марий Эл" });
            Add(13, new string[] { "Республика Мордовия" });
            Add(14, new string[] { "Республика Саха (Якутия)" });
            Add(15, new string[] { "Республика Северная Осетия — Алания" });
            Add(16, new string[] { "Республика Татарстан" });
            Add(17, new string[] { "Республика Тыва" });
            Add(18, new string[] { "Удмуртская Республика" });
            Add(19, new string[] { "Республика Хакасия" });
            Add(20, new string[] { "Чеченская Республика" });
            Add(21, new string[] { "Чувашская Республика" });
            Add(22, new string[] { "Алтайский край" });
            Add(23, new string[] { "Краснодарский край" });
            Add(24, new string[] { "Красноярский край" });
            Add(25, new string[] { "Приморский край" });
            Add(26, new string[] { "Ставропольский край" });
            Add(27, new string[] { "Хабаровский край" });
            Add(28, new string[] { "Амурская область" });
            Add(29, new string[] { "Архангельская область" });
            Add(30, new string[] { "Астраханская область" });
            Add(31, new string[] { "Белгородская область" });
            Add(32, new string[] { "Брянская область" });
            Add(33, new string[] { "Владимирская область" });
            Add(34, new string[] { "Волгоградская область" });
            Add(35, new string[] { "Вологодская область" });
            Add(36, new string[] { "Воронежская область" });
            Add(37, new string[] { "Ивановская область" });
            Add(38, new string[] { "Иркутская область" });
            Add(39, new string[] { "Калининградская область" });
            Add(40, new string[] { "Калужская область" });
            Add(41, new string[] { "Камчатский край" });
            Add(42, new string[] { "Кемеровская область" });
            Add(43, new string[] { "Кировская область" });
            Add(44, new string[] { "Костромская область" });
            Add(45, new string[] { "Курганская область" });
            Add(46, new string[] { "Курская область" });
            Add(47, new string[] { "Ленинградская область" });
            Add(48, new string[] { "Липецкая область" });
            Add(49, new string[] { "Магаданская область" });
            Add(50, new string[] { "Московская область" });
            Add(51, new string[] { "Мурманская область" });
            Add(52, new string[] { "Нижегородская область" });
            Add(53, new string[] { "Новгородская область" });
            Add(54, new string[] { "Новосибирская область" });
            Add(55, new string[] { "Омская область" });
            Add(56, new string[] { "Оренбургская область" });
            Add(57, new string[] { "Орловская область" });
            Add(58, new string[] { "Пензенская область" });
            Add(59, new string[] { "Пермский край" });
            Add(60, new string[] { "Псковская область" });
            Add(61, new string[] { "Ростовская область" });
            Add(62, new string[] { "Рязанская область" });
            Add(63, new string[] { "Самарская область" });
            Add(64, new string[] { "Саратовская область" });
            Add(65, new string[] { "Сахалинская область" });
            Add(66, new string[] { "Свердловская область" });
            Add(67, new string[] { "Смоленская область" });
            Add(68, new string[] { "Тамбовская область" });
            Add(69, new string[] { "Тверская область" });
            Add(70, new string[] { "Томская область" });
            Add(71, new string[] { "Тульская область" });
            Add(72, new string[] { "Тюменская область" });
            Add(73, new string[] { "Ульяновская область" });
            Add(74, new string[] { "Челябинская область" });
            Add(75, new string[] { "Забайкальский край" });
            Add(76, new string[] { "Ярославская область" });
            Add(77, new string[] { "Город федерального значения Москва" });
            Add(78, new string[] { "Город федерального значения Санкт-Петербург" });
            Add(79, new string[] { "Еврейская автономная область" });
            Add(83, new string[] { "Ненецкий автономный округ" });
            Add(86, new string[] { "Ханты-Мансийский автономный округ — Югра" });
            Add(87, new string[] { "Чукотский автономный округ" });
            Add(89, new string[] { "Ямало-Ненецкий автономный округ" });
            Add(91, new string[] { "Республика Крым" });
            Add(92, new string[] { "Город федерального значения Севастополь" });
        }
    }
    /// <summary>
    /// субъект_РФ для выгрузки контактов: те же записи, что в dictSubjectRF
    /// </summary>
    public class dictSubjectRFG : dictSubjectRF
    {
    }
    /// <summary>
    /// работает со словарями КЛАДР 4.0
    /// КЛАДР  KLADR.DBF
    /// СОКРАЩЕНИЯ(сокр_клад)  – SOCRBASE.DBF
    /// УЛИЦЫ STREET.DBF
    /// зачение кода SCNAME из SOCRBASE определяет тип записи в KLADR
    /// SCNAME - сокращённый код КЛАДР - удобно выводить в combo(8)
    /// 1 - код региона, 
    /// 2 - код района в пределах региона,  
    /// 3 - код города в пределах района, 
    /// 4- код населённого пункта в пределах города, 
    /// 5 - код улицы в пределах населённого пункта, 
    /// 6 - код дополнительного адресного элемента. 
    /// NAME - находим name уже по SCName - code
    /// CODE - сначала 2 цифры соответствуют региону
    /// SCNAME - определяет уровень адреса  (LEVEL) в KLADR - изменить код в SCName можно только в SOCRBASE
    /// </summary>
    public class KLADRService
    {
        /// <summary>
        /// Single connection reused by every query; Open closes and reopens it, Close closes it,
        /// and Opened reports its state.
        /// </summary>
        OleDbConnection conn;
        /// <summary>
        /// Text of the last failure, exposed through Error. Open clears it, but a successful query
        /// does not, so it can still hold an older message.
        /// </summary>
        string strError;
        /// <summary>
        /// When true, every Fill query wraps text columns in CPCONVERT(866,1251,...) so names come
        /// back converted from code page 866 to 1251; Open resets it from the KLADRConvCP setting.
        /// </summary>
        bool bForceConvertTo1251;

        /// <summary>
        /// Конструктор
        /// </summary>
        public KLADRService()
        {
            // The connection is created without a connection string, so Opened stays false until
            // Open succeeds.
            conn = new OleDbConnection();
            // Conversion is on by default and stays on unless the configuration turns it off.
            this.bForceConvertTo1251 = true;
        }

        /// <summary>
        /// Открыть соединение с базой данных КЛАДР
        /// </summary>
        /// <param name="strPathToKLADR"></param>
        /// <returns></returns>
        public bool Open(string strPathToKLADR)
        {
            // An open connection is closed first because ADO.NET refuses a new ConnectionString on
            // an open connection; this lets Open be called again for another folder.
            if (this.conn.State == ConnectionState.Open) this.conn.Close();
            this.strError = string.Empty;

            // Trailing forward slashes are removed only for the Data Source, while the checks
            // below still use the untrimmed path; for example "C:\KLADR/" becomes "C:\KLADR".
            this.conn.ConnectionString = this.GetConnectionString(strPathToKLADR.TrimEnd(new char[] { '/' }));

            // The folder must exist, otherwise false is returned with a message and the connection
            // is not opened.
            if (!Directory.Exists(strPathToKLADR)) {
                this.strError = "Неверный путь к КЛАДР";
                return false;
            }

            // проверка наличия в указанной папке таблиц КЛАДРа
            if (!File.Exists(strPathToKLADR + "\\KLADR.DBF") ||
                !File.Exists(strPathToKLADR + "\\STREET.DBF") ||
                !File.Exists(strPathToKLADR + "\\SOCRBASE.DBF") ) {
                // The message names all three required tables even when only one of them is
                // missing.
                this.strError = "В заданной папке " + strPathToKLADR + " найдены не все необходимые файлы KLADR.DBF, STREET.DBF, SOCRBASE.DBF";
                return false;
            }

            // получаем параметры перекодировки

            this.bForceConvertTo1251 = true;
            // A missing key leaves conversion on. A value of "1" or "true", in any letter case and
            // with surrounding spaces, turns it on, and any other value turns it off; for example
            // " False " trims and lowers to "false", so bForceConvertTo1251 becomes false. Any
            // error while reading the configuration is swallowed and leaves conversion on.
            try
            {
                System.Configuration.Configuration config = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
                if (config.AppSettings.Settings["KLADRConvCP"] != null) {
                    string strValue=config.AppSettings.Settings["KLADRConvCP"].Value.Trim().ToLower();
                    this.bForceConvertTo1251=(strValue=="1" || strValue=="true");
                }
            }
            catch { }

            // пробуем открыть
            try
            {
                // true is returned only when the provider opens the folder as a database.
                this.conn.Open();
                return true;
            }
            catch (InvalidOperationException ex)
            {
                // An InvalidOperationException here is reported as a missing VFPOLEDB.1 provider,
                // with the framework message appended.
                this.strError = "Не найден провайдер VFPOLEDB.1, необходимо его установить. " + ex.Message;
                return false;
            }
            catch (OleDbException ex)
            {
                // Provider failures arrive as OleDbException; exceptions of any other type pass
                // out of Open to the caller.
                this.strError = "Ошибка при подключении к КЛАДР: " + ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Строка подключения
        /// </summary>
        /// <param name="strPathToKLADR"></param>
        /// <returns></returns>
        private string GetConnectionString(string strPathToKLADR)
        {
            // Visual FoxPro OLE DB connection string whose Data Source is the folder, so each DBF
            // file in it is queried as a table by its name: KLADR, STREET, SOCRBASE.
            return string.Format("Provider=VFPOLEDB.1; Data Source={0}; Mode=ReadWrite;  Collating Sequence=MACHINE", strPathToKLADR);
        }
        /// <summary>
        /// Закрыть подключение
        /// </summary>
        public void Close()
        {if (this.conn != null) this.conn.Close();}

        /// <summary>
        /// Заполнить список регионов
        /// </summary>
        /// <param name="cbReg"></param>
        public bool FillRegion(ComboBox cbReg)
        {
            // Regions are rows whose CODE characters 3 to 11 evaluate to zero, leaving only the
            // two-digit region prefix, and NCODE is that prefix as a number; for example, a CODE
            // starting with 50 followed by nine zeros gives NCODE 50. The two branches differ only
            // in whether NAME and SOCR pass through CPCONVERT, and the aliases NAME, SOCR and
            // NCODE must be kept because KLADRItem reads those columns.
            if (this.bForceConvertTo1251) {
                return ExecSelect("SELECT CODE,CPCONVERT(866,1251,NAME) AS NAME, CPCONVERT(866,1251,SOCR) AS SOCR, VAL(SUBSTR(CODE,1,2)) AS NCODE from KLADR WHERE VAL(SUBSTR(CODE,3,9))=0", cbReg);
            } else
            {
                return ExecSelect("SELECT CODE,NAME, SOCR, VAL(SUBSTR(CODE,1,2)) AS NCODE from KLADR WHERE VAL(SUBSTR(CODE,3,9))=0", cbReg);
            }
        }

        /// <summary>
        /// Заполняет словарь всех регионов страны
        /// </summary>
        /// <param name="dict"></param>
        /// <returns></returns>
        public bool FillRegion(clsDictionary dict)
        {
            // Same query as the combo overload, but the rows go into a clsDictionary, which
            // ExecSelect clears first.
            if (this.bForceConvertTo1251) {
                return ExecSelect("SELECT CODE,CPCONVERT(866,1251,NAME) AS NAME, CPCONVERT(866,1251,SOCR) AS SOCR, VAL(SUBSTR(CODE,1,2)) AS NCODE from KLADR WHERE VAL(SUBSTR(CODE,3,9))=0", dict);
            } else
            {
                return ExecSelect("SELECT CODE,NAME, SOCR, VAL(SUBSTR(CODE,1,2)) AS NCODE from KLADR WHERE VAL(SUBSTR(CODE,3,9))=0", dict);
            }
        }

        /// <summary>
        /// Заполняет словарь всех районов (хотя, возможно, и некоторых городов)  заданного региона
        /// </summary>
        /// <param name="nReg"></param>
        /// <param name="dict"></param>
        /// <returns></returns>
        public bool FillArea(int nReg, clsDictionary dict)
        {
            // Region 0 or -1 means nothing is selected: true is returned and dict is left as it
            // was, not cleared.
            if (nReg == 0 || nReg == -1) return true;

            if (this.bForceConvertTo1251) {
                // Areas are the region's rows whose area part, characters 3 to 5, is non-zero and
                // whose next six characters, the city and settlement parts, are zero. NCODE is the
                // area number; for nReg 50, a CODE reading 50, 007, 000, 000 gives NCODE 7.
                return ExecSelect("SELECT CODE, CPCONVERT(866,1251,NAME) AS NAME, CPCONVERT(866,1251,SOCR) AS SOCR, VAL(SUBSTR(CODE,3,3)) AS NCODE from KLADR WHERE VAL(SUBSTR(CODE,3,3))<>0 AND VAL(SUBSTR(CODE,6,6))=0 AND VAL(SUBSTR(CODE,1,2))=" + nReg.ToString(), dict);
            } else
            {
                return ExecSelect("SELECT CODE, NAME, SOCR, VAL(SUBSTR(CODE,3,3)) AS NCODE from KLADR WHERE VAL(SUBSTR(CODE,3,3))<>0 AND VAL(SUBSTR(CODE,6,6))=0 AND VAL(SUBSTR(CODE,1,2))=" + nReg.ToString(), dict);
            }
        }


        /// <summary>
        /// Заполняет словарь городов для заданного региона, района
        /// </summary>
        /// <param name="nReg"></param>
        /// <param name="dict"></param>
        /// <returns></returns>
        public bool FillCity(int nReg, int nArea, clsDictionary dict)
        {
            if (nReg == 0 || nReg == -1) return true;
            // -1 means no area was picked and is mapped to 0, so the query returns cities placed
            // directly under the region.
            if (nArea == -1) nArea = 0;

            if (this.bForceConvertTo1251) {
                // Cities are rows with a non-zero city part, characters 6 to 8, and a zero
                // settlement part, characters 9 to 11, under the given region and area; NCODE is
                // the city number.
                return ExecSelect("SELECT CODE, CPCONVERT(866,1251,NAME) AS NAME, CPCONVERT(866,1251,SOCR) AS SOCR, VAL(SUBSTR(CODE,6,3)) AS NCODE from KLADR WHERE VAL(SUBSTR(CODE,6,3))<>0 AND VAL(SUBSTR(CODE,9,3))=0 AND VAL(SUBSTR(CODE,1,2))=" + nReg.ToString() + " AND VAL(SUBSTR(CODE,3,3))=" + nArea.ToString(), dict);
            } else
            {
                return ExecSelect("SELECT CODE, NAME, SOCR, VAL(SUBSTR(CODE,6,3)) AS NCODE from KLADR WHERE VAL(SUBSTR(CODE,6,3))<>0 AND VAL(SUBSTR(CODE,9,3))=0 AND VAL(SUBSTR(CODE,1,2))=" + nReg.ToString() + " AND VAL(SUBSTR(CODE,3,3))=" + nArea.ToString(), dict);
            }
        }

        /// <summary>
        /// Заполняет список населённых пунктов для заданного региона, района, города
        /// </summary>
        /// <param name="nReg"></param>
        /// <param name="dict"></param>
        /// <returns></returns>
        public bool FillTown(int nReg, int nArea, int nCity, clsDictionary dict)
        {
            if (nReg == 0 || nReg == -1) return true;
            // An unset area or city (-1) becomes 0, matching settlements that sit directly under
            // the region or area.
            if (nArea == -1) nArea = 0;
            if (nCity == -1) nCity = 0;

            if (this.bForceConvertTo1251) {
                // Settlements are rows with a non-zero part in characters 9 to 11 under the given
                // region, area and city; characters after position 11 are not tested. NCODE is the
                // settlement number.
                return ExecSelect("SELECT CODE, CPCONVERT(866,1251,NAME) AS NAME, CPCONVERT(866,1251,SOCR) AS SOCR, VAL(SUBSTR(CODE,9,3)) AS NCODE from KLADR WHERE VAL(SUBSTR(CODE,9,3))<>0 AND VAL(SUBSTR(CODE,1,2))=" + nReg.ToString() + " AND VAL(SUBSTR(CODE,3,3))=" + nArea.ToString() + " AND VAL(SUBSTR(CODE,6,3))=" + nCity.ToString(), dict);
            } else
            {
                return ExecSelect("SELECT CODE, NAME, SOCR, VAL(SUBSTR(CODE,9,3)) AS NCODE from KLADR WHERE VAL(SUBSTR(CODE,9,3))<>0 AND VAL(SUBSTR(CODE,1,2))=" + nReg.ToString() + " AND VAL(SUBSTR(CODE,3,3))=" + nArea.ToString() + " AND VAL(SUBSTR(CODE,6,3))=" + nCity.ToString(), dict);
            }
        }

        /// <summary>
        /// Заполняет список улиц для заданного региона, района, города/нас.пункта
        /// </summary>
        /// <param name="nReg"></param>
        /// <param name="dict"></param>
        /// <returns></returns>
        public bool FillStreet(int nReg, int nArea, int nCity, int nTown, clsDictionary dict)
        {
            // Region 0 or -1 returns true without touching dict; the other unset parts become 0,
            // so all four parts are always matched and a street list is scoped to one
            // settlement-level address.
            if (nReg == 0 || nReg == -1) return true;
            if (nArea == -1) nArea = 0;
            if (nCity == -1) nCity = 0;
            if (nTown == -1) nTown = 0;

            if (this.bForceConvertTo1251) {
                // Streets are read from STREET, not KLADR: rows whose four-digit street part,
                // characters 12 to 15, is non-zero under the given region, area, city and
                // settlement. NCODE is the street number; for example, eleven leading characters
                // followed by 0012 give NCODE 12.
                return ExecSelect("SELECT CODE, CPCONVERT(866,1251,NAME) AS NAME, CPCONVERT(866,1251,SOCR) AS SOCR, VAL(SUBSTR(CODE,12,4)) AS NCODE from STREET WHERE VAL(SUBSTR(CODE,12,4))<>0 AND VAL(SUBSTR(CODE,1,2))=" + nReg.ToString() + " AND VAL(SUBSTR(CODE,3,3))=" + nArea.ToString() + " AND VAL(SUBSTR(CODE,6,3))=" + nCity.ToString() + " AND VAL(SUBSTR(CODE,9,3))=" + nTown.ToString(), dict);
            } else
            {
                return ExecSelect("SELECT CODE, NAME, SOCR, VAL(SUBSTR(CODE,12,4)) AS NCODE from STREET WHERE VAL(SUBSTR(CODE,12,4))<>0 AND VAL(SUBSTR(CODE,1,2))=" + nReg.ToString() + " AND VAL(SUBSTR(CODE,3,3))=" + nArea.ToString() + " AND VAL(SUBSTR(CODE,6,3))=" + nCity.ToString() + " AND VAL(SUBSTR(CODE,9,3))=" + nTown.ToString(), dict);
            }
        }

        /// <summary>
        /// Заполняет список районов (хотя, возможно, и некоторых городов) для заданного региона
        /// </summary>
        /// <param name="nReg"></param>
        /// <param name="cbArea"></param>
        /// <returns></returns>
        public bool FillArea(int nReg, ComboBox cbArea)
        {
            // The combo overloads check only for region 0; the area, city and settlement numbers
            // go into the query as given, with no mapping of -1 to 0.
            if (nReg == 0) return true;

            if (this.bForceConvertTo1251) {
                // Same query as the dictionary overload; ExecSelect reselects the previously
                // selected area when its code comes back in the new rows.
                return ExecSelect("SELECT CODE, CPCONVERT(866,1251,NAME) AS NAME, CPCONVERT(866,1251,SOCR) AS SOCR, VAL(SUBSTR(CODE,3,3)) AS NCODE from KLADR WHERE VAL(SUBSTR(CODE,3,3))<>0 AND VAL(SUBSTR(CODE,6,6))=0 AND VAL(SUBSTR(CODE,1,2))=" + nReg.ToString(), cbArea);
            } else
            {
                return ExecSelect("SELECT CODE, NAME, SOCR, VAL(SUBSTR(CODE,3,3)) AS NCODE from KLADR WHERE VAL(SUBSTR(CODE,3,3))<>0 AND VAL(SUBSTR(CODE,6,6))=0 AND VAL(SUBSTR(CODE,1,2))=" + nReg.ToString(), cbArea);
            }
        }
        /// <summary>
        /// Заполняет список городов для заданного региона, района
        /// </summary>
        /// <param name="nReg"></param>
        /// <param name="cbCity"></param>
        /// <returns></returns>
        public bool FillCity(int nReg, int nArea, ComboBox cbCity)
        {
            // Cities of one region and area, filtered the same way as the dictionary overload of
            // FillCity.
            if (nReg == 0) return true;

            if (this.bForceConvertTo1251) {
                return ExecSelect("SELECT CODE, CPCONVERT(866,1251,NAME) AS NAME, CPCONVERT(866,1251,SOCR) AS SOCR, VAL(SUBSTR(CODE,6,3)) AS NCODE from KLADR WHERE VAL(SUBSTR(CODE,6,3))<>0 AND VAL(SUBSTR(CODE,9,3))=0 AND VAL(SUBSTR(CODE,1,2))=" + nReg.ToString() + " AND VAL(SUBSTR(CODE,3,3))=" + nArea.ToString(), cbCity);
            } else
            {
                return ExecSelect("SELECT CODE, NAME, SOCR, VAL(SUBSTR(CODE,6,3)) AS NCODE from KLADR WHERE VAL(SUBSTR(CODE,6,3))<>0 AND VAL(SUBSTR(CODE,9,3))=0 AND VAL(SUBSTR(CODE,1,2))=" + nReg.ToString() + " AND VAL(SUBSTR(CODE,3,3))=" + nArea.ToString(), cbCity);
            }
        }
        /// <summary>
        /// Заполняет список населённых пунктов для заданного региона, района, города
        /// </summary>
        /// <param name="nReg"></param>
        /// <param name="cbTown"></param>
        /// <returns></returns>
        public bool FillTown(int nReg, int nArea, int nCity, ComboBox cbTown)
        {
            // Settlements of one region, area and city, filtered the same way as the dictionary
            // overload of FillTown.
            if (nReg == 0) return true;

            if (this.bForceConvertTo1251) {
                return ExecSelect("SELECT CODE, CPCONVERT(866,1251,NAME) AS NAME, CPCONVERT(866,1251,SOCR) AS SOCR, VAL(SUBSTR(CODE,9,3)) AS NCODE from KLADR WHERE VAL(SUBSTR(CODE,9,3))<>0 AND VAL(SUBSTR(CODE,1,2))=" + nReg.ToString() + " AND VAL(SUBSTR(CODE,3,3))=" + nArea.ToString() + " AND VAL(SUBSTR(CODE,6,3))=" + nCity.ToString(), cbTown);
            } else
            {
                return ExecSelect("SELECT CODE, NAME, SOCR, VAL(SUBSTR(CODE,9,3)) AS NCODE from KLADR WHERE VAL(SUBSTR(CODE,9,3))<>0 AND VAL(SUBSTR(CODE,1,2))=" + nReg.ToString() + " AND VAL(SUBSTR(CODE,3,3))=" + nArea.ToString() + " AND VAL(SUBSTR(CODE,6,3))=" + nCity.ToString(), cbTown);
            }
        }
        /// <summary>
        /// Заполняет список улиц для заданного региона, района, города/нас.пункта
        /// </summary>
        /// <param name="nReg"></param>
        /// <param name="cbStreet"></param>
        /// <returns></returns>
        public bool FillStreet(int nReg, int nArea, int nCity, int nTown, ComboBox cbStreet)
        {
            // Streets from STREET for one region, area, city and settlement, filtered the same way
            // as the dictionary overload of FillStreet.
            if (nReg == 0) return true;

            if (this.bForceConvertTo1251) {
                return ExecSelect("SELECT CODE, CPCONVERT(866,1251,NAME) AS NAME, CPCONVERT(866,1251,SOCR) AS SOCR, VAL(SUBSTR(CODE,12,4)) AS NCODE from STREET WHERE VAL(SUBSTR(CODE,12,4))<>0 AND VAL(SUBSTR(CODE,1,2))=" + nReg.ToString() + " AND VAL(SUBSTR(CODE,3,3))=" + nArea.ToString() + " AND VAL(SUBSTR(CODE,6,3))=" + nCity.ToString() + " AND VAL(SUBSTR(CODE,9,3))=" + nTown.ToString(), cbStreet);
            } else
            {
                return ExecSelect("SELECT CODE, NAME, SOCR, VAL(SUBSTR(CODE,12,4)) AS NCODE from STREET WHERE VAL(SUBSTR(CODE,12,4))<>0 AND VAL(SUBSTR(CODE,1,2))=" + nReg.ToString() + " AND VAL(SUBSTR(CODE,3,3))=" + nArea.ToString() + " AND VAL(SUBSTR(CODE,6,3))=" + nCity.ToString() + " AND VAL(SUBSTR(CODE,9,3))=" + nTown.ToString(), cbStreet);
            }
        }

        /// <summary>
        /// заполнить список сокращений
        /// </summary>
        /// <param name="level"></param>
        /// <param name="cbShort"></param>
        /// <returns></returns>
        public bool FillShort(int level, ComboBox cbShort)
        {
            // Lists the abbreviations of one address level from SOCRBASE. ExecSelectShort keeps
            // only SCNAME, so the combo holds plain strings, not KLADRItem objects, and works with
            // ProcessComboKeysShort.
            if (this.bForceConvertTo1251) {
                return ExecSelectShort("SELECT LEVEL,CPCONVERT(866,1251,SCNAME) AS SCNAME, CPCONVERT(866,1251,SOCRNAME) AS SOCRNAME from SOCRBASE WHERE VAL(LEVEL)=" + level.ToString(), cbShort);
            } else
            {
                return ExecSelectShort("SELECT LEVEL,SCNAME, SOCRNAME from SOCRBASE WHERE VAL(LEVEL)=" + level.ToString(), cbShort);
            }
        }

        /// <summary>
        /// заполнить список сокращений для ОКАТО
        /// </summary>
        /// <param name="level"></param>
        /// <param name="cbShort"></param>
        /// <returns></returns>
        public bool FillOKATD(int level, ComboBox cbShort)
        {
            // Runs the same SOCRBASE query as FillShort for the given level.
            if (this.bForceConvertTo1251) {
                return ExecSelectShort("SELECT LEVEL,CPCONVERT(866,1251,SCNAME) AS SCNAME, CPCONVERT(866,1251,SOCRNAME) AS SOCRNAME from SOCRBASE WHERE VAL(LEVEL)=" + level.ToString(), cbShort);
            } else
            {
                return ExecSelectShort("SELECT LEVEL,SCNAME, SOCRNAME from SOCRBASE WHERE VAL(LEVEL)=" + level.ToString(), cbShort);
            }
        }
        /// <summary>
        /// Выполнить запрос
        /// </summary>
        /// <param name="strCmd"></param>
        public string ExecSelectOCATD(string strCmd)
        {
            // Each row overwrites ret, so the OCATD column of the last row is returned, and an
            // empty string is returned when no rows come back. The query text is run as given, so
            // it must select a column named OCATD.
            string ret = string.Empty;
            try
            {
                OleDbCommand cmd = new OleDbCommand(strCmd, this.conn);
                DataSet ds = new DataSet();
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                da.Fill(ds);
                if (ds.Tables.Count > 0)
                {
                    foreach (DataRow r in ds.Tables[0].Rows)
                    {
                        ret = r["OCATD"].ToString();
                    }
                }
                return ret;
            }
            catch (Exception ex)
            {
                // Failures are not rethrown: the message goes to Error and ret is returned, so an
                // empty string can mean either no row or an error.
                this.strError = "Невозможно прочитать " + ex.Message;
                return ret;
            }
        }

        /// <summary>
        /// Выполняет запрос
        /// </summary>
        /// <param name="strCmd"></param>
        /// <param name="dict"></param>
        /// <returns></returns>
        private bool ExecSelect(string strCmd, clsDictionary dict)
        {
            // dict is cleared before the query runs, so after a failed query it is empty.
            dict.Clear();
            try
            {
                OleDbCommand cmd = new OleDbCommand(strCmd, this.conn);
                DataSet ds = new DataSet();
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                // The adapter opens a closed connection for the query and closes it again, and it
                // leaves an already open connection open.
                da.Fill(ds);
                if (ds.Tables.Count > 0)
                {
                    foreach (DataRow r in ds.Tables[0].Rows)
                    {
                        // создали объект-запись класса KLADRItem
                        KLADRItem item = new KLADRItem(r);
                        // Each row becomes a KLADRItem. The dictionary gets the numeric code, its
                        // text form, a label of name and abbreviation joined by a space, a
                        // single-space string and the item itself; for example, name "Тверская"
                        // and abbreviation "обл" give the label "Тверская обл".
                        dict.Add(item.Code, item.Code.ToString(), item.Name + " " + item.Short," ",item);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                this.strError = "Невозможно прочитать список адресов " + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Выполняет запрос
        /// </summary>
        /// <param name="strCmd"></param>
        /// <param name="cb"></param>
        private bool ExecSelect(string strCmd, ComboBox cb)
        {
            // The current selection's code is kept before clearing, so after the refill the item
            // with the same code is selected again; the code is 0 when nothing or a non-KLADRItem
            // is selected.
            KLADRItem prev = cb.SelectedItem as KLADRItem;
            int cur = prev != null ? prev.Code : 0;

            // Clearing Items also drops the selection, so SelectedIndex stays -1 unless a matching
            // code turns up below.
            cb.Items.Clear();

            try
            {
                OleDbCommand cmd = new OleDbCommand(strCmd, this.conn);
                DataSet ds = new DataSet();
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                da.Fill(ds);
                if (ds.Tables.Count > 0)
                {
                    foreach (DataRow r in ds.Tables[0].Rows)
                    {
                        // создали объект-запись класса KLADRItem
                        KLADRItem item = new KLADRItem(r);
                        // Add returns the new index, which SelectedIndex needs when the remembered
                        // code reappears; if several rows share that code, the last one stays
                        // selected.
                        int idx = cb.Items.Add(item);

                        // выбираем элемент в списке, если он уже был выбран до этого
                        if (cur == item.Code) cb.SelectedIndex = idx;
                    }
                }
                return true;
            }
            catch(Exception ex)
            {
                this.strError = "Невозможно прочитать список адресов " + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Выполняет запрос
        /// </summary>
        /// <param name="strCmd"></param>
        /// <param name="cb"></param>
        private bool ExecSelectShort(string strCmd, ComboBox cb)
        {
            // The list holds strings only, and no previous selection is restored, unlike
            // ExecSelect with a ComboBox.
            cb.Items.Clear();

            try
            {
                OleDbCommand cmd = new OleDbCommand(strCmd, this.conn);
                DataSet ds = new DataSet();
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                da.Fill(ds);
                if (ds.Tables.Count > 0)
                {
                    foreach (DataRow r in ds.Tables[0].Rows)
                    {
                        // SCNAME is trimmed because DBF character fields are padded with spaces to
                        // their fixed width.
                        cb.Items.Add(r["SCNAME"].ToString().Trim());
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                this.strError = "Невозможно прочитать список сокращений " + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Поиск введенного в комбо
        /// </summary>
        /// <param name="cb"></param>
        /// <param name="ctNext"></param>
        /// <param name="e"></param>
        public void ProcessComboKeys(ComboBox cb, Control ctNext, KeyPressEventArgs e)
        {
            // Only letters and digits drive the completion; other keys, including space and
            // Backspace, are left to the combo's default handling.
            if (char.IsLetterOrDigit(e.KeyChar))
            {
                // The highlighted tail from an earlier completion is deleted first, so the search
                // text is what the user typed plus the new key.
                cb.SelectedText = string.Empty;

                // For example, text "Тве" with the key 'р' gives strFind "Твер" and sel 4; the
                // item "Тверская" matches, Text becomes "Тверская" and the characters from
                // position 4 to the end, "ская", are selected, so the next key replaces them.
                string strFind = cb.Text + e.KeyChar.ToString();
                int sel = strFind.Length;

                // Items are cast to KLADRItem, so the combo must be filled by a KLADRItem
                // overload; ProcessComboKeysShort is for string lists. The first item in list
                // order whose name starts with strFind wins, compared case-sensitively, character
                // by character.
                foreach (KLADRItem item in cb.Items)
                {
                    // Names shorter than the search text cannot match and are skipped, which also
                    // keeps Substring within range.
                    if (strFind.Length > item.Name.Length)
                        continue;
                    int len = strFind.Length;
                    if (strFind.Substring(0, len) == item.Name.Substring(0, len))
                    {
                        cb.Text = item.Name;
                        cb.Select(sel, cb.Text.Length-sel);
                        // Handled stops the key from being inserted a second time; when nothing
                        // matches, Handled stays false and the key is typed normally.
                        e.Handled = true;
                        break;
                    }
                }
            }
            // фокус переходит в следующий ctNext
            if (e.KeyChar == '\r' && ctNext != null)
            {
                // Enter moves focus to ctNext when one is given, and Handled keeps the combo from
                // processing the Enter itself.
                ctNext.Focus();
                e.Handled = true;
            }
        }

        /// <summary>
        /// обработка ввода короткого имени адреса
        /// </summary>
        /// <param name="cb"></param>
        /// <param name="ctNext"></param>
        /// <param name="e"></param>
        public void ProcessComboKeysShort(ComboBox cb, Control ctNext, KeyPressEventArgs e)
        {
            // Same type-ahead as ProcessComboKeys, but the items are plain strings, such as those
            // filled by FillShort and FillOKATD.
            if (char.IsLetterOrDigit(e.KeyChar))
            {
                cb.SelectedText = string.Empty;

                string strFind = cb.Text + e.KeyChar.ToString();
                int sel = strFind.Length;

                foreach (string item in cb.Items)
                {
                    if (strFind.Length > item.Length)
                        continue;
                    int len = strFind.Length;
                    if (strFind.Substring(0, len) == item.Substring(0, len))
                    {
                        cb.Text = item;
                        cb.Select(sel, cb.Text.Length - sel);
                        e.Handled = true;
                        break;
                    }
                }
            }
            // фокус переходит в следующий ctNext
            if (e.KeyChar == '\r' && ctNext != null)
            {
                ctNext.Focus();
                e.Handled = true;
            }
        }

        /// <summary>
        /// True only while the shared connection is open, that is, after a successful Open and
        /// before Close.
        /// </summary>
        public bool Opened { get { return this.conn.State == System.Data.ConnectionState.Open; } }

        /// <summary>
        /// Last error message: Open clears it at its start, and failed Open steps and failed
        /// queries set it.
        /// </summary>
        public string Error { get { return this.strError; } }
    }

    /// <summary>
    /// Элемент списка комбо (список Регионов/районов/городов/нас.пунктов/улиц)
    /// </summary>
    public class KLADRItem
    {
        /// <summary>
        /// Number of the address part that the query exposed as NCODE, not the full KLADR CODE, so
        /// it is unique only within one list.
        /// </summary>
        private int nCode;
        private string cName;
        private string cShort;

        /// <summary>
        /// Конструктор по записи
        /// </summary>
        /// <param name="r"></param>
        public KLADRItem(DataRow r) {
            // The row must contain NCODE, NAME and SOCR; name and abbreviation are trimmed of DBF
            // padding, and the numeric NCODE is converted to int.
            this.nCode = Convert.ToInt32(r["NCODE"]);
            this.cName = r["NAME"].ToString().Trim();
            this.cShort = r["SOCR"].ToString().Trim();
        }

        /// <summary>
        /// Конструктор по значениям полей
        /// </summary>
        /// <param name="code"></param>
        /// <param name="name"></param>
        /// <param name="shortadr"></param>
        public KLADRItem(int code, string name, string shortadr) {
            // Values are stored as given, without trimming.
            this.nCode = code;
            this.cName = name;
            this.cShort = shortadr;
        }

        /// <summary>
        /// Получить код выбранного в комбо адреса
        /// </summary>
        /// <param name="cb"></param>
        /// <returns></returns>
        public static int GetCode(ComboBox cb) {
            // Returns 0 when nothing is selected; the selected item must be a KLADRItem or the
            // cast throws.
            return cb.SelectedItem != null ? ((KLADRItem)cb.SelectedItem).Code : 0;
        }

        /// <summary>
        /// Получить сокращение выбранного в комбо адреса
        /// </summary>
        /// <param name="cb"></param>
        /// <returns></returns>
        public static string GetShort(ComboBox cb)
        {
            // Returns an empty string when nothing is selected; as in GetCode, the selected item
            // must be a KLADRItem.
            return cb.SelectedItem != null ? ((KLADRItem)cb.SelectedItem).Short : string.Empty;
        }
        /// <summary>
        /// Переопределение строкового представления для объекта
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The combo displays this text, so items show by name only, without the abbreviation,
            // and type-ahead matches against the same name.
            if (this.cName != null)
                return this.cName;
            else
                return string.Empty;
        }
        /// <summary>
        /// Переопределение сравнения
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Two items are equal when their codes match, whatever their names; GetHashCode uses
            // the same code, so the two stay consistent.
            KLADRItem item = obj as KLADRItem;
            if (item == null) return false;
            return this.nCode == item.nCode;
        }
        /// <summary>
        /// Переопределение хеш-кода
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            return this.nCode.GetHashCode();
        }
        /// <summary>
        /// Level-local number read from NCODE; GetCode returns it for the selected combo item.
        /// </summary>
        public int Code
        {
            get { return this.nCode; }
        }
        public string Name
        {
            get { return this.cName; }
        }
        /// <summary>
        /// Address-type abbreviation read from SOCR; GetShort returns it for the selected combo
        /// item.
        /// </summary>
        public string Short
        {
            get { return this.cShort; }
        }
    }
    /// <summary>
    /// 
    /// Оспариваемые в суде характеристики земельного участка
    /// 
    /// </summary>
    public class dictCharaParcel : recArrayCODE
    {
        /// <summary>
        /// Records is cleared first, so the list holds exactly these fifteen entries in this order,
        /// whatever the base constructor may have added.
        /// </summary>
        public dictCharaParcel()
        {
            Records.Clear();
            Records.Add(new recRecordCODE("284001000000", "Площадь"));
            Records.Add(new recRecordCODE("284002000000", "Категория земель, к которой отнесён земельный участок"));
            Records.Add(new recRecordCODE("284003000000", "Разрешённое использование земельного участка"));
            Records.Add(new recRecordCODE("284004000000", "Адрес объекта недвижимости"));
            Records.Add(new recRecordCODE("284005000000", "Сведения о лесах, водных объектах и об иных природных объектах"));
            Records.Add(new recRecordCODE("284007000000", "Сведения о местоположении границ земельного участка"));
            Records.Add(new recRecordCODE("284008000000", "Контактный адрес правообладателя"));
            Records.Add(new recRecordCODE("284009000000", "Сведения о вещных правах"));
            Records.Add(new recRecordCODE("284010000000", "Сведения о частях объекта недвижимости"));
            Records.Add(new recRecordCODE("284011000000", "Сведения об ограничениях (обременениях) вещных прав"));
            Records.Add(new recRecordCODE("284012000000", "Сведения о кадастровой стоимости"));
            Records.Add(new recRecordCODE("284013000000", "Сведения о кадастровом инженере"));
            Records.Add(new recRecordCODE("284036000000", "Кадастровые номера расположенных в пределах земельного участка зданий, сооружений, объектов незавершённого строительства"));
            Records.Add(new recRecordCODE("284047000000", "Ранее присвоенный государственный учётный номер"));
            Records.Add(new recRecordCODE("284048000000", "Номер кадастрового квартала"));
        }
    }
    /// <summary>
    /// 
    /// Оспариваемые в суде характеристики ОКС
    /// 
    /// </summary>
    public class dictCharaBuild : recArrayCODE
    {
        /// <summary>
        /// Eighteen entries; the construction, premises and unfinished-object classes below start
        /// from this list.
        /// </summary>
        public dictCharaBuild()
        {
            Records.Clear();
            Records.Add(new recRecordCODE("284001000000", "Площадь"));
            Records.Add(new recRecordCODE("284004000000", "Адрес объекта недвижимости"));
            Records.Add(new recRecordCODE("284008000000", "Контактный адрес правообладателя"));
            Records.Add(new recRecordCODE("284009000000", "Сведения о вещных правах"));
            Records.Add(new recRecordCODE("284010000000", "Сведения о частях объекта недвижимости"));
            Records.Add(new recRecordCODE("284011000000", "Сведения об ограничениях (обременениях) вещных прав"));
            Records.Add(new recRecordCODE("284012000000", "Сведения о кадастровой стоимости"));
            Records.Add(new recRecordCODE("284013000000", "Сведения о кадастровом инженере"));
            Records.Add(new recRecordCODE("284016000000", "Описание местоположения объекта недвижимости на земельном участке"));
            Records.Add(new recRecordCODE("284017000000", "Сведения о назначении"));
            Records.Add(new recRecordCODE("284018000000", "Количество этажей, в том числе подземных этажей"));
            Records.Add(new recRecordCODE("284019000000", "Сведения о материале наружных стен"));
            Records.Add(new recRecordCODE("284021000000", "Сведения о годе ввода в эксплуатацию или годе завершения строительства"));
            Records.Add(new recRecordCODE("284039000000", "Кадастровый номер земельного участка, в пределах которого расположен объект"));
            Records.Add(new recRecordCODE("284045000000", "Сведения о наименовании"));
            Records.Add(new recRecordCODE("284046000000", "Сведения о включении объекта недвижимости в единый государственный реестр объектов культурного наследия"));
            Records.Add(new recRecordCODE("284047000000", "Ранее присвоенный государственный учётный номер"));
            Records.Add(new recRecordCODE("284048000000", "Номер кадастрового квартала"));
        }
    }
    /// <summary>
    /// Оспариваемые в суде характеристики сооружения: те же, что у здания
    /// </summary>
    public class dictCharaConstructioon : dictCharaBuild
    {
    }
    /// <summary>
    /// Оспариваемые в суде характеристики помещения: характеристики здания без тех, что
    /// относятся к зданию в целом (место на участке, этажность, стены, год, номер участка)
    /// </summary>
    public class dictCharaFlat : dictCharaBuild
    {
        public dictCharaFlat()
        {
            // The base constructor has already filled the eighteen building entries. A record is
            // removed when its code occurs inside the space-separated string; since the codes are
            // twelve digits and a match cannot span a space, this removes exactly the five listed,
            // leaving thirteen.
            Records.RemoveAll(r => "284016000000 284018000000 284019000000 284021000000 284039000000".Contains(r.Code));
        }
    }
    /// <summary>
    /// Оспариваемые в суде характеристики объекта незавершённого строительства: характеристики
    /// здания без года ввода в эксплуатацию
    /// </summary>
    public class dictCharaUncomplited : dictCharaBuild
    {
        public dictCharaUncomplited()
        {
            // The base constructor runs first, so the full building list exists; removing the one
            // entry with code "284021000000" leaves seventeen.
            Records.RemoveAll(r => r.Code == "284021000000");
        }
    }
}
