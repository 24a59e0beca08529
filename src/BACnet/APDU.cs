using System;
using System.Collections.Generic;
using System.Text;

namespace BACnet
{
    /// <summary>
    /// Encodes the parts of confirmed requests and parses I-Am and Complex-ACK replies, as the
    /// BACnet standard (clause 20) lays them out.
    /// </summary>
    public static class APDU
    {
        /// <summary>
        /// Device instance of the last I-Am that ParseIAm accepted.
        /// </summary>
        public static uint ObjectID = 0;

        private static uint SetTag(byte[] buf, uint pos, int tagnum, bool context, uint len)
        {
            byte b = (byte)((tagnum << 4) | (context ? 0x08 : 0x00));
            if (len <= 4)
                buf[pos++] = (byte)(b | len);
            else
            {
                buf[pos++] = (byte)(b | 5);
                if (len <= 253)
                    buf[pos++] = (byte)len;
                else
                {
                    buf[pos++] = 254;
                    buf[pos++] = (byte)(len >> 8);
                    buf[pos++] = (byte)len;
                }
            }
            return pos;
        }

        /// <summary>
        /// An unsigned value in the fewest bytes under an application or context tag.
        /// </summary>
        internal static uint SetUnsigned(byte[] buf, uint pos, int tagnum, bool context, uint value)
        {
            uint len = (value < 0x100) ? 1u : (value < 0x10000) ? 2u : (value < 0x1000000) ? 3u : 4u;
            pos = SetTag(buf, pos, tagnum, context, len);
            for (int i = (int)len - 1; i >= 0; i--)
                buf[pos++] = (byte)(value >> (8 * i));
            return pos;
        }

        private static uint SetObjectID(byte[] buf, uint pos, int tagnum, bool context, BACnetEnums.BACNET_OBJECT_TYPE objtype, uint instance)
        {
            uint id = ((uint)objtype << 22) | (instance & 0x3FFFFF);
            pos = SetTag(buf, pos, tagnum, context, 4);
            for (int i = 3; i >= 0; i--)
                buf[pos++] = (byte)(id >> (8 * i));
            return pos;
        }

        /// <summary>
        /// [0] object identifier of a request.
        /// </summary>
        public static uint SetContextTag(ref byte[] buf, uint pos, BACnetEnums.BACNET_OBJECT_TYPE objtype, uint instance)
        {
            return SetObjectID(buf, pos, 0, true, objtype, instance);
        }

        /// <summary>
        /// An application-tagged object identifier.
        /// </summary>
        public static uint SetApplicationTag(ref byte[] buf, uint pos, BACnetEnums.BACNET_OBJECT_TYPE objtype, uint instance)
        {
            return SetObjectID(buf, pos, 12, false, objtype, instance);
        }

        /// <summary>
        /// [1] property identifier of ReadProperty and WriteProperty, or [0] inside a
        /// ReadPropertyMultiple list when multi is set.
        /// </summary>
        public static uint SetPropertyID(ref byte[] buf, uint pos, BACnetEnums.BACNET_PROPERTY_ID prop, bool multi)
        {
            return SetUnsigned(buf, pos, multi ? 0 : 1, true, (uint)prop);
        }

        /// <summary>
        /// [2] property array index.
        /// </summary>
        public static uint SetArrayIdx(ref byte[] buf, uint pos, int idx)
        {
            return SetUnsigned(buf, pos, 2, true, (uint)idx);
        }

        /// <summary>
        /// [4] priority of a WriteProperty.
        /// </summary>
        public static uint SetPriority(ref byte[] buf, uint pos, int priority)
        {
            return SetUnsigned(buf, pos, 4, true, (uint)priority);
        }

