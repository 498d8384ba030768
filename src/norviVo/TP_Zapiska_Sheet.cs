/*
 * Holds four string values, each empty until assigned.
 */
namespace norviVo
{
    public class TP_Zapiska_Sheet
    {
        public string DOGOVOR = "";
        public string DATE_TZ = "";
        public string OMC = "";
        public string LIST_N_DATE = "";
        
    }
}
