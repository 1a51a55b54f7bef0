// Stand-in for Microsoft SQL Server (not the real product): TDS 7.4 framing and the tokens that
// Mono's System.Data.SqlClient reads, written from what MsSqlToMySql sends and MS-TDS.
using System.Text;

namespace MsSqlServer;

// One TDS message: the packets' payloads joined, with the type and status of the first packet.
public sealed class TdsMessage
{
    public byte Type;
    public byte Status;
    public byte[] Data;
}

public static class TdsFraming
{
    public const int PacketSize = 4096;

    public static TdsMessage Read(Stream stream)
    {
        var header = new byte[8];
        var body = new MemoryStream();
        TdsMessage message = null;
        while (true)
        {
            if (!ReadFully(stream, header, 8)) return null;
            int length = (header[2] << 8) | header[3];
            var part = new byte[length - 8];
            if (!ReadFully(stream, part, part.Length)) return null;
            message ??= new TdsMessage { Type = header[0], Status = header[1] };
            body.Write(part);
            if ((header[1] & 0x01) != 0) break;
        }
        message.Data = body.ToArray();
        return message;
    }

    static bool ReadFully(Stream stream, byte[] buffer, int count)
    {
        int read = 0;
        while (read < count)
        {
            int n = stream.Read(buffer, read, count - read);
            if (n == 0) return false;
            read += n;
        }
        return true;
    }

    public static void Write(Stream stream, byte type, byte[] payload)
    {
        int offset = 0;
        byte packetId = 1;
        do
        {
            int size = Math.Min(PacketSize - 8, payload.Length - offset);
            bool last = offset + size >= payload.Length;
            var packet = new byte[size + 8];
            packet[0] = type;
            packet[1] = (byte)(last ? 0x01 : 0x00);
            packet[2] = (byte)((size + 8) >> 8);
            packet[3] = (byte)(size + 8);
            // The header's SPID field is fixed here and the window byte is left zero, whereas SQL
            // Server puts the session's own SPID in that field.
            packet[5] = 0x33;
            packet[6] = packetId++;
            Array.Copy(payload, offset, packet, 8, size);
            stream.Write(packet);
            offset += size;
        } while (offset < payload.Length);
        stream.Flush();
    }
}

// Little-endian writer for token streams.
public sealed class TdsWriter
{
    readonly MemoryStream ms = new MemoryStream();
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS

