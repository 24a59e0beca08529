/*
 * Holds one BACnet property value in a set of typed fields, and only the field that matches Tag
 * has meaning. ToString turns that one field into display text and ignores the rest. PriorityArray
 * extends Property with sixteen PresentValue slots, all created in its constructor, so none is
 * ever null. Whoever reads a value must set Tag and the matching Value field together; setting
 * only the field leaves Tag at NULL and the text empty.
 */
using System;
using System.Collections.Generic;

namespace BACnet
{
    /// <summary>
    /// One property value as read from or written to a device. A property read back as an error
    /// keeps the NULL tag, so it shows as an empty string.
    /// </summary>
    public class Property
    {
        public BACnetEnums.BACNET_PROPERTY_ID ObjectProperty;
        /// <summary>
        /// Tag decides which Value field ToString reads. The other fields keep their defaults and
        /// are not cleared when Tag changes.
        /// </summary>
        public BACnetEnums.BACNET_APPLICATION_TAG Tag = BACnetEnums.BACNET_APPLICATION_TAG.BACNET_APPLICATION_TAG_NULL;

        public bool ValueBool;
        public uint ValueUInt;
        public int ValueInt;
        public float ValueSingle;
        public double ValueDouble;
        public string ValueString = "";
        public byte[] ValueOctet = new byte[0];
        public uint ValueEnum;
        public BACnetEnums.BACNET_OBJECT_TYPE ValueObjectType;
        public uint ValueObjectInstance;

        public Property()
        {
        }

        public Property(BACnetEnums.BACNET_PROPERTY_ID propid)
        {
            ObjectProperty = propid;
        }

        public override string ToString()
        {
            switch (Tag)
            {
                case BACnetEnums.BACNET_APPLICATION_TAG.BACNET_APPLICATION_TAG_BOOLEAN:
                    return ValueBool ? "1" : "0";
                case BACnetEnums.BACNET_APPLICATION_TAG.BACNET_APPLICATION_TAG_UNSIGNED_INT:
                    return ValueUInt.ToString();
                case BACnetEnums.BACNET_APPLICATION_TAG.BACNET_APPLICATION_TAG_SIGNED_INT:
                    return ValueInt.ToString();
                case BACnetEnums.BACNET_APPLICATION_TAG.BACNET_APPLICATION_TAG_REAL:
                    // float.ToString uses the current culture, so 21.5 may show as "21,5".
                    return ValueSingle.ToString();
                case BACnetEnums.BACNET_APPLICATION_TAG.BACNET_APPLICATION_TAG_DOUBLE:
                    return ValueDouble.ToString();
                case BACnetEnums.BACNET_APPLICATION_TAG.BACNET_APPLICATION_TAG_OCTET_STRING:
                    // Bytes 0x0A, 0x1B become "0A-1B" from BitConverter and "0A1B" once the dashes
                    // are removed; an empty array gives "".
                    return BitConverter.ToString(ValueOctet).Replace("-", "");
                case BACnetEnums.BACNET_APPLICATION_TAG.BACNET_APPLICATION_TAG_CHARACTER_STRING:
                    return ValueString;
                case BACnetEnums.BACNET_APPLICATION_TAG.BACNET_APPLICATION_TAG_ENUMERATED:
                    return ValueEnum.ToString();
                case BACnetEnums.BACNET_APPLICATION_TAG.BACNET_APPLICATION_TAG_OBJECT_ID:
                    // Only the instance is shown: an object ID with instance 3 gives "3", whatever
                    // ValueObjectType holds.
                    return ValueObjectInstance.ToString();
            }
            return "";
        }
    }

    /// <summary>
    /// One slot of a priority array: Number holds an analog value as text, Active a binary one.
    /// </summary>
    public class PresentValue
    {
        public bool Null = true;
        public bool Active;
        public string Number = "";
        public bool Changed;
    }

    public class PriorityArray : Property
    {
        /// <summary>
        /// Sixteen slots, one per BACnet priority level.
        /// </summary>
        public PresentValue[] Values = new PresentValue[16];

        public PriorityArray(BACnetEnums.BACNET_PROPERTY_ID propid) : base(propid)
        {
            // Each slot is filled here, so Values[i] is never null and starts with Null set to
            // true.
            for (int i = 0; i < Values.Length; i++)
                Values[i] = new PresentValue();
        }
    }
}