        /// <summary>
        /// [3] property value of a WriteProperty: the value application-tagged by its Tag.
        /// </summary>
        public static uint SetProperty(ref byte[] buf, uint pos, Property p)
        {
            byte[] bytes;
            buf[pos++] = 0x3E;
            switch (p.Tag)
            {
                case BACnetEnums.BACNET_APPLICATION_TAG.BACNET_APPLICATION_TAG_BOOLEAN:
                    buf[pos++] = (byte)(p.ValueBool ? 0x11 : 0x10);
                    break;
                case BACnetEnums.BACNET_APPLICATION_TAG.BACNET_APPLICATION_TAG_UNSIGNED_INT:
                    pos = SetUnsigned(buf, pos, 2, false, p.ValueUInt);
                    break;
                case BACnetEnums.BACNET_APPLICATION_TAG.BACNET_APPLICATION_TAG_SIGNED_INT:
                    AddInt(ref buf, ref pos, p.ValueInt);
                    break;
                case BACnetEnums.BACNET_APPLICATION_TAG.BACNET_APPLICATION_TAG_REAL:
                    bytes = BitConverter.GetBytes(p.ValueSingle);
                    pos = SetBytes(buf, SetTag(buf, pos, 4, false, 4), bytes, true);
                    break;
                case BACnetEnums.BACNET_APPLICATION_TAG.BACNET_APPLICATION_TAG_DOUBLE:
                    bytes = BitConverter.GetBytes(p.ValueDouble);
                    pos = SetBytes(buf, SetTag(buf, pos, 5, false, 8), bytes, true);
                    break;
                case BACnetEnums.BACNET_APPLICATION_TAG.BACNET_APPLICATION_TAG_OCTET_STRING:
                    pos = SetBytes(buf, SetTag(buf, pos, 6, false, (uint)p.ValueOctet.Length), p.ValueOctet, false);
                    break;
                case BACnetEnums.BACNET_APPLICATION_TAG.BACNET_APPLICATION_TAG_CHARACTER_STRING:
                    bytes = Encoding.UTF8.GetBytes(p.ValueString);
                    pos = SetTag(buf, pos, 7, false, (uint)bytes.Length + 1);
                    buf[pos++] = 0x00;          // character set: UTF-8
                    pos = SetBytes(buf, pos, bytes, false);
                    break;
                case BACnetEnums.BACNET_APPLICATION_TAG.BACNET_APPLICATION_TAG_ENUMERATED:
                    pos = SetUnsigned(buf, pos, 9, false, p.ValueEnum);
                    break;
                case BACnetEnums.BACNET_APPLICATION_TAG.BACNET_APPLICATION_TAG_OBJECT_ID:
                    pos = SetObjectID(buf, pos, 12, false, p.ValueObjectType, p.ValueObjectInstance);
                    break;
                default:
                    buf[pos++] = 0x00;          // NULL
                    break;
            }
            buf[pos++] = 0x3F;
            return pos;
        }

        /// <summary>
        /// The service choice and fields of a ReadProperty (0x0c) or, when multi is set,
        /// ReadPropertyMultiple (0x0e) request. A single read uses only properties[0].
        /// </summary>
        public static uint SetReadPropertyRequest(ref byte[] buf, uint pos, BACnetEnums.BACNET_OBJECT_TYPE objtype, uint instance, List<Property> properties, int arrayidx, bool multi)
        {
            buf[pos++] = multi ? (byte)0x0e : (byte)0x0c;
            pos = SetContextTag(ref buf, pos, objtype, instance);

            if (multi)
            {
                buf[pos++] = 0x1e;             // properties opening tag
                foreach (Property p in properties)
                {
                    pos = SetPropertyID(ref buf, pos, p.ObjectProperty, true);
                    // In multiple mode the array index is [1] of each property reference.
                    if (arrayidx >= 0)
                        pos = SetUnsigned(buf, pos, 1, true, (uint)arrayidx);
                }
                buf[pos++] = 0x1f;             // closing tag
            }
            else
                pos = SetPropertyID(ref buf, pos, properties[0].ObjectProperty, false);

            if (!multi && (arrayidx >= 0))
                pos = SetArrayIdx(ref buf, pos, arrayidx);
            return pos;
        }

        /// <summary>
        /// The service choice (0x0f) and fields of a WriteProperty request, in encoding order:
        /// object, property, optional array index, value, optional priority. A priority of 0 or
        /// less is omitted.
        /// </summary>
        public static uint SetWritePropertyRequest(ref byte[] buf, uint pos, BACnetEnums.BACNET_OBJECT_TYPE objtype, uint instance, BACnetEnums.BACNET_PROPERTY_ID objprop, Property property, int priority, int arrayidx)
        {
            buf[pos++] = 0x0f;
            pos = SetContextTag(ref buf, pos, objtype, instance);

            pos = SetPropertyID(ref buf, pos, objprop, false);
            if (arrayidx >= 0)
                pos = SetArrayIdx(ref buf, pos, arrayidx);

            pos = SetProperty(ref buf, pos, property);
            if (priority > 0)
                pos = SetPriority(ref buf, pos, priority);
            return pos;
        }

