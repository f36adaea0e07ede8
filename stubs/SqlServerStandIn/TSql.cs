// A stand-in for SQL Server, used because SQL Server cannot be had here. This file: the few rewrites of T-SQL
// that the project's own SQL needs before SQLite can run it, the split of a batch into statements, and
// SQLite's errors told as SQL Server's.
using System.Text;
using System.Text.RegularExpressions;

/// <summary>One statement of a batch: Kind is sql, use, createdb, dropdb, begin, commit, rollback, nocount, skip, exec or if.</summary>
sealed class Stmt
{
    public string Kind, Sql, Arg;
    public Stmt Then, Else;
}

static class TSql
{
    const RegexOptions I = RegexOptions.IgnoreCase;
    const string Lit = @"\x01\d+\x01";
    const string Hint = "NOLOCK|ROWLOCK|UPDLOCK|READPAST|HOLDLOCK|TABLOCKX?|PAGLOCK|XLOCK|READUNCOMMITTED|READCOMMITTED";

    public static SqlError NoProcedure(string name) => new SqlError(2812, "Could not find stored procedure '" + name + "'.");

    public static List<Stmt> Split(string sql, IDictionary<string, object> prms)
    {
        var lits = new List<string>();
        string s = Mask(sql, lits);
        // Every collation becomes NOCASE, so a case-sensitive collation compares without case
        // here.
        s = Regex.Replace(s, @"\bCOLLATE\s+\w+", "COLLATE NOCASE", I);
        s = Regex.Replace(s, @"\bmaster\s*\.\s*(dbo)?\s*\.\s*sysdatabases\b", "sysdatabases", I);
        s = Regex.Replace(s, @"(""dbo""|\bdbo)\s*\.\s*", "", I);
        // Lock hints are dropped, because SQLite locks the whole file rather than rows or pages.
        s = Regex.Replace(s, @"(\bWITH\s*)?\(\s*(" + Hint + @")(\s*,\s*(" + Hint + @"))*\s*\)", " ", I);
        s = Regex.Replace(s, @"\bISNULL\s*\(", "IFNULL(", I);
        s = Regex.Replace(s, @"\bLEN\s*\(", "length(", I);
        s = Regex.Replace(s, @"\bGETDATE\s*\(\s*\)", "strftime('%Y-%m-%d %H:%M:%f','now','localtime')", I);
        s = Regex.Replace(s, @"\s+(?=SELECT\s+(@@IDENTITY|SCOPE_IDENTITY\s*\(\s*\)))", ";", I);
        s = Regex.Replace(s, @"@@IDENTITY\b|\bSCOPE_IDENTITY\s*\(\s*\)", "last_insert_rowid()", I);
        s = Regex.Replace(s, @"@@ROWCOUNT\b", "changes()", I);
        s = Regex.Replace(s, @"\b(DATEADD|DATEDIFF|DATEPART)\s*\(\s*(\w+)\s*,", "$1('$2',", I);
        s = Regex.Replace(s, @"\bOBJECT_ID\s*\(\s*(@\w+)\s*\)", "(SELECT rowid FROM sqlite_master WHERE name = $1 COLLATE NOCASE)", I);
        // A second OBJECT_ID argument, the object type, is accepted but ignored. SQL Server
        // instead returns NULL when the type does not match.
        s = Regex.Replace(s, @"\bOBJECT_ID\s*\(\s*(" + Lit + @")\s*(,\s*" + Lit + @"\s*)?\)", m =>
        {
            string name = Regex.Replace(Unmask(m.Groups[1].Value, lits), @"^'|'$|\[|\]|(?i)dbo\.", "");
            lits.Add("'" + name + "'");
            return "(SELECT rowid FROM sqlite_master WHERE name = \x01" + (lits.Count - 1) + "\x01 COLLATE NOCASE)";
        }, I);
        s = Regex.Replace(s, @"\bCREATE\s+TABLE\s+#", "CREATE TEMP TABLE #", I);
        s = Regex.Replace(s, @"#(\w+)", "\"#$1\"");
        s = Regex.Replace(s, @"\(\s*max\s*\)", "", I);
        string before = s;
        // The IDENTITY seed and increment are ignored: IDENTITY(100,5) still starts at 1 and steps
        // by 1 here.
        s = Regex.Replace(s, @"""?\b(big)?int""?\s+(NOT\s+NULL\s+)?IDENTITY(\s*\(\s*\d+\s*,\s*\d+\s*\))?(\s+NOT\s+NULL)?(\s+PRIMARY\s+KEY)?(\s+(NON)?CLUSTERED)?",
            "INTEGER PRIMARY KEY AUTOINCREMENT", I);
        if (s != before) s = Regex.Replace(s, @",\s*(CONSTRAINT\s+\S+\s+)?PRIMARY\s+KEY\s+(NON)?(CLUSTERED\s*)?\([^()]*\)", "", I);
        s = Regex.Replace(s, @"\b(NON)?CLUSTERED\b|\bON\s+""PRIMARY""", "", I);
        s = Regex.Replace(s, @"\bTRUNCATE\s+TABLE\b", "DELETE FROM", I);
        s = Regex.Replace(s, @"(?<!\bON\s+)\bDELETE\s+(?!FROM\b|ON\b)(?=[""\w])", "DELETE FROM ", I);
        s = Regex.Replace(s, @"\bsys\s*\.\s*views\b", "sys_views", I);
        s = Conversions(s);
        s = Concatenation(s, prms);
        s = Limits(s);
        var list = new List<Stmt>();
        int depth = 0, start = 0;
        for (int i = 0; i <= s.Length; i++)
        {
            bool end = i == s.Length || s[i] == ';' || s[i] == '\n' && depth == 0 && NewStatement(s, i + 1, s.Substring(start, i - start).Trim());
            if (end && s.Substring(start, i - start).Trim().Length > 0) list.Add(Classify(s.Substring(start, i - start).Trim(), lits));
            if (end) start = i + 1;
            else depth += s[i] == '(' ? 1 : s[i] == ')' ? -1 : 0;
        }
        return list;
    }

