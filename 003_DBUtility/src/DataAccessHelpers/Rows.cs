using System;
using System.Data;
using System.Globalization;

namespace DBUtility.WEBEditionName.DataAccessHelpers
{
    // Table, row and date calls of the edition classes.

    public static class SharedSlot139 { public static DataTable CreateTable() { return new DataTable(); } }
    public static class Holder1342 { public static DataRowCollection GetRows(DataTable table) { return table.Rows; } }
    public static class RowSource { public static DataRowCollection GetRows(DataTable table) { return table.Rows; } }
    public static class IntComparer { public static int CountOf(DataRowCollection rows) { return rows.Count; } }
    public static class SharedSlot141 { public static DataRow GetColumnValue(DataRowCollection rows, int index) { return rows[index]; } }
    public static class RowAccessor { public static DataRow GetColumnValue(DataRowCollection rows, int index) { return rows[index]; } }
    public static class ColumnAccessor { public static object ReadValue(DataRow row, int column) { return row[column]; } }
    public static class RowIndexer { public static DataRow GetRow(DataRowCollection rows, int index) { return rows[index]; } }

    public static class RowFieldAccessor
    {
        public static object IsNotNull(DataRow row, string column) { return row[column]; }
        public static object IsNotNull(DataRow row, int column) { return row[column]; }
    }

    public static class RowFieldReader
    {
        public static object GetField(DataRow row, string column) { return row[column]; }
        public static object GetField(DataRow row, int column) { return row[column]; }
    }

    public static class RowValueSetter { public static void SetValue(DataRow row, string column, object value) { row[column] = value; } }

    public static class InstanceHolder044 { public static DateTime Now() { return DateTime.Now; } }
    public static class SystemClock { public static DateTime Now() { return DateTime.Now; } }
    public static class DateParser { public static DateTime Parse(string text) { return DateTime.Parse(text); } }
    public static class SharedSlot031 { public static TimeSpan Subtract(DateTime a, DateTime b) { return a - b; } }
    public static class DayCounter { public static int GetDays(ref TimeSpan span) { return Support.DayCounter.GetDays(ref span); } }
    public static class DateText { public static string ToDateString(ref DateTime date) { return date.ToShortDateString(); } }
    public static class ScopedHolder015 { public static string Format(ref DateTime date) { return date.ToString(); } }
    public static class ScopedHolder101 { public static string Format(ref DateTime date, string format) { return Support.ScopedHolder101.Format(ref date, format); } }
    public static class DateFormatter { public static string Format(ref DateTime date, string format) { return date.ToString(format); } }
    public static class DateFormatter2 { public static string Replace(string text, string oldValue, string newValue) { return text.Replace(oldValue, newValue); } }
    public static class ContextSource
    {
        public static CultureInfo GetCulture() { return CultureInfo.CurrentCulture; }
        public static System.Threading.Thread Current() { return System.Threading.Thread.CurrentThread; }
    }
    public static class DateMath
    {
        public static DateTimeFormatInfo GetDateFormat(CultureInfo culture) { return culture.DateTimeFormat; }
        public static CultureInfo GetCulture(System.Threading.Thread thread) { return thread.CurrentCulture; }
    }
    public static class DateAdder
    {
        public static Calendar GetCalendar(DateTimeFormatInfo format) { return format.Calendar; }
        public static Calendar GetCalendar(CultureInfo culture) { return culture.Calendar; }
    }
    public static class Holder0642 { public static int GetDaysInMonth(Calendar calendar, int year, int month) { return calendar.GetDaysInMonth(year, month); } }
}
