using Newtonsoft.Json;

namespace log4net
{
    /// <summary>The project's logging wrapper over log4net.</summary>
    public static partial class LogHelper
    {
        /// <summary>Logs the object, as JSON, at Info level under the given title.</summary>
        public static void WriteInfo(object value, string title)
        {
            ILog log = LogManager.GetLogger(typeof(LogHelper));
            if (log.IsInfoEnabled)
            {
                log.Info(title + " " + JsonConvert.SerializeObject(value));
            }
        }
    }
}