    /// <summary>T-SQL needs no ';' between statements: a line that starts with one of these starts a statement.</summary>
    static readonly Regex StatementStart = new Regex(@"\G\s*(CREATE|DROP|ALTER|IF|USE|EXEC|EXECUTE|TRUNCATE|INSERT|UPDATE|DELETE|DECLARE|PRINT|COMMIT|ROLLBACK|BEGIN\s+TRAN|SET\s+NOCOUNT)\b", I);

    static bool NewStatement(string s, int at, string before)
    {
        if (before.Length == 0 || Regex.IsMatch(before, @"^IF\b", I) && (IfBody(before, out _) < 0 || Regex.IsMatch(before, @"\bELSE$", I))) return false;
        if (StatementStart.IsMatch(s, at)) return true;
        return Regex.IsMatch(s.Substring(at), @"^\s*SELECT\b", I) && !Regex.IsMatch(before, @"^(WITH\b|INSERT\b(?!.*\bVALUES\b))|\b(UNION|ALL|EXCEPT|INTERSECT|AS)$", I | RegexOptions.Singleline);
    }

    /// <summary>Where the statement of IF cond statement [ELSE statement] starts (and its ELSE), or -1.</summary>
    static int IfBody(string x, out int els)
    {
        int depth = 0, cases = 0, body = -1;
        els = -1;
        foreach (Match w in Regex.Matches(x.Substring(2), @"\(|\)|\b[A-Za-z]+\b"))
        {
            string v = w.Value.ToUpperInvariant();
            if (v == "(") depth++;
            else if (v == ")") depth--;
            else if (v == "CASE") cases++;
            else if (v == "END") cases--;
            else if (depth == 0 && cases == 0 && body < 0 && Regex.IsMatch(v, "^(SELECT|INSERT|UPDATE|DELETE|CREATE|DROP|ALTER|EXEC|EXECUTE|SET|PRINT|BEGIN|USE|TRUNCATE)$")) body = w.Index + 2;
            else if (depth == 0 && cases == 0 && body >= 0 && v == "ELSE") { els = w.Index + 2; break; }
        }
        return body;
    }

