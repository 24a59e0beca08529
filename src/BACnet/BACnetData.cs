/*
 * Process-wide static settings and shared state with no methods: discovered local networks and
 * devices, per-object-type counts and ID lists, a property read list, MS/TP serial settings, a
 * retry counter and a started flag, read and written directly by other code.
 */
using System;
using System.Collections.Generic;
using BACnet;

namespace BACnet
{
    public static class BACnetData
    {
        /// <summary>
        /// LocalNets, Devices and ReadProperties start null, so code that adds to them must create
        /// each list first.
        /// </summary>
        public static List<IPAddressExt> LocalNets = null;
        public static List<Device> Devices = null;
        public static int DeviceIndex = 0;

        public static String LocalNet = "";

        public static int AICount = 0;
        public static int AOCount = 0;
        public static int AVCount = 0;
        public static int BICount = 0;
        public static int BOCount = 0;
        public static int BVCount = 0;
        public static int NVCount = 0;

        /// <summary>
        /// These ID lists have no initializer and stay null until assigned, while the counters
        /// above start at zero.
        /// </summary>
        public static List<uint> AIObjectIDs;

        public static List<uint> AOObjectIDs;

        public static List<uint> AVObjectIDs;

        public static List<uint> BIObjectIDs;

        public static List<uint> BOObjectIDs;

        public static List<uint> BVObjectIDs;

        public static List<uint> NVObjectIDs;

        public static bool ReadS76 = false;

        public static List<Property> ReadProperties = null;

        public static String MSTP_Port = "COM4";
        public static int MSTP_Baud = 38400;
        public static byte MSTP_MAC_Address = 1;
        public static byte MSTP_Max_Master = 127;
        public static int MSTP_Network_Number = 2002;
        public static bool MSTP_Capture = false;

        public static uint PacketRetryCount = 0;

        public static bool NetworkStarted = false;
    }
}
