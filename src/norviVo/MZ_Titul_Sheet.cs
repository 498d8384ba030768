/*
 * Holds six string values, each starting empty so unassigned ones read as blank.
 */
namespace norviVo
{
    public class MZ_Titul_Sheet
    {
        public string NOMER = "";
        public string N_GFD = "";
        public string YEAR = "";
        public string FIO_NAME = "";
        public string LIST_ZU = "";
        public string DATE = "";
        
    }
}
