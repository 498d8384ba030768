/*
 * Holds one static version string shared across the whole program.
 */
namespace xmlMP
{
    public class clsVersion
    {
        public static string strVersion;
        public clsVersion()
        {
        }
    }
}
