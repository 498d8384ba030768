/*
 * Holds one public field, N_Page, which starts as an empty string rather than null.
 */
namespace norviVo
{
    public class GeoBuildingPlan_NMP
    {
        public string N_Page = "";
    }
}
