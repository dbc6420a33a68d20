// Stand-in for SQL Server, written for this project's tests and local runs (not a product component).
// T-SQL tokenizer and the rewriting of T-SQL statements into SQLite SQL.
using System.Text;

namespace SqlServer.StandIn;

/// <summary>
/// Turns T-SQL text into tokens with Lexer, then SqlTranslator walks a token range and writes
/// SQLite SQL, asking an ITranslateContext for attached schema names, table variables and described
/// result sets. Range splits a compound query at top-level UNION, EXCEPT and INTERSECT, and Part
/// rewrites each piece, recursing through parentheses, '+' chains, names, catalog views and
/// function calls. CreateTable handles CREATE TABLE on its own and can hand back triggers for date
/// columns. Several SQL Server behaviours are only approximated, as the comments below note.
/// </summary>
public enum TK { Ident, QIdent, Str, Num, Var, Op, Blob }

/// <summary>A T-SQL token. Value is the unquoted name for identifiers and the content for strings.</summary>
public sealed record Tok(TK Kind, string Text, string Value)
{
    public bool Is(string word) => Kind == TK.Ident && string.Equals(Value, word, StringComparison.OrdinalIgnoreCase);
    public bool IsOp(string op) => Kind == TK.Op && Text == op;
    public bool IsName => Kind is TK.Ident or TK.QIdent;
    public string Sql => Kind switch
    {
        TK.Str => "'" + Value.Replace("'", "''") + "'",
        TK.QIdent => Quote(Value),
        TK.Ident when Value.StartsWith('#') => Quote(Value),
        TK.Blob => "X'" + Value + "'",
        _ => Text,
    };
    public static string Quote(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";
    public static Tok Id(string s) => new(TK.Ident, s, s);
    public static Tok Q(string s) => new(TK.QIdent, s, s);
}

public static class Lexer
{
    public static List<Tok> Tokenize(string s)
    {
        var r = new List<Tok>();
        int i = 0, n = s.Length;
        while (i < n)
        {
            char c = s[i];
            if (char.IsWhiteSpace(c)) { i++; continue; }
            if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
            if (c == '/' && i + 1 < n && s[i + 1] == '*')
            {
                int depth = 0;
                do
                {
                    if (i + 1 < n && s[i] == '/' && s[i + 1] == '*') { depth++; i += 2; }
                    else if (i + 1 < n && s[i] == '*' && s[i + 1] == '/') { depth--; i += 2; }
                    else i++;
                } while (depth > 0 && i < n);
                continue;
            }
            int start = i;
            if (c == '[' || c == '"')
            {
                char close = c == '[' ? ']' : '"';
                var sb = new StringBuilder();
                i++;
                while (i < n)
                {
                    if (s[i] == close) { if (i + 1 < n && s[i + 1] == close) { sb.Append(close); i += 2; continue; } i++; break; }
                    sb.Append(s[i++]);
                }
                r.Add(new(TK.QIdent, s[start..i], sb.ToString()));
                continue;
            }
            if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\''))
            {
                if (c != '\'') i++;
                var sb = new StringBuilder();
                i++;
                while (i < n)
                {
                    if (s[i] == '\'') { if (i + 1 < n && s[i + 1] == '\'') { sb.Append('\''); i += 2; continue; } i++; break; }
                    sb.Append(s[i++]);
                }
                r.Add(new(TK.Str, s[start..i], sb.ToString()));
                continue;
            }
            if (c == '0' && i + 1 < n && (s[i + 1] == 'x' || s[i + 1] == 'X'))
            {
                i += 2;
                while (i < n && Uri.IsHexDigit(s[i])) i++;
                var hex = s[(start + 2)..i];
                r.Add(new(TK.Blob, s[start..i], hex.Length % 2 == 1 ? "0" + hex : hex));
                continue;
            }
            if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
            {
                while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                if (i < n && (s[i] == 'e' || s[i] == 'E') && i + 1 < n && (char.IsDigit(s[i + 1]) || ((s[i + 1] == '+' || s[i + 1] == '-') && i + 2 < n && char.IsDigit(s[i + 2]))))
                {
                    i += 2;
                    while (i < n && char.IsDigit(s[i])) i++;
                }
                r.Add(new(TK.Num, s[start..i], s[start..i]));
                continue;
            }
            if (c == '@' || char.IsLetter(c) || c == '_' || c == '#')
            {
                i++;
                while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] is '_' or '#' or '$' or '@')) i++;
                var w = s[start..i];
                r.Add(new(c == '@' ? TK.Var : TK.Ident, w, w));
                continue;
            }
            string op = i + 1 < n ? s.Substring(i, 2) : "";
            if (op is "<=" or ">=" or "<>" or "!=" or "!<" or "!>" or "||" or "+=" or "-=" or "*=" or "/=") { r.Add(new(TK.Op, op, op)); i += 2; continue; }
            r.Add(new(TK.Op, c.ToString(), c.ToString()));
            i++;
        }
        return r;
    }

    /// <summary>Index of the ')' matching the '(' at i (or end).</summary>
    public static int Match(List<Tok> t, int i, int end)
    {
        int depth = 0;
        for (int j = i; j < end; j++)
        {
            if (t[j].IsOp("(")) depth++;
            else if (t[j].IsOp(")") && --depth == 0) return j;
        }
        return end;
    }

    /// <summary>Splits [a,b) at top-level commas.</summary>
    public static List<(int A, int B)> Split(List<Tok> t, int a, int b)
    {
        var r = new List<(int, int)>();
        int depth = 0, s = a;
        for (int j = a; j < b; j++)
        {
            if (t[j].IsOp("(")) depth++;
            else if (t[j].IsOp(")")) depth--;
            else if (depth == 0 && t[j].IsOp(",")) { r.Add((s, j)); s = j + 1; }
        }
        if (b > s) r.Add((s, b));
        return r;
    }
}

