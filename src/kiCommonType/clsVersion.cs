/*
 * Version of the assembly containing this class, as a string read once when the type is
 * initialized.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using alvaVel;
namespace kiCommonType
{
  public class clsVersion
  {
    public static string strVersion=Assembly.GetExecutingAssembly().GetName().Version.ToString();
  }
}
