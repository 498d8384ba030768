// Stand-in for SQL Server: the TDS 7.4 wire format it speaks (packets, the data types of
// parameters and columns, the tokens of a reply).
using System;
using System.Globalization;
using System.IO;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn
{
    // A data type as TDS's TYPE_INFO gives it.
    class TType
    {
        public byte Id, Prec, Scale;
        public int MaxLen;
        public bool Fixed;
        public bool Plp => MaxLen == 0xFFFF && (Id == Tds.NVARCHAR || Id == Tds.VARBINARY || Id == 0xA7 || Id == 0xAF || Id == 0xAD || Id == 0xEF);
        public TType(byte id, int maxLen = 0, byte prec = 0, byte scale = 0) { Id = id; MaxLen = maxLen; Prec = prec; Scale = scale; }
    }

    static class Tds
    {
        public const byte INTN = 0x26, BITN = 0x68, FLTN = 0x6D, DECIMALN = 0x6A, DATETIMN = 0x6F, DATEN = 0x28,
            DATETIME2N = 0x2A, GUID = 0x24, NVARCHAR = 0xE7, VARBINARY = 0xA5;
        public const ushort MORE = 0x01, ERROR = 0x02, COUNT = 0x10, ATTN = 0x20;
        // Cyrillic_General_CI_AS: varchar parameters come in code page 1251.
        static readonly byte[] Collation = { 0x19, 0x04, 0xD0, 0x00, 0x00 };
        public static Encoding Ansi => Encoding.GetEncoding(1251);
        static readonly DateTime Day1900 = new DateTime(1900, 1, 1);
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        // ---- packets: 8-byte header, then data; status bit 1 ends a message.
        public static byte[] ReadMessage(Stream s, out byte type)
        {
            var msg = new MemoryStream();
            var h = new byte[8];
            type = 0;
            while (true)
            {
                if (!Fill(s, h)) return null;
                type = h[0];
                var body = new byte[(h[2] << 8 | h[3]) - 8];
                if (!Fill(s, body)) return null;
                msg.Write(body);
                if ((h[1] & 1) != 0) return msg.ToArray();
            }
        }

        static bool Fill(Stream s, byte[] b)
        {
            for (int n = 0, k; n < b.Length; n += k)
                if ((k = s.Read(b, n, b.Length - n)) == 0) return false;
            return true;
        }

        public static void WriteMessage(Stream s, byte type, byte[] data, int packetSize)
        {
            int chunk = packetSize - 8, off = 0;
            byte id = 1;
            do
            {
                int n = Math.Min(chunk, data.Length - off);
                bool last = off + n >= data.Length;
                // The SPID bytes are always zero in this header, whereas SQL Server puts the
                // session's SPID in the packets it sends.
                s.Write(new byte[] { type, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, id++, 0 });
                s.Write(data, off, n);
                off += n;
            } while (off < data.Length);
            s.Flush();
        }

        // ---- reading parameters (RPC)
        public static string BVarchar(BinaryReader r) => Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));

        public static TType ReadTypeInfo(BinaryReader r)
        {
            byte id = r.ReadByte();
            switch (id)
            {
                case 0x1F: return new TType(id) { Fixed = true };
                case 0x30: case 0x32: return new TType(id, 1) { Fixed = true };
                case 0x34: return new TType(id, 2) { Fixed = true };
                case 0x38: case 0x3A: case 0x3B: case 0x7A: return new TType(id, 4) { Fixed = true };
                case 0x3C: case 0x3D: case 0x3E: case 0x7F: return new TType(id, 8) { Fixed = true };
                case INTN: case BITN: case FLTN: case 0x6E: case DATETIMN: case GUID: return new TType(id, r.ReadByte());
                case DECIMALN: case 0x6C: return new TType(id, r.ReadByte(), r.ReadByte(), r.ReadByte());
                case DATEN: return new TType(id);
                case 0x29: case DATETIME2N: case 0x2B: return new TType(id, 0, 0, r.ReadByte());
                case VARBINARY: case 0xAD: return new TType(id, r.ReadUInt16());
                case 0xA7: case 0xAF: case NVARCHAR: case 0xEF: { var t = new TType(id, r.ReadUInt16()); r.ReadBytes(5); return t; }
                case 0x22: return new TType(id, r.ReadInt32());
                case 0x23: case 0x63: { var t = new TType(id, r.ReadInt32()); r.ReadBytes(5); return t; }
                // Any other type id ends the request with this exception, whereas SQL Server also
                // accepts parameter types not listed in this switch, such as xml, sql_variant and
                // table-valued parameters.
                default: throw new NotSupportedException($"TDS type 0x{id:X2} is not supported by the stand-in");
            }
        }

        public static object ReadValue(BinaryReader r, TType t)
        {
            byte[] d;
            if (t.Fixed) d = r.ReadBytes(t.MaxLen);
            else if (t.Plp) d = ReadPlp(r);
            else if (t.Id == 0x22 || t.Id == 0x23 || t.Id == 0x63) { int n = r.ReadInt32(); d = n == -1 ? null : r.ReadBytes(n); }
            else if (t.Id >= 0xA0) { int n = r.ReadUInt16(); d = n == 0xFFFF ? null : r.ReadBytes(n); }
            else { int n = r.ReadByte(); d = n == 0 ? null : r.ReadBytes(n); }
            if (d == null || t.Id == 0x1F) return null;
            switch (t.Id)
            {
                case 0x32: case BITN: return d[0] != 0;
                case 0x30: case 0x34: case 0x38: case 0x7F: case INTN:
                    return d.Length == 1 ? d[0] : d.Length == 2 ? BitConverter.ToInt16(d) : d.Length == 4 ? BitConverter.ToInt32(d) : (object)BitConverter.ToInt64(d);
                case 0x3B: case 0x3E: case FLTN: return d.Length == 4 ? BitConverter.ToSingle(d) : (object)BitConverter.ToDouble(d);
                case 0x3C: case 0x7A: case 0x6E:
                    return (d.Length == 4 ? BitConverter.ToInt32(d) : (long)BitConverter.ToInt32(d) << 32 | BitConverter.ToUInt32(d, 4)) / 10000m;
                case 0x3A: case 0x3D: case DATETIMN:
                    return d.Length == 4 ? Day1900.AddDays(BitConverter.ToUInt16(d)).AddMinutes(BitConverter.ToUInt16(d, 2))
                        : Day1900.AddDays(BitConverter.ToInt32(d)).AddTicks((long)Math.Round(BitConverter.ToUInt32(d, 4) * (TimeSpan.TicksPerSecond / 300.0)));
                case GUID: return new Guid(d).ToString();
                case DECIMALN: case 0x6C: return ReadDecimal(d, t.Scale);
                case DATEN: return DateTime.MinValue.AddDays(Int3(d, 0));
                case 0x29: return new TimeSpan(Time(d, d.Length, t.Scale));
                case DATETIME2N: return DateTime.MinValue.AddDays(Int3(d, d.Length - 3)).AddTicks(Time(d, d.Length - 3, t.Scale));
                // A datetimeoffset is returned as a plain DateTime with its offset minutes added
                // and the offset itself dropped, whereas SQL Server keeps the value together with
                // its offset.
                case 0x2B:
                    var utc = DateTime.MinValue.AddDays(Int3(d, d.Length - 5)).AddTicks(Time(d, d.Length - 5, t.Scale));
                    return utc.AddMinutes(BitConverter.ToInt16(d, d.Length - 2));
                case 0xE7: case 0xEF: case 0x63: return Encoding.Unicode.GetString(d);
                case 0xA7: case 0xAF: case 0x23: return Ansi.GetString(d);
                default: return d;
            }
        }

        static int Int3(byte[] d, int o) => d[o] | d[o + 1] << 8 | d[o + 2] << 16;

        static long Time(byte[] d, int len, int scale)
        {
            long v = 0;
            for (int i = len - 1; i >= 0; i--) v = v << 8 | d[i];
            return v * (long)Math.Pow(10, 7 - scale);
        }

        static byte[] ReadPlp(BinaryReader r)
        {
            if (r.ReadUInt64() == ulong.MaxValue) return null;
            var m = new MemoryStream();
            for (int n; (n = r.ReadInt32()) != 0;) m.Write(r.ReadBytes(n));
            return m.ToArray();
        }

        static decimal ReadDecimal(byte[] d, int scale)
        {
            var m = new BigInteger(d.AsSpan(1), isUnsigned: true);
            // Scales above 28 are cut down by dropping digits so the value fits a .NET decimal,
            // whereas SQL Server keeps decimal and numeric scales up to 38.
            for (; scale > 28; scale--) m /= 10;
            var u = BigInteger.One << 32;
            return new decimal((int)(uint)(m % u), (int)(uint)(m / u % u), (int)(uint)(m / u / u % u), d[0] == 0, (byte)scale);
        }

        // ---- writing columns and return values
        // The type a reply gives for a parameter that came in with type t.
        public static TType OutType(TType t)
        {
            switch (t.Id)
            {
                case 0x30: case 0x34: case 0x38: case 0x7F: case INTN: return new TType(INTN, t.MaxLen);
                case 0x32: case BITN: return new TType(BITN, 1);
                case 0x3B: case 0x3E: case FLTN: return new TType(FLTN, t.MaxLen);
                case DECIMALN: case 0x6C: return new TType(DECIMALN, 17, t.Prec, t.Scale);
                // Money and smallmoney parameters come back as decimal(19,4), whereas SQL Server
                // returns an output parameter in its declared type.
                case 0x3C: case 0x7A: case 0x6E: return new TType(DECIMALN, 17, 19, 4);
                case 0x3A: case 0x3D: case DATETIMN: return new TType(DATETIMN, 8);
                case DATEN: return new TType(DATEN);
                case DATETIME2N: return new TType(DATETIME2N, 0, 0, t.Scale);
                case GUID: return new TType(GUID, 16);
                case VARBINARY: case 0xAD: case 0x22: return new TType(VARBINARY, 0xFFFF);
                // Every type not listed above, including the char and varchar kinds that ReadValue
                // decodes with Ansi, comes back as nvarchar(max), whereas SQL Server keeps the
                // declared type.
                default: return new TType(NVARCHAR, 0xFFFF);
            }
        }

        public static void WriteTypeInfo(BinaryWriter w, TType t)
        {
            w.Write(t.Id);
            switch (t.Id)
            {
                case DECIMALN: w.Write((byte)17); w.Write(t.Prec); w.Write(t.Scale); break;
                case DATEN: break;
                case DATETIME2N: w.Write(t.Scale); break;
                case NVARCHAR: w.Write((ushort)t.MaxLen); w.Write(Collation); break;
                case VARBINARY: w.Write((ushort)t.MaxLen); break;
                default: w.Write((byte)t.MaxLen); break;
            }
        }

        public static void WriteValue(BinaryWriter w, TType t, object v)
        {
            if (v == null || v is DBNull)
            {
                if (t.Plp) w.Write(ulong.MaxValue); else w.Write((byte)0);
                return;
            }
            switch (t.Id)
            {
                case INTN:
                    w.Write((byte)t.MaxLen);
                    var n = Convert.ToInt64(Num(v), Inv);
                    if (t.MaxLen == 1) w.Write((byte)n); else if (t.MaxLen == 2) w.Write((short)n); else if (t.MaxLen == 4) w.Write((int)n); else w.Write(n);
                    break;
                case BITN: w.Write((byte)1); w.Write((byte)(Convert.ToBoolean(Num(v), Inv) ? 1 : 0)); break;
                case FLTN:
                    w.Write((byte)t.MaxLen);
                    if (t.MaxLen == 4) w.Write(Convert.ToSingle(Num(v), Inv)); else w.Write(Convert.ToDouble(Num(v), Inv));
                    break;
                case DECIMALN: WriteDecimal(w, Convert.ToDecimal(Num(v), Inv), t.Scale); break;
                case DATETIMN:
                    {
                        var dt = Date(v);
                        int days = (dt.Date - Day1900).Days;
                        uint ticks = (uint)Math.Round(dt.TimeOfDay.Ticks / (TimeSpan.TicksPerSecond / 300.0));
                        if (ticks >= 300u * 86400) { days++; ticks = 0; }
                        w.Write((byte)8); w.Write(days); w.Write(ticks);
                        break;
                    }
                case DATEN: w.Write((byte)3); Write3(w, (Date(v) - DateTime.MinValue).Days); break;
                case DATETIME2N:
                    {
                        var dt = Date(v);
                        int len = t.Scale <= 2 ? 3 : t.Scale <= 4 ? 4 : 5;
                        long time = dt.TimeOfDay.Ticks / (long)Math.Pow(10, 7 - t.Scale);
                        w.Write((byte)(len + 3));
                        for (int i = 0; i < len; i++) w.Write((byte)(time >> (8 * i)));
                        Write3(w, (dt.Date - DateTime.MinValue).Days);
                        break;
                    }
                case GUID: w.Write((byte)16); w.Write((v is Guid g ? g : Guid.Parse(Str(v))).ToByteArray()); break;
                case VARBINARY: WritePlp(w, v as byte[] ?? Encoding.UTF8.GetBytes(Str(v))); break;
                default: WritePlp(w, Encoding.Unicode.GetBytes(Str(v))); break;
            }
        }

        static void Write3(BinaryWriter w, int v) { w.Write((byte)v); w.Write((byte)(v >> 8)); w.Write((byte)(v >> 16)); }

        static void WritePlp(BinaryWriter w, byte[] d)
        {
            w.Write((ulong)d.Length);
            if (d.Length > 0) { w.Write(d.Length); w.Write(d); }
            w.Write(0);
        }

        static void WriteDecimal(BinaryWriter w, decimal d, byte scale)
        {
            d = Math.Round(d, Math.Min((int)scale, 28), MidpointRounding.AwayFromZero);
            int[] b = decimal.GetBits(d);
            var m = new BigInteger((uint)b[0]) | new BigInteger((uint)b[1]) << 32 | new BigInteger((uint)b[2]) << 64;
            m *= BigInteger.Pow(10, scale - ((b[3] >> 16) & 0xFF));
            var mag = new byte[16];
            var bytes = m.ToByteArray(isUnsigned: true);
            Array.Copy(bytes, mag, Math.Min(16, bytes.Length));
            w.Write((byte)17); w.Write((byte)(b[3] < 0 ? 0 : 1)); w.Write(mag);
        }

        // MariaDB's user variables give numbers and dates back as text at times.
        static object Num(object v) => v is string || v is byte[] ? decimal.Parse(Str(v), Inv) : v;
        static DateTime Date(object v) => v is DateTime d ? d : v is DateTimeOffset o ? o.DateTime : DateTime.Parse(Str(v), Inv);
        public static string Str(object v) => v is byte[] b ? Encoding.UTF8.GetString(b)
            : v is DateTime d ? d.ToString(d.TimeOfDay.Ticks == 0 ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss.FFFFFFF", Inv)
            : v is bool x ? (x ? "1" : "0") : Convert.ToString(v, Inv);

        // ---- tokens
        static void Chars(BinaryWriter w, string s, bool wide)
        {
            if (wide) w.Write((ushort)s.Length); else w.Write((byte)s.Length);
            w.Write(Encoding.Unicode.GetBytes(s));
        }

        // A token whose body is preceded by its 2-byte length.
        static void Sized(BinaryWriter w, byte token, Action<BinaryWriter> body)
        {
            var m = new MemoryStream();
            body(new BinaryWriter(m));
            w.Write(token); w.Write((ushort)m.Length); w.Write(m.ToArray());
        }

        public static void Done(BinaryWriter w, byte token, ushort status, ushort curCmd = 0, long count = 0)
        {
            w.Write(token); w.Write(status); w.Write(curCmd); w.Write(count);
        }

        public static void Error(BinaryWriter w, int number, byte cls, string msg) => Sized(w, 0xAA, b =>
        {
            b.Write(number); b.Write((byte)1); b.Write(cls);
            // The server name, the empty procedure name and the line number 1 are fixed here,
            // whereas SQL Server fills in its own server name and the procedure and line that
            // raised the error.
            Chars(b, msg, true); Chars(b, "127.0.0.1", false); Chars(b, "", false); b.Write(1);
        });

        public static void EnvChange(BinaryWriter w, byte type, string value, string old) =>
            Sized(w, 0xE3, b => { b.Write(type); Chars(b, value, false); Chars(b, old, false); });

        public static void CollationChange(BinaryWriter w) =>
            Sized(w, 0xE3, b => { b.Write((byte)7); b.Write((byte)5); b.Write(Collation); b.Write((byte)0); });

        public static void LoginAck(BinaryWriter w, uint tdsVersion) => Sized(w, 0xAD, b =>
        {
            b.Write((byte)1);
            b.Write((byte)(tdsVersion >> 24)); b.Write((byte)(tdsVersion >> 16)); b.Write((byte)(tdsVersion >> 8)); b.Write((byte)tdsVersion);
            Chars(b, "Microsoft SQL Server", false);
            // The server version sent is always the same, whereas SQL Server reports its own
            // build.
            b.Write(new byte[] { 11, 0, 0, 0 });
        });

        public static void ColMetadata(BinaryWriter w, string[] names, TType[] types)
        {
            w.Write((byte)0x81); w.Write((ushort)names.Length);
            for (int i = 0; i < names.Length; i++)
            {
                w.Write(0); w.Write((ushort)0x0009);
                WriteTypeInfo(w, types[i]);
                Chars(w, names[i], false);
            }
        }

        public static void ReturnValue(BinaryWriter w, int ordinal, string name, TType t, object v)
        {
            w.Write((byte)0xAC); w.Write((ushort)ordinal);
            Chars(w, name, false);
            w.Write((byte)1); w.Write(0); w.Write((ushort)0x0001);
            WriteTypeInfo(w, t);
            WriteValue(w, t, v);
        }
    }
}
