using System;
using System.Data;
using System.Globalization;

namespace DBUtility.WEBEditionName.DataAccessHelpers
{

    /// <summary>
    /// Throws when the row's table has no such column.
    /// </summary>
    public static class RowValueSetter { public static void SetValue(DataRow row, string column, object value) { row[column] = value; } }
    public static class DayCounter { public static int GetDays(ref TimeSpan span) { return Support.DayCounter.GetDays(ref span); } }
    /// <summary>
    /// The date is only read; the text follows the current culture's short date pattern.
    /// </summary>
    public static class DateText { public static string ToDateString(ref DateTime date) { return date.ToShortDateString(); } }
    /// <summary>
    /// Uses the current culture's default date and time pattern.
    /// </summary>
    public static class ScopedHolder015 { public static string Format(ref DateTime date) { return date.ToString(); } }
    public static class ScopedHolder101 { public static string Format(ref DateTime date, string format) { return Support.ScopedHolder101.Format(ref date, format); } }
    public static class DateFormatter { public static string Format(ref DateTime date, string format) { return date.ToString(format); } }
}
