using System;

namespace Support
{
    // Conversions, dates and numbers: one framework call each.

    public static class InstanceHolder50 { public static int ParseInt(string s) { return int.Parse(s); } }
    public static class Holder1163
    {
        public static int ToInt(object value) => Convert.ToInt32(value);
        public static int ToInt32(object value) => ToInt(value);
        public static int CountRows(object value) => ToInt(value);
        public static int ToNumber(object value) => ToInt(value);
    }
    public static class Int32Unboxer { public static int ToInt32(object value) { return (int)value; } }
    public static class Holder1153
    {
        public static double ToDouble(object value) => Convert.ToDouble(value);
        public static double Invoke(object value) => ToDouble(value);
    }
    public static class InstanceHolder21 { public static decimal ToDecimal(string s) { return Convert.ToDecimal(s); } }
    public static class DecimalAdder { public static decimal Add(decimal a, decimal b) { return decimal.Add(a, b); } }
    /// <summary>The running balance less the row's outgoing amount.</summary>
    public static class InstanceHolder091 { public static decimal Combine(decimal a, decimal b) { return decimal.Subtract(a, b); } }
    public static class Holder0952
    {
        public static string ToText(ref double value) => value.ToString();
        public static string Format(ref double value) => ToText(ref value);
        public static string FormatNumber(ref double value) => ToText(ref value);
        public static string FromDouble(ref double value) => ToText(ref value);
        public static string Invoke(ref double value) => ToText(ref value);
    }
    public static class SingletonHolder100
    {
        public static string ToText(ref int value) => value.ToString();
        public static object Box(ref int value) => ToText(ref value);
        public static string FormatNumber(ref int value) => ToText(ref value);
        public static string FromInt(ref int value) => ToText(ref value);
        public static string IntToString(ref int value) => ToText(ref value);
        public static string Invoke(ref int value) => ToText(ref value);
    }
    public static class SingletonHolder042 { public static string Format(ref int value, string format) { return value.ToString(format); } }
    public static class ByteArrayCast2 { public static byte[] ToByteArray(object value) { return (byte[])value; } }
    /// <summary>Image bytes as base64 text.</summary>
    public static class Holder0823 { public static string FromBytes(byte[] bytes) { return Convert.ToBase64String(bytes); } }
    public static class ImageBytesReader { public static byte[] Read(string base64) { return Convert.FromBase64String(base64); } }

    // Dates.
    public static class InstanceHolder044
    {
        public static DateTime Now() => DateTime.Now;
        public static DateTime Current() => Now();
        public static DateTime Get() => Now();
        public static DateTime GetDate() => Now();
        public static DateTime GetNow() => Now();
        public static DateTime getSystemTime() => Now();
        public static DateTime GetValue() => Now();
        public static DateTime Invoke() => Now();
    }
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
        public static DateTime AddDays(ref DateTime d, double days) => d.AddDays(days);
        public static DateTime Add(ref DateTime d, double days) => AddDays(ref d, days);
    }
    public static class DateParser { public static DateTime Parse(string s) { return DateTime.Parse(s); } }
    public static class SingletonHolder7
    {
        public static DateTime ToDateTime(string s) => Convert.ToDateTime(s);
        public static DateTime Parse(string s) => ToDateTime(s);
        public static DateTime ParseDate(string s) => ToDateTime(s);
    }
    public static class SharedSlot031 { public static TimeSpan Subtract(DateTime a, DateTime b) { return a - b; } }
    public static class DayCounter { public static int GetDays(ref TimeSpan span) { return span.Days; } }

    /// <summary>Days in a month by the current thread's calendar: Thread.CurrentThread, its CurrentCulture, its Calendar.</summary>
    public static class ContextSource
    {
        public static System.Threading.Thread Current() => System.Threading.Thread.CurrentThread;
        public static System.Threading.Thread GetCurrent() => Current();
        public static System.Threading.Thread Invoke() => Current();
    }
    public static class DateMath
    {
        public static System.Globalization.CultureInfo GetCulture(System.Threading.Thread t) => t.CurrentCulture;
        public static System.Globalization.CultureInfo GetFormat(System.Threading.Thread t) => GetCulture(t);
        public static System.Globalization.CultureInfo Invoke(System.Threading.Thread t) => GetCulture(t);
        public static System.Globalization.CultureInfo Parse(System.Threading.Thread t) => GetCulture(t);
        public static System.Globalization.CultureInfo ToDate(System.Threading.Thread t) => GetCulture(t);
    }
    public static class DateAdder
    {
        public static System.Globalization.Calendar GetCalendar(System.Globalization.CultureInfo c) => c.Calendar;
        public static System.Globalization.Calendar Invoke(System.Globalization.CultureInfo c) => GetCalendar(c);
        public static System.Globalization.Calendar Shift(System.Globalization.CultureInfo c) => GetCalendar(c);
    }
    public static class Holder0642
    {
        public static int GetDaysInMonth(System.Globalization.Calendar c, int year, int month) => c.GetDaysInMonth(year, month);
        public static int CountDays(System.Globalization.Calendar c, int year, int month) => GetDaysInMonth(c, year, month);
        public static int GetDays(System.Globalization.Calendar c, int year, int month) => GetDaysInMonth(c, year, month);
        public static int Invoke(System.Globalization.Calendar c, int year, int month) => GetDaysInMonth(c, year, month);
    }

    // Types and JSON.
    public static class DecimalTypeHandle { public static RuntimeTypeHandle GetTypeHandle() { return typeof(decimal).TypeHandle; } }
    public static class ScopedHolder048 { public static Type ToClrType(RuntimeTypeHandle handle) { return Type.GetTypeFromHandle(handle); } }
    public static class Holder0692
    {
        public static object Deserialize(string json, Type type) => Newtonsoft.Json.JsonConvert.DeserializeObject(json, type);
        public static object FromJson(string json, Type type) => Deserialize(json, type);
    }

    /// <summary>The exception an edition throws for an operation it does not offer.</summary>
    public static class Ash { public static Exception Create() { return new NotSupportedException(); } }
}
