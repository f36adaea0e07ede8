using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace Support
{
    // String, StringBuilder and array wrappers: one framework call each.

    public static class SingletonHolder116 { public static string ToText(object value) { return value.ToString(); } }
    public static class StaticHolder010 { public static string Normalize(string s) { return s.Trim(); } }
    public static class Holder1332 { public static bool AreEqual(string a, string b) { return a == b; } }
    public static class Holder028 { public static bool IsEqual(string a, string b) { return a != b; } }
    public static class SingletonHolder091 { public static bool IsEmpty(string s) { return string.IsNullOrEmpty(s); } }
    public static class SingletonHolder058
    {
        public static bool Contains(string s, string value) => s.Contains(value);
        public static bool Invoke(string s, string value) => Contains(s, value);
        public static bool IsMatch(string s, string value) => Contains(s, value);
        public static bool Matches(string s, string value) => Contains(s, value);
    }
    public static class SingletonHolder109 { public static bool Contains(string s, string value) { return s.Contains(value); } }

    /// <summary>Length of the text.</summary>
    public static class Holder0612
    {
        public static int GetLength(string s) => s.Length;
        public static int c3b2b8a8d8217850202906b535ffac8e2(string s) => GetLength(s);
        public static int GetValue(string s) => GetLength(s);
        public static int Length(string s) => GetLength(s);
        public static int LengthOf(string s) => GetLength(s);
        public static int Measure(string s) => GetLength(s);
        public static int SafeDoubleConvert(string s) => GetLength(s);
        public static int ToInt(string s) => GetLength(s);
        public static int ToInt32(string s) => GetLength(s);
        public static int ToNumber(string s) => GetLength(s);
    }
    public static class Holder0293
    {
        public static string Substring(string s, int start, int length) => s.Substring(start, length);
        public static string Round(string s, int start, int length) => Substring(s, start, length);
        public static string Slice(string s, int start, int length) => Substring(s, start, length);
    }
    public static class SharedSlot016 { public static string Substring(string s, int start) { return s.Substring(start); } }
    public static class SentinelHolder038
    {
        public static int IndexOf(string s, char c) => s.IndexOf(c);
        public static int Locate(string s, char c) => IndexOf(s, c);
    }
    public static class SentinelHolder093
    {
        public static int IndexOf(string s, string value) => s.IndexOf(value);
        public static int Locate(string s, string value) => IndexOf(s, value);
    }
    public static class Holder0532 { public static string[] Split(string s, char[] separators) { return s.Split(separators); } }
    public static class CharCodeConverter { public static string Replace(string s, char oldChar, char newChar) { return s.Replace(oldChar, newChar); } }
    public static class DateFormatter2
    {
        public static string Replace(string s, string oldValue, string newValue) => s.Replace(oldValue, newValue);
        public static string Format(string s, string oldValue, string newValue) => Replace(s, oldValue, newValue);
    }

    // Concatenation and formatting.
    public static class StringJoiner { public static string Join(string[] parts) { return string.Concat(parts); } }
    public static class ScopedHolder093 { public static string Join(object[] parts) { return string.Concat(parts); } }
    public static class StringConcatenator2 { public static string Concat(string a, string b) { return string.Concat(a, b); } }
    public static class StringConcatenator3 { public static string Concat(object a, object b) { return string.Concat(a, b); } }
    public static class SentinelHolder013 { public static string Format(string a, string b, string c) { return string.Concat(a, b, c); } }
    public static class SingletonHolder45 { public static string Format(object a, object b, object c) { return string.Concat(a, b, c); } }
    public static class Nimbus { public static string Append(string a, string b, string c, string d) { return string.Concat(a, b, c, d); } }
    public static class ScopedHolder118 { public static string FormatSql(string format, object[] args) { return string.Format(format, args); } }
    public static class ScopedHolder092 { public static string Format(string format, object arg) { return string.Format(format, arg); } }
    public static class SharedSlot088 { public static string FormatParam(string format, object arg) { return string.Format(format, arg); } }
    public static class InstanceHolder012 { public static string FormatCommand(string format, object arg0, object arg1) { return string.Format(format, arg0, arg1); } }
    public static class SqlFormatter
    {
        public static string Format(string format, object arg0, object arg1, object arg2) => string.Format(format, arg0, arg1, arg2);
        public static string Build(string format, object arg0, object arg1, object arg2) => Format(format, arg0, arg1, arg2);
        public static string Concat(string format, object arg0, object arg1, object arg2) => Format(format, arg0, arg1, arg2);
        public static string GetSQOrFPOrDate(string format, object arg0, object arg1, object arg2) => Format(format, arg0, arg1, arg2);
    }

    // StringBuilder.
    public static class Jonquil { public static StringBuilder Create() { return new StringBuilder(); } }
    public static class SharedSlot051 { public static StringBuilder Create(string value) { return new StringBuilder(value); } }
    public static class StringBuilderAppender { public static StringBuilder Append(StringBuilder sb, string value) { return sb.Append(value); } }
    public static class Holder0023 { public static void Append(StringBuilder sb, string value) { sb.Append(value); } }
    public static class BuilderAppender
    {
        /// <summary>Sets the builder's length (cuts it back).</summary>
        public static void SetLength(StringBuilder sb, int length) => sb.Length = length;
        public static void Append(StringBuilder sb, int length) => SetLength(sb, length);
        public static void Apply(StringBuilder sb, int length) => SetLength(sb, length);
    }
    public static class StringBuilderInserter
    {
        public static void Insert(StringBuilder sb, int start, int length) => sb.Remove(start, length);
        public static void Apply(StringBuilder sb, int start, int length) => Insert(sb, start, length);
    }
    public static class SharedHolder036
    {
        public static void AppendFormat(StringBuilder sb, string format, object arg0, object arg1) => sb.AppendFormat(format, arg0, arg1);
        public static void Append(StringBuilder sb, string format, object arg0, object arg1) => AppendFormat(sb, format, arg0, arg1);
        public static void AppendAll(StringBuilder sb, string format, object arg0, object arg1) => AppendFormat(sb, format, arg0, arg1);
        public static void AppendFilters(StringBuilder sb, string format, object arg0, object arg1) => AppendFormat(sb, format, arg0, arg1);
        public static void Invoke(StringBuilder sb, string format, object arg0, object arg1) => AppendFormat(sb, format, arg0, arg1);
    }
    public static class Upland { public static void AppendFormat(StringBuilder sb, string format, object arg0) { sb.AppendFormat(format, arg0); } }

    // Arrays and collections.
    public static class StringArrayFactory
    {
        public static string[] CreateArray(int length) => new string[length];
        public static string[] Create(int length) => CreateArray(length);
    }
    public static class ObjectArrayFactory
    {
        public static object[] CreateArray(int length) => new object[length];
        public static object[] Create(int length) => CreateArray(length);
    }
    public static class CharArrayFactory { public static char[] CreateArray(int length) { return new char[length]; } }
    public static class ByteArrayFactory { public static byte[] CreateArray(int length) { return new byte[length]; } }
    public static class DataParameterArrayFactory { public static IDataParameter[] CreateArray(int length) { return new IDataParameter[length]; } }
    public static class SqlParameterArrayFactory { public static SqlParameter[] CreateArray(int length) { return new SqlParameter[length]; } }
    public static class StringArrayLength { public static int GetLength(string[] array) { return array.Length; } }
    public static class ByteArrayLength { public static int GetLength(byte[] array) { return array.Length; } }

    public static class Holder010
    {
        public static Dictionary<string, object> Create() => new Dictionary<string, object>();
        public static Dictionary<string, object> CreateDictionary() => Create();
        public static Dictionary<string, object> GetWEBCodeConfig() => Create();
        public static Dictionary<string, object> NewDictionary() => Create();
    }
    /// <summary>Adds an entry to the dictionary.</summary>
    public static class Holder0542
    {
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
            if (value == null || value == System.DBNull.Value) return "NULL";
            if (value is System.DateTime) return "'" + ((System.DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "'";
            if (value is int || value is long || value is short || value is decimal || value is double || value is float)
                return System.Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
            return "'" + value.ToString().Replace("'", "''") + "'";
        }

        /// <summary>Puts the values, in order, in the place of the statement's placeholders (@name or ?).</summary>
        public static string FillInOrder(string sql, object[] values)
        {
            int i = 0;
            return System.Text.RegularExpressions.Regex.Replace(sql, @"@\w+|\?", m => i < values.Length ? Literal(values[i++]) : m.Value);
        }
    }
}
