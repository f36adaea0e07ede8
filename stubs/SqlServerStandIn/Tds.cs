// A stand-in for SQL Server, used because SQL Server cannot be had here. This file: TDS packets, the tokens of
// a response, and the typed values of RPC parameters (as System.Data.SqlClient writes them).
using System.Buffers.Binary;
using System.Numerics;
using System.Text;

sealed class TdsPackets
{
    readonly Stream stream;
    public int PacketSize = 4096;
    public int Spid;
    byte packetId;
    public byte LastStatus;

    public TdsPackets(Stream stream) { this.stream = stream; }

    /// <summary>Reads one whole message (packets up to end-of-message); null when the client has gone.</summary>
    public byte[] Read(out byte type)
    {
        var data = new MemoryStream();
        var header = new byte[8];
        type = 0;
        bool first = true;
        while (true)
        {
            if (!Fill(header)) return null;
            type = header[0];
            if (first) LastStatus = header[1];
            first = false;
            int len = BinaryPrimitives.ReadUInt16BigEndian(header.AsSpan(2));
            var body = new byte[len - 8];
            if (!Fill(body)) return null;
            data.Write(body);
            if ((header[1] & 1) != 0) return data.ToArray();
        }
    }

    bool Fill(byte[] buf)
    {
        int got = 0;
        while (got < buf.Length)
        {
            int n = stream.Read(buf, got, buf.Length - got);
            if (n <= 0) return false;
            got += n;
        }
        return true;
    }

    public void Send(byte type, byte[] payload)
    {
        int max = PacketSize - 8, off = 0;
        do
        {
            int n = Math.Min(max, payload.Length - off);
            var packet = new byte[n + 8];
            packet[0] = type;
            packet[1] = (byte)(off + n >= payload.Length ? 1 : 0);
            BinaryPrimitives.WriteUInt16BigEndian(packet.AsSpan(2), (ushort)(n + 8));
            BinaryPrimitives.WriteUInt16BigEndian(packet.AsSpan(4), (ushort)Spid);
            packet[6] = ++packetId;
            Array.Copy(payload, off, packet, 8, n);
            stream.Write(packet);
            off += n;
        } while (off < payload.Length);
        stream.Flush();
    }
}

/// <summary>The tokens of one response, written little-endian as TDS 7.4 wants them.</summary>
sealed class Tokens
{
    public const ushort More = 0x01, Error = 0x02, Count = 0x10, Attn = 0x20;
    public readonly MemoryStream Ms = new MemoryStream();
    public readonly BinaryWriter W;
    public Tokens() { W = new BinaryWriter(Ms); }

    public void BVarchar(string s) { W.Write((byte)s.Length); W.Write(Encoding.Unicode.GetBytes(s)); }
    public void UsVarchar(string s) { W.Write((ushort)s.Length); W.Write(Encoding.Unicode.GetBytes(s)); }

    public void Done(ushort status, ushort curCmd, long rows)
    {
        W.Write((byte)0xFD); W.Write(status); W.Write(curCmd); W.Write(rows);
    }

    public void EnvChange(byte type, string newValue, string oldValue)
    {
        W.Write((byte)0xE3);
        W.Write((ushort)(3 + 2 * (newValue.Length + oldValue.Length)));
        W.Write(type); BVarchar(newValue); BVarchar(oldValue);
    }

    public void EnvChangeBytes(byte type, byte[] newValue, byte[] oldValue)
    {
        W.Write((byte)0xE3);
        W.Write((ushort)(3 + newValue.Length + oldValue.Length));
        W.Write(type);
        W.Write((byte)newValue.Length); W.Write(newValue);
        W.Write((byte)oldValue.Length); W.Write(oldValue);
    }

    public void ErrorToken(int number, byte cls, string message)
    {
        const string server = "SqlServerStandIn";
        W.Write((byte)0xAA);
        W.Write((ushort)(4 + 1 + 1 + 2 + 2 * message.Length + 1 + 2 * server.Length + 1 + 4));
        W.Write(number); W.Write((byte)1); W.Write(cls);
        // The procedure name is always empty and the line number always 1, whereas SQL Server
        // gives the line of the batch where the error arose.
        UsVarchar(message); BVarchar(server); BVarchar(""); W.Write(1);
    }

    public void LoginAck()
    {
        const string prog = "Microsoft SQL Server";
        W.Write((byte)0xAD);
        W.Write((ushort)(1 + 4 + 1 + 2 * prog.Length + 4));
        W.Write((byte)1);
        W.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
        BVarchar(prog);
        W.Write(new byte[] { 15, 0, 0x07, 0xD0 }); // version 15.0.2000
    }
}

/// <summary>Reads the typed values that SqlClient sends as RPC parameters.</summary>
static class TdsValues
{
    static readonly DateTime Base1900 = new DateTime(1900, 1, 1);

