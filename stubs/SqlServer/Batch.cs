// Stand-in for SQL Server, written for this project's tests and local runs (not a product component).
// The per-connection engine: SQLite connection, T-SQL batch interpreter, procedures, SQL Server functions.
using System.Collections.Concurrent;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace SqlServer.StandIn;

abstract record Stmt;
sealed record Simple(int A, int B) : Stmt;
sealed record Block(List<Stmt> Body) : Stmt;
sealed record IfStmt(int A, int B, Stmt Then, Stmt? Else) : Stmt;

/// <summary>Splits a token list into statements; T-SQL needs no semicolons, so a statement ends where the next one starts.</summary>
sealed class Parser(List<Tok> t)
{
    static readonly HashSet<string> Starters = new(StringComparer.OrdinalIgnoreCase)
        { "SELECT", "INSERT", "UPDATE", "DELETE", "SET", "DECLARE", "IF", "BEGIN", "EXEC", "EXECUTE", "RETURN", "CREATE", "DROP",
          "USE", "COMMIT", "ROLLBACK" };
    int i;

    public List<Stmt> All()
    {
        var r = new List<Stmt>();
        while (true)
        {
            while (i < t.Count && t[i].IsOp(";")) i++;
            if (i >= t.Count) return r;
            r.Add(One());
        }
    }

    Stmt One()
    {
        while (i < t.Count && t[i].IsOp(";")) i++;
        if (i >= t.Count) return new Block([]);
        var k = t[i];
        bool next(string w) => i + 1 < t.Count && t[i + 1].Is(w);
        if (k.Is("BEGIN") && !next("TRAN") && !next("TRANSACTION") && !next("DISTRIBUTED"))
        {
            i++;
            var body = new List<Stmt>();
            while (i < t.Count && !t[i].Is("END"))
            {
                if (t[i].IsOp(";")) { i++; continue; }
                body.Add(One());
            }
            i++;
            return new Block(body);
        }
        if (k.Is("IF"))
        {
            int a = ++i, depth = 0;
            for (; i < t.Count; i++)
            {
                if (t[i].IsOp("(")) depth++;
                else if (t[i].IsOp(")")) depth--;
                else if (depth == 0 && t[i].Kind == TK.Ident && Starters.Contains(t[i].Value)) break;
            }
            int b = i;
            var then = One();
            int save = i;
            while (i < t.Count && t[i].IsOp(";")) i++;
            Stmt? els = null;
            if (i < t.Count && t[i].Is("ELSE")) { i++; els = One(); } else i = save;
            return new IfStmt(a, b, then, els);
        }
        int s = i;
        i = End(i);
        return new Simple(s, i);
    }

    int End(int s)
    {
        var k = t[s];
        if (k.Is("CREATE") && s + 1 < t.Count && (t[s + 1].Is("PROC") || t[s + 1].Is("PROCEDURE")))
            return t.Count;
        bool insert = k.Is("INSERT"), update = k.Is("UPDATE"), cte = k.Is("WITH"), body = false, set = false;
        int depth = 0, cases = 0;
        for (int j = s + 1; j < t.Count; j++)
        {
            var x = t[j];
            if (x.IsOp("(")) { depth++; continue; }
            if (x.IsOp(")")) { depth--; continue; }
            if (depth > 0) continue;
            if (x.IsOp(";")) return j;
            if (x.Is("CASE")) { cases++; continue; }
            if (x.Is("END")) { if (cases > 0) { cases--; continue; } return j; }
            if (x.Is("ELSE") && cases == 0) return j;
            if (insert && x.Is("VALUES")) body = true;
            if (x.Kind != TK.Ident || !Starters.Contains(x.Value)) continue;
            var prev = t[j - 1];
            if (cte && (x.Is("SELECT") || x.Is("INSERT") || x.Is("UPDATE") || x.Is("DELETE")))
            {
                cte = false;
                insert = x.Is("INSERT"); update = x.Is("UPDATE");
                continue;
            }
            if (x.Is("SELECT"))
            {
                if (prev.Is("UNION") || prev.Is("ALL") || prev.Is("EXCEPT") || prev.Is("INTERSECT") || prev.Is("AS")) continue;
                if (insert && !body) { body = true; continue; }
            }
            if (x.Is("SET") && update && !set) { set = true; continue; }
            if ((x.Is("EXEC") || x.Is("EXECUTE")) && insert && !body) { body = true; continue; }
            if (x.Is("IF") && (prev.Is("TABLE") || prev.Is("VIEW") || prev.Is("PROCEDURE") || prev.Is("PROC") || prev.Is("INDEX") || prev.Is("DATABASE") || prev.Is("FUNCTION"))) continue;
            if ((x.Is("DELETE") || x.Is("UPDATE")) && prev.Is("ON")) continue;
            return j;
        }
        return t.Count;
    }
}

sealed record Result(List<(string Name, SqlType Type)> Cols, List<object?[]> Rows);
sealed record ProcArg(string? Name, object? Value, bool Output, SqlType? Type, string? TargetVar);
sealed class ReturnSignal(object? value) : Exception { public object? Value { get; } = value; }

/// <summary>One connection's database session: runs T-SQL batches and RPC calls against SQLite and writes TDS tokens.</summary>
sealed class Engine : IDisposable, ITranslateContext
{
    sealed class Var { public SqlType? Type; public object? Value; }
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    static readonly bool Trace = Environment.GetEnvironmentVariable("SQLSTANDIN_TRACE") == "1";
    static readonly StringComparer CI = StringComparer.OrdinalIgnoreCase;
    readonly string _folder;
    readonly int _spid;
    SqliteConnection _conn = null!;
    sqlite3 _db = null!;
    readonly Dictionary<string, string> _attached = new(CI);
    Dictionary<string, Var> _vars = new(CI);
    readonly HashSet<string> _tableVars = new(CI);
    readonly List<string> _tempTables = [];
    ByteBuf _out = new();
    int _lastDone = -1;
    byte _doneTok = Tds.TokDone;
    bool _noCount;
    long _rowcount;
    List<Result>? _capture;
    int _tempN;

    public string Database { get; private set; } = "";

    public Engine(string folder, string db, int spid)
    {
        _folder = folder; _spid = spid;
        Open(db);
    }

    // ---- connection and registration ---------------------------------------------------------------------------

    string DbPath(string db)
    {
        if (db.Length == 0 || db.Length > 128 || db.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || db.Contains(".."))
            throw new SqlError(4060, $"Cannot open database \"{db}\" requested by the login. The login failed.");
        // A name with no matching .db file still yields a path, and Open then creates that file
        // (ReadWriteCreate), so any valid name opens as an empty database; SQL Server instead
        // refuses the login with error 4060 when the database does not exist.
        return Directory.EnumerateFiles(_folder, "*.db").FirstOrDefault(f => CI.Equals(Path.GetFileNameWithoutExtension(f), db)) ?? Path.Combine(_folder, db + ".db");
    }