/// <summary>What the translator needs from the session: database names, variables and catalog helpers.</summary>
public interface ITranslateContext
{
    /// <summary>The SQLite schema for a database name: null for the current database, else its attached name.</summary>
    string? Schema(string db);
    string Database { get; }
    bool IsTableVariable(string name);
    /// <summary>Runs sys.dm_exec_describe_first_result_set for the given argument tokens; returns a table name.</summary>
    string DescribeTable(List<Tok> t, int a, int b);
}

/// <summary>
/// Rewrites one T-SQL statement (a token range) into SQLite SQL: [names] and three-part names, TOP -> LIMIT,
/// table hints, catalog views, CAST/CONVERT, T-SQL functions, and '+'.
/// '+': a chain of simple operands (names, literals, variables, calls, (...), CASE...END) joined by '+' becomes
/// tsql_add(tsql_add(a, b), c), which adds numbers, joins two strings and converts a string to a number when the
/// other side is a number, as T-SQL's type precedence does (SQLite keeps each column's text/number storage class).
/// Where an operand is not simple (e.g. after a unary minus) the '+' stays SQLite's numeric '+'.
/// </summary>
public sealed class SqlTranslator(List<Tok> t, ITranslateContext ctx)
{
    static readonly HashSet<string> Hints = new(StringComparer.OrdinalIgnoreCase)
        { "NOLOCK", "READUNCOMMITTED", "ROWLOCK", "UPDLOCK", "HOLDLOCK", "READPAST", "TABLOCK", "TABLOCKX", "PAGLOCK", "XLOCK", "NOWAIT", "READCOMMITTED", "SERIALIZABLE", "REPEATABLEREAD" };
    static readonly HashSet<string> Keywords = new(StringComparer.OrdinalIgnoreCase)
        { "WHERE", "ORDER", "GROUP", "JOIN", "INNER", "LEFT", "RIGHT", "FULL", "CROSS", "OUTER", "ON", "UNION", "EXCEPT", "INTERSECT", "HAVING",
          "WITH", "SET", "VALUES", "SELECT", "FROM", "AND", "OR", "NOT", "IN", "IS", "AS", "INTO", "OPTION", "FOR", "NATURAL", "USING", "LIMIT", "WHEN", "THEN", "ELSE", "END", "UPDATE", "TABLE", "DELETE", "BY", "LIKE", "BETWEEN", "CASE" };
    public string Translate() => Range(0, t.Count);

    public string Range(int a, int b)
    {
        // Split a compound SELECT so that each part's TOP becomes its own LIMIT.
        var cuts = new List<int>();
        int depth = 0;
        for (int j = a; j < b; j++)
        {
            if (t[j].IsOp("(")) depth++;
            else if (t[j].IsOp(")")) depth--;
            else if (depth == 0 && (t[j].Is("UNION") || t[j].Is("EXCEPT") || t[j].Is("INTERSECT"))) cuts.Add(j);
        }
        if (cuts.Count == 0) { var s = Part(a, b, out var lim); return lim == null ? s : s + " LIMIT " + lim; }
        var sb = new StringBuilder();
        int from = a;
        // A trailing ORDER BY sorts the whole compound, so it stays outside the last part.
        string orderBy = "";
        depth = 0;
        for (int j = cuts[^1]; j + 1 < b; j++)
        {
            if (t[j].IsOp("(")) depth++;
            else if (t[j].IsOp(")")) depth--;
            else if (depth == 0 && t[j].Is("ORDER") && t[j + 1].Is("BY")) { orderBy = " " + Range(j, b); b = j; break; }
        }
        cuts.Add(b);
        foreach (int cut in cuts)
        {
            var s = Part(from, cut, out var lim);
            sb.Append(lim == null ? s : $"SELECT * FROM ({s} LIMIT {lim})");
            if (cut < b)
            {
                sb.Append(' ').Append(t[cut].Value.ToUpperInvariant());
                from = cut + 1;
                if (from < b && t[from].Is("ALL")) { sb.Append(" ALL"); from++; }
                sb.Append(' ');
            }
        }
        return sb.Append(orderBy).ToString();
    }

