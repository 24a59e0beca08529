namespace BACnet
{
    /// <summary>
    /// BACnet network layer header: version 1, control, optional destination and source, hop
    /// count.
    /// </summary>
    public static class NPDU
    {
        /// <summary>
        /// Source network and address length of the last parsed NPDU; both 0 when it had no
        /// source.
        /// </summary>
        public static int SNET = 0;
        public static byte SLEN = 0;

        /// <summary>
        /// Writes the header at pos and returns the offset after it. A device behind a router
        /// gets its network and MAC address as the destination.
        /// </summary>
        public static uint Create(byte[] buf, uint pos, BACnetEnums.BACNET_NPDU_CONTROL ctrl, Device dev)
        {
            if (dev.SendDestination)
                ctrl |= BACnetEnums.BACNET_NPDU_CONTROL.DestinationSpecified;
            buf[pos++] = 0x01;                  // version
            buf[pos++] = (byte)ctrl;
            if (dev.SendDestination)
            {
                byte len = (dev.AddressLength > 0) ? dev.AddressLength : (byte)1;
                buf[pos++] = (byte)(dev.Network >> 8);
                buf[pos++] = (byte)dev.Network;
                buf[pos++] = len;
                for (int i = len - 1; i >= 0; i--)
                    buf[pos++] = (byte)(dev.MACAddress >> (8 * i));
                buf[pos++] = 0xFF;              // hop count
            }
            return pos;
        }

        /// <summary>
        /// Returns the APDU offset, or -1 when the bytes are no BACnet NPDU or carry a network
        /// layer message.
        /// </summary>
        public static int Parse(byte[] buf, int offset)
        {
            SNET = 0;
            SLEN = 0;
            if ((offset < 0) || (offset + 2 > buf.Length) || (buf[offset] != 0x01))
                return -1;
            byte ctrl = buf[offset + 1];
            int pos = offset + 2;
            if ((ctrl & (int)BACnetEnums.BACNET_NPDU_CONTROL.DestinationSpecified) != 0)
            {
                if (pos + 3 > buf.Length)
                    return -1;
                pos += 3 + buf[pos + 2];
            }
            if ((ctrl & (int)BACnetEnums.BACNET_NPDU_CONTROL.SourceSpecified) != 0)
            {
                if (pos + 3 > buf.Length)
                    return -1;
                SNET = (buf[pos] << 8) | buf[pos + 1];
                SLEN = buf[pos + 2];
                pos += 3 + SLEN;
            }
            if ((ctrl & (int)BACnetEnums.BACNET_NPDU_CONTROL.DestinationSpecified) != 0)
                pos++;                          // hop count
            if (((ctrl & (int)BACnetEnums.BACNET_NPDU_CONTROL.NetworkLayerMessage) != 0) || (pos >= buf.Length))
                return -1;
            return pos;
        }
    }
}
