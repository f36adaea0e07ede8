using System;

namespace BLL.WebServiceHelper
{
    /// <summary>Reads a cell or other value as text or as a whole number.</summary>
    public static class ValueExtensions
    {
        /// <summary>The value as text; null and DBNull give "".</summary>
        public static string AsString(this object value)
        {
            return Convert.ToString(value);
        }

        /// <summary>The value as a whole number; null and DBNull give 0.</summary>
        public static int AsInt(this object value)
        {
            return Convert.IsDBNull(value) ? 0 : Convert.ToInt32(value);
        }
    }
}
