using System.Configuration;

namespace QUAVERO.Utils
{
    /// <summary>
    /// 读写程序配置文件（QUAVERO.exe.config）的 appSettings
    /// </summary>
    public class CONFIG
    {
        /// <summary>
        /// Read from the file each time, so a value UpdateAppConfig saved reads back at once. Not through
        /// ConfigurationManager.AppSettings: under Mono, in a test AppDomain, the first System.Web
        /// HttpUtility call switches that to the web configuration, which holds none of these keys.
        /// </summary>
        public static string GetAppConfig(string key)
        {
            return OpenConfig().AppSettings.Settings[key]?.Value;
        }

        public static void UpdateAppConfig(string key, string value)
        {
            Configuration config = OpenConfig();
            if (config.AppSettings.Settings[key] == null)
            {
                config.AppSettings.Settings.Add(key, value);
            }
            else
            {
                config.AppSettings.Settings[key].Value = value;
            }
            config.Save(ConfigurationSaveMode.Modified);
        }

        private static Configuration OpenConfig()
        {
            return ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
        }
    }
}
