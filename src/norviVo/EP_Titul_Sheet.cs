/*
 * Carries seven string values, each initialised to empty so an unset field reads as blank text
 * rather than null.
 */
namespace norviVo
{
    public class EP_Titul_Sheet
    {
        public string FIO_UTV = "";
        public string FIO_NAME = "";
        public string DATE = "";
        public string DATE_UTV = "";
        public string LIST_ZU = "";
        public string TARGET = "";
        public string YEAR = "";
        }
}
