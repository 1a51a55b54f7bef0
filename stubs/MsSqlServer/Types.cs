// Stand-in for Microsoft SQL Server (not the real product): SQL Server column types, how they are
// described in COLMETADATA and how their values are written in ROW tokens.
using System.Globalization;
using System.Text;

namespace MsSqlServer;

/// <summary>
/// Describes result columns and turns SQL Server type declarations, or the values a column holds,
/// into COLMETADATA type info and ROW token bytes.
/// </summary>
public sealed class Column
{
    public string Name;
    public SqlType Type;
    public bool Nullable = true;
    public bool Expression = true;
    public bool Identity;
    public bool IsKey;
    public string BaseTable;
    public string BaseColumn;
}

public enum Kind { Int, BigInt, SmallInt, TinyInt, Bit, Decimal, Money, SmallMoney, Float, Real, NVarChar, VarBinary, DateTime, Guid }

public sealed class SqlType
{
    public Kind Kind;
    public int Length;      // characters or bytes; -1 for max
    public int Precision;
    public int Scale;

    public static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

    // From a type as SQL Server writes it: name and the numbers in its brackets (-1 for max).
    public static SqlType FromDeclared(string name, int? length, int? precision, int? scale)
    {
        switch (name.ToLowerInvariant())
        {
            case "int": return new SqlType { Kind = Kind.Int };
            case "bigint": return new SqlType { Kind = Kind.BigInt };
            case "smallint": return new SqlType { Kind = Kind.SmallInt };
            case "tinyint": return new SqlType { Kind = Kind.TinyInt };
            case "bit": return new SqlType { Kind = Kind.Bit };
            case "decimal": case "numeric": return new SqlType { Kind = Kind.Decimal, Precision = precision ?? 18, Scale = scale ?? 0 };
            case "money": return new SqlType { Kind = Kind.Money };
            case "smallmoney": return new SqlType { Kind = Kind.SmallMoney };
            case "float": return new SqlType { Kind = Kind.Float };
            case "real": return new SqlType { Kind = Kind.Real };
            // In this stub date, datetime2 and smalldatetime are all described and sent as the
            // 8-byte datetime type, unlike SQL Server, which gives each its own TDS type and
            // encoding.
            case "datetime": case "datetime2": case "smalldatetime": case "date": return new SqlType { Kind = Kind.DateTime };
            case "uniqueidentifier": return new SqlType { Kind = Kind.Guid };
            // binary is sent as variable-length varbinary here, unlike SQL Server, which uses its
            // fixed-length binary type.
            case "binary": case "varbinary": return new SqlType { Kind = Kind.VarBinary, Length = length ?? 1 };
            // image goes out as varbinary(max) here, not as SQL Server's own image type.
            case "image": case "timestamp": case "rowversion": return new SqlType { Kind = Kind.VarBinary, Length = name.ToLowerInvariant() == "image" ? -1 : 8 };
            // char and varchar become UTF-16 nvarchar here, while SQL Server sends them as
            // single-byte varchar in their collation's code page.
            case "char": case "varchar": case "nchar": case "nvarchar": return new SqlType { Kind = Kind.NVarChar, Length = length ?? 1 };
            case "sysname": return new SqlType { Kind = Kind.NVarChar, Length = 128 };
            // text, ntext and xml go out as nvarchar(max) here, whereas SQL Server has distinct
            // TDS types for them.
            default: return new SqlType { Kind = Kind.NVarChar, Length = -1 }; // text, ntext, xml and the rest: as character data
        }
    }

    // For a result column that is not a table column: from the values it holds.
    public static SqlType FromValues(IEnumerable<object> values)
    {
        var present = values.Where(v => v != null && v != DBNull.Value).ToList();
        if (present.Count > 0 && present.All(v => v is long))
            return new SqlType { Kind = present.All(v => (long)v >= int.MinValue && (long)v <= int.MaxValue) ? Kind.Int : Kind.BigInt };
        if (present.Count > 0 && present.All(v => v is long || v is double)) return new SqlType { Kind = Kind.Float };
        if (present.Count > 0 && present.All(v => v is byte[])) return new SqlType { Kind = Kind.VarBinary, Length = -1 };
        if (present.Count == 0) return new SqlType { Kind = Kind.Int };
        return new SqlType { Kind = Kind.NVarChar, Length = present.Any(v => Convert.ToString(v, Invariant).Length > 4000) ? -1 : 4000 };
    }

    bool Plp => (Kind == Kind.NVarChar && (Length < 0 || Length > 4000)) || (Kind == Kind.VarBinary && (Length < 0 || Length > 8000));

    // A column that can't be null is sent as SQL Server sends it: with the fixed-length type, its values without a length.
    static readonly Dictionary<Kind, int> FixedTypes = new()
    {
        [Kind.TinyInt] = 0x30, [Kind.SmallInt] = 0x34, [Kind.Int] = 0x38, [Kind.BigInt] = 0x7F, [Kind.Bit] = 0x32,
        [Kind.Real] = 0x3B, [Kind.Float] = 0x3E, [Kind.SmallMoney] = 0x7A, [Kind.Money] = 0x3C, [Kind.DateTime] = 0x3D
    };