    public byte[] ToArray() => ms.ToArray();
    public void Byte(int b) => ms.WriteByte((byte)b);
    public void Bytes(byte[] b) => ms.Write(b);
    public void UShort(int v) { Byte(v); Byte(v >> 8); }
    public void Int(int v) => Bytes(BitConverter.GetBytes(v));
    public void UInt(uint v) => Bytes(BitConverter.GetBytes(v));
    public void Long(long v) => Bytes(BitConverter.GetBytes(v));
    public void BVarChar(string s) { s ??= ""; Byte(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public void USVarChar(string s) { s ??= ""; UShort(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

    // Writes a token whose body starts with a USHORT length: body is built by the callback.
    public void Token(int token, Action<TdsWriter> body)
    {
        var inner = new TdsWriter();
        body(inner);
        var bytes = inner.ToArray();
        Byte(token);
        UShort(bytes.Length);
        Bytes(bytes);
    }

    public void EnvChange(int type, string newValue, string oldValue) =>
        Token(0xE3, w => { w.Byte(type); w.BVarChar(newValue); w.BVarChar(oldValue); });

    public void CollationChange() =>
        Token(0xE3, w => { w.Byte(7); w.Byte(5); w.Bytes(Collation); w.Byte(0); });

    public void Error(int number, int state, int severity, string message, string server)
    {
        Token(0xAA, w =>
        {
            w.Int(number); w.Byte(state); w.Byte(severity);
            // Every error is sent with line number 1 and no procedure name, whereas SQL Server
            // reports the failing procedure and line.
            w.USVarChar(message); w.BVarChar(server); w.BVarChar(""); w.Int(1);
        });
    }

    public void LoginAck()
    {
        Token(0xAD, w =>
        {
            w.Byte(1);
            w.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            w.BVarChar("Microsoft SQL Server");
            w.Bytes(new byte[] { 15, 0, 0x07, 0xD0 });
        });
    }

    // DONE (0xFD), DONEPROC (0xFE), DONEINPROC (0xFF); status 0x01 more, 0x02 error, 0x10 count, 0x20 attention.
    public void Done(int token, int status, long rowCount)
    {
        // Every DONE token carries the same current-command value, whereas SQL Server sets it by
        // the kind of statement just finished.
        Byte(token); UShort(status); UShort(0xC1); Long(rowCount);
    }

    public void ColMetaData(IList<Column> columns)
    {
        Byte(0x81);
        UShort(columns.Count);
        foreach (var c in columns)
        {
            UInt(0);
            int flags = (c.Nullable ? 0x01 : 0) | (c.Expression ? 0 : 0x08) | (c.Identity ? 0x10 : 0);
            UShort(flags);
            c.Type.WriteTypeInfo(this, c.Nullable);
            BVarChar(c.Name);
        }
    }

    // Browse-mode table names and column info (sent after COLMETADATA when NO_BROWSETABLE is ON).
    public void BrowseInfo(IList<Column> columns)
    {
        var tables = columns.Where(c => c.BaseTable != null).Select(c => c.BaseTable)
            .Distinct(StringComparer.OrdinalIgnoreCase).ToList();
        Token(0xA4, w =>
        {
            foreach (var t in tables) { w.Byte(2); w.USVarChar("dbo"); w.USVarChar(t); }
        });
        Token(0xA5, w =>
        {
            for (int i = 0; i < columns.Count; i++)
            {
                var c = columns[i];
                int table = c.BaseTable == null ? 0 : tables.FindIndex(t => t.Equals(c.BaseTable, StringComparison.OrdinalIgnoreCase)) + 1;
                bool different = c.BaseColumn != null && c.BaseColumn != c.Name;
                int status = (table == 0 ? 0x04 : 0) | (c.IsKey ? 0x08 : 0) | (different ? 0x20 : 0);
                w.Byte(i + 1); w.Byte(table); w.Byte(status);
                if (different) w.BVarChar(c.BaseColumn);
            }
        });
    }

    public void Row(IList<Column> columns, object[] values)
    {
        Byte(0xD1);
        for (int i = 0; i < columns.Count; i++) columns[i].Type.WriteValue(this, values[i], columns[i].Nullable);
    }

    public void ReturnStatus(int value) { Byte(0x79); Int(value); }

    public void SspiToken(byte[] token) { Byte(0xED); UShort(token.Length); Bytes(token); }
}

// Reader over a message's payload, for LOGIN7 and RPC requests.
public sealed class TdsReader
{
    readonly byte[] data;
    public int Position;
    public TdsReader(byte[] data, int position = 0) { this.data = data; Position = position; }
    public bool AtEnd => Position >= data.Length;
    public byte Byte() => data[Position++];
    public int UShort() { int v = data[Position] | (data[Position + 1] << 8); Position += 2; return v; }
    public int Int() { int v = BitConverter.ToInt32(data, Position); Position += 4; return v; }
    public long Long() { long v = BitConverter.ToInt64(data, Position); Position += 8; return v; }
    public byte[] Bytes(int n) { var b = new byte[n]; Array.Copy(data, Position, b, 0, n); Position += n; return b; }
    public string Unicode(int chars) { var s = Encoding.Unicode.GetString(data, Position, chars * 2); Position += chars * 2; return s; }

    public byte[] Plp()
    {
        ulong total = (ulong)Long();
        if (total == ulong.MaxValue) return null;
        var ms = new MemoryStream();
        int chunk;
        while ((chunk = Int()) != 0) ms.Write(Bytes(chunk));
        return ms.ToArray();
    }

    // One RPC parameter value: the character and integer types that SqlCommand sends for its parameters.
    public object ParameterValue()
    {
        byte type = Byte();
        switch (type)
        {
            case 0xE7: case 0xEF: case 0xA7: case 0xAF:
                {
                    int max = UShort();
                    Bytes(5);
                    byte[] raw;
                    if (max == 0xFFFF) raw = Plp();
                    else { int len = UShort(); raw = len == 0xFFFF ? null : Bytes(len); }
                    if (raw == null) return DBNull.Value;
                    return type == 0xE7 || type == 0xEF ? Encoding.Unicode.GetString(raw) : Encoding.Latin1.GetString(raw);
                }
            case 0x63: case 0x23:
                {
                    Int();
                    Bytes(5);
                    int len = Int();
                    if (len < 0) return DBNull.Value;
                    var raw = Bytes(len);
                    return type == 0x63 ? Encoding.Unicode.GetString(raw) : Encoding.Latin1.GetString(raw);
                }
            case 0x26: case 0x68:
                {
                    Byte();
                    int len = Byte();
                    if (len == 0) return DBNull.Value;
                    var raw = Bytes(len);
                    long v = len switch { 1 => raw[0], 2 => BitConverter.ToInt16(raw), 4 => BitConverter.ToInt32(raw), _ => BitConverter.ToInt64(raw) };
                    return v;
                }
            // Parameter types other than these character, text and integer types are refused with
            // 8016, whereas SQL Server accepts every TDS parameter type.
            default:
                throw new SqlError(8016, $"The incoming tabular data stream (TDS) remote procedure call (RPC) protocol stream is incorrect. Parameter type 0x{type:X2} is not supported here.");
        }
    }
}
