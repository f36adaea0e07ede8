using System;
using System.Text;

namespace DBUtility.WEBEditionName.DataAccessHelpers
{
    // Text and StringBuilder calls of the edition classes.

    public static class StringBuilderFactory { public static StringBuilder Create() { return new StringBuilder(); } }
    public static class StringBuilderAppender { public static StringBuilder Append(StringBuilder sb, object value) { return sb.Append(value); } }
    public static class StringBuilderInserter { public static void Insert(StringBuilder sb, int start, int length) { sb.Remove(start, length); } }
    public static class FormatAppender { public static StringBuilder AppendFormat(StringBuilder sb, string format, object arg0) { return sb.AppendFormat(format, arg0); } }
    public static class PairFormatAppender { public static StringBuilder AppendFormat(StringBuilder sb, string format, object arg0, object arg1) { return sb.AppendFormat(format, arg0, arg1); } }
    public static class SharedHolder036 { public static StringBuilder AppendFormat(StringBuilder sb, string format, object arg0, object arg1) { return sb.AppendFormat(format, arg0, arg1); } }
    public static class SingletonHolder116 { public static string ToText(object value) { return value.ToString(); } }
    public static class TextConverter { public static string ToText(object value) { return value == null ? null : value.ToString(); } }
    public static class SingletonHolder108 { public static int GetLength(StringBuilder sb) { return sb.Length; } }
    public static class StringArrayLength { public static int GetLength(string[] values) { return values.Length; } }

    public static class TextFormatter { public static string Format(object a, object b, object c) { return string.Concat(a, b, c); } }
    public static class SingletonHolder45 { public static string Format(object a, object b, object c) { return string.Concat(a, b, c); } }
    public static class SqlClauseBuilder { public static string Append(object a, object b, object c, object d) { return string.Concat(a, b, c, d); } }
    public static class StringConcatenator3 { public static string Concat(object a, object b) { return string.Concat(a, b); } }
    public static class StringJoiner { public static string Join(string[] parts) { return string.Concat(parts); } }
    public static class ScopedHolder093 { public static string Join(object[] parts) { return string.Concat(parts); } }
    public static class SharedSlot088 { public static string FormatParam(string format, object arg0) { return string.Format(format, arg0); } }
    public static class InstanceHolder012 { public static string FormatCommand(string format, object arg0, object arg1) { return string.Format(format, arg0, arg1); } }
    public static class ScopedHolder092 { public static string Format(string format, object arg0) { return string.Format(format, arg0); } }
    public static class ScopedHolder118 { public static string FormatSql(string format, object[] args) { return string.Format(format, args); } }

    public static class SqlFormatter
    {
        public static string Format(string format, object arg0, object arg1, object arg2) { return string.Format(format, arg0, arg1, arg2); }
        public static string FormatSql(string format, object[] args) { return string.Format(format, args); }
    }

    public static class StringEquality { public static bool AreEqual(string a, string b) { return string.Equals(a, b); } }
    public static class TextChecks { public static bool IsEmpty(string value) { return string.IsNullOrEmpty(value); } }
    public static class SingletonHolder058 { public static bool Contains(string text, string value) { return text.Contains(value); } }
    public static class StaticHolder010 { public static string Normalize(string value) { return value.Trim(); } }
    public static class StringSplitter { public static string[] Split(string text, char[] separators) { return text.Split(separators); } }
    public static class StringSlicer { public static string Slice(string text, int length) { return text.Substring(0, length); } }
    public static class StringTrimmer { public static string Remove(string text, int start, int count) { return text.Remove(start, count); } }
    public static class Holder0293
    {
        public static string Substring(string text, int start, int length) { return text.Substring(start, length); }
        public static string Extract(string text, int start, int length) { return text.Substring(start, length); }
    }
    public static class SentinelHolder038
    {
        public static int IndexOf(string text, char value) { return text.IndexOf(value); }
        public static int Find(string text, char value) { return text.IndexOf(value); }
    }
    public static class SentinelHolder093 { public static int Find(string text, string value) { return text.IndexOf(value); } }

    public static class StringArrayFactory
    {
        public static string[] CreateArray(int length) { return new string[length]; }
        public static string[] Create(int length) { return new string[length]; }
    }
    public static class ObjectArrayFactory
    {
        public static object[] CreateArray(int length) { return new object[length]; }
        public static object[] Create(int length) { return new object[length]; }
    }
    public static class CharArrayFactory
    {
        public static char[] CreateArray(int length) { return new char[length]; }
        public static char[] Create(int length) { return new char[length]; }
    }

    public static class IntParser { public static int Parse(string text) { return int.Parse(text); } }
    public static class InstanceHolder50 { public static int ParseInt(string text) { return int.Parse(text); } }
    public static class Int32Unboxer { public static int ToInt32(object value) { return (int)value; } }
    public static class SingletonHolder100
    {
        public static string Format(ref int value) { return value.ToString(); }
        public static string IntToString(ref int value) { return Support.SingletonHolder100.IntToString(ref value); }
    }
    public static class Holder0952
    {
        public static string Format(ref double value) { return Support.Holder0952.Format(ref value); }
        public static string ToText(ref double value) { return Support.Holder0952.ToText(ref value); }
    }
    public static class ValueText { public static string ToText(object value) { return value.ToString(); } }
    public static class TextNormalizer { public static string Normalize(string value) { return value.Trim(); } }
    public static class Holder1163 { public static int ToInt(object value) { return Convert.ToInt32(value); } }
    public static class Holder0612 { public static int ToInt(string value) { return value.Length; } }
    public static class Holder028 { public static bool IsEqual(string a, string b) { return a != b; } }
}