    string Part(int a, int b, out string? limit)
    {
        limit = null;
        var o = new StringBuilder();
        bool seenSelect = false;
        int i = a;
        void Emit(string s) { if (o.Length > 0) o.Append(' '); o.Append(s); }
        while (i < b)
        {
            var k = t[i];
            if (AddChain(i, a, b, out var chain, out int chainEnd))
            {
                var sql = Range(chain[0].A, chain[0].B);
                for (int n = 1; n < chain.Count; n++) sql = $"tsql_add({sql}, {Range(chain[n].A, chain[n].B)})";
                Emit(sql);
                i = chainEnd;
                continue;
            }
            if (k.IsOp("("))
            {
                int j = Lexer.Match(t, i, b);
                // Table hints are dropped whole, so SQLite runs the statement with none of the
                // locking or isolation that SQL Server would apply for them.
                if (IsHintGroup(i + 1, j)) { i = j + 1; continue; }
                Emit("(" + Range(i + 1, j) + ")");
                i = j + 1;
                continue;
            }
            if (k.Kind == TK.Ident)
            {
                // x [NOT] IN (...) compares with x's collation in SQLite, so x gets SQL Server's case-insensitive one.
                if ((k.Is("IN") || (k.Is("NOT") && i + 1 < b && t[i + 1].Is("IN"))) && i > a && (t[i - 1].IsOp(")") || t[i - 1].Kind is TK.QIdent or TK.Var or TK.Str or TK.Num
                    || (t[i - 1].Kind == TK.Ident && !Keywords.Contains(t[i - 1].Value))))
                    Emit("COLLATE SQLSERVER");
                if (k.Is("SELECT") && !seenSelect)
                {
                    seenSelect = true;
                    Emit("SELECT"); i++;
                    if (i < b && (t[i].Is("DISTINCT") || t[i].Is("ALL"))) Emit(t[i++].Text);
                    if (i < b && t[i].Is("TOP"))
                    {
                        i++;
                        if (t[i].IsOp("(")) { int j = Lexer.Match(t, i, b); limit = Range(i + 1, j); i = j + 1; }
                        else limit = t[i++].Sql;
                        // PERCENT is skipped, so TOP 10 PERCENT returns at most 10 rows rather
                        // than a tenth of the rows as in SQL Server; WITH TIES is likewise
                        // dropped, so rows tied with the last one are not added.
                        if (i < b && t[i].Is("PERCENT")) i++;
                        if (i + 1 < b && t[i].Is("WITH") && t[i + 1].Is("TIES")) i += 2;
                    }
                    continue;
                }
                if (k.Is("INSERT") && i + 1 < b && !t[i + 1].Is("INTO")) { Emit("INSERT INTO"); i++; continue; }
                if (k.Is("DELETE") && i + 1 < b && !t[i + 1].Is("FROM")) { Emit("DELETE FROM"); i++; continue; }
                if (k.Is("WITH") && i + 2 < b && t[i + 1].IsOp("(") && IsHintGroup(i + 2, Lexer.Match(t, i + 1, b))) { i = Lexer.Match(t, i + 1, b) + 1; continue; }
                if (k.Is("CLUSTERED") || k.Is("NONCLUSTERED")) { i++; continue; }
                if ((k.Is("CROSS") || k.Is("OUTER")) && i + 2 < b && t[i + 1].Is("APPLY") && t[i + 2].IsOp("(")) { i = Apply(i, b, Emit); continue; }
                if (k.Is("CURRENT_TIMESTAMP")) { Emit("getdate()"); i++; continue; }
                if (i + 1 < b && t[i + 1].IsOp("(") && !(i > a && t[i - 1].IsOp(".")))
                {
                    i = Func(i, b, Emit);
                    continue;
                }
            }
            if (k.Kind == TK.Ident && Keywords.Contains(k.Value)) { Emit(k.Text); i++; continue; }
            if (k.IsName || (k.IsOp(".") && i + 2 < b && t[i + 1].IsOp(".") && t[i + 2].IsName && (i == a || !(t[i - 1].Kind == TK.QIdent || (t[i - 1].Kind == TK.Ident && !Keywords.Contains(t[i - 1].Value)) || t[i - 1].IsOp(")")))))
            {
                i = Name(i, b, Emit);
                continue;
            }
            if (k.Kind == TK.Var)
            {
                if (k.Text.StartsWith("@@")) Emit(SystemVar(k.Text));
                else if (ctx.IsTableVariable(k.Text)) Emit("temp." + Tok.Quote(k.Text));
                else Emit(k.Text + " COLLATE SQLSERVER");
                i++;
                continue;
            }
            // SQL Server compares strings case-insensitively (default collation): literals and variables carry that collation.
            if (k.Kind == TK.Str) { Emit(k.Sql + " COLLATE SQLSERVER"); i++; continue; }
            if (k.IsOp("!<")) { Emit(">="); i++; continue; }
            if (k.IsOp("!>")) { Emit("<="); i++; continue; }
            Emit(k.Sql);
            i++;
        }
        return o.ToString();
    }

