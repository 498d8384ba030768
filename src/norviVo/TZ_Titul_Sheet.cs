/*
 * Holds eight blank-initialised strings: the same seven as ED_Titul_Sheet plus N_GFD.
 */
namespace norviVo
{
    public class TZ_Titul_Sheet
    {
        public string FIO_ZAK = "";
        public string FIO_NAME = "";
        public string ADR = "";
        public string LIST_ZU = "";
        public string NOMER = "";
        public string TARGET = "";
        public string YEAR = "";
        public string N_GFD = "";
        }
}
