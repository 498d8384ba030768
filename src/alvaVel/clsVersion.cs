using System;
using System.Reflection;

namespace alvaVel
{
    public class clsVersion
    {
        /// <summary>
        /// Version of the assembly the controls are compiled into.
        /// </summary>
        public static string strVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
    }
}
