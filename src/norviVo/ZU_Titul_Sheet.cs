/*
 * Holds nine string values, each starting empty so unassigned ones read as blank text rather than
 * null.
 */
namespace norviVo
{
    public class ZU_Titul_Sheet
    {
        public string FIO_ISP = "";
        public string FIO_ZAK = "";
        public string FIO_NAME = "";
        public string GFD = "";
        public string KPT = "";
        public string SYS_COOR = "";
        public string ADR = "";
        public string DATE = "";
        public string PRAV_DOC = "";

    }
}
