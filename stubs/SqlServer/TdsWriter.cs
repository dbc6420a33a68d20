// Stand-in for SQL Server, written for this project's tests and local runs (not a product component).
// SQL types, TDS token encoding (COLMETADATA, ROW, DONE, ERROR, ...) and TYPE_INFO/value decoding for RPC parameters.
using System.Buffers.Binary;
using System.Globalization;
using System.Text;

namespace SqlServer.StandIn;

/// <summary>An error to report to the client as an ERROR token.</summary>
public sealed class SqlError(int number, string message, byte severity = 16, byte state = 1) : Exception(message)
{
    public int Number { get; } = number;
    public byte Severity { get; } = severity;
    public byte State { get; } = state;
}

/// <summary>A T-SQL type: its name, TDS type byte and sizes. Size is the TDS length (bytes), -1 for (max).</summary>
public sealed record SqlType(string Name, byte Tds, int Size, byte Prec = 0, byte Scale = 0)
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    public static readonly SqlType Int = new("int", 0x26, 4), BigInt = new("bigint", 0x26, 8), Float = new("float", 0x6D, 8),
        NVarChar = new("nvarchar", 0xE7, 8000), NVarCharMax = new("nvarchar", 0xE7, -1), VarBinaryMax = new("varbinary", 0xA5, -1),
        Bit = new("bit", 0x68, 1), SmallInt = new("smallint", 0x26, 2);

    public bool IsPlp => Size == -1 && Tds is 0xA7 or 0xE7 or 0xA5;
    public bool IsText => Tds is 0x23 or 0x63 or 0x22;
    public bool IsChar => Tds is 0xA7 or 0xAF or 0xE7 or 0xEF or 0x23 or 0x63;
    public bool IsUnicode => Tds is 0xE7 or 0xEF or 0x63;
    public bool IsDate => Name is "datetime" or "smalldatetime" or "date" or "time" or "datetime2" or "datetimeoffset";

    /// <summary>Length in characters (or bytes for binary) as T-SQL declares it; -1 = max.</summary>
    public int DeclLength => Size == -1 ? -1 : IsUnicode ? Size / 2 : Size;

    /// <summary>The declared form, e.g. char(15), numeric(19,5), nvarchar(max).</summary>
    public string DeclText => Name switch
    {
        "char" or "varchar" or "nchar" or "nvarchar" or "binary" or "varbinary" => $"{Name}({(Size == -1 ? "max" : DeclLength.ToString(Inv))})",
        "numeric" or "decimal" => $"{Name}({Prec},{Scale})",
        "time" or "datetime2" or "datetimeoffset" => $"{Name}({Scale})",
        _ => Name,
    };

    public int SystemTypeId => Name switch
    {
        "char" => 175, "varchar" => 167, "nchar" => 239, "nvarchar" => 231, "int" => 56, "smallint" => 52, "tinyint" => 48,
        "bigint" => 127, "bit" => 104, "numeric" => 108, "decimal" => 106, "money" => 60, "smallmoney" => 122, "float" => 62,
        "real" => 59, "datetime" => 61, "smalldatetime" => 58, "date" => 40, "time" => 41, "datetime2" => 42, "datetimeoffset" => 43,
        "text" => 35, "ntext" => 99, "image" => 34, "varbinary" => 165, "binary" => 173, "uniqueidentifier" => 36, _ => 231,
    };

    /// <summary>Parses a declared type such as "char(15)", "numeric(19,5)", "varchar(-1)" (= max) or "datetime".</summary>
    public static SqlType? FromDecl(string? decl)
    {
        if (string.IsNullOrWhiteSpace(decl)) return null;
        var d = decl.Trim().ToLowerInvariant();
        int p = d.IndexOf('(');
        var name = (p < 0 ? d : d[..p]).Trim();
        var args = p < 0 ? Array.Empty<string>() : d[(p + 1)..].TrimEnd(')', ' ').Split(',', StringSplitOptions.TrimEntries);
        int A(int i, int def) => i < args.Length ? (args[i] == "max" ? -1 : int.TryParse(args[i], Inv, out var v) ? v : def) : def;
        // A length left out gives 1 here for every use, as in a T-SQL declaration, while SQL
        // Server's CAST and CONVERT default to 30. A length over 8000 bytes silently becomes max
        // here, whereas SQL Server rejects such a declaration as exceeding the maximum allowed
        // size.
        int Chars(int n, int mul) => n < 0 || n * mul > 8000 ? -1 : Math.Max(1, n) * mul;
        switch (name)
        {
            case "int": case "integer": return Int;
            case "bigint": return BigInt;
            case "smallint": return SmallInt;
            case "tinyint": return new("tinyint", 0x26, 1);
            case "bit": case "boolean": return Bit;
            case "numeric": case "decimal": case "dec":
                {
                    int pr = Math.Clamp(A(0, 18), 1, 38), sc = Math.Clamp(A(1, 0), 0, pr);
                    return new(name == "dec" ? "decimal" : name, (byte)(name == "numeric" ? 0x6C : 0x6A), DecLen(pr), (byte)pr, (byte)sc);
                }
            case "money": return new("money", 0x6E, 8, 19, 4);
            case "smallmoney": return new("smallmoney", 0x6E, 4, 10, 4);
            case "float": case "double": return A(0, 53) <= 24 ? new("real", 0x6D, 4) : Float;
            case "real": return new("real", 0x6D, 4);
            case "datetime": return new("datetime", 0x6F, 8);
            case "smalldatetime": return new("smalldatetime", 0x6F, 4);
            case "date": return new("date", 0x28, 3);
            case "time": return new("time", 0x29, 5, 0, (byte)Math.Clamp(A(0, 7), 0, 7));
            case "datetime2": return new("datetime2", 0x2A, 8, 0, (byte)Math.Clamp(A(0, 7), 0, 7));
            case "datetimeoffset": return new("datetimeoffset", 0x2B, 10, 0, (byte)Math.Clamp(A(0, 7), 0, 7));
            case "uniqueidentifier": return new("uniqueidentifier", 0x24, 16);
            case "char": case "character": return new("char", 0xAF, Chars(A(0, 1), 1));
            case "varchar": return new("varchar", 0xA7, Chars(A(0, 1), 1));
            case "nchar": return new("nchar", 0xEF, Chars(A(0, 1), 2));
            case "nvarchar": return new("nvarchar", 0xE7, Chars(A(0, 1), 2));
            case "sysname": return new("nvarchar", 0xE7, 256);
            case "binary": return new("binary", 0xAD, Chars(A(0, 1), 1));
            case "varbinary": return new("varbinary", 0xA5, Chars(A(0, 1), 1));
            case "blob": return VarBinaryMax;
            case "text": return new("text", 0x23, int.MaxValue);
            case "ntext": return new("ntext", 0x63, int.MaxValue - 1);
            case "image": return new("image", 0x22, int.MaxValue);
            // xml is treated as nvarchar(max) here, so it is described and sent as nvarchar; SQL
            // Server has a distinct xml type with its own TDS type byte and value encoding.
            case "xml": return NVarCharMax;
            default: return null;
        }
    }

    public static int DecLen(int prec) => prec <= 9 ? 5 : prec <= 19 ? 9 : prec <= 28 ? 13 : 17;

    /// <summary>Picks a type for an expression column from the values it holds (no declared type).</summary>
    public static SqlType Infer(IEnumerable<object?> values)
    {
        // SQL Server derives an expression column's type from the expression itself. Here it is
        // guessed from the values that came back, so an all-NULL column comes out as
        // nvarchar(4000), and the same expression can change type from one result to the next as
        // its data changes.
        bool any = false, real = false, text = false, blob = false, big = false, longText = false, dates = true;
        foreach (var v in values)
        {
            switch (v)
            {
                case null: continue;
                case long l: any = true; if (l is > int.MaxValue or < int.MinValue) big = true; break;
                case double: any = real = true; break;
                case byte[]: any = blob = true; break;
                default:
                    any = text = true;
                    var s = v.ToString()!;
                    if (s.Length > 4000) longText = true;
                    // The stand-in stores datetime values as 'yyyy-MM-dd HH:mm:ss.fff': such values (MIN/MAX of a datetime
                    // column, CONVERT(datetime, ...), GETDATE()) go out as datetime again.
                    if (s.Length != 23 || s[4] != '-' || s[10] != ' ' || s[19] != '.' || !DateTime.TryParseExact(s, Conv.DateFormat, Inv, DateTimeStyles.None, out _)) dates = false;
                    break;
            }
        }
        if (text && dates && !real && !blob) return new("datetime", 0x6F, 8);
        if (!any || text) return longText ? NVarCharMax : NVarChar;
        if (blob) return VarBinaryMax;
        return real ? Float : big ? BigInt : Int;
    }
}

