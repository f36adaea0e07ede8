using System;
using System.Text;

namespace DBUtility.WEBEditionName.DataAccessHelpers
{
    public static class StringBuilderAppender { public static StringBuilder Append(StringBuilder sb, object value) { return sb.Append(value); } }
    public static class FormatAppender { public static StringBuilder AppendFormat(StringBuilder sb, string format, object arg0) { return sb.AppendFormat(format, arg0); } }
    public static class PairFormatAppender { public static StringBuilder AppendFormat(StringBuilder sb, string format, object arg0, object arg1) { return sb.AppendFormat(format, arg0, arg1); } }
    public static class SharedHolder036 { public static StringBuilder AppendFormat(StringBuilder sb, string format, object arg0, object arg1) { return sb.AppendFormat(format, arg0, arg1); } }
    /// <summary>
    /// Throws on null, unlike TextConverter below, which gives null.
    /// </summary>
    public static class SingletonHolder116 { public static string ToText(object value) { return value.ToString(); } }
    public static class TextConverter { public static string ToText(object value) { return value == null ? null : value.ToString(); } }

    /// <summary>
    /// string.Concat reads null parts as empty text, so these never throw on null.
    /// </summary>
    public static class TextFormatter { public static string Format(object a, object b, object c) { return string.Concat(a, b, c); } }
    public static class SingletonHolder45 { public static string Format(object a, object b, object c) { return string.Concat(a, b, c); } }
    /// <summary>
    /// The parts are joined with no separator, so callers must supply any spaces the SQL needs.
    /// </summary>
    public static class SqlClauseBuilder { public static string Append(object a, object b, object c, object d) { return string.Concat(a, b, c, d); } }
    public static class StringConcatenator3 { public static string Concat(object a, object b) { return string.Concat(a, b); } }
    /// <summary>
    /// Throws FormatException when the format names an index above {0}.
    /// </summary>
    public static class SharedSlot088 { public static string FormatParam(string format, object arg0) { return string.Format(format, arg0); } }
    public static class InstanceHolder012 { public static string FormatCommand(string format, object arg0, object arg1) { return string.Format(format, arg0, arg1); } }
    public static class ScopedHolder092 { public static string Format(string format, object arg0) { return string.Format(format, arg0); } }

    public static class SqlFormatter
    {
        public static string Format(string format, object arg0, object arg1, object arg2) { return string.Format(format, arg0, arg1, arg2); }
    }

    public static class StringEquality { }
    public static class TextChecks { }
    public static class SingletonHolder100
    {
        /// <summary>
        /// The digits follow the current culture; the value is only read.
        /// </summary>
        public static string Format(ref int value) { return value.ToString(); }
        public static string IntToString(ref int value) { return Support.SingletonHolder100.IntToString(ref value); }
    }
    public static class Holder0952
    {
        public static string Format(ref double value) { return Support.Holder0952.Format(ref value); }
        public static string ToText(ref double value) { return Support.Holder0952.ToText(ref value); }
    }
}
