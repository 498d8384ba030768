/*
 * Holds six string values, each starting empty so unassigned ones read as blank.
 */
namespace norviVo
{
    public class MZ_Izveshenie
    {
        public string FIO_NAME = "";
        public string FIO_NAME_KN = "";
        public string ADR = "";
        public string DOLGNOST = "";
        public string FIO_ISP = "";
        public string DATE = "";
        }
}