    public static object Read(BinaryReader r)
    {
        byte t = r.ReadByte();
        switch (t)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24: // INTN BITN FLTN MONEYN DATETIMN GUID
            {
                r.ReadByte();
                int n = r.ReadByte();
                if (n == 0) return null;
                var b = r.ReadBytes(n);
                if (t == 0x26 || t == 0x68)
                    return n == 1 ? b[0] : n == 2 ? BitConverter.ToInt16(b) : n == 4 ? BitConverter.ToInt32(b) : BitConverter.ToInt64(b);
                if (t == 0x6D) return n == 4 ? BitConverter.ToSingle(b) : BitConverter.ToDouble(b);
                if (t == 0x6E)
                    return (n == 4 ? BitConverter.ToInt32(b) : ((long)BitConverter.ToInt32(b) << 32) | BitConverter.ToUInt32(b, 4)) / 10000m;
                if (t == 0x24) return new Guid(b);
                if (n == 4) return Base1900.AddDays(BitConverter.ToUInt16(b)).AddMinutes(BitConverter.ToUInt16(b, 2));
                return Base1900.AddDays(BitConverter.ToInt32(b)).AddTicks((long)Math.Round(BitConverter.ToUInt32(b, 4) * (TimeSpan.TicksPerSecond / 300.0)));
            }
            case 0x6A: case 0x6C: // DECIMALN NUMERICN
            {
                r.ReadByte(); r.ReadByte();
                int scale = r.ReadByte(), n = r.ReadByte();
                if (n == 0) return null;
                int sign = r.ReadByte();
                var v = new BigInteger(r.ReadBytes(n - 1), isUnsigned: true);
                decimal d = (decimal)v / (decimal)BigInteger.Pow(10, scale);
                return sign == 1 ? d : -d;
            }
            case 0x28: case 0x29: case 0x2A: case 0x2B: // DATE TIME DATETIME2 DATETIMEOFFSET
            {
                int scale = t == 0x28 ? 0 : r.ReadByte();
                int n = r.ReadByte();
                if (n == 0) return null;
                var b = r.ReadBytes(n);
                int timeLen = t == 0x28 ? 0 : t == 0x2B ? n - 5 : t == 0x2A ? n - 3 : n;
                long time = 0;
                for (int i = timeLen - 1; i >= 0; i--) time = time * 256 + b[i];
                long ticks = time * (long)Math.Pow(10, 7 - scale);
                if (t == 0x29) return new TimeSpan(ticks);
                int days = b[timeLen] | b[timeLen + 1] << 8 | b[timeLen + 2] << 16;
                return new DateTime(1, 1, 1).AddDays(days).AddTicks(ticks);
            }
            case 0xE7: case 0xA7: case 0xEF: case 0xAF: case 0xA5: case 0xAD: // (N)VARCHAR (N)CHAR VARBINARY BINARY
            {
                int max = r.ReadUInt16();
                bool text = t != 0xA5 && t != 0xAD;
                var collation = text ? r.ReadBytes(5) : null;
                byte[] b;
                if (max == 0xFFFF) b = ReadPlp(r);
                else
                {
                    int n = r.ReadUInt16();
                    b = n == 0xFFFF ? null : r.ReadBytes(n);
                }
                return b == null || !text ? b : Decode(b, t == 0xE7 || t == 0xEF, collation);
            }
            case 0x63: case 0x23: case 0x22: // NTEXT TEXT IMAGE
            {
                r.ReadInt32();
                var collation = t == 0x22 ? null : r.ReadBytes(5);
                int n = r.ReadInt32();
                if (n == -1) return null;
                var b = r.ReadBytes(n);
                return t == 0x22 ? b : Decode(b, t == 0x63, collation);
            }
            case 0xF1: // XML
            {
                if (r.ReadByte() != 0) throw new NotSupportedException("typed XML parameter");
                var b = ReadPlp(r);
                return b == null ? null : Encoding.Unicode.GetString(b);
            }
        }
        // Other types, such as table-valued parameters and sql_variant, fail here, though SQL
        // Server accepts them.
        throw new NotSupportedException("parameter of TDS type 0x" + t.ToString("X2"));
    }

    static byte[] ReadPlp(BinaryReader r)
    {
        if (r.ReadUInt64() == ulong.MaxValue) return null;
        var ms = new MemoryStream();
        for (int n; (n = r.ReadInt32()) != 0;) ms.Write(r.ReadBytes(n));
        return ms.ToArray();
    }

    static string Decode(byte[] b, bool unicode, byte[] collation)
    {
        if (unicode) return Encoding.Unicode.GetString(b);
        int lcid = collation[0] | collation[1] << 8 | (collation[2] & 0x0F) << 16;
        // Only a Chinese (PRC) locale decodes as code page 936, and every other collation is read
        // as 1252. SQL Server uses each collation's own code page.
        return Encoding.GetEncoding(lcid == 0x0804 ? 936 : 1252).GetString(b);
    }
}
