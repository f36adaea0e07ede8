using System;

namespace Support
{
    public static class Holder1153
    {
        public static double ToDouble(object value) => Convert.ToDouble(value);
        public static double Invoke(object value) => Convert.ToDouble(value);
    }
    public static class Holder0952
    {
        /// <summary>
        /// The current culture picks the decimal mark, so 1.5 becomes "1,5" where that mark is a
        /// comma. The ref value is only read.
        /// </summary>
        public static string ToText(ref double value) => value.ToString();
        public static string Format(ref double value) => ToText(ref value);
        public static string FormatNumber(ref double value) => ToText(ref value);
        public static string FromDouble(ref double value) => ToText(ref value);
        public static string Invoke(ref double value) => ToText(ref value);
    }
    public static class SingletonHolder100
    {
        public static string ToText(ref int value) => value.ToString();
        /// <summary>
        /// The result is the text from ToText typed as object, so casting it to int throws
        /// InvalidCastException.
        /// </summary>
        public static object Box(ref int value) => ToText(ref value);
        public static string FormatNumber(ref int value) => ToText(ref value);
        public static string FromInt(ref int value) => ToText(ref value);
        public static string IntToString(ref int value) => ToText(ref value);
        public static string Invoke(ref int value) => ToText(ref value);
    }
    /// <summary>
    /// A null or empty format gives the general form. 7 with "D3" gives "007", and an unknown
    /// format throws FormatException.
    /// </summary>
    public static class SingletonHolder042 { public static string Format(ref int value, string format) { return value.ToString(format); } }
    public static class DateFormatter
    {
        public static string Format(ref DateTime d) => d.ToString();
        public static string ToText(ref DateTime d) => Format(ref d);
    }
    public static class ScopedHolder015
    {
        public static string ToDateString(ref DateTime d) => d.ToShortDateString();
        public static string GetText(ref DateTime d) => ToDateString(ref d);
        public static string ToText(ref DateTime d) => ToDateString(ref d);
    }
    public static class ScopedHolder101
    {
        public static string Format(ref DateTime d, string format) => d.ToString(format);
        public static string AddDate(ref DateTime d, string format) => Format(ref d, format);
        public static string DateTimeToStr(ref DateTime d, string format) => Format(ref d, format);
        public static string FormatDate(ref DateTime d, string format) => Format(ref d, format);
        public static string Invoke(ref DateTime d, string format) => Format(ref d, format);
    }
    public static class DateRefSetter
    {
        /// <summary>
        /// Returns a new value and leaves d unchanged despite the ref. 1.5 adds 36 hours.
        /// </summary>
        public static DateTime AddDays(ref DateTime d, double days) => d.AddDays(days);
        public static DateTime Add(ref DateTime d, double days) => AddDays(ref d, days);
    }
    /// <summary>
    /// Counts whole days, truncated toward zero: 36 hours gives 1 and minus 36 hours gives -1.
    /// </summary>
    public static class DayCounter { public static int GetDays(ref TimeSpan span) { return span.Days; } }

    /// <summary>The exception an edition throws for an operation it does not offer.</summary>
    public static class Ash { public static Exception Create() { return new NotSupportedException(); } }
}