    void Open(string db)
    {
        var path = DbPath(db);
        _conn?.Dispose();
        _attached.Clear();
        _conn = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path, Pooling = false, Mode = SqliteOpenMode.ReadWriteCreate }.ToString());
        _conn.Open();
        _db = _conn.Handle!;
        raw.sqlite3_busy_timeout(_db, 15000);
        // A quoted name that matches no column is an error, as in SQL Server, not a string literal.
        raw.sqlite3_db_config(_db, raw.SQLITE_DBCONFIG_DQS_DML, 0, out _);
        raw.sqlite3_db_config(_db, raw.SQLITE_DBCONFIG_DQS_DDL, 0, out _);
        Database = Path.GetFileNameWithoutExtension(path);
        Register();
        RunPlain("PRAGMA journal_mode=WAL");
    }

    public string? Schema(string db)
    {
        if (CI.Equals(db, Database)) return null;
        if (_attached.TryGetValue(db, out var s)) return s;
        var path = DbPath(db);
        RunPlain($"ATTACH DATABASE '{path.Replace("'", "''")}' AS {Tok.Quote(db)}");
        return _attached[db] = db;
    }

    public bool IsTableVariable(string name) => _tableVars.Contains(name);

    public void Reset()
    {
        _noCount = false;
        if (raw.sqlite3_get_autocommit(_db) == 0) try { RunPlain("ROLLBACK"); } catch (SqlError) { }
        DropTemps();
    }

    public void Dispose() => _conn?.Dispose();

    /// <summary>Stops the running SQLite statement (a client ATTENTION).</summary>
    public void Interrupt() => raw.sqlite3_interrupt(_db);

    void Register()
    {
        var c = _conn;
        // Text: case-insensitive, trailing spaces ignored; two date strings compare as dates ('2024-01-01' = '2024-01-01 00:00:00.000').
        Comparison<string> compare = (a, b) => IsDate(a) && IsDate(b) ? string.CompareOrdinal(NormDate(a), NormDate(b))
            : string.Compare(a.TrimEnd(' '), b.TrimEnd(' '), StringComparison.OrdinalIgnoreCase);
        c.CreateCollation("SQLSERVER", compare);
        c.CreateCollation("SQLDATE", compare);
        c.CreateFunction("like", (object? p, object? v) => Like(p, v, null));
        c.CreateFunction("like", (object? p, object? v, object? e) => Like(p, v, N(e) is string s && s.Length > 0 ? s[0] : null));
        // GETDATE and GETUTCDATE give text in Conv.DateFormat here, and local time for GETDATE,
        // rather than a datetime value as SQL Server returns.
        c.CreateFunction("getdate", () => DateTime.Now.ToString(Conv.DateFormat, Inv));
        c.CreateFunction("getutcdate", () => DateTime.UtcNow.ToString(Conv.DateFormat, Inv));
        c.CreateFunction("newid", () => Guid.NewGuid().ToString().ToUpperInvariant());
        c.CreateFunction("db_name", () => Database);
        c.CreateFunction("db_name", (object? _) => Database);
        c.CreateFunction("tsql_convert", (string type, object? v, object? style) =>
            Conv.To(N(v), SqlType.FromDecl(type) ?? SqlType.NVarChar, N(style) is long st ? (int)st : 0), true);
        c.CreateFunction("tsql_add", (object? x, object? y) => Add(N(x), N(y)), true);
        c.CreateFunction("len", (object? v) => N(v) is { } x ? (object)(long)Conv.ToStr(x).TrimEnd(' ').Length : null, true);
        // DATALENGTH of a non-binary value counts characters here, so N'abc' gives 3; SQL Server
        // counts bytes and gives 6 for that nvarchar value.
        c.CreateFunction("datalength", (object? v) => N(v) switch { null => null, byte[] b => (object)(long)b.Length, var x => (long)Conv.ToStr(x).Length }, true);
        // CHARINDEX always compares ignoring case here, whereas SQL Server follows the collation
        // of its arguments.
        c.CreateFunction("charindex", (object? f, object? s) => CharIndex(f, s, 1), true);
        c.CreateFunction("charindex", (object? f, object? s, object? st) => CharIndex(f, s, N(st) is long l ? l : 1), true);
        // A negative length is clamped to 0 and gives an empty string here; SQL Server's LEFT and
        // RIGHT raise an invalid length error instead.
        c.CreateFunction("tsql_left", (object? s, object? n) => N(s) is { } x && N(n) is long l ? Conv.ToStr(x)[..(int)Math.Clamp(l, 0, Conv.ToStr(x).Length)] : null, true);
        c.CreateFunction("tsql_right", (object? s, object? n) => N(s) is { } x && N(n) is long l ? Conv.ToStr(x)[^(int)Math.Clamp(l, 0, Conv.ToStr(x).Length)..] : null, true);
        // A negative count gives an empty string here, where SQL Server's REPLICATE and SPACE
        // return NULL.
        c.CreateFunction("replicate", (object? s, object? n) => N(s) is { } x && N(n) is long l ? string.Concat(Enumerable.Repeat(Conv.ToStr(x), (int)Math.Max(0, l))) : null, true);
        c.CreateFunction("space", (object? n) => N(n) is long l ? new string(' ', (int)Math.Max(0, l)) : null, true);
        // Only a double or single quote is honoured; every other character, including the
        // brackets, parentheses and braces SQL Server also accepts, gives square brackets, and no
        // length limit applies, whereas SQL Server returns NULL for an unsupported quote character
        // or an input longer than 128 characters.
        c.CreateFunction("quotename", (object? s) => QuoteName(s, "["), true);
        c.CreateFunction("quotename", (object? s, object? q) => QuoteName(s, N(q) as string ?? "["), true);
        // OBJECT_SCHEMA_NAME gives dbo for every non-null id here, even one that names no object;
        // SQL Server looks the object up and returns NULL when it does not exist.
        c.CreateFunction("object_schema_name", (object? id) => N(id) == null ? null : "dbo", true);
        c.CreateFunction("objid", (string name) => ObjId(name), true);
        c.CreateFunction("objname", (object? s) => N(s) is { } x ? Lexer.Tokenize(Conv.ToStr(x)).LastOrDefault(k => k.IsName)?.Value ?? Conv.ToStr(x) : null, true);
        c.CreateFunction("sqltype", (object? decl, string what) => SqlTypeInfo(N(decl) as string, what), true);
        c.CreateFunction("isnumeric", (object? v) => N(v) switch { null => 0L, long or double => 1L, var x => double.TryParse(Conv.ToStr(x), NumberStyles.Float, Inv, out _) ? 1L : 0L }, true);
        c.CreateFunction("year", (object? d) => DatePart("year", d), true);
        c.CreateFunction("month", (object? d) => DatePart("month", d), true);
        c.CreateFunction("day", (object? d) => DatePart("day", d), true);
        c.CreateFunction("datepart", (string p, object? d) => DatePart(p, d), true);
        c.CreateFunction("datename", (string p, object? d) => N(d) == null ? null : p is "month" or "mm" or "m" ? Conv.ToDateTime(N(d)!).ToString("MMMM", Inv)
            : p is "weekday" or "dw" ? Conv.ToDateTime(N(d)!).DayOfWeek.ToString() : Conv.ToStr(DatePart(p, d)!), true);
        c.CreateFunction("dateadd", (string p, object? n, object? d) => DateAdd(p, n, d), true);
        c.CreateFunction("datediff", (string p, object? a, object? b) => DateDiff(p, a, b), true);
        c.CreateFunction("eomonth", (object? d) => EoMonth(d, 0), true);
        c.CreateFunction("eomonth", (object? d, object? n) => EoMonth(d, N(n) is long l ? l : 0), true);
        c.CreateFunction("datefromparts", (object? y, object? m, object? d) =>
            N(y) is long yy && N(m) is long mm && N(d) is long dd ? new DateTime((int)yy, (int)mm, (int)dd).ToString("yyyy-MM-dd", Inv) : null, true);
        c.CreateFunction("format", (object? v, object? f) => Format(N(v), N(f) as string), true);
        // The culture argument is ignored and formatting always uses the invariant culture, while
        // SQL Server's FORMAT honours the culture given.
        c.CreateFunction("format", (object? v, object? f, object? _) => Format(N(v), N(f) as string), true);
    }

    static object? N(object? v) => v is DBNull ? null : v;

    /// <summary>T-SQL '+': numbers add, two strings join, a string meets a number as a number (a date string plus a number adds days).</summary>
    static object? Add(object? x, object? y)
    {
        if (x == null || y == null) return null;
        if (x is string sx && y is string sy) return sx + sy;
        if (x is byte[] bx && y is byte[] by) return bx.Concat(by).ToArray();
        if (x is string dx && dx.Length >= 10 && dx[4] == '-' && dx[7] == '-' && Conv.TryDate(dx, out _)) return DateAdd("day", Conv.ToLong(y, "int"), dx);
        if (x is long lx && y is long ly) return lx + ly;
        static object Num(object v) => v is string s ? (long.TryParse(s.Trim(), NumberStyles.Integer, Inv, out var l) ? l : Conv.ToDouble(s, "numeric")) : v;
        x = Num(x); y = Num(y);
        return x is long a && y is long b ? a + b : Conv.ToDouble(x) + Conv.ToDouble(y);
    }

    static bool IsDate(string s) => s.Length >= 10 && s[4] == '-' && s[7] == '-' && char.IsDigit(s[0]) && char.IsDigit(s[9]);

    static string NormDate(string s)
    {
        s = s.Replace('T', ' ');
        if (s.Length == 10) return s + " 00:00:00.0000000";
        if (s.Length == 16) return s + ":00.0000000";
        if (s.Length == 19) return s + ".0000000";
        if (s.Length > 20 && s.Length < 27 && s[19] == '.') return s.PadRight(27, '0');
        return s;
    }

    static readonly ConcurrentDictionary<(string, char?), Regex> LikeCache = new();

    static object? Like(object? pattern, object? value, char? esc)
    {
        if (N(pattern) is not { } p || N(value) is not { } v) return null;
        var re = LikeCache.GetOrAdd((Conv.ToStr(p), esc), k =>
        {
            var (pat, e) = k;
            var sb = new StringBuilder("^");
            for (int i = 0; i < pat.Length; i++)
            {
                char c = pat[i];
                if (e != null && c == e && i + 1 < pat.Length) { sb.Append(Regex.Escape(pat[++i].ToString())); continue; }
                if (c == '%') { sb.Append(".*"); continue; }
                if (c == '_') { sb.Append('.'); continue; }
                int close = c == '[' ? pat.IndexOf(']', i + 2 <= pat.Length ? i + 2 : i + 1) : -1;
                if (c == '[' && close > i)
                {
                    var body = pat[(i + 1)..close];
                    sb.Append('[');
                    if (body.StartsWith('^')) { sb.Append('^'); body = body[1..]; }
                    for (int j = 0; j < body.Length; j++)
                        sb.Append(body[j] == '-' && j > 0 && j < body.Length - 1 ? "-" : body[j] is '\\' or ']' or '[' or '^' or '-' ? "\\" + body[j] : body[j].ToString());
                    sb.Append(']');
                    i = close;
                    continue;
                }
                sb.Append(Regex.Escape(c.ToString()));
            }
            return new Regex(sb.Append('$').ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant);
        });
        var s = Conv.ToStr(v);
        return re.IsMatch(s) || re.IsMatch(s.TrimEnd(' ')) ? 1L : 0L;
    }

    static object? CharIndex(object? f, object? s, long start)
    {
        if (N(f) is not { } ff || N(s) is not { } ss) return null;
        var str = Conv.ToStr(ss);
        int from = (int)Math.Clamp(start - 1, 0, str.Length);
        return (long)(str.IndexOf(Conv.ToStr(ff), from, StringComparison.OrdinalIgnoreCase) + 1);
    }

    static object? QuoteName(object? s, string q) => N(s) is not { } x ? null : q switch
    {
        "\"" => "\"" + Conv.ToStr(x).Replace("\"", "\"\"") + "\"",
        "'" => "'" + Conv.ToStr(x).Replace("'", "''") + "'",
        _ => "[" + Conv.ToStr(x).Replace("]", "]]") + "]",
    };

    /// <summary>A stable object id for a table or view name (used by OBJECT_ID, sysobjects and sys.columns).</summary>
    static long ObjId(string name)
    {
        uint h = 2166136261;
        foreach (char ch in name.ToLowerInvariant()) { h ^= ch; h *= 16777619; }
        return (h & 0x3FFFFFFF) + 1000;
    }

    static object? SqlTypeInfo(string? decl, string what)
    {
        var t = SqlType.FromDecl(decl);
        if (t == null) return what switch { "name" => (decl ?? "").Split('(')[0].Trim().ToLowerInvariant(), "id" => 231L, "maxlen" => 8000L, "prec0" or "scale0" => 0L, _ => null };
        object? prec = t.Name switch
        {
            "int" => 10L, "smallint" => 5L, "tinyint" => 3L, "bigint" => 19L, "numeric" or "decimal" or "money" or "smallmoney" => (long)t.Prec,
            "float" => 53L, "real" => 24L, _ => null,
        };
        object? scale = t.Name switch { "int" or "smallint" or "tinyint" or "bigint" or "numeric" or "decimal" or "money" or "smallmoney" => (long)t.Scale, _ => null };
        return what switch
        {
            "name" => t.Name,
            "charlen" => t.IsText ? 2147483647L : t.IsChar || t.Name is "binary" or "varbinary" ? (object)(long)t.DeclLength : null,
            "prec" => prec,
            "scale" => scale,
            "prec0" => prec ?? (t.Name is "datetime" ? 23L : 0L),
            "scale0" => scale ?? (t.Name is "datetime" ? 3L : t.Name is "time" or "datetime2" or "datetimeoffset" ? (long)t.Scale : 0L),
            "id" => (long)t.SystemTypeId,
            "maxlen" => t.IsText ? 16L : (long)t.Size,
            _ => null,
        };
    }

    static object? DatePart(string p, object? d)
    {
        if (N(d) is not { } v) return null;
        var dt = Conv.ToDateTime(v);
        return (long)(p.ToLowerInvariant() switch
        {
            "year" or "yy" or "yyyy" => dt.Year, "quarter" or "qq" or "q" => (dt.Month + 2) / 3, "month" or "mm" or "m" => dt.Month,
            "dayofyear" or "dy" or "y" => dt.DayOfYear, "day" or "dd" or "d" => dt.Day, "weekday" or "dw" => (int)dt.DayOfWeek + 1,
            "week" or "wk" or "ww" => Inv.Calendar.GetWeekOfYear(dt, CalendarWeekRule.FirstDay, DayOfWeek.Sunday),
            "hour" or "hh" => dt.Hour, "minute" or "mi" or "n" => dt.Minute, "second" or "ss" or "s" => dt.Second, "millisecond" or "ms" => dt.Millisecond,
            _ => throw new SqlError(155, $"'{p}' is not a recognized datepart option."),
        });
    }

    static object? DateAdd(string p, object? n, object? d)
    {
        if (N(d) is not { } v || N(n) is not { } nv) return null;
        var dt = Conv.ToDateTime(v);
        double x = Conv.ToDouble(nv);
        int k = (int)x;
        dt = p.ToLowerInvariant() switch
        {
            "year" or "yy" or "yyyy" => dt.AddYears(k), "quarter" or "qq" or "q" => dt.AddMonths(3 * k), "month" or "mm" or "m" => dt.AddMonths(k),
            "day" or "dd" or "d" or "dayofyear" or "dy" or "y" or "weekday" or "dw" => dt.AddDays(k), "week" or "wk" or "ww" => dt.AddDays(7 * k),
            "hour" or "hh" => dt.AddHours(k), "minute" or "mi" or "n" => dt.AddMinutes(k), "second" or "ss" or "s" => dt.AddSeconds(k),
            "millisecond" or "ms" => dt.AddMilliseconds(k), _ => throw new SqlError(155, $"'{p}' is not a recognized dateadd option."),
        };
        return v is string s && s.Trim().Length == 10 ? dt.ToString("yyyy-MM-dd", Inv) : dt.ToString(Conv.DateFormat, Inv);
    }

    static object? DateDiff(string p, object? a, object? b)
    {
        if (N(a) is not { } av || N(b) is not { } bv) return null;
        DateTime x = Conv.ToDateTime(av), y = Conv.ToDateTime(bv);
        // Trunc counts whole units since DateTime.MinValue, which falls on a Monday, so week
        // differences change at Monday boundaries; SQL Server's DATEDIFF with week counts Sunday
        // boundaries.
        long Trunc(TimeSpan unit) => (y.Ticks / unit.Ticks) - (x.Ticks / unit.Ticks);
        return p.ToLowerInvariant() switch
        {
            "year" or "yy" or "yyyy" => (long)(y.Year - x.Year), "quarter" or "qq" or "q" => (long)((y.Year - x.Year) * 4 + (y.Month - 1) / 3 - (x.Month - 1) / 3),
            "month" or "mm" or "m" => (long)((y.Year - x.Year) * 12 + y.Month - x.Month), "week" or "wk" or "ww" => Trunc(TimeSpan.FromDays(7)),
            "hour" or "hh" => Trunc(TimeSpan.FromHours(1)), "minute" or "mi" or "n" => Trunc(TimeSpan.FromMinutes(1)),
            "second" or "ss" or "s" => Trunc(TimeSpan.FromSeconds(1)), "millisecond" or "ms" => Trunc(TimeSpan.FromMilliseconds(1)),
            _ => (long)(y.Date - x.Date).Days,
        };
    }

    static object? EoMonth(object? d, long add)
    {
        if (N(d) is not { } v) return null;
        var dt = Conv.ToDateTime(v).AddMonths((int)add);
        return new DateTime(dt.Year, dt.Month, DateTime.DaysInMonth(dt.Year, dt.Month)).ToString("yyyy-MM-dd", Inv);
    }

    static object? Format(object? v, string? f) => v switch
    {
        null => null,
        long l => l.ToString(f, Inv),
        double d => d.ToString(f, Inv),
        string s when Conv.TryDate(s, out var dt) => dt.ToString(f, Inv),
        _ => Conv.ToStr(v),
    };

    // ---- SQLite execution --------------------------------------------------------------------------------------

    static SqlError Map(string msg)
    {
        string After(string prefix) => msg[(msg.IndexOf(prefix, StringComparison.Ordinal) + prefix.Length)..];
        if (msg.Contains("no such table: ")) return new(208, $"Invalid object name '{After("no such table: ").Replace("main.", "")}'.");
        if (msg.Contains("no such column: ")) return new(207, $"Invalid column name '{After("no such column: ").Split(" - ")[0].Trim('"')}'.");
        if (msg.Contains("no such function: ")) return new(195, $"'{After("no such function: ")}' is not a recognized built-in function name.", 15);
        if (msg.Contains("syntax error") && msg.StartsWith("near \"")) return new(102, $"Incorrect syntax near '{msg[6..msg.IndexOf('"', 6)]}'.", 15);
        if (msg == "incomplete input") return new(102, "Incorrect syntax near the end of the statement.", 15);
        if (msg.Contains("already exists")) return new(2714, $"There is already an object named '{msg.Split(' ').Reverse().Skip(2).FirstOrDefault()?.Trim('"')}' in the database. ({msg})");
        if (msg.StartsWith("UNIQUE constraint failed")) return new(2627, $"Violation of UNIQUE KEY constraint. Cannot insert duplicate key ({msg}).", 14);
        if (msg.StartsWith("NOT NULL constraint failed: ")) return new(515, $"Cannot insert the value NULL into column '{After("failed: ")}'; column does not allow nulls. INSERT fails.");
        if (msg.StartsWith("Conversion failed when converting date")) return new(241, msg);
        if (msg.StartsWith("Conversion failed") || msg.StartsWith("String or binary")) return new(245, msg);
        if (msg.Contains("is not a recognized")) return new(155, msg, 15);
        if (msg.StartsWith("Must declare")) return new(137, msg, 15);
        return new(50000, msg);
    }

    SqlError LastError() => Map(raw.sqlite3_errmsg(_db).utf8_to_string());

    public void RunPlain(string sql) => Run(sql, out _);

    /// <summary>Prepares and runs one SQLite statement, binding @variables; returns its rows if it has columns.</summary>
    Result? Run(string sql, out long changes, IDictionary<string, object?>? extra = null, int maxRows = int.MaxValue, bool describe = false)
    {
        changes = 0;
        if (Trace) Console.Error.WriteLine("[sql stand-in] " + sql);
        if (raw.sqlite3_prepare_v2(_db, sql, out sqlite3_stmt stmt, out _) != raw.SQLITE_OK) { stmt?.Dispose(); throw LastError(); }
        using (stmt)
        {
            if (stmt == null || stmt.IsInvalid) return null;
            for (int i = 1, n = raw.sqlite3_bind_parameter_count(stmt); i <= n; i++)
            {
                var name = raw.sqlite3_bind_parameter_name(stmt, i).utf8_to_string();
                object? v;
                if (name == null) continue;
                if (name == "@__rowcount") v = _rowcount;
                else if (name == "@__spid") v = (long)_spid;
                else if (extra != null && extra.TryGetValue(name, out var e)) v = e;
                else if (_vars.TryGetValue(name, out var var)) v = var.Value;
                else if (describe) v = null;
                else throw new SqlError(137, $"Must declare the scalar variable \"{name}\".", 15);
                switch (Conv.ToSqlite(v))
                {
                    case null: raw.sqlite3_bind_null(stmt, i); break;
                    case long l: raw.sqlite3_bind_int64(stmt, i, l); break;
                    case double d: raw.sqlite3_bind_double(stmt, i, d); break;
                    case byte[] b: raw.sqlite3_bind_blob(stmt, i, b); break;
                    case var s: raw.sqlite3_bind_text(stmt, i, (string)s); break;
                }
            }
            int cols = raw.sqlite3_column_count(stmt);
            // A statement that writes is prepared but never stepped, and a read-only one runs for
            // at most the rows asked for (one from Describe); SQL Server's
            // sp_describe_first_result_set does not run the statement at all.
            if (describe && raw.sqlite3_stmt_readonly(stmt) == 0) maxRows = 0;
            var rows = new List<object?[]>();
            int rc = raw.SQLITE_DONE;
            while (rows.Count < maxRows && (rc = raw.sqlite3_step(stmt)) == raw.SQLITE_ROW)
            {
                var row = new object?[cols];
                for (int i = 0; i < cols; i++)
                    row[i] = raw.sqlite3_column_type(stmt, i) switch
                    {
                        raw.SQLITE_INTEGER => raw.sqlite3_column_int64(stmt, i),
                        raw.SQLITE_FLOAT => raw.sqlite3_column_double(stmt, i),
                        raw.SQLITE_TEXT => raw.sqlite3_column_text(stmt, i).utf8_to_string(),
                        raw.SQLITE_BLOB => raw.sqlite3_column_blob(stmt, i).ToArray(),
                        _ => null,
                    };
                rows.Add(row);
            }
            if (rc != raw.SQLITE_DONE && rc != raw.SQLITE_ROW) throw LastError();
            changes = raw.sqlite3_changes(_db);
            if (cols == 0) return null;
            var list = new List<(string, SqlType)>();
            for (int i = 0; i < cols; i++)
            {
                var name = raw.sqlite3_column_name(stmt, i).utf8_to_string() ?? "";
                var decl = raw.sqlite3_column_decltype(stmt, i).utf8_to_string();
                var type = SqlType.FromDecl(decl) ?? SqlType.Infer(rows.Select(r => r[i]));
                // SQL Server leaves expressions without an alias unnamed; SQLite names them by their text.
                if (decl == null && (name.IndexOfAny(['(', '\'', '+', '|', '*', '@']) >= 0 || (name.Length > 0 && (char.IsDigit(name[0]) || name[0] == '-')))) name = "";
                list.Add((name, type));
            }
            return new Result(list, rows);
        }
    }

    // ---- requests ----------------------------------------------------------------------------------------------

    void Begin(ByteBuf outp, byte doneTok) { _out = outp; _lastDone = -1; _doneTok = doneTok; }

    void Done(int curCmd, long count, bool hasCount)
    {
        _lastDone = _out.Length;
        Tds.Done(_out, _doneTok, Tds.DoneMore | (hasCount && !_noCount ? Tds.DoneCount : 0), curCmd, count);
    }

    void Error(SqlError e, byte token, int extra = 0)
    {
        Tds.Message(_out, true, e.Number, e.State, e.Severity, e.Message);
        Tds.Done(_out, token, Tds.DoneError | extra, 0, 0);
    }

    void DropTemps()
    {
        foreach (var t in _tempTables) try { RunPlain("DROP TABLE IF EXISTS temp." + Tok.Quote(t)); } catch (SqlError) { }
        _tempTables.Clear();
        _tableVars.Clear();
    }

    public void ExecuteBatch(string sql, ByteBuf outp)
    {
        Begin(outp, Tds.TokDone);
        _vars = new(CI);
        try
        {
            try { RunText(sql); } catch (ReturnSignal) { }
            if (_lastDone < 0) Tds.Done(_out, _doneTok, 0, 0, 0);
            else _out[_lastDone + 1] &= unchecked((byte)~Tds.DoneMore);
        }
        catch (SqlError e) { Error(e, Tds.TokDone); }
        catch (Exception e) { Error(new SqlError(50000, "SQL stand-in: " + e.Message), Tds.TokDone); }
        finally { DropTemps(); }
    }

    public void ExecuteRpc(string name, List<RpcParam> ps, ByteBuf outp, bool last)
    {
        Begin(outp, Tds.TokDoneInProc);
        _vars = new(CI);
        try
        {
            var args = ps.Select(p => new ProcArg(p.Name, p.Value, p.Output, p.Type, null)).ToList();
            var outs = CallProc(LastPart(name), args, out int status);
            var b = new ByteBuf();
            Tds.ReturnStatus(b, status);
            for (int k = 0; k < ps.Count; k++)
                if (ps[k].Output) Tds.ReturnValue(b, k, ps[k].Name, ps[k].Type, outs.GetValueOrDefault(ps[k].Name.TrimStart('@')));
            _out.Append(b);
            Tds.Done(_out, Tds.TokDoneProc, last ? 0 : Tds.DoneMore, 0xE0, 0);
        }
        catch (SqlError e) { Error(e, Tds.TokDoneProc, last ? 0 : Tds.DoneMore); }
        catch (Exception e) { Error(new SqlError(50000, "SQL stand-in: " + e.Message), Tds.TokDoneProc, last ? 0 : Tds.DoneMore); }
        finally { DropTemps(); }
    }

    static string LastPart(string name) => Lexer.Tokenize(name).LastOrDefault(k => k.IsName)?.Value ?? name;

    void RunText(string sql)
    {
        var toks = Lexer.Tokenize(sql);
        foreach (var s in new Parser(toks).All()) Exec(toks, s);
    }

    void Exec(List<Tok> t, Stmt s)
    {
        switch (s)
        {
            case Block b: foreach (var x in b.Body) Exec(t, x); break;
            case IfStmt f:
                if (EvalBool(t, f.A, f.B)) Exec(t, f.Then); else if (f.Else != null) Exec(t, f.Else);
                break;
            case Simple x: ExecSimple(t, x.A, x.B); break;
        }
    }

    string Translate(List<Tok> t, int a, int b) => new SqlTranslator(t, this).Range(a, b);

    object? EvalScalar(List<Tok> t, int a, int b)
    {
        var r = Run("SELECT " + Translate(t, a, b), out _);
        return r == null || r.Rows.Count == 0 ? null : r.Rows[0][0];
    }

    bool EvalBool(List<Tok> t, int a, int b) => Run($"SELECT CASE WHEN {Translate(t, a, b)} THEN 1 ELSE 0 END", out _)?.Rows[0][0] is 1L;

    void Assign(string name, object? value)
    {
        if (!_vars.TryGetValue(name, out var v)) throw new SqlError(137, $"Must declare the scalar variable \"{name}\".", 15);
        v.Value = v.Type == null ? Conv.ToSqlite(value) : Conv.To(value, v.Type);
    }

    void ExecSimple(List<Tok> t, int a, int b)
    {
        var k = t[a];
        string kw = k.Kind == TK.Ident ? k.Value.ToUpperInvariant() : "";
        switch (kw)
        {
            case "DECLARE": Declare(t, a + 1, b); return;
            case "SET":
                if (t[a + 1].Kind == TK.Var)
                {
                    string op = t[a + 2].Text;
                    object? v = op == "=" ? EvalScalar(t, a + 3, b)
                        : EvalScalar([t[a + 1], new(TK.Op, op[..1], op[..1]), new(TK.Op, "(", "("), .. t.GetRange(a + 3, b - a - 3), new(TK.Op, ")", ")")], 0, b - a);
                    Assign(t[a + 1].Text, v);
                }
                else if (t[a + 1].Is("NOCOUNT")) _noCount = t[a + 2].Is("ON");
                return;
            case "SELECT":
                if (IsAssignSelect(t, a, b, out int listStart)) AssignSelect(t, a, b, listStart); else Query(Translate(t, a, b), 0xC1);
                return;
            case "EXEC": case "EXECUTE": ExecProc(t, a + 1, b); return;
            case "INSERT":
                for (int j = a + 1, depth = 0; j < b; j++)
                {
                    if (t[j].IsOp("(")) depth++; else if (t[j].IsOp(")")) depth--;
                    else if (depth == 0 && (t[j].Is("EXEC") || t[j].Is("EXECUTE"))) { InsertExec(t, a, j, b); return; }
                }
                Query(Translate(t, a, b), 0xC3);
                return;
            case "UPDATE": Query(Translate(t, a, b), 0xC5); return;
            case "DELETE": Query(Translate(t, a, b), 0xC4); return;
            case "RETURN": throw new ReturnSignal(b > a + 1 ? EvalScalar(t, a + 1, b) : null);
            case "BEGIN": case "COMMIT": case "ROLLBACK":
                // A transaction command SQLite refuses is dropped silently, so COMMIT or ROLLBACK
                // with no open transaction succeeds here and a transaction name is ignored; SQL
                // Server raises errors 3902 and 3903 for those two cases.
                try { RunPlain(kw == "BEGIN" ? "BEGIN" : kw); } catch (SqlError) { }
                return;
            case "USE":
                Open(t[a + 1].Value);
                Tds.EnvChange(_out, 1, Database, Database);
                return;
            case "DROP" when t[a + 1].Is("PROC") || t[a + 1].Is("PROCEDURE"):
                // The last token of the statement is taken as the name, and a procedure that does
                // not exist is passed over without error; SQL Server raises error 3701 for DROP
                // PROCEDURE on a missing procedure unless IF EXISTS is given.
                if (HasProcTable()) RunPlain("DELETE FROM main.__procedures WHERE name = @__n", new() { ["@__n"] = t[b - 1].Value });
                return;
            case "CREATE":
                // The file is created if missing and attached unless it is the current database,
                // and an existing database is reused without error; SQL Server raises error 1801
                // when the database already exists.
                if (t[a + 1].Is("DATABASE")) { using (new SqliteConnection($"Data Source={DbPath(t[a + 2].Value)}")) { } Schema(t[a + 2].Value); return; }
                if (t[a + 1].Is("PROC") || t[a + 1].Is("PROCEDURE")) { CreateProc(t, a + 2, b); return; }
                if (t[a + 1].Is("TABLE"))
                {
                    var triggers = new List<string>();
                    Query(new SqlTranslator(t, this).CreateTable(a, b, triggers), 0);
                    foreach (var trg in triggers) RunPlain(trg);
                    return;
                }
                break;
        }
        Query(Translate(t, a, b), 0);
    }

    void Query(string sql, int curCmd)
    {
        var r = Run(sql, out long changes);
        if (r != null) { Emit(r); _rowcount = r.Rows.Count; return; }
        if (curCmd is 0xC3 or 0xC4 or 0xC5) { _rowcount = changes; Done(curCmd, changes, true); }
        else Done(curCmd, 0, false);
    }

    void Emit(Result r)
    {
        if (_capture != null) { _capture.Add(r); return; }
        var b = new ByteBuf();
        Tds.ColMetadata(b, r.Cols);
        foreach (var row in r.Rows)
        {
            b.U8(0xD1);
            for (int i = 0; i < row.Length; i++) Tds.Value(b, r.Cols[i].Type, row[i]);
        }
        _out.Append(b);
        Done(0xC1, r.Rows.Count, true);
    }

    static bool IsAssignSelect(List<Tok> t, int a, int b, out int i)
    {
        i = a + 1;
        if (i < b && (t[i].Is("DISTINCT") || t[i].Is("ALL"))) i++;
        if (i < b && t[i].Is("TOP")) i = t[i + 1].IsOp("(") ? Lexer.Match(t, i + 1, b) + 1 : i + 2;
        return i + 1 < b && t[i].Kind == TK.Var && !t[i].Text.StartsWith("@@") && t[i + 1].Text is "=" or "+=" or "-=";
    }

    void AssignSelect(List<Tok> t, int a, int b, int listStart)
    {
        int end = listStart;
        for (int depth = 0; end < b && !(depth == 0 && t[end].Is("FROM")); end++)
            if (t[end].IsOp("(")) depth++; else if (t[end].IsOp(")")) depth--;
        var toks = t.GetRange(a, listStart - a);
        var targets = new List<(string Name, string Op)>();
        foreach (var (ia, ib) in Lexer.Split(t, listStart, end))
        {
            if (targets.Count > 0) toks.Add(new(TK.Op, ",", ","));
            targets.Add((t[ia].Text, t[ia + 1].Text));
            toks.AddRange(t.GetRange(ia + 2, ib - ia - 2));
        }
        toks.AddRange(t.GetRange(end, b - end));
        var r = Run(new SqlTranslator(toks, this).Translate(), out _)!;
        foreach (var row in r.Rows)
            for (int j = 0; j < targets.Count; j++)
            {
                var (name, op) = targets[j];
                object? v = row[j];
                if (op != "=" && _vars.TryGetValue(name, out var cur))
                    v = cur.Value is string || v is string ? Conv.ToStr(cur.Value ?? "") + Conv.ToStr(v ?? "") : op == "+=" ? Conv.ToDouble(cur.Value ?? 0L) + Conv.ToDouble(v ?? 0L) : Conv.ToDouble(cur.Value ?? 0L) - Conv.ToDouble(v ?? 0L);
                Assign(name, v);
            }
        _rowcount = r.Rows.Count;
    }

    void Declare(List<Tok> t, int a, int b)
    {
        foreach (var (ia, ib) in Lexer.Split(t, a, b))
        {
            string name = t[ia].Text;
            int p = ia + 1;
            if (p < ib && t[p].Is("AS")) p++;
            if (p < ib && t[p].Is("TABLE"))
            {
                var toks = new List<Tok> { Tok.Id("CREATE"), Tok.Id("TABLE"), Tok.Q("#" + name) };
                toks.AddRange(t.GetRange(p + 1, ib - p - 1));
                RunPlain("DROP TABLE IF EXISTS temp." + Tok.Quote(name));
                var sql = new SqlTranslator(toks, this).CreateTable(0, toks.Count).Replace(Tok.Quote("#" + name), Tok.Quote(name));
                RunPlain(sql);
                _tableVars.Add(name); _tempTables.Add(name);
                continue;
            }
            // A cursor declaration is skipped and defines nothing here, unlike SQL Server, which
            // creates the cursor.
            if (p < ib && t[p].Is("CURSOR")) continue;
            int eq = p;
            while (eq < ib && !t[eq].IsOp("=")) eq++;
            var type = SqlType.FromDecl(string.Concat(Enumerable.Range(p, eq - p).Select(x => t[x].Is("max") ? "-1" : t[x].Value)));
            _vars[name] = new Var { Type = type };
            if (eq < ib) Assign(name, EvalScalar(t, eq + 1, ib));
        }
    }

    // ---- procedures --------------------------------------------------------------------------------------------

    void ExecProc(List<Tok> t, int a, int b)
    {
        int i = a;
        string? rcVar = null;
        if (i + 1 < b && t[i].Kind == TK.Var && t[i + 1].IsOp("=")) { rcVar = t[i].Text; i += 2; }
        if (t[i].IsOp("("))
        {
            int c = Lexer.Match(t, i, b);
            var saved = _vars;
            var sql = Conv.ToStr(EvalScalar(t, i + 1, c) ?? "");
            _vars = new(CI);
            try { RunText(sql); } catch (ReturnSignal) { } finally { _vars = saved; }
            return;
        }
        string name = "";
        while (i < b && (t[i].IsName || t[i].IsOp(".")))
        {
            if (t[i].IsName) name = t[i].Value;
            i++;
        }
        var args = new List<ProcArg>();
        foreach (var (ia, ib0) in Lexer.Split(t, i, b))
        {
            int ib = ib0;
            bool output = t[ib - 1].Is("OUTPUT") || t[ib - 1].Is("OUT");
            if (output) ib--;
            string? pname = null;
            int e = ia;
            if (ib - ia > 2 && t[ia].Kind == TK.Var && t[ia + 1].IsOp("=")) { pname = t[ia].Text; e = ia + 2; }
            if (ib - e == 1 && t[e].Is("DEFAULT")) continue;
            string? target = ib - e == 1 && t[e].Kind == TK.Var ? t[e].Text : null;
            object? value = target != null && _vars.TryGetValue(target, out var tv) ? tv.Value : EvalScalar(t, e, ib);
            args.Add(new ProcArg(pname, value, output, target != null && _vars.TryGetValue(target, out var tv2) ? tv2.Type : null, target));
        }
        var outs = CallProc(name, args, out int status);
        foreach (var arg in args)
            if (arg.Output && arg.TargetVar != null && _vars.ContainsKey(arg.TargetVar))
                Assign(arg.TargetVar, outs.GetValueOrDefault((arg.Name ?? "").TrimStart('@')));
        if (rcVar != null) Assign(rcVar, (long)status);
    }

    /// <summary>Runs a procedure: sp_executesql, sp_describe_first_result_set, or the record stand-in for any other name.</summary>
    Dictionary<string, object?> CallProc(string name, List<ProcArg> args, out int status)
    {
        status = 0;
        var outs = new Dictionary<string, object?>(CI);
        switch (name.ToLowerInvariant())
        {
            case "sp_executesql":
                {
                    if (args.Count == 0) return outs;
                    var sql = Conv.ToStr(args[0].Value ?? "");
                    var saved = _vars;
                    var scope = new Dictionary<string, Var>(CI);
                    int first = 1;
                    if (args.Count > 1 && (string.IsNullOrEmpty(args[1].Name) || CI.Equals(args[1].Name, "@params")) && args[1].Value is string defs)
                    {
                        first = 2;
                        var dt = Lexer.Tokenize(defs);
                        foreach (var (da, db) in Lexer.Split(dt, 0, dt.Count))
                        {
                            int e = db;
                            while (e > da + 1 && (dt[e - 1].Is("OUTPUT") || dt[e - 1].Is("OUT") || dt[e - 1].Is("READONLY"))) e--;
                            int eq = da + 1;
                            while (eq < e && !dt[eq].IsOp("=")) eq++;
                            scope[dt[da].Text] = new Var { Type = SqlType.FromDecl(string.Concat(Enumerable.Range(da + 1, eq - da - 1).Select(x => dt[x].Is("max") ? "-1" : dt[x].Value))) };
                        }
                    }
                    var positional = scope.Keys.ToList();
                    for (int k = first; k < args.Count; k++)
                    {
                        var pn = string.IsNullOrEmpty(args[k].Name) ? (k - first < positional.Count ? positional[k - first] : "@p" + k) : args[k].Name!;
                        if (!pn.StartsWith('@')) pn = "@" + pn;
                        if (!scope.TryGetValue(pn, out var v)) scope[pn] = v = new Var { Type = args[k].Type };
                        v.Value = v.Type == null ? Conv.ToSqlite(args[k].Value) : Conv.To(args[k].Value, v.Type);
                    }
                    _vars = scope;
                    try { RunText(sql); } catch (ReturnSignal) { }
                    finally { _vars = saved; }
                    for (int k = first; k < args.Count; k++)
                        if (args[k].Output && args[k].Name is { } n) outs[n.TrimStart('@')] = scope.GetValueOrDefault(n.StartsWith('@') ? n : "@" + n)?.Value;
                    return outs;
                }
            case "sp_describe_first_result_set":
                {
                    var tsql = Conv.ToStr((args.FirstOrDefault(x => CI.Equals(x.Name, "@tsql")) ?? args.First()).Value ?? "");
                    var rows = Describe(tsql, true);
                    Emit(new Result(DescribeCols, rows));
                    return outs;
                }
            // Both calls return at once with status 0 and change nothing, whereas in SQL Server
            // sp_setapprole activates an application role and sp_reset_connection resets session
            // state.
            case "sp_reset_connection": case "sp_setapprole": return outs;
            case "sp_prepare": case "sp_prepexec": case "sp_execute": case "sp_unprepare": case "sp_cursoropen":
                // Prepared-statement and cursor RPCs fail with error 2812 here, while SQL Server
                // runs them.
                throw new SqlError(2812, $"Could not find stored procedure '{name}' (prepared statements are not supported by the stand-in).");
        }
        var proc = HasProcTable() ? Run("SELECT params, body FROM main.__procedures WHERE name = @__n", out _, new Dictionary<string, object?> { ["@__n"] = name })!.Rows.FirstOrDefault() : null;
        if (proc != null)
        {
            var saved = _vars;
            var scope = new Dictionary<string, Var>(CI);
            var pt = Lexer.Tokenize((string)proc[0]!);
            var order = new List<(string Name, bool Output)>();
            foreach (var (pa, pb) in Lexer.Split(pt, 0, pt.Count))
            {
                int e = pb;
                bool output = false;
                while (e > pa + 1 && (pt[e - 1].Is("OUTPUT") || pt[e - 1].Is("OUT") || pt[e - 1].Is("READONLY"))) { output |= !pt[e - 1].Is("READONLY"); e--; }
                int ts = pa + 1 < e && pt[pa + 1].Is("AS") ? pa + 2 : pa + 1, eq = ts;
                while (eq < e && !pt[eq].IsOp("=")) eq++;
                var v = scope[pt[pa].Text] = new Var { Type = SqlType.FromDecl(string.Concat(Enumerable.Range(ts, eq - ts).Select(x => pt[x].Is("max") ? "-1" : pt[x].Value))) };
                _vars = scope;
                if (eq < e) v.Value = Conv.To(EvalScalar(pt, eq + 1, e), v.Type ?? SqlType.NVarChar);
                order.Add((pt[pa].Text, output));
            }
            for (int k = 0; k < args.Count; k++)
            {
                var pn = string.IsNullOrEmpty(args[k].Name) ? (k < order.Count ? order[k].Name : "@p" + k) : args[k].Name!.StartsWith('@') ? args[k].Name! : "@" + args[k].Name;
                if (!scope.TryGetValue(pn, out var v)) throw new SqlError(8145, $"{pn} is not a parameter for procedure {name}.");
                v.Value = v.Type == null ? Conv.ToSqlite(args[k].Value) : Conv.To(args[k].Value, v.Type);
            }
            _vars = scope;
            try { RunText((string)proc[1]!); }
            catch (ReturnSignal r) { status = r.Value == null ? 0 : (int)Conv.ToLong(r.Value); }
            finally { _vars = saved; }
            foreach (var (pn, output) in order) if (output) outs[pn.TrimStart('@')] = scope[pn].Value;
            return outs;
        }
        // A procedure not found in main.__procedures is not an error here: its input values are
        // stored as a row, each output parameter comes back NULL and the status is 0, whereas SQL
        // Server raises error 2812 for an unknown procedure.
        Record(name, args);
        foreach (var a in args) if (a.Output) outs[(a.Name ?? "").TrimStart('@')] = null;
        return outs;
    }

    bool HasProcTable() => Run("SELECT 1 FROM main.sqlite_master WHERE name = '__procedures'", out _)!.Rows.Count > 0;

    /// <summary>CREATE PROCEDURE: keeps the parameter list and body (as T-SQL text) in main.__procedures.</summary>
    void CreateProc(List<Tok> t, int a, int b)
    {
        int i = a;
        string name = "";
        while (i < b && (t[i].IsName || t[i].IsOp(".")) && !t[i].Is("AS")) { if (t[i].IsName) name = t[i].Value; i++; }
        int asAt = i;
        for (int depth = 0; asAt < b; asAt++)
        {
            if (t[asAt].IsOp("(")) depth++; else if (t[asAt].IsOp(")")) depth--;
            else if (depth == 0 && t[asAt].Is("AS") && t[asAt - 1].Kind != TK.Var) break;
        }
        int ps = i, pe = asAt;
        if (pe > ps && t[ps].IsOp("(") && Lexer.Match(t, ps, pe) == pe - 1) { ps++; pe--; }
        for (int x = ps; x < pe; x++) if (t[x].Is("WITH") && (x == ps || !t[x - 1].IsOp(","))) { pe = x; break; }
        string Text(int from, int to) => string.Join(" ", Enumerable.Range(from, Math.Max(0, to - from)).Select(x => t[x].Text));
        RunPlain("CREATE TABLE IF NOT EXISTS main.__procedures (name TEXT PRIMARY KEY COLLATE NOCASE, params TEXT, body TEXT)");
        RunPlain("INSERT OR REPLACE INTO main.__procedures VALUES (@__n, @__p, @__b)", new() { ["@__n"] = name, ["@__p"] = Text(ps, pe), ["@__b"] = Text(asAt + 1, b) });
        Done(0, 0, false);
    }

    /// <summary>An ERP procedure the database does not define: its input parameters become one row of a table named after it.</summary>
    void Record(string name, List<ProcArg> args)
    {
        var table = Tok.Quote(name);
        var inputs = args.Where(a => !a.Output).Select((a, n) => (Col: string.IsNullOrEmpty(a.Name) ? "Param" + (n + 1) : a.Name.TrimStart('@'), a.Value)).ToList();
        if (inputs.Count == 0) inputs.Add(("CalledAt", DateTime.Now));
        var have = Run($"SELECT name FROM pragma_table_info('{name.Replace("'", "''")}')", out _)!.Rows.Select(r => (string)r[0]!).ToHashSet(CI);
        if (have.Count == 0)
            RunPlain($"CREATE TABLE {table} ({string.Join(", ", inputs.Select(x => Tok.Quote(x.Col) + " nvarchar(4000) COLLATE SQLSERVER"))})");
        else
            foreach (var x in inputs.Where(x => !have.Contains(x.Col)))
                RunPlain($"ALTER TABLE {table} ADD COLUMN {Tok.Quote(x.Col)} nvarchar(4000) COLLATE SQLSERVER");
        var extra = new Dictionary<string, object?>();
        for (int n = 0; n < inputs.Count; n++) extra["@__v" + n] = inputs[n].Value is { } v and not DBNull ? Conv.ToStr(v is bool bb ? (bb ? 1L : 0L) : v) : null;
        RunPlain($"INSERT INTO {table} ({string.Join(", ", inputs.Select(x => Tok.Quote(x.Col)))}) VALUES ({string.Join(", ", inputs.Select((_, n) => "@__v" + n))})", extra);
    }

    void RunPlain(string sql, Dictionary<string, object?> extra) => Run(sql, out _, extra);

    void InsertExec(List<Tok> t, int a, int execAt, int b)
    {
        var saved = _capture;
        var cap = _capture = [];
        try { ExecProc(t, execAt + 1, b); } finally { _capture = saved; }
        var head = Translate(t, a, execAt);
        long count = 0;
        foreach (var r in cap)
            foreach (var row in r.Rows)
            {
                var extra = new Dictionary<string, object?>();
                for (int n = 0; n < row.Length; n++) extra["@__c" + n] = row[n];
                Run($"{head} VALUES ({string.Join(", ", row.Select((_, n) => "@__c" + n))})", out _, extra);
                count++;
            }
        _rowcount = count;
        Done(0xC3, count, true);
    }

    static readonly List<(string, SqlType)> DescribeCols =
    [
        ("is_hidden", SqlType.Bit), ("column_ordinal", SqlType.Int), ("name", new("nvarchar", 0xE7, 256)), ("is_nullable", SqlType.Bit),
        ("system_type_id", SqlType.Int), ("system_type_name", new("nvarchar", 0xE7, 512)), ("max_length", SqlType.SmallInt),
        ("precision", SqlType.FromDecl("tinyint")!), ("scale", SqlType.FromDecl("tinyint")!), ("error_message", SqlType.NVarChar),
    ];

    /// <summary>The first result set's columns of a statement, found by preparing it (and reading one row of a read-only query).</summary>
    List<object?[]> Describe(string tsql, bool raise)
    {
        try
        {
            var toks = Lexer.Tokenize(tsql);
            var first = new Parser(toks).All().OfType<Simple>().FirstOrDefault(s => toks[s.A].Is("SELECT"));
            if (first == null) return [];
            var r = Run(Translate(toks, first.A, first.B), out _, maxRows: 1, describe: true);
            // Every column is reported with is_hidden 0, is_nullable 1 and max_length 16 for text
            // types, whereas SQL Server reports each column's real nullability and length.
            return r == null ? [] : r.Cols.Select((c, n) => new object?[]
                { 0L, (long)(n + 1), c.Name, 1L, (long)c.Type.SystemTypeId, c.Type.DeclText, (long)(c.Type.IsText ? 16 : c.Type.Size), (long)c.Type.Prec, (long)c.Type.Scale, null }).ToList();
        }
        catch (SqlError e) when (!raise)
        {
            return [[0L, 0L, null, 1L, null, null, null, null, null, e.Message]];
        }
    }

    /// <summary>sys.dm_exec_describe_first_result_set(@script, ...): fills a temp table and returns its name.</summary>
    public string DescribeTable(List<Tok> t, int a, int b)
    {
        var args = Lexer.Split(t, a, b);
        var script = Conv.ToStr(EvalScalar(t, args[0].A, args[0].B) ?? "");
        var name = "__describe" + ++_tempN;
        RunPlain($"DROP TABLE IF EXISTS temp.{Tok.Quote(name)}");
        RunPlain($"CREATE TEMP TABLE {Tok.Quote(name)} (is_hidden bit, column_ordinal int, name nvarchar(128) COLLATE SQLSERVER, is_nullable bit, system_type_id int, " +
                 "system_type_name nvarchar(256) COLLATE SQLSERVER, max_length smallint, precision tinyint, scale tinyint, error_message nvarchar(4000))");
        _tempTables.Add(name);
        foreach (var row in Describe(script, false))
        {
            var extra = new Dictionary<string, object?>();
            for (int n = 0; n < row.Length; n++) extra["@__d" + n] = row[n];
            RunPlain($"INSERT INTO temp.{Tok.Quote(name)} VALUES ({string.Join(", ", row.Select((_, n) => "@__d" + n))})", extra);
        }
        return name;
    }
}
