/*
 * Holds four string values, each empty until assigned.
 */
namespace norviVo
{
    public class Raspiska
    {
        public string FIO_OWNER = "";
        public string KN = "";
        public string FIO_KN = "";
        public string ADR = "";
    }
}