/// <summary>A growable byte buffer with the little helpers TDS needs.</summary>
public sealed class ByteBuf
{
    byte[] _b = new byte[1024];
    public int Length { get; private set; }
    public byte[] ToArray() => _b.AsSpan(0, Length).ToArray();
    public Span<byte> Grab(int n)
    {
        if (Length + n > _b.Length) Array.Resize(ref _b, Math.Max(_b.Length * 2, Length + n));
        var s = _b.AsSpan(Length, n); Length += n; return s;
    }
    public void Truncate(int len) => Length = len;
    public byte this[int i] { get => _b[i]; set => _b[i] = value; }
    public void U8(int v) => Grab(1)[0] = (byte)v;
    public void U16(int v) => BinaryPrimitives.WriteUInt16LittleEndian(Grab(2), (ushort)v);
    public void I32(int v) => BinaryPrimitives.WriteInt32LittleEndian(Grab(4), v);
    public void U32(uint v) => BinaryPrimitives.WriteUInt32LittleEndian(Grab(4), v);
    public void I64(long v) => BinaryPrimitives.WriteInt64LittleEndian(Grab(8), v);
    public void Bytes(ReadOnlySpan<byte> b) => b.CopyTo(Grab(b.Length));
    public void Ucs2(string s) => Encoding.Unicode.GetBytes(s, Grab(s.Length * 2));
    public void BVarChar(string s) { U8(s.Length); Ucs2(s); }
    public void UsVarChar(string s) { U16(s.Length); Ucs2(s); }
    public void Append(ByteBuf o) => Bytes(o._b.AsSpan(0, o.Length));
}