    static readonly HashSet<string> ArithOps = ["-", "*", "/", "%", "+", "~", "&", "|", "^", "||"];

    /// <summary>Finds a chain of simple operands joined by '+' starting at i.</summary>
    bool AddChain(int i, int a, int b, out List<(int A, int B)> chain, out int end)
    {
        chain = [];
        end = i;
        if (i > a && ((t[i - 1].Kind == TK.Op && ArithOps.Contains(t[i - 1].Text)) || t[i - 1].Is("COLLATE") || t[i - 1].Is("TOP") || t[i - 1].IsOp("."))) return false;
        int e = OperandEnd(i, b);
        if (e < 0 || e >= b || !t[e].IsOp("+")) return false;
        chain.Add((i, e));
        while (e < b && t[e].IsOp("+"))
        {
            int n = OperandEnd(e + 1, b);
            if (n < 0) break;
            chain.Add((e + 1, n));
            e = n;
        }
        if (e < b && (t[e].IsOp("*") || t[e].IsOp("/") || t[e].IsOp("%") || t[e].Is("COLLATE")))
        {
            chain.RemoveAt(chain.Count - 1);
            e = chain[^1].B;
        }
        end = e;
        return chain.Count >= 2;
    }

    int OperandEnd(int p, int b)
    {
        if (p >= b) return -1;
        var k = t[p];
        int e;
        if (k.IsOp("(")) e = Lexer.Match(t, p, b) + 1;
        else if (k.Is("CASE"))
        {
            int depth = 0;
            for (e = p; e < b; e++)
            {
                if (t[e].Is("CASE")) depth++;
                else if (t[e].Is("END") && --depth == 0) break;
            }
            e++;
        }
        else if (k.Kind is TK.Str or TK.Num or TK.Var or TK.Blob) e = p + 1;
        else if (k.Kind == TK.Ident && p + 1 < b && t[p + 1].IsOp("(") && !Keywords.Contains(k.Value)) e = Lexer.Match(t, p + 1, b) + 1;
        else if (k.IsName && !(k.Kind == TK.Ident && (Keywords.Contains(k.Value) || k.Is("NULL") || k.Is("DISTINCT") || k.Is("TOP"))))
        {
            e = p + 1;
            while (e + 1 < b && t[e].IsOp(".") && (t[e + 1].IsName || t[e + 1].IsOp("."))) e += t[e + 1].IsOp(".") ? 1 : 2;
        }
        else return -1;
        return e > b ? -1 : e;
    }

    bool IsHintGroup(int a, int b)
    {
        if (a >= b) return false;
        for (int j = a; j < b; j++)
            if (!(t[j].IsOp(",") || (t[j].Kind == TK.Ident && Hints.Contains(t[j].Value)))) return false;
        return true;
    }

    static string SystemVar(string v) => v.ToUpperInvariant() switch
    {
        "@@IDENTITY" => "last_insert_rowid()", "@@ROWCOUNT" => "@__rowcount", "@@ERROR" => "0", "@@TRANCOUNT" => "0",
        "@@VERSION" => "'Microsoft SQL Server 2022 (stand-in over SQLite)'", "@@SERVERNAME" => "'STANDIN'", "@@SPID" => "@__spid",
        "@@FETCH_STATUS" => "-1", "@@LANGUAGE" => "'us_english'", _ => "NULL",
    };

    // ---- names -------------------------------------------------------------------------------------------------

