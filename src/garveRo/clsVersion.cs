/*
 * Exposes the executing assembly's version number as a static string.
 */
using System;

namespace garveRo
{
    public class clsVersion
    {
        public static string strVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
    }
}