    /// <summary>Replaces string literals by \x01n\x01 (N'' taken as ''), drops comments, turns [x] into "x".</summary>
    static string Mask(string sql, List<string> lits)
    {
        var sb = new StringBuilder();
        for (int i = 0; i < sql.Length; i++)
        {
            char c = sql[i], next = i + 1 < sql.Length ? sql[i + 1] : '\0';
            if (c == '\'' || (c is 'N' or 'n' && next == '\'' && (i == 0 || !char.IsLetterOrDigit(sql[i - 1]) && sql[i - 1] != '_')))
            {
                int start = c == '\'' ? i : i + 1, j = start + 1;
                while (j < sql.Length && !(sql[j] == '\'' && (j + 1 == sql.Length || sql[j + 1] != '\'')))
                    j += sql[j] == '\'' ? 2 : 1;
                lits.Add(sql.Substring(start, Math.Min(j, sql.Length - 1) - start + 1));
                sb.Append('\x01').Append(lits.Count - 1).Append('\x01');
                i = j;
            }
            else if (c == '-' && next == '-') { while (i + 1 < sql.Length && sql[i + 1] != '\n') i++; sb.Append(' '); }
            else if (c == '/' && next == '*') { int e = sql.IndexOf("*/", i + 2); i = e < 0 ? sql.Length : e + 1; sb.Append(' '); }
            else if (c == '[') { int e = sql.IndexOf(']', i); if (e < 0) e = sql.Length; sb.Append('"').Append(sql, i + 1, e - i - 1).Append('"'); i = e; }
            else sb.Append(c);
        }
        return sb.ToString();
    }

    static string Unmask(string s, List<string> lits) => Regex.Replace(s, Lit, m => lits[int.Parse(m.Value.Trim('\x01'))]);

    static int Close(string s, int open)
    {
        for (int depth = 0, j = open; j < s.Length; j++)
            if (s[j] == '(') depth++;
            else if (s[j] == ')' && --depth == 0) return j;
        throw new SqlError(102, "Incorrect syntax near '('.");
    }

    /// <summary>Index of the first top-level comma or word (e.g. " AS "), or -1.</summary>
    static int TopLevel(string s, string pattern, bool last = false)
    {
        int depth = 0, found = -1;
        for (int j = 0; j < s.Length; j++)
        {
            if (s[j] == '(') depth++;
            else if (s[j] == ')') depth--;
            else if (depth == 0 && Regex.IsMatch(s.Substring(j), "^" + pattern, I) && (j == 0 || !char.IsLetter(pattern[0]) || !char.IsLetterOrDigit(s[j - 1])))
            {
                found = j;
                if (!last) return j;
            }
        }
        return found;
    }

