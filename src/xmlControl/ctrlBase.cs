/*
 * Reads and writes appSettings entries in the running executable's configuration file. Each call
 * reopens the file, so a value saved by SetSetupValue is seen by the next GetSetupValue, which
 * falls back to the caller's default when the key is absent.
 */
namespace xmlControl
{
    using System.Configuration;

    public class ctrlBase
    {
        public static string GetSetupValue(string _param, string _default)
        {
            string str = _default;
            Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            if (configuration.AppSettings.Settings[_param] != null)
            {
                str = configuration.AppSettings.Settings[_param].Value;
            }
            return str;
        }

        public static void SetSetupValue(string _param, string _value)
        {
            Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            if (configuration.AppSettings.Settings[_param] != null)
            {
                configuration.AppSettings.Settings[_param].Value = _value;
            }
            else
            {
                // A missing key is created rather than skipped, and Save writes only modified
                // sections.
                configuration.AppSettings.Settings.Add(_param, _value);
            }
            configuration.Save(ConfigurationSaveMode.Modified);
        }
    }
}