/// <summary>Writes TDS tokens.</summary>
public static class Tds
{
    public static readonly byte[] Collation = [0x09, 0x04, 0xD0, 0x00, 0x34]; // SQL_Latin1_General_CP1_CI_AS
    public static readonly Encoding Latin;
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    static readonly DateTime Base1900 = new(1900, 1, 1);
    public const int DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;
    public const byte TokDone = 0xFD, TokDoneProc = 0xFE, TokDoneInProc = 0xFF;

    static Tds()
    {
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        Latin = Encoding.GetEncoding(1252);
    }

    public static void Done(ByteBuf b, byte token, int status, int curCmd, long count)
    {
        b.U8(token); b.U16(status); b.U16(curCmd); b.I64(count);
    }

    public static void Message(ByteBuf b, bool error, int number, byte state, byte severity, string msg, string proc = "", int line = 1)
    {
        b.U8(error ? 0xAA : 0xAB);
        int lenPos = b.Length; b.U16(0);
        // The server name field is always the fixed text here, whereas SQL Server sends its own
        // instance name. The line number defaults to 1 instead of the line that raised the
        // message.
        b.I32(number); b.U8(state); b.U8(severity); b.UsVarChar(msg); b.BVarChar("STANDIN"); b.BVarChar(proc); b.I32(line);
        int len = b.Length - lenPos - 2; b[lenPos] = (byte)len; b[lenPos + 1] = (byte)(len >> 8);
    }

    public static void EnvChange(ByteBuf b, int type, string newValue, string oldValue)
    {
        b.U8(0xE3); b.U16(3 + 2 * (newValue.Length + oldValue.Length)); b.U8(type); b.BVarChar(newValue); b.BVarChar(oldValue);
    }

    public static void EnvChangeBytes(ByteBuf b, int type, byte[] newValue, byte[] oldValue)
    {
        b.U8(0xE3); b.U16(3 + newValue.Length + oldValue.Length); b.U8(type);
        b.U8(newValue.Length); b.Bytes(newValue); b.U8(oldValue.Length); b.Bytes(oldValue);
    }

    public static void LoginAck(ByteBuf b)
    {
        const string prog = "Microsoft SQL Server";
        b.U8(0xAD); b.U16(1 + 4 + 1 + prog.Length * 2 + 4);
        // The TDS version and server version bytes are fixed, whatever the client's login asked
        // for; SQL Server answers with the version it negotiated with that client.
        b.U8(1); b.Bytes([0x74, 0x00, 0x00, 0x04]); b.BVarChar(prog); b.Bytes([16, 0, 0x10, 0x27]);
    }

    public static void ColMetadata(ByteBuf b, IReadOnlyList<(string Name, SqlType Type)> cols)
    {
        b.U8(0x81); b.U16(cols.Count);
        foreach (var (name, type) in cols)
        {
            // Every column is flagged nullable here, whatever its definition. SQL Server reports
            // each column's real nullability, identity and updatability in these flags.
            b.U32(0); b.U16(0x0009); // user type; flags: nullable, updateable unknown
            TypeInfo(b, type);
            // The table name for text, ntext and image columns is always the one-part name "T"
            // here; SQL Server sends the real, possibly multi-part, table name.
            if (type.IsText) { b.U8(1); b.UsVarChar("T"); }
            b.BVarChar(name);
        }
    }

    public static void TypeInfo(ByteBuf b, SqlType t)
    {
        b.U8(t.Tds);
        switch (t.Tds)
        {
            case 0x28: break;
            case 0x29: case 0x2A: case 0x2B: b.U8(t.Scale); break;
            case 0x6A: case 0x6C: b.U8(t.Size); b.U8(t.Prec); b.U8(t.Scale); break;
            case 0x23: case 0x63: b.I32(t.Size); b.Bytes(Collation); break;
            case 0x22: b.I32(t.Size); break;
            case 0xA7: case 0xAF: case 0xE7: case 0xEF: b.U16(t.Size == -1 ? 0xFFFF : t.Size); b.Bytes(Collation); break;
            case 0xA5: case 0xAD: b.U16(t.Size == -1 ? 0xFFFF : t.Size); break;
            default: b.U8(t.Size); break;
        }
    }