    int Name(int i, int b, Action<string> emit)
    {
        var parts = new List<Tok?>();
        int j = i;
        if (t[j].IsOp(".")) parts.Add(null); else parts.Add(t[j++]);
        while (j < b && t[j].IsOp("."))
        {
            j++;
            if (j < b && (t[j].IsName || t[j].IsOp("*"))) parts.Add(t[j++]);
            else parts.Add(null);
        }
        string P(int n) => parts[n]?.Value ?? "";
        bool Eq(int n, string s) => string.Equals(P(n), s, StringComparison.OrdinalIgnoreCase);
        string S(Tok? x) => x == null ? "" : x.IsOp("*") ? "*" : x.Kind == TK.QIdent || x.Value.StartsWith('#') ? Tok.Quote(x.Value) : x.Value;
        bool funcCall = j < b && t[j].IsOp("(");
        string? text = null;
        switch (parts.Count)
        {
            case 1: text = CatalogOrName(null, parts[0]!, S); break;
            case 2:
                if (Eq(0, "dbo")) text = CatalogOrName(null, parts[1]!, S);
                else if (Eq(0, "INFORMATION_SCHEMA") || Eq(0, "sys"))
                {
                    if (funcCall && Eq(1, "dm_exec_describe_first_result_set"))
                    {
                        int c = Lexer.Match(t, j, b);
                        emit("temp." + Tok.Quote(ctx.DescribeTable(t, j + 1, c)));
                        return c + 1;
                    }
                    text = Catalog(null, P(0), P(1));
                }
                else text = S(parts[0]) + "." + S(parts[1]);
                break;
            case 3:
                if (P(1) == "" || Eq(1, "dbo")) text = CatalogOrName(P(0) == "" ? null : P(0), parts[2]!, S);
                else if (Eq(1, "INFORMATION_SCHEMA") || Eq(1, "sys")) text = Catalog(P(0), P(1), P(2));
                else if (Eq(0, "dbo")) text = S(parts[1]) + "." + S(parts[2]);
                else text = S(parts[0]) + "." + S(parts[1]) + "." + S(parts[2]);
                break;
            default:
                {
                    var schema = P(0) == "" ? null : ctx.Schema(P(0));
                    text = (schema == null ? "" : Tok.Quote(schema) + ".") + string.Join(".", parts.Skip(2).Select(S));
                    break;
                }
        }
        if (text.StartsWith('(') && !(j < b && (t[j].Is("AS") || t[j].Kind == TK.QIdent || (t[j].Kind == TK.Ident && !Keywords.Contains(t[j].Value)))))
            text += " AS " + Tok.Quote(parts[^1]!.Value);
        emit(text);
        return j;
    }

    string CatalogOrName(string? db, Tok name, Func<Tok?, string> s)
    {
        if (name.Is("sysobjects")) return Catalog(db, "", "sysobjects");
        if (db == null) return s(name);
        var schema = ctx.Schema(db);
        return (schema == null ? "" : Tok.Quote(schema) + ".") + s(name);
    }

