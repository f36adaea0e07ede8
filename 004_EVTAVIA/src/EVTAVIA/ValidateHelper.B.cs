using System;
using System.Configuration;
using System.Globalization;
using Model;

namespace EVTAVIA
{
    public static partial class ValidateHelper
    {
        /// <summary>
        /// The expiry check: Result.Success while today is on or before the date in appSettings
        /// "LimitTime" (yyyy-MM-dd); a missing or unreadable date, or a date passed, gives Result.OverDue.
        /// </summary>
        public static int CheckLimitTime()
        {
            DateTime limit;
            if (!DateTime.TryParseExact(ConfigurationManager.AppSettings["LimitTime"], "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out limit))
            {
                return (int)Result.OverDue;
            }
            return DateTime.Today <= limit ? (int)Result.Success : (int)Result.OverDue;
        }
    }
}