    public static void ReturnStatus(ByteBuf b, int value) { b.U8(0x79); b.I32(value); }

    public static void ReturnValue(ByteBuf b, int ordinal, string name, SqlType t, object? value)
    {
        b.U8(0xAC); b.U16(ordinal); b.BVarChar(name); b.U8(1); b.U32(0); b.U16(0x0009);
        TypeInfo(b, t); Value(b, t, value);
    }

    /// <summary>Writes one value in the encoding of type t, converting it from its SQLite or .NET form.</summary>
    public static void Value(ByteBuf b, SqlType t, object? v)
    {
        if (v is DBNull) v = null;
        switch (t.Tds)
        {
            case 0x26:
                if (v == null) { b.U8(0); return; }
                long l = Conv.ToLong(v, t.Name);
                b.U8(t.Size);
                if (t.Size == 1) b.U8((byte)l); else if (t.Size == 2) b.U16((ushort)l); else if (t.Size == 4) b.I32((int)l); else b.I64(l);
                return;
            case 0x68:
                if (v == null) { b.U8(0); return; }
                b.U8(1); b.U8(Conv.ToLong(v, "bit") != 0 ? 1 : 0); return;
            case 0x6D:
                if (v == null) { b.U8(0); return; }
                double d = Conv.ToDouble(v, t.Name);
                if (t.Size == 4) { b.U8(4); BinaryPrimitives.WriteSingleLittleEndian(b.Grab(4), (float)d); }
                else { b.U8(8); BinaryPrimitives.WriteDoubleLittleEndian(b.Grab(8), d); }
                return;
            case 0x6E:
                {
                    if (v == null) { b.U8(0); return; }
                    long m = (long)decimal.Round(Conv.ToDecimal(v, t.Name) * 10000m);
                    if (t.Size == 4) { b.U8(4); b.I32((int)m); } else { b.U8(8); b.I32((int)(m >> 32)); b.I32((int)m); }
                    return;
                }
            case 0x6A: case 0x6C:
                {
                    if (v == null) { b.U8(0); return; }
                    decimal dv = decimal.Round(Conv.ToDecimal(v, t.Name), t.Scale, MidpointRounding.AwayFromZero);
                    var mag = System.Numerics.BigInteger.Abs(new System.Numerics.BigInteger(dv * Pow10(t.Scale)));
                    b.U8(t.Size); b.U8(dv < 0 ? 0 : 1);
                    var bytes = b.Grab(t.Size - 1); bytes.Clear();
                    mag.TryWriteBytes(bytes, out _, isUnsigned: true);
                    return;
                }
            case 0x6F:
                {
                    if (v == null) { b.U8(0); return; }
                    var dt = Conv.ToDateTime(v);
                    if (t.Size == 4)
                    {
                        b.U8(4); b.U16((dt.Date - Base1900).Days); b.U16((int)Math.Round(dt.TimeOfDay.TotalMinutes)); return;
                    }
                    int days = (dt.Date - Base1900).Days;
                    long ticks = (long)Math.Round(dt.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
                    if (ticks >= 300L * 86400) { days++; ticks = 0; }
                    b.U8(8); b.I32(days); b.U32((uint)ticks); return;
                }
            case 0x28:
                if (v == null) { b.U8(0); return; }
                b.U8(3); Date3(b, Conv.ToDateTime(v)); return;
            case 0x29:
                if (v == null) { b.U8(0); return; }
                b.U8(TimeLen(t.Scale)); Time(b, Conv.ToTime(v), t.Scale); return;
            case 0x2A:
                {
                    if (v == null) { b.U8(0); return; }
                    var dt = Conv.ToDateTime(v);
                    b.U8(TimeLen(t.Scale) + 3); Time(b, dt.TimeOfDay, t.Scale); Date3(b, dt); return;
                }
            case 0x2B:
                {
                    if (v == null) { b.U8(0); return; }
                    var dto = v is DateTimeOffset o ? o : DateTimeOffset.TryParse(Conv.ToStr(v), Inv, DateTimeStyles.AssumeUniversal, out var p) ? p : new DateTimeOffset(Conv.ToDateTime(v), TimeSpan.Zero);
                    var u = dto.UtcDateTime;
                    b.U8(TimeLen(t.Scale) + 5); Time(b, u.TimeOfDay, t.Scale); Date3(b, u); b.U16((short)dto.Offset.TotalMinutes); return;
                }
            case 0x24:
                if (v == null) { b.U8(0); return; }
                b.U8(16); b.Bytes((v is byte[] g && g.Length == 16 ? new Guid(g) : v is Guid gg ? gg : Guid.Parse(Conv.ToStr(v))).ToByteArray()); return;
            case 0x23: case 0x63: case 0x22:
                {
                    if (v == null) { b.U8(0); return; }
                    var data = t.Tds == 0x22 ? Conv.ToBytes(v) : t.Tds == 0x63 ? Encoding.Unicode.GetBytes(Conv.ToStr(v)) : Latin.GetBytes(Conv.ToStr(v));
                    // The text pointer is a fixed filler and the timestamp is zero. These are not
                    // a pointer the server issued and could resolve later, as SQL Server's are.
                    b.U8(16); b.Grab(16).Fill(0xEE); b.Grab(8).Clear(); b.I32(data.Length); b.Bytes(data); return;
                }
            default: // char, varchar, nchar, nvarchar, binary, varbinary
                {
                    byte[]? data = null;
                    if (v != null)
                    {
                        if (t.Tds is 0xA5 or 0xAD) data = Conv.ToBytes(v);
                        else
                        {
                            var s = Conv.ToStr(v);
                            if (t.Tds is 0xAF or 0xEF && t.Size > 0 && s.Length < t.DeclLength) s = s.PadRight(t.DeclLength);
                            data = t.IsUnicode ? Encoding.Unicode.GetBytes(s) : Latin.GetBytes(s);
                        }
                    }
                    if (t.Size == -1)
                    {
                        if (data == null) { b.I64(-1); return; }
                        b.I64(data.Length);
                        if (data.Length > 0) { b.I32(data.Length); b.Bytes(data); }
                        b.I32(0); return;
                    }
                    if (data == null) { b.U16(0xFFFF); return; }
                    // This error is raised only when an encoded value exceeds 65534 bytes. A value
                    // longer than the type's declared size is still sent, while SQL Server reports
                    // 8152 when data does not fit its column on write.
                    if (data.Length > 0xFFFE) throw new SqlError(8152, "String or binary data would be truncated.");
                    b.U16(data.Length); b.Bytes(data); return;
                }
        }
    }

    static decimal Pow10(int n) { decimal r = 1; for (int i = 0; i < n; i++) r *= 10; return r; }
    static int TimeLen(int scale) => scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
    static void Date3(ByteBuf b, DateTime d) { int days = (d.Date - DateTime.MinValue).Days; b.U8(days); b.U8(days >> 8); b.U8(days >> 16); }
    static void Time(ByteBuf b, TimeSpan ts, int scale)
    {
        long units = ts.Ticks / (long)Math.Pow(10, 7 - scale);
        var s = b.Grab(TimeLen(scale));
        for (int i = 0; i < s.Length; i++) s[i] = (byte)(units >> (8 * i));
    }
}

/// <summary>Reads TYPE_INFO and values (RPC parameters) from a request payload.</summary>
public sealed class TdsReader(byte[] data, int pos)
{
    public int Pos = pos;
    public bool More => Pos < data.Length;
    public byte Peek => data[Pos];
    public byte U8() => data[Pos++];
    public int U16() { int v = BinaryPrimitives.ReadUInt16LittleEndian(data.AsSpan(Pos)); Pos += 2; return v; }
    public int I32() { int v = BinaryPrimitives.ReadInt32LittleEndian(data.AsSpan(Pos)); Pos += 4; return v; }
    public long I64() { long v = BinaryPrimitives.ReadInt64LittleEndian(data.AsSpan(Pos)); Pos += 8; return v; }
    public byte[] Bytes(int n) { var r = data.AsSpan(Pos, n).ToArray(); Pos += n; return r; }
    public string Ucs2(int chars) { var s = Encoding.Unicode.GetString(data, Pos, chars * 2); Pos += chars * 2; return s; }
    public string BVarChar() => Ucs2(U8());
    public string UsVarChar() => Ucs2(U16());