    /// <summary>CONVERT(type, e[, style]) and CAST(e AS type), innermost first; text targets end in "AS TEXT)".</summary>
    static string Conversions(string s)
    {
        int limit = s.Length;
        while (true)
        {
            Match m = null;
            foreach (Match x in Regex.Matches(s.Substring(0, limit), @"\b(CONVERT|CAST)\s*\(", I)) m = x;
            if (m == null) return s;
            int open = m.Index + m.Length - 1, close = Close(s, open);
            string inner = s.Substring(open + 1, close - open - 1), type, e, style = "";
            if (m.Groups[1].Value.Equals("CAST", StringComparison.OrdinalIgnoreCase))
            {
                int at = TopLevel(inner, @"AS\s", true);
                if (at < 0) { limit = m.Index; continue; }
                e = inner.Substring(0, at); type = inner.Substring(at + 2);
            }
            else
            {
                int c1 = TopLevel(inner, ",");
                if (c1 < 0) { limit = m.Index; continue; }
                type = inner.Substring(0, c1); e = inner.Substring(c1 + 1);
                int c2 = TopLevel(e, ",");
                if (c2 >= 0) { style = e.Substring(c2 + 1).Trim(); e = e.Substring(0, c2); }
            }
            var t = Regex.Match(type.Trim(), @"^""?(\w+)""?\s*(\(\s*(\d+)?\s*(,\s*(\d+))?\s*\))?$");
            string name = t.Groups[1].Value.ToLowerInvariant(), n = t.Groups[3].Value, sc = t.Groups[5].Value, r;
            if (name.Contains("char") || name.Contains("text"))
            {
                r = style == "112" ? "replace(substr(" + e + ",1,10),'-','')" : style == "111" ? "replace(substr(" + e + ",1,10),'-','/')"
                  : style == "108" ? "substr(" + e + ",12,8)" : style is "20" or "120" ? "substr(" + e + ",1,19)" : style is "23" ? "substr(" + e + ",1,10)" : e;
                r = "CAST(" + (n.Length > 0 ? "substr(" + r + ",1," + n + ")" : r) + " AS TEXT)";
            }
            else if (name.Contains("int") || name == "bit") r = "CAST(" + e + " AS INTEGER)";
            else if (name is "decimal" or "numeric") r = "round(CAST(" + e + " AS REAL)," + (sc.Length > 0 ? sc : "0") + ")";
            else if (name is "money" or "smallmoney" or "float" or "real") r = "CAST(" + e + " AS REAL)";
            else if (name == "date") r = "date(" + e + ")";
            else if (name.Contains("datetime")) r = "IFNULL(strftime('%Y-%m-%d %H:%M:%f'," + e + ")," + e + ")";
            else if (name == "uniqueidentifier") r = "(" + e + ")";
            else r = "CAST(" + e + " AS " + type + ")";
            s = s.Substring(0, m.Index) + r + s.Substring(close + 1);
            limit = m.Index;
        }
    }

    /// <summary>Best effort: a + beside a string literal, a string parameter, a text conversion or a || chain is ||.</summary>
    static string Concatenation(string s, IDictionary<string, object> prms)
    {
        bool StrParam(string name) => prms != null && prms.TryGetValue(name, out var v) && v is string;
        for (int i = 0; i < s.Length; i++)
        {
            if (s[i] != '+') continue;
            string left = s.Substring(0, i).TrimEnd(), right = s.Substring(i + 1).TrimStart();
            var l = Regex.Match(left, @"(" + Lit + @"|AS TEXT\)|\|\|\s*[\w.@""\x01]+|@(\w+))$");
            var rt = Regex.Match(right, @"^(" + Lit + @"|@(\w+)|CAST\s*\()", I);
            bool str = l.Success && (!l.Groups[2].Success || StrParam(l.Groups[2].Value))
                || rt.Success && (rt.Groups[2].Success ? StrParam(rt.Groups[2].Value)
                    : !rt.Value.StartsWith("CAST", StringComparison.OrdinalIgnoreCase) || right.Substring(0, Close(right, rt.Length - 1) + 1).EndsWith("AS TEXT)"));
            if (str) s = s.Substring(0, i) + "||" + s.Substring(i + 1);
        }
        return s;
    }

    /// <summary>TOP n / TOP (n) moved to a LIMIT at the end of its SELECT (before the subquery's closing bracket).</summary>
    static string Limits(string s)
    {
        Match m;
        while ((m = Regex.Match(s, @"\bTOP\s*(\(([^()]*)\)|(\d+))(\s+PERCENT)?(\s+WITH\s+TIES)?", I)).Success)
        {
            int j = m.Index + m.Length, depth = 0;
            for (; j < s.Length && s[j] != ';' && !(s[j] == ')' && depth == 0); j++)
                depth += s[j] == '(' ? 1 : s[j] == ')' ? -1 : 0;
            string n = m.Groups[2].Success ? "(" + m.Groups[2].Value + ")" : m.Groups[3].Value;
            // TOP n PERCENT drops the limit and returns every row, and WITH TIES is ignored.
            string limit = m.Groups[4].Success ? " " : " LIMIT " + n + " ";
            s = s.Substring(0, m.Index) + s.Substring(m.Index + m.Length, j - m.Index - m.Length) + limit + s.Substring(j);
        }
        return s;
    }

