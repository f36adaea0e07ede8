// A stand-in for SQL Server, used because SQL Server cannot be had here. This file: the statements of a batch
// run on SQLite, and what SQLite computed sent back as TDS result sets (COLMETADATA, ROW, DONE).
using System.Globalization;
using System.Numerics;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using SQLitePCL;

sealed partial class Session
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    void Batch(string sql, Dictionary<string, object> prms, Tokens t)
    {
        foreach (var st in TSql.Split(sql, prms)) Statement(st, prms, t);
    }

    void Statement(Stmt st, Dictionary<string, object> prms, Tokens t)
    {
        switch (st.Kind)
        {
            case "use":
                string old = database;
                if (tranCount > 0) throw new SqlError(3902, "USE is not allowed inside a transaction in the stand-in.");
                UseDatabase(st.Arg);
                t.EnvChange(1, database, old);
                break;
            case "createdb":
            case "dropdb":
                string file = FileOf(st.Arg);
                bool create = st.Kind == "createdb";
                if (File.Exists(file) == create)
                    throw create ? new SqlError(1801, "Database '" + st.Arg + "' already exists. Choose a different database name.")
                        : new SqlError(3701, "Cannot drop the database '" + st.Arg + "', because it does not exist or you do not have permission.");
                if (create) using (var c = new SqliteConnection("Data Source=" + file + ";Pooling=False")) c.Open();
                else foreach (var f in new[] { "", "-wal", "-shm" }) File.Delete(file + f);
                break;
            case "begin": Begin(); break;
            case "commit":
                if (tranCount == 0) throw new SqlError(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
                if (--tranCount == 0) Exec("COMMIT");
                break;
            case "rollback":
                if (tranCount == 0) throw new SqlError(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
                Exec("ROLLBACK");
                tranCount = 0;
                break;
            case "nocount": noCount = st.Arg == "ON"; break;
            case "skip": break;
            case "exec": throw TSql.NoProcedure(st.Arg);
            case "if":
                var cond = new List<object[]>();
                Run("SELECT CASE WHEN " + st.Sql + " THEN 1 ELSE 0 END", prms, null, cond);
                var next = (long)cond[0][0] == 1 ? st.Then : st.Else;
                if (next != null) Statement(next, prms, t);
                break;
            default: Run(st.Sql, prms, t, null); break;
        }
    }

    /// <summary>Runs SQL on SQLite; rows go to t as a result set, or into rows when t is null.</summary>
    void Run(string sql, Dictionary<string, object> prms, Tokens t, List<object[]> rows)
    {
        string tail = sql;
        if (Program.Trace) Console.Error.WriteLine("[" + io.Spid + "] " + sql);
        while (!string.IsNullOrWhiteSpace(tail))
        {
            if (raw.sqlite3_prepare_v2(Db, tail, out sqlite3_stmt stmt, out tail) != raw.SQLITE_OK) throw Fail();
            if (stmt == null || stmt.IsInvalid) continue;
            using (stmt)
            {
                for (int i = 1; i <= raw.sqlite3_bind_parameter_count(stmt); i++)
                {
                    string name = raw.sqlite3_bind_parameter_name(stmt, i).utf8_to_string();
                    if (prms == null || !prms.TryGetValue(name.Substring(1), out var v))
                        throw new SqlError(137, "Must declare the scalar variable \"" + name + "\".");
                    Bind(stmt, i, v);
                }
                int ncol = raw.sqlite3_column_count(stmt), rc;
                var got = rows ?? new List<object[]>();
                while ((rc = raw.sqlite3_step(stmt)) == raw.SQLITE_ROW)
                {
                    var row = new object[ncol];
                    for (int i = 0; i < ncol; i++) row[i] = Value(stmt, i);
                    got.Add(row);
                }
                if (rc != raw.SQLITE_DONE) throw Fail();
                if (t == null) continue;
                if (ncol > 0)
                {
                    WriteResult(stmt, ncol, got, t);
                    // This stub always sends the row count of a SELECT, even under SET NOCOUNT ON;
                    // SQL Server leaves the count out then.
                    t.Done(Tokens.More | Tokens.Count, 0xC1, got.Count);
                }
                else if (!noCount && Regex.IsMatch(raw.sqlite3_sql(stmt).utf8_to_string(), @"^\s*(INSERT|UPDATE|DELETE|REPLACE)\b", RegexOptions.IgnoreCase))
                    t.Done(Tokens.More | Tokens.Count, 0xC3, raw.sqlite3_changes(Db));
                else t.Done(Tokens.More, 0, 0);
            }
        }
    }

    static void Bind(sqlite3_stmt stmt, int i, object v)
    {
        switch (v)
        {
            case null: raw.sqlite3_bind_null(stmt, i); break;
            case string s: raw.sqlite3_bind_text(stmt, i, s); break;
            case byte[] b: raw.sqlite3_bind_blob(stmt, i, b); break;
            case float or double or decimal: raw.sqlite3_bind_double(stmt, i, Convert.ToDouble(v)); break;
            case DateTime d: raw.sqlite3_bind_text(stmt, i, d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv)); break;
            case TimeSpan ts: raw.sqlite3_bind_text(stmt, i, ts.ToString("hh\\:mm\\:ss", Inv)); break;
            case Guid g: raw.sqlite3_bind_text(stmt, i, g.ToString().ToUpperInvariant()); break;
            default: raw.sqlite3_bind_int64(stmt, i, Convert.ToInt64(v)); break;
        }
    }

    static object Value(sqlite3_stmt stmt, int i)
    {
        switch (raw.sqlite3_column_type(stmt, i))
        {
            case raw.SQLITE_INTEGER: return raw.sqlite3_column_int64(stmt, i);
            case raw.SQLITE_FLOAT: return raw.sqlite3_column_double(stmt, i);
            case raw.SQLITE_TEXT: return raw.sqlite3_column_text(stmt, i).utf8_to_string();
            case raw.SQLITE_BLOB: return raw.sqlite3_column_blob(stmt, i).ToArray();
            default: return null;
        }
    }

    // Kinds of column: i int, f float (declared so; other reals are decimal, as SQL Server's literals and sums are), s nvarchar, d datetime, b bit, m decimal, $ money, x varbinary, g uniqueidentifier.
    static char KindOfDecl(string decl)
    {
        if (decl == null) return '\0';
        string d = decl.ToLowerInvariant().TrimStart('"');
        return d.StartsWith("bit") ? 'b' : d.Contains("money") ? '$' : d.StartsWith("decimal") || d.StartsWith("numeric") ? 'm'
            : d.StartsWith("uniqueidentifier") ? 'g' : d.Contains("date") || d.Contains("time") ? 'd' : d.Contains("int") ? 'i'
            : d.Contains("char") || d.Contains("text") || d.Contains("xml") ? 's' : d.Contains("real") || d.Contains("floa") || d.Contains("doub") ? 'f'
            : d.Contains("binary") || d.Contains("image") || d.Contains("blob") ? 'x' : '\0';
    }

    static bool Fits(char k, object v) => v == null || k switch
    {
        'i' or 'b' => v is long,
        'f' => v is long or double,
        'm' or '$' => v is long or double || v is string s && decimal.TryParse(s, NumberStyles.Float, Inv, out _),
        'd' => v is string s && DateTime.TryParse(s, Inv, DateTimeStyles.None, out _),
        'g' => v is string s && Guid.TryParse(s, out _) || v is byte[] b && b.Length == 16,
        's' => v is not byte[],
        'x' => v is byte[],
        _ => true,
    };

    static char KindOfValues(List<object[]> rows, int c, bool declared)
    {
        var vals = rows.Select(r => r[c]).Where(v => v != null).ToList();
        if (vals.Count == 0) return 'i';
        if (vals.Any(v => v is byte[])) return vals.All(v => v is byte[]) ? 'x' : 's';
        if (vals.All(v => v is long)) return 'i';
        if (vals.All(v => v is long or double)) return vals.All(v => v is long || Math.Abs((double)v) < 7.9e27) ? 'm' : 'f'; // as SQL Server's numeric
        if (!declared && vals.All(v => v is string s && Regex.IsMatch(s, @"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d{3}$"))) return 'd'; // as GETDATE() and date parameters give them
        return 's';
    }

    sealed class Col { public char Kind; public int Size, Prec, Scale; public bool Max; }

    void WriteResult(sqlite3_stmt stmt, int ncol, List<object[]> rows, Tokens t)
    {
        var w = t.W;
        var cols = new Col[ncol];
        w.Write((byte)0x81); w.Write((ushort)ncol);
        for (int c = 0; c < ncol; c++)
        {
            string decl = raw.sqlite3_column_decltype(stmt, c).utf8_to_string();
            string name = raw.sqlite3_column_name(stmt, c).utf8_to_string() ?? "";
            if (raw.sqlite3_column_origin_name(stmt, c).utf8_to_string() == null && !Regex.IsMatch(name, @"^[\p{L}_][\p{L}\p{N}_]*$")) name = "";
            char k = KindOfDecl(decl);
            if (k == '\0' || rows.Any(r => !Fits(k, r[c]))) k = KindOfValues(rows, c, decl != null);
            var col = cols[c] = new Col { Kind = k };
            string d = (decl ?? "").ToLowerInvariant();
            w.Write(0); w.Write((ushort)0x09); // user type; flags: nullable, updatability unknown
            switch (k)
            {
                case 'i':
                    col.Size = d.Contains("bigint") || rows.Any(r => r[c] is long l && (l > int.MaxValue || l < int.MinValue)) ? 8
                        : d.Contains("smallint") ? 2 : d.Contains("tinyint") ? 1 : 4;
                    w.Write((byte)0x26); w.Write((byte)col.Size); break;
                case 'f': w.Write((byte)0x6D); w.Write((byte)8); break;
                case 'b': w.Write((byte)0x68); w.Write((byte)1); break;
                case 'd': w.Write((byte)0x6F); w.Write((byte)8); break;
                case '$': w.Write((byte)0x6E); w.Write((byte)8); break;
                case 'g': w.Write((byte)0x24); w.Write((byte)16); break;
                case 'm':
                    var ps = Regex.Match(d, @"\(\s*(\d+)\s*(,\s*(\d+))?");
                    col.Prec = ps.Success ? Math.Min(38, int.Parse(ps.Groups[1].Value)) : 38;
                    col.Scale = ps.Success ? (ps.Groups[3].Success ? int.Parse(ps.Groups[3].Value) : 0)
                        : rows.Select(r => r[c] == null ? 0 : (decimal.GetBits(ToDecimal(r[c]))[3] >> 16) & 0xFF).DefaultIfEmpty(0).Max();
                    w.Write((byte)0x6A); w.Write((byte)17); w.Write((byte)col.Prec); w.Write((byte)col.Scale); break;
                case 'x':
                    col.Max = rows.Any(r => r[c] is byte[] b && b.Length > 8000);
                    w.Write((byte)0xA5); w.Write((ushort)(col.Max ? 0xFFFF : 8000)); break;
                default:
                    col.Max = rows.Any(r => r[c] != null && Text(r[c]).Length > 4000);
                    w.Write((byte)0xE7); w.Write((ushort)(col.Max ? 0xFFFF : 8000)); w.Write(Collation); break;
            }
            t.BVarchar(name.Length > 128 ? name.Substring(0, 128) : name);
        }
        foreach (var row in rows)
        {
            w.Write((byte)0xD1);
            for (int c = 0; c < ncol; c++) WriteValue(w, cols[c], row[c]);
        }
    }

    static string Text(object v) => v is double f ? f.ToString("R", Inv) : v is byte[] b ? Encoding.UTF8.GetString(b) : Convert.ToString(v, Inv);

    static decimal ToDecimal(object v) => v is string s ? decimal.Parse(s, NumberStyles.Float, Inv) : Convert.ToDecimal(v, Inv);

    static void WriteValue(BinaryWriter w, Col col, object v)
    {
        if (v == null)
        {
            if (col.Max) w.Write(ulong.MaxValue);
            else if (col.Kind is 's' or 'x') w.Write((ushort)0xFFFF);
            else w.Write((byte)0);
            return;
        }
        switch (col.Kind)
        {
            case 'i':
                long l = (long)v;
                w.Write((byte)col.Size);
                if (col.Size == 8) w.Write(l); else if (col.Size == 4) w.Write((int)l); else if (col.Size == 2) w.Write((short)l); else w.Write((byte)l);
                break;
            case 'f': w.Write((byte)8); w.Write(Convert.ToDouble(v)); break;
            case 'b': w.Write((byte)1); w.Write((byte)((long)v != 0 ? 1 : 0)); break;
            case 'g': w.Write((byte)16); w.Write(v is byte[] gb ? gb : Guid.Parse((string)v).ToByteArray()); break;
            case 'd':
                var dt = DateTime.Parse((string)v, Inv);
                w.Write((byte)8);
                w.Write((int)(dt.Date - new DateTime(1900, 1, 1)).TotalDays);
                // In this stub, times past 23:59:59.997 are clamped to the last tick of the same
                // day; SQL Server rounds 23:59:59.999 up to midnight of the next day.
                w.Write((uint)Math.Min(25919999, Math.Round(dt.TimeOfDay.TotalMilliseconds * 0.3)));
                break;
            case '$':
                long units = (long)Math.Round(ToDecimal(v) * 10000);
                w.Write((byte)8); w.Write((int)(units >> 32)); w.Write((uint)units);
                break;
            case 'm':
                decimal d = Math.Round(ToDecimal(v), col.Scale, MidpointRounding.AwayFromZero);
                int[] bits = decimal.GetBits(d);
                var mant = new BigInteger((uint)bits[0]) | new BigInteger((uint)bits[1]) << 32 | new BigInteger((uint)bits[2]) << 64;
                mant *= BigInteger.Pow(10, col.Scale - ((bits[3] >> 16) & 0xFF));
                var mb = new byte[16];
                mant.ToByteArray(isUnsigned: true).CopyTo(mb, 0);
                w.Write((byte)17); w.Write((byte)(d < 0 ? 0 : 1)); w.Write(mb);
                break;
            default:
                var bytes = col.Kind == 'x' ? (byte[])v : Encoding.Unicode.GetBytes(Text(v));
                if (!col.Max) { w.Write((ushort)bytes.Length); w.Write(bytes); break; }
                w.Write((ulong)bytes.Length);
                if (bytes.Length > 0) { w.Write(bytes.Length); w.Write(bytes); }
                w.Write(0);
                break;
        }
    }
}