    /// <summary>A catalog view (INFORMATION_SCHEMA.*, sys.*, sysobjects) as a subquery over SQLite's own catalog of a database.</summary>
    string Catalog(string? db, string owner, string which)
    {
        var schema = string.IsNullOrEmpty(db) ? null : ctx.Schema(db);
        string s = Tok.Quote(schema ?? "main"), lit = "'" + (schema ?? "main").Replace("'", "''") + "'";
        string dbName = "'" + (schema == null ? ctx.Database : db!).Replace("'", "''") + "'";
        const string user = "m.type IN ('table','view') AND m.name NOT LIKE 'sqlite%' AND m.name NOT LIKE '\\_\\_%' ESCAPE '\\'";
        string master = $"{s}.sqlite_master m WHERE {user}";
        string cols = $"{s}.sqlite_master m JOIN pragma_table_info(m.name, {lit}) p WHERE {user}";
        string kind = "CASE m.type WHEN 'table' THEN 'U' ELSE 'V' END";
        string Objects(string? only) =>
            $"(SELECT m.name COLLATE SQLSERVER AS name, objid(m.name) AS id, objid(m.name) AS object_id, {kind} AS xtype, {kind} AS type, " +
            $"CASE m.type WHEN 'table' THEN 'USER_TABLE' ELSE 'VIEW' END AS type_desc, 1 AS uid, 1 AS schema_id, m.sql AS definition FROM {master}{(only == null ? "" : $" AND m.type = '{only}'")})";
        return (owner.ToLowerInvariant() + "." + which.ToLowerInvariant()) switch
        {
            "information_schema.tables" => $"(SELECT {dbName} AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, m.name COLLATE SQLSERVER AS TABLE_NAME, " +
                $"CASE m.type WHEN 'table' THEN 'BASE TABLE' ELSE 'VIEW' END AS TABLE_TYPE FROM {master})",
            "information_schema.views" => $"(SELECT {dbName} AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, m.name COLLATE SQLSERVER AS TABLE_NAME, m.sql AS VIEW_DEFINITION FROM {master} AND m.type = 'view')",
            "information_schema.columns" => $"(SELECT {dbName} AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, m.name COLLATE SQLSERVER AS TABLE_NAME, p.name COLLATE SQLSERVER AS COLUMN_NAME, " +
                $"p.cid + 1 AS ORDINAL_POSITION, p.dflt_value AS COLUMN_DEFAULT, CASE p.\"notnull\" WHEN 0 THEN 'YES' ELSE 'NO' END AS IS_NULLABLE, sqltype(p.type, 'name') AS DATA_TYPE, " +
                $"sqltype(p.type, 'charlen') AS CHARACTER_MAXIMUM_LENGTH, sqltype(p.type, 'prec') AS NUMERIC_PRECISION, sqltype(p.type, 'scale') AS NUMERIC_SCALE FROM {cols})",
            "sys.columns" => $"(SELECT objid(m.name) AS object_id, p.name COLLATE SQLSERVER AS name, p.cid + 1 AS column_id, sqltype(p.type, 'id') AS system_type_id, " +
                $"sqltype(p.type, 'id') AS user_type_id, sqltype(p.type, 'maxlen') AS max_length, sqltype(p.type, 'prec0') AS precision, sqltype(p.type, 'scale0') AS scale, " +
                $"1 - p.\"notnull\" AS is_nullable, 0 AS is_identity FROM {cols})",
            ".sysobjects" or "dbo.sysobjects" or "sys.sysobjects" or "sys.objects" or "sys.all_objects" => Objects(null),
            "sys.tables" => Objects("table"),
            "sys.views" => Objects("view"),
            _ => (schema == null ? "" : s + ".") + Tok.Quote(which),
        };
    }

    // ---- functions ---------------------------------------------------------------------------------------------

    int Func(int i, int b, Action<string> emit)
    {
        string name = t[i].Value.ToLowerInvariant();
        int open = i + 1, close = Lexer.Match(t, open, b);
        var args = Lexer.Split(t, open + 1, close);
        string Arg(int n) => n < args.Count ? Range(args[n].A, args[n].B) : "NULL";
        string All() => Range(open + 1, close);
        string TypeText(int a, int e) => string.Join("", Enumerable.Range(a, e - a).Select(x => t[x].Kind == TK.QIdent ? t[x].Value : t[x].Text)).ToLowerInvariant();
        switch (name)
        {
            case "isnull": emit("ifnull(" + All() + ")"); break;
            case "count_big": emit("count(" + All() + ")"); break;
            case "left": case "right": emit("tsql_" + name + "(" + All() + ")"); break;
            // Both become SQLite's last inserted rowid on the connection: IDENT_CURRENT's table
            // argument is ignored, unlike SQL Server, where it gives the last identity value of
            // the named table from any session.
            case "scope_identity": case "ident_current": emit("last_insert_rowid()"); break;
            case "getdate": case "sysdatetime": case "current_timestamp": emit("getdate()"); break;
            case "cast": case "try_cast":
                {
                    int asAt = -1, depth = 0;
                    for (int j = open + 1; j < close; j++)
                    {
                        if (t[j].IsOp("(")) depth++; else if (t[j].IsOp(")")) depth--;
                        else if (depth == 0 && t[j].Is("AS")) asAt = j;
                    }
                    if (asAt < 0) { emit("CAST(" + All() + ")"); break; }
                    emit($"tsql_convert('{TypeText(asAt + 1, close)}', {Range(open + 1, asAt)}, 0)");
                    break;
                }
            case "convert": case "try_convert":
                emit($"tsql_convert('{TypeText(args[0].A, args[0].B)}', {Arg(1)}, {(args.Count > 2 ? Arg(2) : "0")})");
                break;
            case "object_id":
                emit($"(SELECT objid(m.name) FROM main.sqlite_master m WHERE m.type IN ('table','view') AND m.name = objname({Arg(0)}) COLLATE NOCASE)");
                break;
            case "object_name":
                emit($"(SELECT m.name FROM main.sqlite_master m WHERE m.type IN ('table','view') AND objid(m.name) = ({Arg(0)}))");
                break;
            case "dateadd": case "datediff": case "datepart": case "datename":
                emit($"{name}('{t[args[0].A].Value.ToLowerInvariant()}', {string.Join(", ", args.Skip(1).Select(x => Range(x.A, x.B)))})");
                break;
            default:
                if (t[i].Is("IN") || t[i].Is("VALUES") || t[i].Is("EXISTS") || t[i].Is("AS") || t[i].Is("ON") || t[i].Is("AND") || t[i].Is("OR") || t[i].Is("NOT")
                    || Keywords.Contains(name) || t[i].Value.StartsWith('#'))
                {
                    if (t[i].Value.StartsWith('#')) emit(t[i].Sql); else emit(t[i].Text);
                    emit("(" + All() + ")");
                }
                else emit(t[i].Text + "(" + All() + ")");
                break;
        }
        return close + 1;
    }