        private static uint SetBytes(byte[] buf, uint pos, byte[] bytes, bool reverse)
        {
            for (int i = 0; i < bytes.Length; i++)
                buf[pos++] = bytes[(reverse && BitConverter.IsLittleEndian) ? bytes.Length - 1 - i : i];
            return pos;
        }

        /// <summary>
        /// An application-tagged signed integer in the fewest bytes.
        /// </summary>
        public static void AddInt(ref byte[] buf, ref uint pos, int value)
        {
            uint len = (value >= -0x80 && value < 0x80) ? 1u : (value >= -0x8000 && value < 0x8000) ? 2u :
                (value >= -0x800000 && value < 0x800000) ? 3u : 4u;
            pos = SetTag(buf, pos, 3, false, len);
            for (int i = (int)len - 1; i >= 0; i--)
                buf[pos++] = (byte)(value >> (8 * i));
        }

        /// <summary>
        /// An application-tagged unsigned integer in the fewest bytes.
        /// </summary>
        public static void AddUInt(ref byte[] buf, ref uint pos, uint value)
        {
            pos = SetUnsigned(buf, pos, 2, false, value);
        }

        /// <summary>
        /// Reads a tag header and returns its number; lvt is the length, or the value of a
        /// boolean, or 6 and 7 for the opening and closing tags.
        /// </summary>
        private static int ParseTag(byte[] buf, ref int pos, out bool context, out uint lvt)
        {
            byte b = buf[pos++];
            int tagnum = b >> 4;
            context = (b & 0x08) != 0;
            lvt = (uint)(b & 0x07);
            if (tagnum == 15)
                tagnum = buf[pos++];
            if (lvt == 5)
            {
                lvt = buf[pos++];
                if (lvt == 254)
                {
                    lvt = (uint)((buf[pos] << 8) | buf[pos + 1]);
                    pos += 2;
                }
                else if (lvt == 255)
                {
                    lvt = DecodeUnsigned(buf, pos, 4);
                    pos += 4;
                }
            }
            return tagnum;
        }

        private static uint DecodeUnsigned(byte[] buf, int pos, uint len)
        {
            uint value = 0;
            for (int i = 0; i < len; i++)
                value = (value << 8) | buf[pos + i];
            return value;
        }

        private static bool IsTag(byte[] buf, int pos, int tagnum, uint lvt)
        {
            return (pos < buf.Length) && (buf[pos] == (byte)((uint)(tagnum << 4) | 0x08u | lvt));
        }

        /// <summary>
        /// A context tag tagnum that carries a value (not an opening or closing tag).
        /// </summary>
        private static bool IsValueTag(byte[] buf, int pos, int tagnum)
        {
            return (pos < buf.Length) && ((buf[pos] & 0xF8) == ((tagnum << 4) | 0x08)) && ((buf[pos] & 0x07) <= 4);
        }

