/*
 * Holds five string values, all empty until a caller assigns them.
 */
namespace norviVo
{
    public class MZ_Sys_Coor
    {
        public string KN = "";
        public string SYS_COOR = "";
        public string DOLGNOST="";
        public string FIO_ISP = "";
        public string DATE = "";
        }
}
