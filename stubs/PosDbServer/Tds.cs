// Stands in for the shop's SQL Server: the TDS 7.4 wire that SqlClient speaks (packets, tokens, data types).
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Text;

namespace PosDbServer
{
    /// <summary>Messages as TDS packets: an 8-byte header, the last packet of a message flagged EOM.</summary>
    public class TdsWire
    {
        readonly Stream s;
        readonly int spid;
        public int PacketSize = 4096;

        public TdsWire(Stream s, int spid) { this.s = s; this.spid = spid; }

        /// <summary>One whole message (null when the client has gone); type and status from its first packet.</summary>
        public byte[] Read(out byte type, out byte status)
        {
            MemoryStream ms = new MemoryStream();
            type = status = 0;
            for (bool first = true; ; first = false)
            {
                byte[] h = Exact(8);
                if (h == null) return null;
                if (first) { type = h[0]; status = h[1]; }
                byte[] body = Exact(((h[2] << 8) | h[3]) - 8);
                if (body == null) return null;
                ms.Write(body, 0, body.Length);
                if ((h[1] & 1) != 0) return ms.ToArray();
            }
        }

        byte[] Exact(int n)
        {
            byte[] b = new byte[n];
            for (int got = 0, r; got < n; got += r)
                if ((r = s.Read(b, got, n - got)) <= 0) return null;
            return b;
        }

        public void Send(byte type, byte[] data)
        {
            int chunk = PacketSize - 8, id = 1;
            for (int off = 0; off < data.Length || off == 0; off += chunk)
            {
                int n = Math.Min(chunk, data.Length - off), len = n + 8;
                byte[] h = { type, (byte)(off + n >= data.Length ? 1 : 0), (byte)(len >> 8), (byte)len, (byte)(spid >> 8), (byte)spid, (byte)id++, 0 };
                s.Write(h, 0, 8);
                s.Write(data, off, n);
                if (data.Length == 0) break;
            }
            s.Flush();
        }
    }

    /// <summary>A TDS data type (TYPE_INFO): the type byte, its length, precision, scale and collation; reads and writes values.</summary>
    public class TdsType
    {
        /// <summary>
        /// Every character type built here, and every one written without a collation of its own,
        /// carries this single fixed collation, where SQL Server sends the collation of each
        /// column.
        /// </summary>
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        static readonly DateTime Base = new DateTime(1900, 1, 1);
        public byte T;
        public int Len;
        public byte Prec, Scale;
        public byte[] Coll;

        bool Plp { get { return Len == 0xFFFF && (T == 0xE7 || T == 0xA7 || T == 0xA5); } }
        bool Var { get { return T == 0xE7 || T == 0xA7 || T == 0xA5; } }

        public static TdsType Int(int len) { return new TdsType { T = 0x26, Len = len }; }
        public static TdsType Float() { return new TdsType { T = 0x6D, Len = 8 }; }
        /// <summary>
        /// Precision is fixed at 38 and length at 17 bytes for any scale, where SQL Server
        /// describes a decimal column with the precision and length it was declared with.
        /// </summary>
        public static TdsType Decimal(byte scale) { return new TdsType { T = 0x6A, Len = 17, Prec = 38, Scale = scale }; }
        public static TdsType DateTime() { return new TdsType { T = 0x6F, Len = 8 }; }
        public static TdsType NVarChar(bool max) { return new TdsType { T = 0xE7, Len = max ? 0xFFFF : 8000, Coll = Collation }; }

        public static TdsType Read(BinaryReader r)
        {
            TdsType t = new TdsType { T = r.ReadByte() };
            switch (t.T)
            {
                case 0xE7: case 0xA7: t.Len = r.ReadUInt16(); t.Coll = r.ReadBytes(5); break;
                case 0xA5: t.Len = r.ReadUInt16(); break;
                case 0x63: case 0x23: t.Len = r.ReadInt32(); t.Coll = r.ReadBytes(5); break;
                case 0x6A: case 0x6C: t.Len = r.ReadByte(); t.Prec = r.ReadByte(); t.Scale = r.ReadByte(); break;
                case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24: t.Len = r.ReadByte(); break;
                // Any type byte not listed here throws, where SQL Server and SqlClient handle many
                // more data types.
                default: throw new NotSupportedException("TDS type 0x" + t.T.ToString("X2") + " is not served");
            }
            return t;
        }

        public void Write(BinaryWriter w)
        {
            w.Write(T);
            if (Var) w.Write((ushort)Len); else w.Write((byte)Len);
            if (T == 0x6A || T == 0x6C) { w.Write(Prec); w.Write(Scale); }
            if (T == 0xE7 || T == 0xA7) w.Write(Coll ?? Collation);
        }