    /// <summary>Reads TYPE_INFO; fixed = a fixed-length type whose values carry no length prefix.</summary>
    public SqlType TypeInfo(out bool fixedLen)
    {
        byte t = U8();
        fixedLen = t is 0x30 or 0x32 or 0x34 or 0x38 or 0x7F or 0x3E or 0x3D or 0x3B or 0x3C or 0x7A or 0x3A;
        switch (t)
        {
            case 0x30: return SqlType.FromDecl("tinyint")!;
            case 0x32: return SqlType.Bit;
            case 0x34: return SqlType.SmallInt;
            case 0x38: return SqlType.Int;
            case 0x7F: return SqlType.BigInt;
            case 0x3E: return SqlType.Float;
            case 0x3B: return SqlType.FromDecl("real")!;
            case 0x3D: return SqlType.FromDecl("datetime")!;
            case 0x3A: return SqlType.FromDecl("smalldatetime")!;
            case 0x3C: return SqlType.FromDecl("money")!;
            case 0x7A: return SqlType.FromDecl("smallmoney")!;
            case 0x28: return SqlType.FromDecl("date")!;
            case 0x29: case 0x2A: case 0x2B:
                {
                    byte sc = U8();
                    return SqlType.FromDecl((t == 0x29 ? "time(" : t == 0x2A ? "datetime2(" : "datetimeoffset(") + sc + ")")!;
                }
            case 0x6A: case 0x6C:
                {
                    int len = U8(); byte p = U8(), s = U8();
                    return new(t == 0x6A ? "decimal" : "numeric", t, len, p, s);
                }
            case 0x26: { int n = U8(); return n switch { 1 => SqlType.FromDecl("tinyint")!, 2 => SqlType.SmallInt, 8 => SqlType.BigInt, _ => SqlType.Int }; }
            case 0x68: U8(); return SqlType.Bit;
            case 0x6D: return U8() == 4 ? SqlType.FromDecl("real")! : SqlType.Float;
            case 0x6E: return U8() == 4 ? SqlType.FromDecl("smallmoney")! : SqlType.FromDecl("money")!;
            case 0x6F: return U8() == 4 ? SqlType.FromDecl("smalldatetime")! : SqlType.FromDecl("datetime")!;
            case 0x24: U8(); return SqlType.FromDecl("uniqueidentifier")!;
            case 0xA7: case 0xAF: case 0xE7: case 0xEF: case 0xA5: case 0xAD:
                {
                    int n = U16(); if (t is not (0xA5 or 0xAD)) Pos += 5;
                    string name = t switch { 0xA7 => "varchar", 0xAF => "char", 0xE7 => "nvarchar", 0xEF => "nchar", 0xA5 => "varbinary", _ => "binary" };
                    return new(name, t, n == 0xFFFF ? -1 : n);
                }
            case 0x23: case 0x63: case 0x22:
                I32(); if (t != 0x22) Pos += 5;
                return SqlType.FromDecl(t == 0x23 ? "text" : t == 0x63 ? "ntext" : "image")!;
            default: throw new SqlError(8016, $"The incoming RPC has a parameter of unsupported TDS type 0x{t:X2}.");
        }
    }

