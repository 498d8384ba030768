/*
 * Reads GraphicUseMod from the executable's configuration. The result is true only when the
 * setting exists and equals "MI" exactly, including case.
 */
using System.Configuration;

namespace allCommonTypeObmen
{
  public class actMI
  {
    public static bool CheckMapInfo()
    {
      bool prMI = false;
      Configuration curConfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
      if(curConfig.AppSettings.Settings["GraphicUseMod"]!=null)
        prMI = curConfig.AppSettings.Settings["GraphicUseMod"].Value=="MI";
      return prMI;
    }
  }

}
