using System;

namespace EVTAVIA
{
    public static partial class ModifiedBLL
    {
        /// <summary>The server's time now.</summary>
        public static DateTime DateInnerer()
        {
            // Local time, not UTC: the result has DateTimeKind.Local and follows the server's time
            // zone.
            return DateTime.Now;
        }
    }
}