    /// <summary>Reads a value; returns long, double, decimal, string, byte[], DateTime, DateTimeOffset, TimeSpan, Guid or null.</summary>
    public object? Value(SqlType t, bool fixedLen = false)
    {
        switch (t.Tds)
        {
            case 0xA7: case 0xAF: case 0xE7: case 0xEF: case 0xA5: case 0xAD:
                {
                    byte[]? raw;
                    if (t.Size == -1)
                    {
                        long total = I64();
                        if (total == -1) return null;
                        var ms = new MemoryStream();
                        for (int n; (n = I32()) != 0;) ms.Write(Bytes(n));
                        raw = ms.ToArray();
                    }
                    else { int n = U16(); if (n == 0xFFFF) return null; raw = Bytes(n); }
                    return t.Tds is 0xA5 or 0xAD ? raw : t.IsUnicode ? Encoding.Unicode.GetString(raw) : Tds.Latin.GetString(raw);
                }
            case 0x23: case 0x63: case 0x22:
                {
                    int ptr = U8(); if (ptr == 0) return null;
                    Pos += ptr + 8; var raw = Bytes(I32());
                    return t.Tds == 0x22 ? raw : t.Tds == 0x63 ? Encoding.Unicode.GetString(raw) : Tds.Latin.GetString(raw);
                }
        }
        int len = fixedLen ? t.Size : U8();
        if (len == 0) return null;
        int start = Pos; Pos += len;
        var s = data.AsSpan(start, len);
        switch (t.Tds)
        {
            case 0x26: return len switch { 1 => (long)s[0], 2 => (long)BinaryPrimitives.ReadInt16LittleEndian(s), 4 => (long)BinaryPrimitives.ReadInt32LittleEndian(s), _ => BinaryPrimitives.ReadInt64LittleEndian(s) };
            case 0x68: return (long)(s[0] != 0 ? 1 : 0);
            case 0x6D: return len == 4 ? (double)BinaryPrimitives.ReadSingleLittleEndian(s) : BinaryPrimitives.ReadDoubleLittleEndian(s);
            case 0x6E:
                return len == 4 ? BinaryPrimitives.ReadInt32LittleEndian(s) / 10000m
                    : (((long)BinaryPrimitives.ReadInt32LittleEndian(s) << 32) | BinaryPrimitives.ReadUInt32LittleEndian(s[4..])) / 10000m;
            case 0x6A: case 0x6C:
                {
                    var mag = new System.Numerics.BigInteger(s[1..], isUnsigned: true);
                    decimal d = (decimal)mag;
                    for (int i = 0; i < t.Scale; i++) d /= 10;
                    return s[0] == 0 ? -d : d;
                }
            case 0x6F:
                Pos = start;
                if (len == 8) return Dt8();
                { int days = U16(), mins = U16(); return new DateTime(1900, 1, 1).AddDays(days).AddMinutes(mins); }
            case 0x28: return DateTime.MinValue.AddDays(s[0] | s[1] << 8 | s[2] << 16);
            case 0x29: return Time(s, t.Scale);
            case 0x2A: { int tl = len - 3; var d = s[tl..]; return DateTime.MinValue.AddDays(d[0] | d[1] << 8 | d[2] << 16) + Time(s[..tl], t.Scale); }
            case 0x2B:
                {
                    int tl = len - 5; var d = s[tl..];
                    var utc = DateTime.MinValue.AddDays(d[0] | d[1] << 8 | d[2] << 16) + Time(s[..tl], t.Scale);
                    var off = TimeSpan.FromMinutes(BinaryPrimitives.ReadInt16LittleEndian(s[(len - 2)..]));
                    return new DateTimeOffset(DateTime.SpecifyKind(utc + off, DateTimeKind.Unspecified), off);
                }
            case 0x24: return new Guid(s);
        }
        return null;
    }