    /// <summary>CROSS/OUTER APPLY (select ...) alias [(cols)] -> a join to a derived table (uncorrelated only).</summary>
    int Apply(int i, int b, Action<string> emit)
    {
        bool outer = t[i].Is("OUTER");
        int open = i + 2, close = Lexer.Match(t, open, b), j = close + 1;
        if (j < b && t[j].Is("AS")) j++;
        var alias = j < b && t[j].IsName ? t[j++] : Tok.Id("apply_" + i);
        List<Tok>? names = null;
        if (j < b && t[j].IsOp("("))
        {
            int c = Lexer.Match(t, j, b);
            names = Lexer.Split(t, j + 1, c).Select(x => t[x.A]).ToList();
            j = c + 1;
        }
        string inner;
        if (names == null) inner = Range(open + 1, close);
        else
        {
            var sub = t.GetRange(open + 1, close - open - 1);
            int s = 0;
            if (sub.Count > 0 && sub[0].Is("SELECT")) s = 1;
            if (s < sub.Count && sub[s].Is("DISTINCT")) s++;
            if (s < sub.Count && sub[s].Is("TOP")) s += sub[s + 1].IsOp("(") ? Lexer.Match(sub, s + 1, sub.Count) - s + 1 : 2;
            int end = s, depth = 0;
            while (end < sub.Count && !(depth == 0 && sub[end].Is("FROM"))) { if (sub[end].IsOp("(")) depth++; else if (sub[end].IsOp(")")) depth--; end++; }
            var items = Lexer.Split(sub, s, end);
            var rebuilt = sub.GetRange(0, s);
            for (int n = 0; n < items.Count; n++)
            {
                var (ia, ib) = items[n];
                if (ib - ia >= 2 && sub[ib - 2].Is("AS")) ib -= 2;
                if (n > 0) rebuilt.Add(new(TK.Op, ",", ","));
                rebuilt.AddRange(sub.GetRange(ia, ib - ia));
                rebuilt.Add(Tok.Id("AS"));
                rebuilt.Add(Tok.Q(n < names.Count ? names[n].Value : "c" + n));
            }
            rebuilt.AddRange(sub.GetRange(end, sub.Count - end));
            inner = new SqlTranslator(rebuilt, ctx).Translate();
        }
        emit((outer ? "LEFT JOIN (" : "CROSS JOIN (") + inner + ") AS " + Tok.Quote(alias.Value) + (outer ? " ON 1=1" : ""));
        return j;
    }

    // ---- CREATE TABLE ------------------------------------------------------------------------------------------

