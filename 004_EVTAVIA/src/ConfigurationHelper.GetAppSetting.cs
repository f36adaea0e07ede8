using System.Configuration;

namespace EVTAVIA
{
    public static partial class ConfigurationHelper
    {
        public static string GetAppSetting(string key)
        {
            // Returns null when the key is absent from appSettings. Callers must handle null
            // before using the value.
            return ConfigurationManager.AppSettings[key];
        }
    }
}
