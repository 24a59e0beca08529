// Stand-in for a BACnet device: tag encoding and decoding of ASHRAE 135 clause 20.2 (own code).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace BacStub
{
    /// <summary>A request the device cannot decode; answered with a Reject PDU.</summary>
    public class BadRequest : Exception
    {
        public readonly byte Reason;
        public BadRequest(byte reason, string msg) : base(msg) { Reason = reason; }
    }

    /// <summary>Writes tagged values (clause 20.2.1).</summary>
    public static class Enc
    {
        /// <summary>
        /// Only these ten application tags are named. The standard's bit string (8), date (10) and
        /// time (11) have no constant, and Parse writes no double (5), so a data file can't give a
        /// property one of those types, though a real BACnet device can hold them.
        /// </summary>
        public const int TagNull = 0, TagBool = 1, TagUnsigned = 2, TagSigned = 3, TagReal = 4,
            TagDouble = 5, TagOctets = 6, TagString = 7, TagEnum = 9, TagObjectId = 12;

        public static void Header(List<byte> o, int tag, bool context, uint lvt)
        {
            byte b = (byte)(((tag > 14 ? 15 : tag) << 4) | (context ? 0x08 : 0) | (lvt <= 4 ? (int)lvt : 5));
            o.Add(b);
            if (tag > 14)
                o.Add((byte)tag);
            if (lvt > 4)
            {
                if (lvt <= 253)
                    o.Add((byte)lvt);
                else if (lvt <= 0xFFFF)
                {
                    o.Add(254); o.Add((byte)(lvt >> 8)); o.Add((byte)lvt);
                }
                else
                {
                    o.Add(255); o.Add((byte)(lvt >> 24)); o.Add((byte)(lvt >> 16)); o.Add((byte)(lvt >> 8)); o.Add((byte)lvt);
                }
            }
        }

        public static void Open(List<byte> o, int tag) { o.Add((byte)((tag << 4) | 0x0E)); }
        public static void Close(List<byte> o, int tag) { o.Add((byte)((tag << 4) | 0x0F)); }

        static byte[] UnsignedBytes(uint v)
        {
            int n = v < 0x100 ? 1 : v < 0x10000 ? 2 : v < 0x1000000 ? 3 : 4;
            byte[] r = new byte[n];
            for (int i = 0; i < n; i++)
                r[i] = (byte)(v >> (8 * (n - 1 - i)));
            return r;
        }

        static void Content(List<byte> o, int tag, bool context, byte[] content)
        {
            Header(o, tag, context, (uint)content.Length);
            o.AddRange(content);
        }

        public static void Unsigned(List<byte> o, int tag, bool context, uint v) { Content(o, tag, context, UnsignedBytes(v)); }
        public static void Unsigned(List<byte> o, uint v) { Unsigned(o, TagUnsigned, false, v); }
        public static void Enumerated(List<byte> o, uint v) { Unsigned(o, TagEnum, false, v); }

        public static void ObjectId(List<byte> o, int tag, bool context, int type, uint instance)
        {
            uint id = ((uint)type << 22) | (instance & 0x3FFFFF);
            Content(o, tag, context, new byte[] { (byte)(id >> 24), (byte)(id >> 16), (byte)(id >> 8), (byte)id });
        }

        public static byte[] ToArray(Action<List<byte>> write)
        {
            var o = new List<byte>();
            write(o);
            return o.ToArray();
        }

        /// <summary>
        /// One application-tagged value from data-file text: u:N i:N r:N e:N s:"text" o:TYPE:INST
        /// b:0|1 x:HEX null.
        /// </summary>
        public static byte[] Parse(string text)
        {
            var o = new List<byte>();
            if (text == "null")
            {
                o.Add(0x00);
                return o.ToArray();
            }
            int colon = text.IndexOf(':');
            if (colon < 1)
                throw new FormatException("value needs a type prefix: " + text);
            string kind = text.Substring(0, colon), v = text.Substring(colon + 1);
            CultureInfo ci = CultureInfo.InvariantCulture;
            switch (kind)
            {
                case "u": Unsigned(o, uint.Parse(v, ci)); break;
                case "e": Enumerated(o, uint.Parse(v, ci)); break;
                case "b":
                    o.Add((byte)(0x10 | ((v == "1" || v == "true") ? 1 : 0)));
                    break;
                case "i":
                    {
                        int n = int.Parse(v, ci);
                        int len = (n >= -0x80 && n < 0x80) ? 1 : (n >= -0x8000 && n < 0x8000) ? 2 : (n >= -0x800000 && n < 0x800000) ? 3 : 4;
                        Header(o, TagSigned, false, (uint)len);
                        for (int i = len - 1; i >= 0; i--)
                            o.Add((byte)(n >> (8 * i)));
                        break;
                    }
                case "r":
                    {
                        byte[] b = BitConverter.GetBytes(float.Parse(v, ci));
                        if (BitConverter.IsLittleEndian)
                            Array.Reverse(b);
                        Content(o, TagReal, false, b);
                        break;
                    }
                case "s":
                    {
                        if (v.Length >= 2 && v[0] == '"' && v[v.Length - 1] == '"')
                            v = v.Substring(1, v.Length - 2);
                        byte[] s = Encoding.UTF8.GetBytes(v);
                        Header(o, TagString, false, (uint)s.Length + 1);
                        o.Add(0x00);                    // character set: ISO 10646 (UTF-8)
                        o.AddRange(s);
                        break;
                    }
                case "o":
                    {
                        string[] p = v.Split(':');
                        ObjectId(o, TagObjectId, false, int.Parse(p[0], ci), uint.Parse(p[1], ci));
                        break;
                    }
                case "x":
                    {
                        byte[] b = new byte[v.Length / 2];
                        for (int i = 0; i < b.Length; i++)
                            b[i] = Convert.ToByte(v.Substring(2 * i, 2), 16);
                        Content(o, TagOctets, false, b);
                        break;
                    }
                default:
                    throw new FormatException("unknown value type: " + text);
            }
            return o.ToArray();
        }

        /// <summary>Data-file style text of one application-tagged value, for the log.</summary>
        public static string Show(byte[] value)
        {
            var r = new Reader(value, 0, value.Length);
            r.Header(out int tag, out bool ctx, out uint lvt, out bool open, out bool close);
            int p = r.Pos;
            switch (tag)
            {
                case TagNull: return "null";
                case TagBool: return "b:" + lvt;
                case TagUnsigned: return "u:" + Reader.Number(value, p, (int)lvt);
                case TagEnum: return "e:" + Reader.Number(value, p, (int)lvt);
                case TagReal:
                    {
                        byte[] b = new byte[4];
                        Array.Copy(value, p, b, 0, 4);
                        if (BitConverter.IsLittleEndian)
                            Array.Reverse(b);
                        return "r:" + BitConverter.ToSingle(b, 0).ToString(CultureInfo.InvariantCulture);
                    }
                case TagString: return "s:\"" + Encoding.UTF8.GetString(value, p + 1, (int)lvt - 1) + "\"";
                case TagObjectId:
                    {
                        uint id = Reader.Number(value, p, 4);
                        return "o:" + (id >> 22) + ":" + (id & 0x3FFFFF);
                    }
                case TagOctets: return "x:" + BitConverter.ToString(value, p, (int)lvt).Replace("-", "");
                default: return "tag" + tag + "/" + lvt;
            }
        }

        /// <summary>Application tag number of an encoded value.</summary>
        public static int AppTag(byte[] value) { return value[0] >> 4; }
    }

    /// <summary>Reads tagged values from a buffer slice.</summary>
    public class Reader
    {
        readonly byte[] buf;
        int pos;
        readonly int end;

        public Reader(byte[] buf, int offset, int count)
        {
            this.buf = buf;
            pos = offset;
            end = offset + count;
        }

        public int Pos { get { return pos; } }
        public bool AtEnd { get { return pos >= end; } }

        public byte Byte()
        {
            if (pos >= end)
                throw new BadRequest(5, "request ends early");   // missing-required-parameter
            return buf[pos++];
        }

        public static uint Number(byte[] b, int p, int len)
        {
            uint v = 0;
            for (int i = 0; i < len; i++)
                v = (v << 8) | b[p + i];
            return v;
        }

        /// <summary>Reads a tag header; open/close are set for constructed-data brackets.</summary>
        public void Header(out int tag, out bool context, out uint lvt, out bool open, out bool close)
        {
            byte b = Byte();
            tag = b >> 4;
            context = (b & 0x08) != 0;
            lvt = (uint)(b & 0x07);
            if (tag == 15)
                tag = Byte();
            open = context && lvt == 6;
            close = context && lvt == 7;
            if (lvt == 5)
            {
                lvt = Byte();
                if (lvt == 254)
                    lvt = ((uint)Byte() << 8) | Byte();
                else if (lvt == 255)
                    lvt = ((uint)Byte() << 24) | ((uint)Byte() << 16) | ((uint)Byte() << 8) | Byte();
            }
            if (!open && !close && !(tag == Enc.TagBool && !context) && pos + lvt > end)
                throw new BadRequest(5, "value runs past the end");
        }

        /// <summary>True when the next byte is context tag 'tag' (primitive, opening or closing).</summary>
        public bool NextIsContext(int tag)
        {
            return pos < end && (buf[pos] & 0x08) != 0 && (buf[pos] >> 4) == tag && (buf[pos] & 0x07) != 6 && (buf[pos] & 0x07) != 7;
        }

        public bool NextIsOpening(int tag) { return pos < end && buf[pos] == (byte)((tag << 4) | 0x0E); }
        public bool NextIsClosing(int tag) { return pos < end && buf[pos] == (byte)((tag << 4) | 0x0F); }

        public void Opening(int tag)
        {
            if (!NextIsOpening(tag))
                throw new BadRequest(4, "expected opening tag " + tag);   // invalid-tag
            pos++;
        }

        public void Closing(int tag)
        {
            if (!NextIsClosing(tag))
                throw new BadRequest(4, "expected closing tag " + tag);
            pos++;
        }

        public uint ContextUnsigned(int tag)
        {
            if (!NextIsContext(tag))
                throw new BadRequest(4, "expected context tag " + tag);
            Header(out int t, out bool c, out uint lvt, out bool o, out bool cl);
            if (lvt < 1 || lvt > 4)
                throw new BadRequest(4, "bad unsigned length");
            uint v = Number(buf, pos, (int)lvt);
            pos += (int)lvt;
            return v;
        }

        public void ContextObjectId(int tag, out int type, out uint instance)
        {
            // Any one- to four-byte content is taken as the identifier here, while the standard
            // always encodes an object identifier in four bytes. A shorter one decodes as a plain
            // number, for example 0x0105 gives type 0, instance 261.
            uint id = ContextUnsigned(tag);
            type = (int)(id >> 22);
            instance = id & 0x3FFFFF;
        }

        /// <summary>
        /// The whole encoding (header and content) of one application-tagged value; a
        /// constructed value inside brackets is not something this device stores.
        /// </summary>
        public byte[] ApplicationValue()
        {
            int start = pos;
            Header(out int tag, out bool context, out uint lvt, out bool open, out bool close);
            if (context)
                throw new BadRequest(4, "expected an application-tagged value");
            if (tag != Enc.TagBool)
                pos += (int)lvt;
            byte[] v = new byte[pos - start];
            Array.Copy(buf, start, v, 0, v.Length);
            return v;
        }
    }
}
