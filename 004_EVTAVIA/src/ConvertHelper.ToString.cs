using System;

namespace EVTAVIA
{
    public static partial class ConvertHelper
    {
        /// <summary>The value as text; null and DBNull give "".</summary>
        public static string ToString(object value)
        {
            return value == null || value is DBNull ? "" : value.ToString().Trim();
        }
    }
}
