// Stand-in for SQL Server (which can't be had here): the TDS 7.4 tokens it writes and the RPC parameters it reads.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>Builds the token stream of one server reply.</summary>
    sealed class TokenWriter
    {
        public const byte DONE = 0xFD, DONEPROC = 0xFE, DONEINPROC = 0xFF;
        public const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;

        // Latin1_General_CI_AS: LCID 0x0409, case-insensitive, sort id 52.
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        static readonly DateTime Day0 = new DateTime(1900, 1, 1);

        readonly MemoryStream ms = new MemoryStream();
        readonly BinaryWriter w;
        long lastDone = -1;

        public TokenWriter() { w = new BinaryWriter(ms); }

        public byte[] ToArray() { return ms.ToArray(); }

        static void BVar(BinaryWriter b, string s)
        {
            if (s.Length > 255) s = s.Substring(0, 255);
            b.Write((byte)s.Length);
            b.Write(Encoding.Unicode.GetBytes(s));
        }

        /// <summary>A token with a 2-byte length before its body.</summary>
        void Token(byte token, Action<BinaryWriter> body)
        {
            var part = new MemoryStream();
            body(new BinaryWriter(part));
            w.Write(token);
            w.Write((ushort)part.Length);
            w.Write(part.ToArray());
        }

        public void EnvChange(byte type, string newValue, string oldValue)
        {
            Token(0xE3, b => { b.Write(type); BVar(b, newValue); BVar(b, oldValue); });
        }

        public void CollationChange()
        {
            Token(0xE3, b => { b.Write((byte)7); b.Write((byte)Collation.Length); b.Write(Collation); b.Write((byte)0); });
        }

        public void LoginAck()
        {
            Token(0xAD, b =>
            {
                b.Write((byte)1);                              // T-SQL
                b.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 }); // TDS 7.4
                BVar(b, "Microsoft SQL Server");
                b.Write(new byte[] { 15, 0, 0x07, 0xD0 });      // 15.0.2000
            });
        }

        public void Error(int number, byte cls, string message)
        {
            Token(0xAA, b =>
            {
                b.Write(number);
                b.Write((byte)1);
                b.Write(cls);
                b.Write((ushort)message.Length);
                b.Write(Encoding.Unicode.GetBytes(message));
                BVar(b, "SqlServerStandIn");
                BVar(b, "");
                b.Write(1);
            });
        }

        public void Done(byte token, ushort status, ushort curCmd, long count)
        {
            lastDone = ms.Position;
            w.Write(token);
            w.Write(status);
            w.Write(curCmd);
            w.Write(count);
        }

        /// <summary>Clears the "more follows" bit of the last DONE: it ends the reply.</summary>
        public void EndReply()
        {
            if (lastDone < 0)
            {
                Done(DONE, 0, 0, 0);
                return;
            }
            byte[] buf = ms.GetBuffer();
            buf[lastDone + 1] &= unchecked((byte)~DoneMore);
        }

        public void ReturnStatus(int value)
        {
            w.Write((byte)0x79);
            w.Write(value);
        }

        public void ColMetadata(ResultSet rs)
        {
            w.Write((byte)0x81);
            w.Write((ushort)rs.Names.Length);
            for (int i = 0; i < rs.Names.Length; i++)
            {
                w.Write(0u);            // user type
                w.Write((ushort)0x0001); // nullable
                switch (rs.Types[i])
                {
                    case ColType.Int: w.Write((byte)0x26); w.Write((byte)4); break;
                    case ColType.BigInt: w.Write((byte)0x26); w.Write((byte)8); break;
                    case ColType.Float: w.Write((byte)0x6D); w.Write((byte)8); break;
                    case ColType.Bit: w.Write((byte)0x68); w.Write((byte)1); break;
                    case ColType.DateTime: w.Write((byte)0x6F); w.Write((byte)8); break;
                    case ColType.NVarChar: w.Write((byte)0xE7); w.Write((ushort)(rs.Max[i] ? 0xFFFF : 8000)); w.Write(Collation); break;
                    case ColType.VarBinary: w.Write((byte)0xA5); w.Write((ushort)(rs.Max[i] ? 0xFFFF : 8000)); break;
                }
                BVar(w, rs.Names[i].Length > 128 ? rs.Names[i].Substring(0, 128) : rs.Names[i]);
            }
        }

        public void Row(ResultSet rs, object[] row)
        {
            w.Write((byte)0xD1);
            for (int i = 0; i < row.Length; i++)
            {
                object v = row[i];
                ColType t = rs.Types[i];
                if (t == ColType.NVarChar || t == ColType.VarBinary)
                {
                    byte[] data = v == null ? null : v as byte[] ?? Encoding.Unicode.GetBytes((string)v);
                    if (rs.Max[i])
                    {
                        // PLP: total length, one chunk, terminator.
                        w.Write(data == null ? ulong.MaxValue : (ulong)data.Length);
                        if (data == null) continue;
                        if (data.Length > 0) { w.Write(data.Length); w.Write(data); }
                        w.Write(0);
                    }
                    else if (data == null) w.Write((ushort)0xFFFF);
                    else { w.Write((ushort)data.Length); w.Write(data); }
                    continue;
                }
                if (v == null) { w.Write((byte)0); continue; }
                switch (t)
                {
                    case ColType.Int: w.Write((byte)4); w.Write((int)v); break;
                    case ColType.BigInt: w.Write((byte)8); w.Write((long)v); break;
                    case ColType.Float: w.Write((byte)8); w.Write((double)v); break;
                    case ColType.Bit: w.Write((byte)1); w.Write((bool)v ? (byte)1 : (byte)0); break;
                    case ColType.DateTime:
                        DateTime d = (DateTime)v;
                        int days = (d.Date - Day0).Days;
                        long ticks = (long)Math.Round(d.TimeOfDay.TotalMilliseconds * 0.3);
                        if (ticks >= 25920000) { days++; ticks = 0; }
                        w.Write((byte)8); w.Write(days); w.Write((uint)ticks);
                        break;
                }
            }
        }
    }

    /// <summary>Reads an RPC request: the procedure and its parameters as SQLite values.</summary>
    sealed class RpcReader
    {
        static readonly DateTime Day0 = new DateTime(1900, 1, 1);
        readonly byte[] b;
        int p;

        public RpcReader(byte[] message, int start) { b = message; p = start; }

        public bool End { get { return p >= b.Length; } }

        int U8() { return b[p++]; }
        int U16() { p += 2; return BitConverter.ToUInt16(b, p - 2); }
        int I32() { p += 4; return BitConverter.ToInt32(b, p - 4); }
        long I64() { p += 8; return BitConverter.ToInt64(b, p - 8); }

        byte[] Bytes(int n)
        {
            if (n < 0 || p + n > b.Length) throw new InvalidDataException("RPC message cut short");
            var r = new byte[n];
            Buffer.BlockCopy(b, p, r, 0, n);
            p += n;
            return r;
        }

        public string Chars(int n) { return Encoding.Unicode.GetString(Bytes(n * 2)); }

        /// <summary>The procedure name; sp_executesql when it comes as procedure id 10.</summary>
        public string Procedure()
        {
            int n = U16();
            string name = n == 0xFFFF ? (U16() == 10 ? "sp_executesql" : "?") : Chars(n);
            U16(); // option flags
            return name;
        }

        public KeyValuePair<string, object> Parameter()
        {
            string name = Chars(U8());
            int status = U8();
            object v = Value();
            // The DEFAULT flag: the client had no value (a C# null), SQL Server then complains.
            if ((status & 0x02) != 0 && v == DBNull.Value) v = Store.NotSupplied;
            return new KeyValuePair<string, object>(name, v);
        }

        /// <summary>A TYPE_INFO and its value, turned into what SQLite stores.</summary>
        object Value()
        {
            int t = U8();
            switch (t)
            {
                case 0x1F: return DBNull.Value;
                case 0x30: case 0x32: return (long)U8();
                case 0x34: return (long)(short)U16();
                case 0x38: return (long)I32();
                case 0x7F: return I64();
                case 0x3B: return (double)BitConverter.ToSingle(Bytes(4), 0);
                case 0x3E: return BitConverter.ToDouble(Bytes(8), 0);
                case 0x3D: case 0x3A: case 0x3C: case 0x7A: return Fixed(t, Bytes(t == 0x3A || t == 0x7A ? 4 : 8));
                case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x6E: case 0x24:
                {
                    U8();
                    int n = U8();
                    return n == 0 ? DBNull.Value : Fixed(t, Bytes(n));
                }
                case 0x6A: case 0x6C:
                {
                    U8(); U8();
                    int scale = U8(), n = U8();
                    if (n == 0) return DBNull.Value;
                    byte[] d = Bytes(n);
                    var mag = new byte[16];
                    Buffer.BlockCopy(d, 1, mag, 0, Math.Min(n - 1, 16));
                    return (double)new decimal(BitConverter.ToInt32(mag, 0), BitConverter.ToInt32(mag, 4), BitConverter.ToInt32(mag, 8), d[0] == 0, (byte)scale);
                }
                case 0x28: case 0x2A:
                {
                    int scale = t == 0x2A ? U8() : 0, n = U8();
                    if (n == 0) return DBNull.Value;
                    byte[] d = Bytes(n);
                    long time = 0;
                    for (int i = n - 4; i >= 0 && t == 0x2A; i--) time = time * 256 + d[i];
                    int days = d[n - 3] | d[n - 2] << 8 | d[n - 1] << 16;
                    return Text(new DateTime(1, 1, 1).AddDays(days).AddTicks(time * (long)Math.Pow(10, 7 - scale)));
                }
                case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:
                {
                    int max = U16();
                    bool binary = t == 0xA5 || t == 0xAD;
                    if (!binary) Bytes(5); // collation
                    byte[] d;
                    if (max == 0xFFFF) d = Plp();
                    else { int n = U16(); d = n == 0xFFFF ? null : Bytes(n); }
                    if (d == null) return DBNull.Value;
                    if (binary) return d;
                    return t == 0xE7 || t == 0xEF ? Encoding.Unicode.GetString(d) : Encoding.GetEncoding(28591).GetString(d);
                }
                case 0x63: case 0x23: case 0x22:
                {
                    I32();
                    if (t != 0x22) Bytes(5);
                    int n = I32();
                    if (n == -1) return DBNull.Value;
                    byte[] d = Bytes(n);
                    return t == 0x22 ? (object)d : t == 0x63 ? Encoding.Unicode.GetString(d) : Encoding.GetEncoding(28591).GetString(d);
                }
                default:
                    throw new InvalidDataException("parameter type 0x" + t.ToString("X2") + " is not supported by the stand-in");
            }
        }

        byte[] Plp()
        {
            if ((ulong)I64() == ulong.MaxValue) return null;
            var all = new MemoryStream();
            for (int n = I32(); n != 0; n = I32())
            {
                byte[] chunk = Bytes(n);
                all.Write(chunk, 0, n);
            }
            return all.ToArray();
        }

        static object Fixed(int t, byte[] d)
        {
            switch (t)
            {
                case 0x26: case 0x68:
                    return d.Length == 1 ? d[0] : d.Length == 2 ? BitConverter.ToInt16(d, 0) : d.Length == 4 ? BitConverter.ToInt32(d, 0) : BitConverter.ToInt64(d, 0);
                case 0x6D:
                    return d.Length == 4 ? BitConverter.ToSingle(d, 0) : BitConverter.ToDouble(d, 0);
                case 0x3C: case 0x7A: case 0x6E:
                    long money = d.Length == 4 ? BitConverter.ToInt32(d, 0) : (long)BitConverter.ToInt32(d, 0) << 32 | BitConverter.ToUInt32(d, 4);
                    return money / 10000.0;
                case 0x24:
                    return new Guid(d).ToString();
                default: // datetime, smalldatetime
                    if (d.Length == 4)
                        return Text(Day0.AddDays(BitConverter.ToUInt16(d, 0)).AddMinutes(BitConverter.ToUInt16(d, 2)));
                    return Text(Day0.AddDays(BitConverter.ToInt32(d, 0)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(d, 4) / 0.3)));
            }
        }

        /// <summary>Dates are kept as ISO text, as the program writes them itself.</summary>
        static string Text(DateTime d)
        {
            return d.ToString(d.Millisecond == 0 ? "yyyy-MM-dd HH:mm:ss" : "yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
        }
    }
}
