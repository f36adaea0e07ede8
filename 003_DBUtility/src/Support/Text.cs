using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace Support
{
    // String, StringBuilder and array wrappers: one framework call each.

    public static class SingletonHolder116 { public static string ToText(object value) { return value.ToString(); } }
    /// <summary>
    /// string.Concat treats a null argument as an empty string, so Concat(null, 5) gives "5".
    /// </summary>
    public static class StringConcatenator3 { public static string Concat(object a, object b) { return string.Concat(a, b); } }
    /// <summary>
    /// Despite the name, no format string is involved: the three values are joined as they are, and
    /// nulls become empty.
    /// </summary>
    public static class SingletonHolder45 { public static string Format(object a, object b, object c) { return string.Concat(a, b, c); } }
    /// <summary>
    /// string.Format throws FormatException if the format refers to any index above {0}.
    /// </summary>
    public static class ScopedHolder092 { public static string Format(string format, object arg) { return string.Format(format, arg); } }
    public static class SharedSlot088 { public static string FormatParam(string format, object arg) { return string.Format(format, arg); } }
    public static class InstanceHolder012 { public static string FormatCommand(string format, object arg0, object arg1) { return string.Format(format, arg0, arg1); } }
    public static class SqlFormatter
    {
        public static string Format(string format, object arg0, object arg1, object arg2) => string.Format(format, arg0, arg1, arg2);
        public static string Build(string format, object arg0, object arg1, object arg2) => string.Format(format, arg0, arg1, arg2);
        public static string Concat(string format, object arg0, object arg1, object arg2) => string.Format(format, arg0, arg1, arg2);
        public static string GetSQOrFPOrDate(string format, object arg0, object arg1, object arg2) => string.Format(format, arg0, arg1, arg2);
    }
    public static class SharedHolder036
    {
        /// <summary>
        /// The other members all route through AppendFormat, so a change here reaches every alias.
        /// </summary>
        public static void AppendFormat(StringBuilder sb, string format, object arg0, object arg1) => sb.AppendFormat(format, arg0, arg1);
        public static void Append(StringBuilder sb, string format, object arg0, object arg1) => AppendFormat(sb, format, arg0, arg1);
        public static void AppendAll(StringBuilder sb, string format, object arg0, object arg1) => AppendFormat(sb, format, arg0, arg1);
        public static void AppendFilters(StringBuilder sb, string format, object arg0, object arg1) => AppendFormat(sb, format, arg0, arg1);
        public static void Invoke(StringBuilder sb, string format, object arg0, object arg1) => AppendFormat(sb, format, arg0, arg1);
    }
    public static class Upland { public static void AppendFormat(StringBuilder sb, string format, object arg0) { sb.AppendFormat(format, arg0); } }
    /// <summary>Adds an entry to the dictionary.</summary>
    public static class Holder0542
    {
        /// <summary>
        /// Dictionary.Add throws ArgumentException on a key that is already present and
        /// ArgumentNullException on a null key; every alias below shares this.
        /// </summary>
        public static void Add(Dictionary<string, object> d, string key, object value) => d.Add(key, value);
        public static void AddDicByList(Dictionary<string, object> d, string key, object value) => Add(d, key, value);
        public static void AddEntry(Dictionary<string, object> d, string key, object value) => Add(d, key, value);
        public static void AddParameter(Dictionary<string, object> d, string key, object value) => Add(d, key, value);
        public static void Put(Dictionary<string, object> d, string key, object value) => Add(d, key, value);
        public static void Set(Dictionary<string, object> d, string key, object value) => Add(d, key, value);
        public static void SetValue(Dictionary<string, object> d, string key, object value) => Add(d, key, value);
    }
    public static class InstanceHolder093 { public static void Add<T>(List<T> list, T item) { list.Add(item); } }
    public static class SingletonHolder46 { public static void Add<T>(List<T> list, T item) { list.Add(item); } }

    /// <summary>Values written into a statement as SQL literals (strings quoted, quotes doubled).</summary>
    public static class SqlValues
    {
        public static string Literal(object value)
        {
            // Both null and DBNull become the bare keyword NULL, without quotes.
            if (value == null || value == System.DBNull.Value) return "NULL";
            // Invariant culture and a fixed pattern with milliseconds keep the literal independent
            // of the thread's culture settings.
            if (value is System.DateTime) return "'" + ((System.DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "'";
            // Numbers stay unquoted, and invariant culture always writes '.' as the decimal
            // separator, so 1.5 gives 1.5, not 1,5. Types not listed here, such as bool or byte,
            // fall through to the quoted form.
            if (value is int || value is long || value is short || value is decimal || value is double || value is float)
                return System.Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
            // Each single quote is doubled inside the quotes, so it's becomes 'it''s'.
            return "'" + value.ToString().Replace("'", "''") + "'";
        }

        /// <summary>Puts the values, in order, in the place of the statement's placeholders (@name or ?).</summary>
        public static string FillInOrder(string sql, object[] values)
        {
            // The counter is captured by the lambda and moves on one value per placeholder match.
            // Placeholders past the end of values are left as written, and extra values are
            // ignored. For example, "a=@x AND b=?" with {1, "q"} gives "a=1 AND b='q'".
            int i = 0;
            return System.Text.RegularExpressions.Regex.Replace(sql, @"@\w+|\?", m => i < values.Length ? Literal(values[i++]) : m.Value);
        }
    }
}
