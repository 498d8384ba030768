/*
 * Reads the executing assembly's version once, at type initialization, as a string.
 */
using System;
using System.Reflection;

namespace ellaLix
{
    public class clsVersion
    {
        public static string strVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
        public clsVersion()
        {
        }
    }
}
