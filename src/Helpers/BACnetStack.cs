using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Net.Sockets;

using BACnet;
using BACnet.Datalink.MSTP;

namespace Helpers
{
    /// <summary>
    /// Holds the interface the user selected, BACnet/IP or MS/TP, and passes MainForm's network
    /// calls to it.
    /// </summary>
    public class BACnetStack : IDisposable
    {
        private IBACnetInterface Interface = null;

        /// <summary>
        /// Lists this machine's IPv4 adapter addresses that BACnetUDP.NetworkSetup can bind (not
        /// loopback, mask starting 255) and creates the shared device and object lists.
        /// </summary>
        public BACnetStack()
        {
            BACnetData.LocalNets = new List<IPAddressExt>();
            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (adapter.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                    continue;
                foreach (UnicastIPAddressInformation uip in adapter.GetIPProperties().UnicastAddresses)
                {
                    if ((uip.Address.AddressFamily == AddressFamily.InterNetwork) && (uip.IPv4Mask != null) &&
                        (uip.IPv4Mask.GetAddressBytes()[0] == 255))
                    {
                        IPAddressExt ip = new IPAddressExt(uip.Address.GetAddressBytes());
                        ip.Name = adapter.Name;
                        ip.Description = adapter.Description;
                        BACnetData.LocalNets.Add(ip);
                    }
                }
            }
            BACnetData.Devices = new List<Device>();
            BACnetData.ReadProperties = new List<Property>();
            BACnetData.AIObjectIDs = new List<uint>();
            BACnetData.AOObjectIDs = new List<uint>();
            BACnetData.AVObjectIDs = new List<uint>();
            BACnetData.BIObjectIDs = new List<uint>();
            BACnetData.BOObjectIDs = new List<uint>();
            BACnetData.BVObjectIDs = new List<uint>();
            BACnetData.NVObjectIDs = new List<uint>();
        }

        private void Select(IBACnetInterface selected)
        {
            Dispose();
            Interface = selected;
        }

        public void SelectInterface()
        {
            Select(new BACnetUDP());
        }

        /// <summary>
        /// udp false selects MS/TP on the given serial port and starts it, since the search on
        /// MS/TP uses the stack as it stands.
        /// </summary>
        public void SelectInterface(bool udp, string port, int baud, int mac, int maxMaster, int network)
        {
            if (udp)
            {
                SelectInterface();
                return;
            }
            Select(new BACnetMSTP(port, baud, (byte)mac, (byte)maxMaster, network));
            if (Interface.NetworkSetup(0))
                Interface.NetworkStart();
        }

        public bool NetworkSetup(int idx)
        {
            return Interface.NetworkSetup(idx);
        }

        public void NetworkStart()
        {
            Interface.NetworkStart();
        }

        public void NetworkStop()
        {
            Interface.NetworkStop();
        }

        /// <summary>
        /// The list is cleared first, so a second search lists each device once.
        /// </summary>
        public void GetDevices(int milliseconds, uint devid1, uint devid2)
        {
            BACnetData.Devices.Clear();
            Interface.GetDevices(milliseconds, devid1, devid2);
        }

        public bool SendReadProperty(int deviceidx, BACnetEnums.BACNET_OBJECT_TYPE objtype, uint instance,
            List<Property> properties, int arrayidx, bool multi)
        {
            return Interface.SendReadProperty(deviceidx, objtype, instance, properties, arrayidx, multi);
        }

        public bool SendWriteProperty(int deviceidx, BACnetEnums.BACNET_OBJECT_TYPE objtype, uint instance,
            BACnetEnums.BACNET_PROPERTY_ID objprop, Property property, int priority, int arrayidx)
        {
            return Interface.SendWriteProperty(deviceidx, objtype, instance, objprop, property, priority, arrayidx);
        }

        /// <summary>
        /// Stops the selected interface if it was started, and lets it go.
        /// </summary>
        public void Dispose()
        {
            if (Interface != null)
            {
                if (BACnetData.NetworkStarted)
                    Interface.NetworkStop();
                Interface.Dispose();
                Interface = null;
            }
        }
    }
}
