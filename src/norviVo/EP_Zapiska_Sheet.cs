/*
 * Carries nine string values, all starting empty so unassigned ones read as blank text. The field
 * set matches PTZ_Zapiska_Sheet field for field.
 */
namespace norviVo
{
    public class EP_Zapiska_Sheet
    {
        public string KOL_VAR = "";
        public string LIST_ISP_FORM_ZU = "";
        public string LIST_PRAV = "";
        public string LIST_PRAV_OWNER = "";
        public string LIST_ZU_ISX = "";
        public string TARGET = "";
        public string LIST_ZU_OBREM = "";
        public string LIST_ZU_SQ = "";
        public string LIST_ZU_VID_ISP = "";
        
    }
}
