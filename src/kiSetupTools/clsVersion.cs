  /*
   * Exposes the running assembly's version number as a string.
   */
  using System;
  using System.Reflection;

  namespace kiSetupTools
  {
    public class clsVersion
    {
      public static string strVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
    }
  }