        public object ReadValue(BinaryReader r)
        {
            if (T == 0x63 || T == 0x23)
            {
                int n = r.ReadInt32();
                return n < 0 ? null : Text(r.ReadBytes(n));
            }
            if (Var)
            {
                byte[] b;
                if (Plp)
                {
                    if (r.ReadUInt64() == ulong.MaxValue) return null;
                    MemoryStream ms = new MemoryStream();
                    for (uint c; (c = r.ReadUInt32()) != 0;) ms.Write(r.ReadBytes((int)c), 0, (int)c);
                    b = ms.ToArray();
                }
                else
                {
                    int n = r.ReadUInt16();
                    if (n == 0xFFFF) return null;
                    b = r.ReadBytes(n);
                }
                return T == 0xA5 ? (object)b : Text(b);
            }
            int len = r.ReadByte();
            if (len == 0) return null;
            switch (T)
            {
                case 0x26: return len == 1 ? r.ReadByte() : len == 2 ? r.ReadInt16() : len == 4 ? (object)r.ReadInt32() : r.ReadInt64();
                case 0x68: return r.ReadByte() != 0;
                case 0x6D: return len == 4 ? r.ReadSingle() : r.ReadDouble();
                case 0x6E: return len == 4 ? r.ReadInt32() / 10000m : (((long)r.ReadInt32() << 32) | r.ReadUInt32()) / 10000m;
                case 0x6F:
                    if (len == 4) return Base.AddDays(r.ReadUInt16()).AddMinutes(r.ReadUInt16());
                    return Base.AddDays(r.ReadInt32()).AddMilliseconds(Math.Round(r.ReadUInt32() * 10 / 3.0));
                case 0x6A: case 0x6C:
                    bool positive = r.ReadByte() == 1;
                    decimal d = (decimal)new BigInteger(r.ReadBytes(len - 1).Concat(new byte[] { 0 }).ToArray());
                    for (int i = 0; i < Scale; i++) d /= 10;
                    return positive ? d : -d;
                default: return new Guid(r.ReadBytes(16));
            }
        }

        /// <summary>
        /// Single-byte text is decoded as UTF-8 whatever the collation says, where SQL Server
        /// stores varchar and text in the code page of the collation.
        /// </summary>
        object Text(byte[] b) { return (T == 0xE7 || T == 0x63 ? Encoding.Unicode : Encoding.UTF8).GetString(b); }

        public static string Str(object v)
        {
            if (v is DateTime) return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss.fff", Inv);
            if (v is double) return ((double)v).ToString("R", Inv);
            return Convert.ToString(v, Inv);
        }

        public void WriteValue(BinaryWriter w, object v)
        {
            if (Var)
            {
                // Single-byte text is also written as UTF-8 here, not in the collation's code page
                // as SQL Server does.
                byte[] b = v == null ? null : v as byte[] ?? (T == 0xE7 ? Encoding.Unicode : Encoding.UTF8).GetBytes(Str(v));
                if (Plp)
                {
                    w.Write(b == null ? ulong.MaxValue : (ulong)b.Length);
                    if (b == null) return;
                    if (b.Length > 0) { w.Write(b.Length); w.Write(b); }
                    w.Write(0);
                }
                else
                {
                    w.Write((ushort)(b == null ? 0xFFFF : b.Length));
                    if (b != null) w.Write(b);
                }
                return;
            }
            if (v == null) { w.Write((byte)0); return; }
            w.Write((byte)Len);
            switch (T)
            {
                case 0x26:
                    long l = Convert.ToInt64(v, Inv);
                    if (Len == 1) w.Write((byte)l); else if (Len == 2) w.Write((short)l); else if (Len == 4) w.Write((int)l); else w.Write(l);
                    break;
                case 0x68: w.Write((byte)(Convert.ToBoolean(v, Inv) ? 1 : 0)); break;
                case 0x6D: if (Len == 4) w.Write(Convert.ToSingle(v, Inv)); else w.Write(Convert.ToDouble(v, Inv)); break;
                case 0x6E:
                    long m = (long)Math.Round(Convert.ToDecimal(v, Inv) * 10000);
                    if (Len == 4) w.Write((int)m); else { w.Write((int)(m >> 32)); w.Write((uint)m); }
                    break;
                case 0x6F:
                    DateTime t = Convert.ToDateTime(v, Inv);
                    if (Len == 4) { w.Write((ushort)(t - Base).Days); w.Write((ushort)t.TimeOfDay.TotalMinutes); }
                    else { w.Write((t.Date - Base).Days); w.Write((uint)Math.Round(t.TimeOfDay.TotalMilliseconds * 0.3)); }
                    break;
                case 0x6A: case 0x6C:
                    decimal d = Convert.ToDecimal(v, Inv);
                    byte[] mag = BigInteger.Parse(Math.Abs(d).ToString("F" + Scale, Inv).Replace(".", "")).ToByteArray(), o = new byte[Len - 1];
                    Array.Copy(mag, o, Math.Min(mag.Length, o.Length));
                    w.Write((byte)(d < 0 ? 0 : 1));
                    w.Write(o);
                    break;
                default: w.Write(((Guid)v).ToByteArray()); break;
            }
        }
    }
}