    /// <summary>Text columns get the SQLSERVER collation, date columns SQLDATE; (max) becomes (-1); IDENTITY an autoincrement key.</summary>
    /// <param name="triggers">Triggers that keep date columns in the stored form (see <see cref="Conv.DateFormat"/>).</param>
    public string CreateTable(int a, int b, List<string>? triggers = null)
    {
        var dateCols = new List<(string Col, string Type)>();
        int i = a + 2; // CREATE TABLE
        int open = i;
        while (open < b && !t[open].IsOp("(")) open++;
        string name = Range(i, open);
        bool temp = t[open - 1].Value.StartsWith('#');
        int close = Lexer.Match(t, open, b);
        var elems = Lexer.Split(t, open + 1, close);
        bool tablePk = elems.Any(e => (t[e.A].Is("CONSTRAINT") || t[e.A].Is("PRIMARY")) && Enumerable.Range(e.A, e.B - e.A).Any(x => t[x].Is("PRIMARY")));
        var outCols = new List<string>();
        foreach (var (ea, eb) in elems)
        {
            if (t[ea].Is("CONSTRAINT") || t[ea].Is("PRIMARY") || t[ea].Is("UNIQUE") || t[ea].Is("FOREIGN") || t[ea].Is("CHECK") || t[ea].Is("INDEX"))
            {
                int end = eb;
                for (int x = ea; x < eb; x++) if (t[x].Is("WITH") || (t[x].Is("ON") && !t[x - 1].Is("DELETE"))) { end = x; break; }
                // An INDEX element inside CREATE TABLE is dropped, so no index is built, and WITH
                // options or an ON filegroup clause of a constraint are cut off before it is kept.
                if (t[ea].Is("INDEX")) continue;
                outCols.Add(Range(ea, end));
                continue;
            }
            int p = ea + 1;
            var col = t[ea].IsName ? Tok.Quote(t[ea].Value) : t[ea].Text;
            if (p < eb && t[p].Is("AS")) { outCols.Add(col); continue; } // computed column: kept as a plain column
            string typeName = p < eb ? (t[p].Kind == TK.QIdent ? t[p].Value : t[p].Text) : "";
            if (p + 2 < eb && t[p + 1].IsOp(".")) { p += 2; typeName = t[p].Value; }
            string type = typeName.ToLowerInvariant() == "sysname" ? "nvarchar(128)" : typeName;
            p++;
            if (p < eb && t[p].IsOp("("))
            {
                int c = Lexer.Match(t, p, eb);
                type += "(" + string.Join(",", Enumerable.Range(p + 1, c - p - 1).Where(x => !t[x].IsOp(",")).Select(x => t[x].Is("max") ? "-1" : t[x].Text)) + ")";
                p = c + 1;
            }
            var st = SqlType.FromDecl(type);
            if (st is { Name: "datetime" or "smalldatetime" or "datetime2" or "date" }) dateCols.Add((col, st.Name == "date" ? "date" : "datetime"));
            string coll = st == null ? "" : st.IsChar ? " COLLATE SQLSERVER" : st.IsDate ? " COLLATE SQLDATE" : "";
            var rest = new List<string>();
            bool identity = false;
            while (p < eb)
            {
                // IDENTITY's seed and increment are discarded; the column becomes an INTEGER
                // PRIMARY KEY AUTOINCREMENT only when no other primary key is declared, and
                // otherwise gets no automatic numbering at all, whereas SQL Server honours the
                // seed and increment and allows IDENTITY on a non-key column.
                if (t[p].Is("IDENTITY")) { identity = true; p++; if (p < eb && t[p].IsOp("(")) p = Lexer.Match(t, p, eb) + 1; continue; }
                // A column's own COLLATE clause is dropped, so a character column always gets the
                // SQLSERVER collation chosen from its type, whatever collation SQL Server was
                // asked for.
                if (t[p].Is("COLLATE")) { p += 2; continue; }
                if (t[p].Is("CLUSTERED") || t[p].Is("NONCLUSTERED") || t[p].Is("ROWGUIDCOL") || t[p].Is("SPARSE")) { p++; continue; }
                int q = p + 1;
                if (t[p].IsOp("(")) q = Lexer.Match(t, p, eb) + 1;
                else if (t[p].Kind == TK.Ident && q < eb && t[q].IsOp("(") && !t[p].Is("DEFAULT") && !t[p].Is("CHECK") && !t[p].Is("REFERENCES")) q = Lexer.Match(t, q, eb) + 1;
                rest.Add(Range(p, q));
                p = q;
            }
            if (identity && !tablePk && !rest.Any(r => r.Contains("PRIMARY", StringComparison.OrdinalIgnoreCase)))
                outCols.Add($"{col} INTEGER PRIMARY KEY AUTOINCREMENT");
            else outCols.Add($"{col} {type}{coll} {string.Join(" ", rest)}".TrimEnd());
        }
        if (triggers != null && !temp && dateCols.Count > 0)
        {
            int dot = name.LastIndexOf('.');
            string schema = dot < 0 ? "" : name[..(dot + 1)], table = name[(dot + 1)..], id = Tok.Quote("__dates_" + table.Trim('"'));
            string set = string.Join(", ", dateCols.Select(d => $"{d.Col} = tsql_convert('{d.Type}', {d.Col}, 0)"));
            triggers.Add($"CREATE TRIGGER {schema}{id[..^1]}_i\" AFTER INSERT ON {table} BEGIN UPDATE {table} SET {set} WHERE rowid = NEW.rowid; END");
            triggers.Add($"CREATE TRIGGER {schema}{id[..^1]}_u\" AFTER UPDATE OF {string.Join(", ", dateCols.Select(d => d.Col))} ON {table} BEGIN UPDATE {table} SET {set} WHERE rowid = NEW.rowid; END");
        }
        return $"CREATE {(temp ? "TEMP " : "")}TABLE {name} ({string.Join(", ", outCols)})";
    }
}