    static Stmt Classify(string x, List<string> lits)
    {
        Match m;
        var st = new Stmt { Kind = "sql", Sql = Unmask(x, lits) };
        string Name(Match mm) => mm.Groups[1].Value.Trim('"');
        if ((m = Regex.Match(x, @"^USE\s+(\S+)$", I)).Success) { st.Kind = "use"; st.Arg = Name(m); }
        else if ((m = Regex.Match(x, @"^CREATE\s+DATABASE\s+(\S+)", I)).Success) { st.Kind = "createdb"; st.Arg = Name(m); }
        else if ((m = Regex.Match(x, @"^DROP\s+DATABASE\s+(\S+)", I)).Success) { st.Kind = "dropdb"; st.Arg = Name(m); }
        else if (Regex.IsMatch(x, @"^BEGIN\s+TRAN(SACTION)?\b", I)) st.Kind = "begin";
        else if (Regex.IsMatch(x, @"^COMMIT\b", I)) st.Kind = "commit";
        else if (Regex.IsMatch(x, @"^ROLLBACK\b", I)) st.Kind = "rollback";
        else if ((m = Regex.Match(x, @"^SET\s+NOCOUNT\s+(ON|OFF)$", I)).Success) { st.Kind = "nocount"; st.Arg = m.Groups[1].Value.ToUpperInvariant(); }
        else if (Regex.IsMatch(x, @"^(SET\s+[A-Z_]+\s|PRINT\b|SAVE\s+TRAN)", I)) st.Kind = "skip";
        else if ((m = Regex.Match(x, @"^EXEC(UTE)?\s+(@\w+\s*=\s*)?(""[^""]+""|[\w.]+)", I)).Success) { st.Kind = "exec"; st.Arg = m.Groups[3].Value.Trim('"'); }
        else if (Regex.IsMatch(x, @"^IF\b", I))
        {
            int body = IfBody(x, out int els);
            if (body < 0) throw new SqlError(102, "Incorrect syntax near the keyword 'IF'.");
            st.Kind = "if";
            st.Sql = Unmask(x.Substring(2, body - 2), lits);
            st.Then = Classify(x.Substring(body, (els < 0 ? x.Length : els) - body).Trim(), lits);
            if (els >= 0) st.Else = Classify(x.Substring(els + 4).Trim(), lits);
        }
        return st;
    }

    public static SqlError MapError(string msg)
    {
        Match m;
        if ((m = Regex.Match(msg, @"no such table: (\S+)")).Success) return new SqlError(208, "Invalid object name '" + m.Groups[1].Value + "'.");
        if ((m = Regex.Match(msg, @"no such column: (\S+)")).Success) return new SqlError(207, "Invalid column name '" + m.Groups[1].Value + "'.");
        if ((m = Regex.Match(msg, @"near ""(.*)"": syntax error")).Success) return new SqlError(102, "Incorrect syntax near '" + m.Groups[1].Value + "'.");
        if ((m = Regex.Match(msg, @"(?:table|view) ""?([^ ""]+)""? already exists")).Success) return new SqlError(2714, "There is already an object named '" + m.Groups[1].Value + "' in the database.");
        if ((m = Regex.Match(msg, @"NOT NULL constraint failed: (\w+)\.(\w+)")).Success)
            return new SqlError(515, "Cannot insert the value NULL into column '" + m.Groups[2].Value + "', table '" + m.Groups[1].Value + "'; column does not allow nulls.");
        // A failed unique index also gets 2627 here, whereas SQL Server gives 2601 for a unique
        // index and 2627 for a constraint.
        if (msg.StartsWith("UNIQUE constraint failed")) return new SqlError(2627, "Violation of UNIQUE KEY constraint. Cannot insert duplicate key (" + msg + ").");
        if ((m = Regex.Match(msg, @"no such function: (\w+)")).Success) return new SqlError(195, "'" + m.Groups[1].Value + "' is not a recognized built-in function name.");
        return new SqlError(50000, msg);
    }
}
