namespace BACnet
{
    /// <summary>
    /// A device found by a search: where to send to it, and on which network it stands.
    /// </summary>
    public class Device
    {
        public string Name = "";
        public uint Instance;
        public int Network;
        public uint MACAddress;
        public byte AddressLength;
        public bool SendDestination;
        public bool SendSource;
        public System.Net.IPEndPoint ServerEP;
    }
}
