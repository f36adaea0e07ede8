using System;
using System.Text;

namespace DBUtility
{
    public static partial class DbOperation
    {
        /// <summary>The statement with its "?" markers filled, in order, by the values as SQL literals.</summary>
        public static string BuildSql(string sql, params object[] values)
        {
            StringBuilder text = new StringBuilder();
            int next = 0;
            foreach (char c in sql)
            {
                if (c != '?' || next >= values.Length) { text.Append(c); continue; }
                object v = values[next++];
                // Numbers are written with the invariant culture, so a decimal point is never a
                // comma. Strings and DateTime values are quoted, with single quotes doubled. A
                // DateTime takes the current culture's format.
                text.Append(v == null || v == DBNull.Value ? "NULL" : v is string || v is DateTime ? "'" + Convert.ToString(v).Replace("'", "''") + "'" : Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture));
            }
            return text.ToString();
        }
    }
}
