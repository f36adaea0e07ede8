using System;

namespace EVTAVIA
{
    public static partial class ConvertTime
    {
        /// <summary>The time as the tables keep it (Constant.DATETIME_FORMAT); what names the use.</summary>
        public static string DateTimeDeal(ref DateTime time, string what)
        {
            return time.ToString(Constant.DATETIME_FORMAT);
        }
    }
}