    DateTime Dt8() { int days = I32(); uint ticks = (uint)I32(); return new DateTime(1900, 1, 1).AddDays(days).AddTicks(ticks * TimeSpan.TicksPerSecond / 300); }
    static TimeSpan Time(ReadOnlySpan<byte> s, int scale)
    {
        long units = 0;
        for (int i = s.Length - 1; i >= 0; i--) units = units << 8 | s[i];
        return TimeSpan.FromTicks(units * (long)Math.Pow(10, 7 - scale));
    }
}

/// <summary>Value conversions between SQLite storage, .NET values and T-SQL types.</summary>
public static class Conv
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";
    static readonly string[] DateFormats = ["yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-dd", "yyyy-MM-dd HH:mm", "yyyyMMdd", "yyyy-MM-ddTHH:mm", "MM/dd/yyyy", "M/d/yyyy", "MM/dd/yyyy HH:mm:ss"];

    static SqlError Fail(object v, string type) =>
        new(245, $"Conversion failed when converting the {(v is string ? "varchar" : "value")} value '{ToStr(v)}' to data type {type}.");

    public static long ToLong(object v, string type = "int") => v switch
    {
        long l => l, int i => i, bool b => b ? 1 : 0, double d => (long)Math.Truncate(d), decimal m => (long)decimal.Truncate(m),
        string s when long.TryParse(s.Trim(), NumberStyles.Integer, Inv, out var l) => l,
        string s when decimal.TryParse(s.Trim(), NumberStyles.Float, Inv, out var m) && type != "int" => (long)m,
        string s when type == "bit" && bool.TryParse(s.Trim(), out var b) => b ? 1 : 0,
        _ => throw Fail(v, type),
    };

    public static double ToDouble(object v, string type = "float") => v switch
    {
        double d => d, long l => l, decimal m => (double)m, int i => i,
        string s when double.TryParse(s.Trim(), NumberStyles.Float, Inv, out var d) => d,
        _ => throw Fail(v, type),
    };

    public static decimal ToDecimal(object v, string type = "numeric") => v switch
    {
        decimal m => m, long l => l, double d => (decimal)d, int i => i,
        string s when decimal.TryParse(s.Trim(), NumberStyles.Float, Inv, out var m) => m,
        _ => throw Fail(v, type),
    };

    public static string ToStr(object v) => v switch
    {
        string s => s, double d => d.ToString("R", Inv), decimal m => m.ToString(Inv), long l => l.ToString(Inv),
        DateTime dt => dt.ToString(DateFormat, Inv), DateTimeOffset o => o.ToString("yyyy-MM-dd HH:mm:ss.fffffff zzz", Inv),
        TimeSpan t => t.ToString("hh\\:mm\\:ss\\.fffffff", Inv), byte[] b => Encoding.UTF8.GetString(b), Guid g => g.ToString().ToUpperInvariant(),
        bool b => b ? "1" : "0", _ => Convert.ToString(v, Inv) ?? "",
    };

    /// <summary>
    /// Any integer becomes 8 big-endian bytes, so an int gives 8 bytes here where SQL Server's CAST
    /// of an int to varbinary gives 4. Every string becomes code page 1252 bytes, even where SQL
    /// Server would give two bytes per character for an nvarchar value.
    /// </summary>
    public static byte[] ToBytes(object v) => v switch
    {
        byte[] b => b, string s => Tds.Latin.GetBytes(s), long l => BitConverter.GetBytes(System.Net.IPAddress.HostToNetworkOrder(l)),
        Guid g => g.ToByteArray(), _ => Tds.Latin.GetBytes(ToStr(v)),
    };

    public static bool TryDate(string s, out DateTime dt) =>
        DateTime.TryParseExact(s.Trim(), DateFormats, Inv, DateTimeStyles.AllowWhiteSpaces, out dt)
        || DateTime.TryParse(s, Inv, DateTimeStyles.AllowWhiteSpaces, out dt);

