/*
 * Exposes the running assembly's version as text, read once when the class is first used.
 */
using System;
using System.Reflection;

namespace norviVo
{
    public class clsVersion
    {
        public static string strVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
    }
 }
