/*
 * Holds four string values, each empty until assigned.
 */
namespace norviVo
{
    public class MZ_Zapiska_Sheet
    {
        public string DOGOVOR = "";
        public string CZU = "";
        public string OMC = "";
        public string LIST_DOC = "";
        }
}