    public void WriteTypeInfo(TdsWriter w, bool nullable)
    {
        if (!nullable && FixedTypes.TryGetValue(Kind, out int fixedType)) { w.Byte(fixedType); return; }
        switch (Kind)
        {
            case Kind.Int: w.Byte(0x26); w.Byte(4); break;
            case Kind.BigInt: w.Byte(0x26); w.Byte(8); break;
            case Kind.SmallInt: w.Byte(0x26); w.Byte(2); break;
            case Kind.TinyInt: w.Byte(0x26); w.Byte(1); break;
            case Kind.Bit: w.Byte(0x68); w.Byte(1); break;
            // Decimals always get 17 bytes here, whatever the precision, whereas SQL Server uses
            // 5, 9, 13 or 17 bytes depending on the precision.
            case Kind.Decimal: w.Byte(0x6A); w.Byte(17); w.Byte(Precision); w.Byte(Scale); break;
            case Kind.Money: w.Byte(0x6E); w.Byte(8); break;
            case Kind.SmallMoney: w.Byte(0x6E); w.Byte(4); break;
            case Kind.Float: w.Byte(0x6D); w.Byte(8); break;
            case Kind.Real: w.Byte(0x6D); w.Byte(4); break;
            case Kind.DateTime: w.Byte(0x6F); w.Byte(8); break;
            case Kind.Guid: w.Byte(0x24); w.Byte(16); break;
            case Kind.NVarChar: w.Byte(0xE7); w.UShort(Plp ? 0xFFFF : Length * 2); w.Bytes(TdsWriter.Collation); break;
            case Kind.VarBinary: w.Byte(0xA5); w.UShort(Plp ? 0xFFFF : Length); break;
        }
    }

    public void WriteValue(TdsWriter w, object v, bool nullable)
    {
        if (!nullable && FixedTypes.ContainsKey(Kind))
        {
            var value = new TdsWriter();
            WriteValue(value, v);
            w.Bytes(value.ToArray().Skip(1).ToArray());
            return;
        }
        WriteValue(w, v);
    }

    void WriteValue(TdsWriter w, object v)
    {
        bool isNull = v == null || v == DBNull.Value;
        switch (Kind)
        {
            case Kind.Int: case Kind.BigInt: case Kind.SmallInt: case Kind.TinyInt:
                {
                    int size = Kind == Kind.Int ? 4 : Kind == Kind.BigInt ? 8 : Kind == Kind.SmallInt ? 2 : 1;
                    if (isNull) { w.Byte(0); return; }
                    long n = Convert.ToInt64(v, Invariant);
                    w.Byte(size);
                    w.Bytes(BitConverter.GetBytes(n).Take(size).ToArray());
                    return;
                }
            case Kind.Bit:
                if (isNull) { w.Byte(0); return; }
                w.Byte(1); w.Byte(ToBool(v) ? 1 : 0);
                return;
            case Kind.Decimal:
                {
                    if (isNull) { w.Byte(0); return; }
                    decimal d = Math.Round(ToDecimal(v), Scale, MidpointRounding.AwayFromZero);
                    decimal unscaled = Math.Abs(d);
                    for (int i = 0; i < Scale; i++) unscaled *= 10;
                    int[] bits = decimal.GetBits(decimal.Truncate(unscaled));
                    w.Byte(17); w.Byte(d < 0 ? 0 : 1);
                    w.Int(bits[0]); w.Int(bits[1]); w.Int(bits[2]); w.Int(0);
                    return;
                }
            case Kind.Money: case Kind.SmallMoney:
                {
                    if (isNull) { w.Byte(0); return; }
                    long units = (long)Math.Round(ToDecimal(v) * 10000m);
                    if (Kind == Kind.SmallMoney) { w.Byte(4); w.Int((int)units); return; }
                    w.Byte(8); w.Int((int)(units >> 32)); w.Int((int)units);
                    return;
                }
            case Kind.Float:
                if (isNull) { w.Byte(0); return; }
                w.Byte(8); w.Bytes(BitConverter.GetBytes(Convert.ToDouble(v, Invariant)));
                return;
            case Kind.Real:
                if (isNull) { w.Byte(0); return; }
                w.Byte(4); w.Bytes(BitConverter.GetBytes(Convert.ToSingle(v, Invariant)));
                return;
            case Kind.DateTime:
                {
                    if (isNull) { w.Byte(0); return; }
                    DateTime t = v is DateTime dt ? dt : DateTime.Parse(Convert.ToString(v, Invariant), Invariant);
                    int days = (t.Date - new DateTime(1900, 1, 1)).Days;
                    long ticks = (long)Math.Round(t.TimeOfDay.TotalMilliseconds * 0.3);
                    if (ticks >= 25920000) { days++; ticks = 0; }
                    w.Byte(8); w.Int(days); w.UInt((uint)ticks);
                    return;
                }
            case Kind.Guid:
                if (isNull) { w.Byte(0); return; }
                w.Byte(16); w.Bytes((v is byte[] g && g.Length == 16 ? new Guid(g) : Guid.Parse(Convert.ToString(v, Invariant))).ToByteArray());
                return;
            case Kind.NVarChar: case Kind.VarBinary:
                {
                    byte[] raw = isNull ? null : Kind == Kind.VarBinary
                        ? (v as byte[] ?? Encoding.UTF8.GetBytes(Convert.ToString(v, Invariant)))
                        : Encoding.Unicode.GetBytes(v is byte[] b ? Encoding.UTF8.GetString(b) : Convert.ToString(v, Invariant));
                    if (!Plp)
                    {
                        if (raw == null) { w.UShort(0xFFFF); return; }
                        w.UShort(raw.Length); w.Bytes(raw);
                        return;
                    }
                    if (raw == null) { w.Long(-1); return; }
                    w.Long(raw.Length);
                    if (raw.Length > 0) { w.Int(raw.Length); w.Bytes(raw); }
                    w.Int(0);
                    return;
                }
        }
    }

    static decimal ToDecimal(object v) => v is string s ? decimal.Parse(s, NumberStyles.Float, Invariant) : Convert.ToDecimal(v, Invariant);

    static bool ToBool(object v) => v switch
    {
        long n => n != 0,
        double d => d != 0,
        string s => s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase),
        _ => Convert.ToBoolean(v, Invariant)
    };
}