    public static DateTime ToDateTime(object v) => v switch
    {
        DateTime d => d, DateTimeOffset o => o.DateTime,
        // A time alone (a time value stored in a datetime column) falls on 1900-01-01, as in SQL Server.
        string s when TimeSpan.TryParseExact(s.Trim(), ["hh\\:mm", "hh\\:mm\\:ss", "hh\\:mm\\:ss\\.FFFFFFF"], Inv, out var t) => new DateTime(1900, 1, 1) + t,
        string s when TryDate(s, out var d) => d,
        long l => new DateTime(1900, 1, 1).AddDays(l), double d => new DateTime(1900, 1, 1).AddDays(d),
        _ => throw new SqlError(241, "Conversion failed when converting date and/or time from character string."),
    };

    public static TimeSpan ToTime(object v) => v switch
    {
        TimeSpan t => t, DateTime d => d.TimeOfDay,
        string s when TimeSpan.TryParse(s.Trim(), Inv, out var t) && t.Ticks >= 0 && t.Days == 0 => t,
        _ => ToDateTime(v).TimeOfDay,
    };

    /// <summary>The value as SQLite stores it (long, double, string, byte[] or null).</summary>
    public static object? ToSqlite(object? v) => v switch
    {
        null or DBNull => null,
        long or double or string or byte[] => v,
        int i => (long)i, bool b => b ? 1L : 0L,
        decimal m => m == decimal.Truncate(m) && Math.Abs(m) < long.MaxValue ? (long)m : (double)m,
        DateTime d => d.ToString(DateFormat, Inv),
        _ => ToStr(v),
    };

    /// <summary>Converts a SQLite value to a T-SQL type (CAST/CONVERT, variable assignment); returns SQLite storage.</summary>
    public static object? To(object? v, SqlType t, int style = 0)
    {
        v = ToSqlite(v);
        if (v == null) return null;
        switch (t.Name)
        {
            case "int": case "bigint": case "smallint": case "tinyint":
                return v is string s0 && decimal.TryParse(s0.Trim(), NumberStyles.Float, Inv, out var m0) && !long.TryParse(s0.Trim(), out _)
                    ? throw Fail(v, t.Name) : ToLong(v, t.Name);
            case "bit": return ToLong(v, "bit") != 0 ? 1L : 0L;
            case "float": case "real": return ToDouble(v, t.Name);
            case "numeric": case "decimal": case "money": case "smallmoney":
                // The exact decimal is returned as a double. Values with more than about 15 to 17
                // significant digits lose precision here, unlike SQL Server's exact numeric, money
                // and smallmoney.
                return (double)decimal.Round(ToDecimal(v, t.Name), t.Name.EndsWith("money") ? 4 : t.Scale, MidpointRounding.AwayFromZero);
            case "datetime": case "smalldatetime": case "datetime2":
                return ToDateTime(v is string s1 && style != 0 && DateTime.TryParse(s1, Inv, DateTimeStyles.None, out var d1) ? d1 : v).ToString(DateFormat, Inv);
            case "date": return ToDateTime(v).ToString("yyyy-MM-dd", Inv);
            case "time":
                {
                    var ts = ToTime(v);
                    return t.Scale == 0 ? new TimeSpan(ts.Hours, ts.Minutes, ts.Seconds).ToString("hh\\:mm\\:ss", Inv) : ts.ToString("hh\\:mm\\:ss\\.fffffff", Inv)[..(9 + t.Scale)];
                }
            case "binary": case "varbinary": case "image": return ToBytes(v);
            case "uniqueidentifier": return v is byte[] g && g.Length == 16 ? new Guid(g).ToString().ToUpperInvariant() : ToStr(v);
        }
        string str;
        // Only the style codes listed below are applied. Any other style leaves a date string
        // unchanged, whereas SQL Server formats many more style codes and rejects a number it does
        // not know.
        if (v is byte[] bytes && style is 1 or 2) str = (style == 1 ? "0x" : "") + Convert.ToHexString(bytes);
        else if (v is string ds && style > 0 && TryDate(ds, out var dt)) str = style switch
        {
            1 => dt.ToString("MM/dd/yy", Inv), 101 => dt.ToString("MM/dd/yyyy", Inv), 103 => dt.ToString("dd/MM/yyyy", Inv),
            112 => dt.ToString("yyyyMMdd", Inv), 120 => dt.ToString("yyyy-MM-dd HH:mm:ss", Inv), 121 => dt.ToString(DateFormat, Inv),
            23 => dt.ToString("yyyy-MM-dd", Inv), 108 => dt.ToString("HH:mm:ss", Inv), _ => ds,
        };
        else str = ToStr(v);
        int n = t.DeclLength;
        return n > 0 && str.Length > n ? str[..n] : str;
    }
}
