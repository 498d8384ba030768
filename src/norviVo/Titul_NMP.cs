/*
 * Holds data for a document as plain holders. Titul_NMP keeps strings and dates, plus helpers that
 * turn a date into day, month-name and year text and split long text into two lines. The other
 * classes each create their ListTable grids in the constructor, so callers can add rows straight
 * away. NewZuData_NMP keeps contours in lstZUCONTUR and finds or creates one per KN_ZON value. The
 * date helpers treat DateTime.MinValue as unset and print underscore placeholders for it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;


namespace norviVo
{
    public class Titul_NMP
    {
        public string COUNT_PAGE = "";
        public DateTime Date1;
        public DateTime Date2;
        public DateTime Date3;
        public string REG_NOM = "";
        public string FIO_OKU = "";
        public string ZADACHA = "";
        public string TARGET = "";
        /// <summary>
        /// The constructor does not set DateDog, so it keeps default(DateTime), which equals
        /// DateTime.MinValue, and the date helpers print placeholders for it until it is assigned.
        /// </summary>
        public DateTime DateDog;
        public string FIO_ZAK = "";
        public string FIO_KI = "";
        public string OGRN_KI = "";
        public string FIO_KI_P = "";
        public string NAME_PRED = "";
        public string ATTESTAT = "";
        public string TELEFON = "";
        public string ADRES = "";
        public string SOCR_NAME_PRED = "";
        public string ZAK_FIO = "";
        public string ZAK_NAME = "";
        public string ZAK_CONTRY = "";
        public string ZAK_PFIO = "";
        public string ZAK_DOV = "";
        public string ISP_FIO = "";
        public string ISP_INN = "";
        public string ISP_ADRES = "";
        public string ISP_ATTESTAT = "";
        public string ISP_NAME = "";
        public string ISP_OGRN = "";
        public string ISP_URADRES = "";
        public string ISP_DOV = "";
        public string ISP_KI = "";
        public string ISP_PFIO = "";
        public string ISP_SNILS = "";
        public string ISP_ROS_NUM = "";
        public string ISP_DOG_NUM = "";
        public string ISP_DOG_DATE = "";
        public string ISP_SRO_NAME = "";
        public string ZAK_FIZ_FIO = "";
        public string ZAK_FIZ_SNILS = "";
        public string ZAK_FIZ_INN = "";
        public string ZAK_FIZ_OGRN = "";
        public string ZAK_FIZ_DOC = "";
        public string ZAK_FIZ_ADR = "";
        public string ZAK_MAIL = "";
        public string ZAK_UR_NAME = "";
        public string ZAK_UR_OGRN = "";
        public string ZAK_UR_INN = "";
        public string ZAK_IN_NAME = "";
        public string ZAK_IN_CNTR = "";
        public string TYPE_OBJECT = "";
        
        /// <summary>
        /// Twelve month names indexed 0 to 11 by GetMonthFromDate; the order must follow the
        /// calendar.
        /// </summary>
        public string[] NameMonth = { "января", "февраля", "марта", "апреля", "мая", "июня", "июля", "августа", "сентября", "октября", "ноября", "декабря" };
        /// <summary>
        /// Each helper call overwrites these three fields, and nothing else in this class reads
        /// them.
        /// </summary>
        private int Day;
        private int Month;
        private int Year;

        /// <summary>
        /// The three working dates start at today's date; DateDog does not.
        /// </summary>
        public Titul_NMP()
        {
            Date1 = DateTime.Today;
            Date2 = DateTime.Today;
            Date3 = DateTime.Today;
        }
        /// <summary>
        /// Returns the day of the month without a leading zero, for example 5 for the fifth, or two
        /// underscores for DateTime.MinValue.
        /// </summary>
        public string GetDayFromDate(DateTime aDateTime)
        {
            if (aDateTime == DateTime.MinValue) return "__";
                else
                {
                    Day = aDateTime.Day;
                    return Convert.ToString(Day);
                }
           
        }

           /// <summary>
           /// Returns the year number as text, or four underscores for DateTime.MinValue.
           /// </summary>
           public string GetYearFromDate(DateTime aDateTime)
        {
            if (aDateTime == DateTime.MinValue) return "____";
                else
                {
                    Year = aDateTime.Year;
                    return Convert.ToString(Year);
                }
           
        }

        /// <summary>
        /// Returns the month name, or eight underscores for DateTime.MinValue. Month runs from 1 to
        /// 12, so subtracting 1 gives the array index: March gives 3, then index 2, then "марта".
        /// </summary>
        public string GetMonthFromDate(DateTime aDateTime)
        {
            if (aDateTime == DateTime.MinValue) return "________";
            else 
                {
                    Month =   aDateTime.Month;
                    return NameMonth[Month - 1];
                }
            
        }

        /// <summary>
        /// Returns the longest leading part of the text that is narrower than the underscore line,
        /// with both measured in bold Times New Roman 11 pt. This is the first line of a text that
        /// GetPart2FromText continues. Characters are dropped from the end one at a time until the
        /// width falls below the line, and empty input becomes "-".
        /// </summary>
        public string GetPart1FromText(string _text)
        {
            string s1;
            string s2 = "__________________________________________________________________________________________";
            Font f1 = new Font("Times New Roman", 11, FontStyle.Bold);
            Font f2 = new Font("Times New Roman", 11, FontStyle.Bold);
            Size s0;
            Size s3;
            s0 = TextRenderer.MeasureText(s2, f1);
            s1 = _text;
            s3= TextRenderer.MeasureText(s1, f2);
            // Equal width counts as too wide here, unlike GetTextL in F_1_1, where equal width
            // fits.
            while (s3.Width>=s0.Width)
                {
                    s1 = s1.Substring(0, s1.Length-1);
                    s3 = TextRenderer.MeasureText(s1, f2);
                }
            // The placeholder replaces empty input only.
            if (_text == "") s1="-";
            return s1;
        }

        /// <summary>
        /// Returns what remains after the part GetPart1FromText keeps, so for non-empty text the
        /// two parts together give the original. Example: if the first 80 of 100 characters fit,
        /// this returns the last 20. Text that fits whole yields an empty string. Empty input also
        /// yields an empty string, because the "-" placeholder is longer than the input and the
        /// else branch is taken.
        /// </summary>
        public string GetPart2FromText(string _text)
        {
            string s = "";
            // GetPart1FromText is called again on the next line, so the measuring runs twice.
            if (_text.Length >= GetPart1FromText(_text).Length)
                {
                    s= _text.Substring(GetPart1FromText(_text).Length);
                }
                else
            {s = "";}

            return s;
        }
    }

    public class Header_NMP
    {
        public ListTable HeaderList;
        public string N_Page = "";
        public string NameObj = "";

        public Header_NMP()
        {
            // Three-column grid; the page number and object name sit beside it as plain strings.
            this.HeaderList = new ListTable(3);   
        }

    }

    public class InputData_NMP
    {
        public ListTable DocList8;
        public ListTable DocList;
        public ListTable GeoList;
        public ListTable GeoList8;
        public DateTime GeoDate;
        public ListTable IzmList;
        public ListTable BuildList;
        public ListTable FlatList;
        public ListTable ParkList;
        public ListTable ComplexList;
        public ListTable PartList;
        public string N_Page = "";
        public string Sys_Coor = "";
        public string NameObj = "";

        public InputData_NMP()
        {
            // Column counts are fixed here, and AddRow throws when given more values than a table
            // has columns.
            this.DocList8 = new ListTable(6);
            this.DocList = new ListTable(3);
            this.GeoList = new ListTable(8);
            this.GeoList8 = new ListTable(9);
            this.IzmList = new ListTable(4);
            this.BuildList = new ListTable(3);
            this.PartList = new ListTable(3);
            this.FlatList = new ListTable(2);
            this.ParkList = new ListTable(2);
            this.ComplexList = new ListTable(3);
            // GeoDate starts at DateTime.MinValue, so a date helper given it prints placeholders
            // until it is set.
            this.GeoDate = DateTime.MinValue;

        }

    }

    public class CalcData_NMP
    {
        public ListTable MetodList;
        public ListTable TochList;
        public ListTable TochPartList;
        public ListTable TochSQList;
        public ListTable TochSQPartList;
        public ListTable RIList;
        public string N_Page = "";
        public string ED = "";
        public string Adres = "";
        public string P = "";
        public string D = "";
        public string NAMEOBJ = "";
        public string OTHER = "";
        public string MIN = "";
        public string MAX = "";

        public CalcData_NMP()
        {
            // Each grid is created with its column count, so callers can add rows straight away.
            this.MetodList = new ListTable(3);
            this.TochList = new ListTable(3);
            this.TochPartList = new ListTable(4);
            this.TochSQList = new ListTable(4);
            this.TochSQPartList = new ListTable(5);
            this.RIList = new ListTable(2);
        }

    }

    /// <summary>
    /// Describes one record with many ListTable grids, three string dictionaries and a list of
    /// CZU_NMP entries.
    /// </summary>
    public class ZU_NMP
    {
        public ListTable BuildingList;
        public ListTable SubjectList;
        public ListTable PointList;
        public ListTable PointListM6;
        public ListTable PointList9;
        public ListTable PointList11;
        public ListTable PointListP9;
        public ListTable PointListP11;
        public ListTable PointListU;
        public ListTable PointList6;
        public ListTable PointList8;
        public ListTable GrList;
        public ListTable GrListU;
        public ListTable PartZuList;
        public ListTable PartZuList6;
        public ListTable PartZuList8;
        public ListTable PartZuListp;
        public ListTable SmegZuList;
        public ListTable PointListC;
        public ListTable RealList;
        public Dictionary<string, string> har1 = new Dictionary<string, string>();
        public Dictionary<string, string> har2 = new Dictionary<string, string>();
        public Dictionary<string, string> har3 = new Dictionary<string, string>();


        public List<CZU_NMP> lstCZU;
       

        /// <summary>
        /// These four default to "-", unlike the empty defaults below them.
        /// </summary>
        public string KNUS1 = "-";
        public string KNUS2 = "-";
        public string KNUS3 = "-";
        public string KNREAL = "-";
        public string KN = "";
        public string KN_ZON= "";
        public string KN_SK = "";
        public string Adres = "";
        public string Place = "";
        public string OtherPlace = "";
        public string Kat = "";
        public string RI = "";
        public string SQ = "";
        public string Size = "";
        public string N_ON = "";
        public string ZU_DOP = "";
        public string ZU_SMEG = "";
        public string ZU_ISX = "";
        public string ZU_FORMULA = "";
        public string KN_IN = "";
        public string Other = "";
        public string MinDown = "";
        public string MaxUp = "";
        /// <summary>
        /// Starts true; nothing in this class changes it.
        /// </summary>
        public bool firstContour = true;


        public ZU_NMP()
        {
            this.BuildingList = new ListTable(1);
            this.SubjectList = new ListTable(3);
            this.PointList = new ListTable(5);
            this.PointList9 = new ListTable(9);
            this.PointList11 = new ListTable(11);
            this.PointListP9 = new ListTable(9);
            this.PointListP11 = new ListTable(11);
            this.PointListU = new ListTable(7);
            this.PointList6 = new ListTable(6);
            this.PointListM6 = new ListTable(6);
            this.PointList8 = new ListTable(8);
            this.GrList = new ListTable(4);
            this.GrListU = new ListTable(5);
            this.PartZuList = new ListTable(5);
            this.PartZuList6 = new ListTable(6);
            this.PartZuList8 = new ListTable(8);
            this.PartZuListp = new ListTable(4);
            // lstCZU starts empty, and each entry added is a CZU_NMP with its own grids.
            this.lstCZU = new List<CZU_NMP>();
            this.SmegZuList = new ListTable(3);
            this.PointListC = new ListTable(6);
            this.RealList = new ListTable(5);


        }

    }

    /// <summary>
    /// KN, KN_ZON and KN_SK default to "-" here, while ZU_NMP defaults the same names to empty
    /// strings.
    /// </summary>
    public class CZU_NMP
    {
        public string KN = "-";
        public string KN_ZON = "-";
        public string KN_SK = "-";
        public ListTable GrPartList;
        public ListTable GrPartList6;
        public ListTable PointList;
        public ListTable PointListU;
        public ListTable PointListU8;
        public ListTable PointList6;
        public ListTable PointList8;
        public ListTable PointList_2_1_1;
        public ListTable PointList_2_1_2;
        public ListTable PointList_2_2;
        public ListTable PointList_2_3;

        public CZU_NMP()
        { 
            
            this.GrPartList = new ListTable(5);
            this.GrPartList6 = new ListTable(6);
            this.PointList = new ListTable(5);
            this.PointListU = new ListTable(7);
            this.PointListU8 = new ListTable(8);
            this.PointList6 = new ListTable(6);
            this.PointList8 = new ListTable(8);
            this.PointList_2_1_1 = new ListTable(3);
            this.PointList_2_1_2 = new ListTable(3);
            this.PointList_2_2 = new ListTable(4);
            this.PointList_2_3 = new ListTable(4);

        }

    }
    public class NewZuData_NMP
    {
        public List<ZU_NMP> lstZUCONTUR;
        public List<ZU_NMP> lstZU;
        public List<ZU_NMP> lstAZU;
        public List<ZU_NMP> lstUZU;
        public ListTable ZUList;
        public ListTable ZUListOLD;
        public ListTable ZUOther;
        public string N_Page = "";
        

        public NewZuData_NMP()
        {
            // All four contour lists start empty; only lstZUCONTUR is filled by the methods below.
            this.lstZUCONTUR = new List<ZU_NMP>();
            this.lstZU = new List<ZU_NMP>();
            this.lstAZU = new List<ZU_NMP>();
            this.lstUZU = new List<ZU_NMP>();
            this.ZUList = new ListTable(5);
            this.ZUListOLD = new ListTable(4);
            this.ZUOther = new ListTable(1);
        }

        /// <summary>
        /// Finds the contour in lstZUCONTUR whose KN_ZON equals numzone, or creates, registers and
        /// returns a new one, so repeated calls with the same value return the same object. The
        /// scan does not stop at a match, so if the list holds duplicates the last one wins.
        /// </summary>
        public ZU_NMP GetContourZU(string numzone)
        {
            
            ZU_NMP tmp = null;
            foreach(var T in lstZUCONTUR){
                // The string comparison is ordinal. An empty numzone also matches any listed
                // contour whose KN_ZON kept its empty default.
                if (numzone == T.KN_ZON){
                    tmp = T;
                }
            }
            if (tmp == null)
            {
                tmp = new ZU_NMP();
                tmp.KN_ZON = numzone;
                // A new contour gets one placeholder row of nine "-" cells in PointListP9,
                // matching that table's nine columns, so the table never starts empty.
                tmp.PointListP9.AddRow(new String[9] { "-", "-", "-", "-", "-", "-", "-", "-", "-" });
                lstZUCONTUR.Add(tmp);
                
            }
           

            return tmp;
        }



        /// <summary>
        /// Same steps and result as GetContourZU, including the placeholder row and the
        /// registration in lstZUCONTUR.
        /// </summary>
        public ZU_NMP GetContourZUNew(string numzone)
        {

            ZU_NMP tmp = null;
            foreach (var T in lstZUCONTUR)
            {
                if (numzone == T.KN_ZON)
                {
                    tmp = T;
                }
            }
            if (tmp == null)
            {
                tmp = new ZU_NMP();
                tmp.KN_ZON = numzone;
                tmp.PointListP9.AddRow(new String[9] { "-", "-", "-", "-", "-", "-", "-", "-", "-" });
                lstZUCONTUR.Add(tmp);

            }


            return tmp;
        }

    }

    public class ChangeZuData_NMP
    {
        public ListTable PartList;
        public ListTable GrPartList;
        public string N_Page = "";
        public string Part_Zu = "";
        public string Zu = "";
        public string KN = "";
        public string N_ON = "";
        public string Other = "";

        public ChangeZuData_NMP()
        {
            // Both grids have five columns and are ready for AddRow once the object is
            // constructed.
            this.PartList = new ListTable(5);
            this.GrPartList = new ListTable(5);


        }

        

    }

    public class EnableZuData_NMP
    { 
        public ListTable ZuList;
        public string N_Page = "";

        public EnableZuData_NMP()
        {
            // Three-column grid, created empty.
            this.ZuList = new ListTable(3);
        }

    }

}