        /// <summary>
        /// Reads one application-tagged value into p. A context-tagged value, which the code
        /// has no field for, is passed over.
        /// </summary>
        private static void ParseValue(byte[] buf, ref int pos, Property p)
        {
            bool context;
            uint lvt;
            int tagnum = ParseTag(buf, ref pos, out context, out lvt);
            if (context)
            {
                if (lvt == 6)
                {
                    while (!IsTag(buf, pos, tagnum, 7))
                        ParseValue(buf, ref pos, new Property());
                    pos++;
                }
                else
                    pos += (int)lvt;
                return;
            }
            p.Tag = (BACnetEnums.BACNET_APPLICATION_TAG)tagnum;
            byte[] bytes;
            switch (p.Tag)
            {
                case BACnetEnums.BACNET_APPLICATION_TAG.BACNET_APPLICATION_TAG_BOOLEAN:
                    p.ValueBool = lvt != 0;
                    return;
                case BACnetEnums.BACNET_APPLICATION_TAG.BACNET_APPLICATION_TAG_UNSIGNED_INT:
                    p.ValueUInt = DecodeUnsigned(buf, pos, lvt);
                    break;
                case BACnetEnums.BACNET_APPLICATION_TAG.BACNET_APPLICATION_TAG_SIGNED_INT:
                    p.ValueInt = (int)DecodeUnsigned(buf, pos, lvt);
                    if ((lvt < 4) && ((buf[pos] & 0x80) != 0))
                        p.ValueInt -= 1 << (int)(8 * lvt);
                    break;
                case BACnetEnums.BACNET_APPLICATION_TAG.BACNET_APPLICATION_TAG_REAL:
                    bytes = new byte[4];
                    SetBytes(bytes, 0, Slice(buf, pos, 4), true);
                    p.ValueSingle = BitConverter.ToSingle(bytes, 0);
                    break;
                case BACnetEnums.BACNET_APPLICATION_TAG.BACNET_APPLICATION_TAG_DOUBLE:
                    bytes = new byte[8];
                    SetBytes(bytes, 0, Slice(buf, pos, 8), true);
                    p.ValueDouble = BitConverter.ToDouble(bytes, 0);
                    break;
                case BACnetEnums.BACNET_APPLICATION_TAG.BACNET_APPLICATION_TAG_OCTET_STRING:
                    p.ValueOctet = Slice(buf, pos, (int)lvt);
                    break;
                case BACnetEnums.BACNET_APPLICATION_TAG.BACNET_APPLICATION_TAG_CHARACTER_STRING:
                    p.ValueString = (lvt > 0) ? Encoding.UTF8.GetString(buf, pos + 1, (int)lvt - 1) : "";
                    break;
                case BACnetEnums.BACNET_APPLICATION_TAG.BACNET_APPLICATION_TAG_ENUMERATED:
                    p.ValueEnum = DecodeUnsigned(buf, pos, lvt);
                    break;
                case BACnetEnums.BACNET_APPLICATION_TAG.BACNET_APPLICATION_TAG_OBJECT_ID:
                    uint id = DecodeUnsigned(buf, pos, 4);
                    p.ValueObjectType = (BACnetEnums.BACNET_OBJECT_TYPE)(id >> 22);
                    p.ValueObjectInstance = id & 0x3FFFFF;
                    break;
            }
            pos += (int)lvt;
        }

        private static byte[] Slice(byte[] buf, int pos, int len)
        {
            byte[] bytes = new byte[len];
            Array.Copy(buf, pos, bytes, 0, len);
            return bytes;
        }

        /// <summary>
        /// Reads the values up to the closing tag tagnum into p: the first value, or all sixteen
        /// slots of a priority array. While BACnetData.ReadS76 is set each object identifier is
        /// also counted into its type's count and ID list.
        /// </summary>
        private static void ParseValues(byte[] buf, ref int pos, int tagnum, Property p)
        {
            PriorityArray pa = p as PriorityArray;
            for (int n = 0; !IsTag(buf, pos, tagnum, 7); n++)
            {
                Property v = (n == 0 && pa == null) ? p : new Property(p.ObjectProperty);
                ParseValue(buf, ref pos, v);
                if ((pa != null) && (n < pa.Values.Length))
                {
                    pa.Values[n].Null = v.Tag == BACnetEnums.BACNET_APPLICATION_TAG.BACNET_APPLICATION_TAG_NULL;
                    pa.Values[n].Active = v.ToString() == "1";
                    pa.Values[n].Number = v.ToString();
                    pa.Values[n].Changed = false;
                }
                if (BACnetData.ReadS76 && (v.Tag == BACnetEnums.BACNET_APPLICATION_TAG.BACNET_APPLICATION_TAG_OBJECT_ID))
                    CountObject(v.ValueObjectType, v.ValueObjectInstance);
            }
            pos++;
        }

        private static void CountObject(BACnetEnums.BACNET_OBJECT_TYPE type, uint instance)
        {
            switch (type)
            {
                case BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_ANALOG_INPUT:
                    BACnetData.AICount++;
                    BACnetData.AIObjectIDs.Add(instance);
                    break;
                case BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_ANALOG_OUTPUT:
                    BACnetData.AOCount++;
                    BACnetData.AOObjectIDs.Add(instance);
                    break;
                case BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_ANALOG_VALUE:
                    BACnetData.AVCount++;
                    BACnetData.AVObjectIDs.Add(instance);
                    break;
                case BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_BINARY_INPUT:
                    BACnetData.BICount++;
                    BACnetData.BIObjectIDs.Add(instance);
                    break;
                case BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_BINARY_OUTPUT:
                    BACnetData.BOCount++;
                    BACnetData.BOObjectIDs.Add(instance);
                    break;
                case BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_BINARY_VALUE:
                    BACnetData.BVCount++;
                    BACnetData.BVObjectIDs.Add(instance);
                    break;
                case BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_NETWORK_VARIABLE:
                    BACnetData.NVCount++;
                    BACnetData.NVObjectIDs.Add(instance);
                    break;
            }
        }

