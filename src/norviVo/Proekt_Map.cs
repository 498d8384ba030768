/*
 * Holds seven string values, each starting empty so unassigned ones read as blank text.
 */
namespace norviVo
{
    public class Proekt_Map
    {
        public string NAME_PROEKT = "";
        public string NAME_CAPTION = "";
        public string TYPE_CAPTION = "";
        public string ZAKAZCHIK = "";
        public string LIST_USL_OBOZNACH = "";
        public string NAME_ORG = "";
        public string SCALE = "";
        
    }
}
