/*
 * Holds two public string fields, N_Page and Text, which start as empty strings, not null.
 */
namespace norviVo
{
    public class Reliz_NMP
    {
        public string N_Page = "";
        public string Text = "";
    }
}