        /// <summary>
        /// Returns the offset after an I-Am's device identifier and keeps its instance in
        /// ObjectID; 0 when the APDU is no I-Am.
        /// </summary>
        public static int ParseIAm(byte[] buf, int pos)
        {
            if ((pos < 0) || (pos + 7 > buf.Length) || (buf[pos] != 0x10) || (buf[pos + 1] != 0x00) || (buf[pos + 2] != 0xC4))
                return 0;
            ObjectID = DecodeUnsigned(buf, pos + 3, 4) & 0x3FFFFF;
            return pos + 7;
        }

        /// <summary>
        /// Fills the given properties, in order, from a ReadProperty or ReadPropertyMultiple
        /// Complex-ACK at pos. Every property of a ReadPropertyMultiple result that is not an
        /// error is also added to BACnetData.ReadProperties; one in error keeps no value, and a
        /// result of another property than the one requested fills no given property.
        /// </summary>
        public static void ParseProperty(ref byte[] buf, int pos, List<Property> properties)
        {
            bool context;
            uint lvt;
            if ((pos < 0) || (pos + 3 > buf.Length) || (buf[pos] != 0x30))
                return;
            byte service = buf[pos + 2];
            pos += 3;
            try
            {
                if (service == 0x0C)                    // ReadProperty
                {
                    ParseTag(buf, ref pos, out context, out lvt);
                    pos += (int)lvt;                    // [0] object identifier
                    ParseTag(buf, ref pos, out context, out lvt);
                    pos += (int)lvt;                    // [1] property identifier
                    if (IsValueTag(buf, pos, 2))
                    {
                        ParseTag(buf, ref pos, out context, out lvt);
                        pos += (int)lvt;                // [2] array index
                    }
                    if (IsTag(buf, pos++, 3, 6) && (properties.Count > 0))
                        ParseValues(buf, ref pos, 3, properties[0]);
                }
                else if (service == 0x0E)               // ReadPropertyMultiple
                {
                    int idx = 0;
                    while (pos < buf.Length)
                    {
                        ParseTag(buf, ref pos, out context, out lvt);
                        pos += (int)lvt;                // [0] object identifier
                        if (!IsTag(buf, pos++, 1, 6))
                            return;
                        while (!IsTag(buf, pos, 1, 7))
                        {
                            ParseTag(buf, ref pos, out context, out lvt);
                            var propid = (BACnetEnums.BACNET_PROPERTY_ID)DecodeUnsigned(buf, pos, lvt);
                            pos += (int)lvt;            // [2] property identifier
                            if (IsValueTag(buf, pos, 3))
                            {
                                ParseTag(buf, ref pos, out context, out lvt);
                                pos += (int)lvt;        // [3] array index
                            }
                            Property target = (idx < properties.Count) ? properties[idx] : null;
                            if (IsTag(buf, pos, 4, 6))  // [4] property value
                            {
                                pos++;
                                // a result that the request did not name (PROP_OPTIONAL) gets its own
                                Property read = ((target != null) && (target.ObjectProperty == propid)) ? target : new Property(propid);
                                ParseValues(buf, ref pos, 4, read);
                                BACnetData.ReadProperties.Add(read);
                            }
                            else                        // [5] property access error
                            {
                                pos++;
                                while (!IsTag(buf, pos, 5, 7))
                                    ParseValue(buf, ref pos, new Property());
                                pos++;
                                if (target != null)
                                    target.Tag = BACnetEnums.BACNET_APPLICATION_TAG.BACNET_APPLICATION_TAG_NULL;
                            }
                            idx++;
                        }
                        pos++;
                    }
                }
            }
            catch (IndexOutOfRangeException)
            {
                // a truncated reply keeps what was read before the cut
            }
            catch (ArgumentException)
            {
            }
        }
    }
}
