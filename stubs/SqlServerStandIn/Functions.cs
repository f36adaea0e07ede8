// A stand-in for SQL Server, used because SQL Server cannot be had here. This file: the T-SQL functions that
// the project's SQL calls and SQLite lacks, added to each SQLite connection (dates are kept as text, as yyyy-MM-dd HH:mm:ss.fff).
using System.Globalization;
using Microsoft.Data.Sqlite;

static class Functions
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    public static void Register(SqliteConnection c)
    {
        c.CreateFunction("NEWID", () => Guid.NewGuid().ToString().ToUpperInvariant(), false);
        c.CreateFunction("DATEADD", (string part, long? n, object d) => n == null || Date(d) is not DateTime t ? null : Text(Add(part, n.Value, t)), true);
        c.CreateFunction("DATEDIFF", (string part, object a, object b) => Date(a) is DateTime x && Date(b) is DateTime y ? Diff(part, x, y) : (long?)null, true);
        c.CreateFunction("DATEPART", (string part, object d) => Date(d) is DateTime t ? Part(part, t) : (long?)null, true);
        c.CreateFunction("YEAR", (object d) => Date(d)?.Year, true);
        c.CreateFunction("MONTH", (object d) => Date(d)?.Month, true);
        c.CreateFunction("DAY", (object d) => Date(d)?.Day, true);
        c.CreateFunction("CHARINDEX", (string f, string s) => f == null || s == null ? null : (long?)s.IndexOf(f, StringComparison.OrdinalIgnoreCase) + 1, true);
        c.CreateFunction("CHARINDEX", (string f, string s, long start) => f == null || s == null ? null
            : (long?)s.IndexOf(f, (int)Math.Clamp(start - 1, 0, s.Length), StringComparison.OrdinalIgnoreCase) + 1, true);
        c.CreateFunction("LEFT", (string s, long n) => s?.Substring(0, (int)Math.Clamp(n, 0, s.Length)), true);
        c.CreateFunction("RIGHT", (string s, long n) => s?.Substring(s.Length - (int)Math.Clamp(n, 0, s.Length)), true);
    }

    /// <summary>
    /// In this stub, text that does not parse as a date gives NULL, so DATEADD and DATEPART return
    /// NULL; SQL Server raises a conversion error instead.
    /// </summary>
    static DateTime? Date(object v) => v is string s && DateTime.TryParse(s, Inv, DateTimeStyles.None, out var d) ? d : null;

    static string Text(DateTime d) => d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv);

    /// <summary>
    /// In this stub, an unrecognised datepart silently counts as day; SQL Server rejects it.
    /// </summary>
    static string Unit(string part) => part.ToLowerInvariant() switch
    {
        "year" or "yy" or "yyyy" => "y", "quarter" or "qq" or "q" => "q", "month" or "mm" or "m" => "M",
        "week" or "wk" or "ww" => "w", "hour" or "hh" => "h", "minute" or "mi" or "n" => "n",
        "second" or "ss" or "s" => "s", "millisecond" or "ms" => "ms", "weekday" or "dw" => "dw", "dayofyear" or "dy" or "y" => "dy",
        _ => "d",
    };

    static DateTime Add(string part, long n, DateTime t) => Unit(part) switch
    {
        "y" => t.AddYears((int)n), "q" => t.AddMonths(3 * (int)n), "M" => t.AddMonths((int)n), "w" => t.AddDays(7 * n),
        "h" => t.AddHours(n), "n" => t.AddMinutes(n), "s" => t.AddSeconds(n), "ms" => t.AddMilliseconds(n), _ => t.AddDays(n),
    };

    /// <summary>As SQL Server counts: the boundaries of the unit crossed from a to b.</summary>
    static long Diff(string part, DateTime a, DateTime b) => Unit(part) switch
    {
        "y" => b.Year - a.Year,
        "q" => (b.Year - a.Year) * 4 + (b.Month - 1) / 3 - (a.Month - 1) / 3,
        "M" => (b.Year - a.Year) * 12 + b.Month - a.Month,
        "w" => (b.Date.AddDays(-(int)b.DayOfWeek) - a.Date.AddDays(-(int)a.DayOfWeek)).Days / 7,
        "h" => (long)Math.Floor((b - a.Date).TotalHours) - (long)Math.Floor((a - a.Date).TotalHours),
        "n" => (long)Math.Floor((b - a.Date).TotalMinutes) - (long)Math.Floor((a - a.Date).TotalMinutes),
        "s" => (long)Math.Floor((b - a.Date).TotalSeconds) - (long)Math.Floor((a - a.Date).TotalSeconds),
        "ms" => (long)(b - a).TotalMilliseconds,
        _ => (b.Date - a.Date).Days,
    };

    static long Part(string part, DateTime t) => Unit(part) switch
    {
        "y" => t.Year, "q" => (t.Month - 1) / 3 + 1, "M" => t.Month, "w" => (t.DayOfYear + (int)new DateTime(t.Year, 1, 1).DayOfWeek - 1) / 7 + 1,
        "h" => t.Hour, "n" => t.Minute, "s" => t.Second, "ms" => t.Millisecond, "dw" => (int)t.DayOfWeek + 1, "dy" => t.DayOfYear, _ => t.Day,
    };
}
