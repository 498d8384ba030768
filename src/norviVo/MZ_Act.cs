/*
 * Holds five string values, all empty until a caller assigns them.
 */
namespace norviVo
{
    public class MZ_Act
    {
        public string KN = "";
        public string FIO_NAME = "";
        public string DOLGNOST = "";
        public string FIO_ISP = "";
        public string DATE = "";
        }
}
