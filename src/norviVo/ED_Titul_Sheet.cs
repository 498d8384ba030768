/*
 * Carries seven string values, each initialised to empty so an unset field reads as blank text
 * rather than null.
 */
namespace norviVo
{
    public class ED_Titul_Sheet
    {
        public string FIO_ZAK = "";
        public string FIO_NAME = "";
        public string ADR = "";
        public string LIST_ZU = "";
        public string NOMER = "";
        public string TARGET = "";
        public string YEAR = "";
        }
}
