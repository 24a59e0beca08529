/*
 * Acts as a BACnet/IP client over UDP on the local subnet. NetworkSetup must succeed before
 * NetworkStart, because it finds the adapter address chosen from BACnetData.LocalNets and sets
 * LocalEP, which NetworkStart binds the send socket to. GetDevices runs the external IAm.exe and
 * reads its IAm.txt output to fill BACnetData.Devices. Each Send* method builds a frame with
 * CreateRequest, adds its service fields and hands it to SendRequest. SendRequest sends the frame
 * and polls for an ACK whose invoke ID matches, retrying on timeout. Its waits use a WinForms
 * timer pumped with Application.DoEvents, so they run on a UI thread and share the TimerDone flag.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using static BACnet.BACnetEnums;

namespace BACnet
{
    /// <summary>
    /// IPAddress with free-text Name and Description fields, both set to empty strings by the
    /// constructor.
    /// </summary>
    public class IPAddressExt : IPAddress
    {
        public string Name;
        public string Description;
        public IPAddressExt(byte[] address) : base(address)
        {
            Name = "";
            Description = "";
        }
    }

    public class BACnetUDP : IBACnetInterface, IDisposable
    {
        /// <summary>
        /// 0xBAC0 is 47808, the standard BACnet/IP UDP port; both sockets and both endpoints use
        /// it.
        /// </summary>
        private const int UDPPort = 0xBAC0;

        private TransactionStateMachine TSM;

        public event MessageReceivedHandler MessageReceived;

        private bool NetworkStarted = false;

        private UdpClient SendUDP = null;
        private UdpClient ReceiveUDP = null;
        private IPEndPoint LocalEP = null;
        private IPEndPoint BroadcastEP = null;

        /// <summary>
        /// Set only by Timer_Tick; GetIAm and SendRequest clear it before each wait and poll it to
        /// end the wait.
        /// </summary>
        bool TimerDone = false;
        /// <summary>
        /// Invoke ID for the next confirmed request, kept in 0..255; SendRequest works out the ID
        /// of the last request sent by subtracting one from it.
        /// </summary>
        private int InvokeCounter = 0;
        private bool Segmented = false;

        public BACnetUDP()
        {
        }

        /// <summary>
        /// Finds the non-loopback IPv4 address whose text equals LocalNets[idx] and builds the
        /// local and broadcast endpoints from it; with idx past the list it returns false and
        /// leaves LocalNet empty.
        /// </summary>
        public bool NetworkSetup(int idx)
        {
            bool result = false;
            BACnetData.LocalNet = "";
            if (idx < BACnetData.LocalNets.Count)
            {
                byte[] mask = new byte[4];
                byte[] bip = new byte[4];
                NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();
                foreach (NetworkInterface adapter in adapters)
                    {
                   if (adapter.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                    {
                        continue;
                    }
                    UnicastIPAddressInformationCollection uips =
                        adapter.GetIPProperties().UnicastAddresses;
                    foreach (UnicastIPAddressInformation uip in uips)
                    {
                        if (uip.IPv4Mask != null)
                        {
                            // Only addresses whose mask starts with 255 are considered, so entries
                            // with an all-zero mask are skipped.
                            if (uip.IPv4Mask.GetAddressBytes()[0] == 255)
                            {
                                bip = uip.Address.GetAddressBytes();
                                mask = uip.IPv4Mask.GetAddressBytes();
                                IPAddress ip = new IPAddress(bip);
                                if (BACnetData.LocalNets[idx].ToString() == ip.ToString())
                                {
                                    BACnetData.LocalNet = ip.ToString();
                                    result = true;
                                    // This break leaves only the address loop; the check below
                                    // leaves the adapter loop, so bip and mask still hold the
                                    // matching address.
                                    break;
                                }
                            }
                        }
                    }

                    if (result)
                    {
                        break;
                    }
                }

                if (result)
                {
                    if (mask[3] == 0)
                        mask[3] = 255;
                    else
                        mask[3] = bip[3];
                    if (mask[2] == 0)
                        mask[2] = 255;
                    else
                        mask[2] = bip[2];
                    if (mask[1] == 0)
                        mask[1] = 255;
                    else
                        mask[1] = bip[1];
                    if (mask[0] == 0)
                        mask[0] = 255;
                    else
                        mask[0] = bip[0];
                    IPAddress ipaddr = new IPAddress(bip);
                    IPAddress broadcast = new IPAddress(mask);
                    LocalEP = new IPEndPoint(ipaddr, UDPPort);
                    BroadcastEP = new IPEndPoint(broadcast, UDPPort);
                }
            }
            return result;
        }

        /// <summary>
        /// Needs LocalEP from a successful NetworkSetup. The receive socket listens on port 0xBAC0
        /// on all addresses, and the send socket binds the specific local address on the same port.
        /// Replies to unicast requests are read from the send socket.
        /// </summary>
        public void NetworkStart()
        {
            SendUDP = new UdpClient();
            SendUDP.ExclusiveAddressUse = false;
            // ReuseAddress must be set before the Bind below, so the send socket can share the
            // port with the receive socket already bound to it.
            SendUDP.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            ReceiveUDP = new UdpClient(UDPPort, AddressFamily.InterNetwork);
            SendUDP.Client.Bind(LocalEP);
            BACnetData.NetworkStarted = true;
        }

        /// <summary>
        /// Throws NullReferenceException if NetworkStart has not run, since both clients are still
        /// null.
        /// </summary>
        public void NetworkStop()
        {
            SendUDP.Close();
            SendUDP = null;
            ReceiveUDP.Close();
            ReceiveUDP = null;
            BACnetData.NetworkStarted = false;
        }

        /// <summary>
        /// Linear search for the first device with this instance; devidx is left unchanged when
        /// none matches.
        /// </summary>
        public bool BindBACnetDevice(uint instance, ref int devidx)
        {
            for (int i = 0; i < BACnetData.Devices.Count; i++)        // bind device B/IP
            {
                Device dev = BACnetData.Devices[i];
                if (instance == dev.Instance)
                {
                    devidx = i;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A WinForms timer tick is delivered through the message loop, so this only runs while the
        /// waiting loops call Application.DoEvents.
        /// </summary>
        void Timer_Tick(Object sender, EventArgs e)
        {
            TimerDone = true;          // reached limit, no reply
        }

        /// <summary>
        /// Waits about one second for an I-Am from the given source network and device object ID,
        /// reading the receive socket. NPDU.Parse and APDU.ParseIAm leave their results in
        /// NPDU.SNET and APDU.ObjectID, which are checked here. A timeout returns false, and an
        /// exception is shown in a message box before returning.
        /// </summary>
        public bool GetIAm(int network, uint objectid)
        {
            byte[] ReceiveBuffer = new byte[512];
            bool found = false;

            Timer timerUDP = new Timer();
            timerUDP.Tick += new EventHandler(Timer_Tick);

            try
            {
                Socket socket = ReceiveUDP.Client;
                IPEndPoint sourceEP = new IPEndPoint(IPAddress.Any, 0);

                TimerDone = false;
                timerUDP.Interval = 1000;                 // wait for response on the heels of our request(s)
                timerUDP.Start();

                while (!TimerDone && !found)
                {
                    Application.DoEvents();
                    if (socket.Available > 0)
                    {
                        ReceiveBuffer = ReceiveUDP.Receive(ref sourceEP);
                        // Offset 4 skips the four-byte B/IP header.
                        int pos = NPDU.Parse(ReceiveBuffer, 4);
                        if (APDU.ParseIAm(ReceiveBuffer, pos) > 0)        // found an IAm
                        {
                            if ((network == NPDU.SNET) && (objectid == APDU.ObjectID) ) // we found our device
                            {
                                found = true;
                            }
                        }
                    }
                }
            }
            catch (Exception excep)
            {
                MessageBox.Show(excep.Message);
            }
            finally
            {
                timerUDP.Stop();
                timerUDP.Dispose();
                timerUDP = null;
            }
            return found;
        }

        /// <summary>
        /// Appends bytes as a line of hex, e.g. { 0x81, 0x0A } becomes "81 0A ", to UDP.Log.
        /// </summary>
        private void SaveBytes(byte[] bytes)
        {
            string msg = "";
            for (int i = 0; i < bytes.Length; i++)
                msg = msg + bytes[i].ToString("X2") + " ";
            msg += "\r\n";
            System.IO.File.AppendAllText("UDP.Log", msg);
        }

        private void append(string s)
        {
            string path = "IAm.txt";
            using (System.IO.StreamWriter sw = System.IO.File.AppendText(path))
            {
                sw.WriteLine(s);
            }
        }

        public void GetDevices(int milliseconds, uint devid1, uint devid2)      // IAm responses are expected, and will fill BACnetData.Devices[]
        {
            byte[] sendbuff = new byte[12];
            byte[] buffer = new byte[512];

            bool limitrange = (devid1 > 0) && (devid2 >= devid1);

            System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo("IAm.exe");
            info.Arguments = BACnetData.LocalNet + " AUTO";
            using (System.Diagnostics.Process proc = System.Diagnostics.Process.Start(info))
                proc.WaitForExit();

            if (System.IO.File.Exists("IAm.txt"))
            {
                string line;
                using (System.IO.StreamReader file = new System.IO.StreamReader("IAm.txt"))
                {
                    while ((line = file.ReadLine()) != null)
                    {
                        byte[] addr = new byte[4];
                        char[] split = { ' ',':','.'};
                        // Consecutive separators produce empty fields, which make the Convert
                        // calls below throw.
                        string[] strs = line.Split(split);
                        Device dev = new Device();
                        dev.Name = "Device";
                        dev.SendDestination = (Convert.ToInt16(strs[5]) > 0);
                        dev.SendSource = false;
                        dev.AddressLength = NPDU.SLEN;
                        addr[0] = Convert.ToByte(strs[0]);
                        addr[1] = Convert.ToByte(strs[1]);
                        addr[2] = Convert.ToByte(strs[2]);
                        addr[3] = Convert.ToByte(strs[3]);
                        IPAddress ipaddress = new IPAddress(addr);
                        int port = Convert.ToInt32(strs[4]);
                        dev.ServerEP = new IPEndPoint(ipaddress, port);
                        dev.Network = Convert.ToInt16(strs[5]);
                        dev.MACAddress = dev.SendDestination ? Convert.ToUInt32(strs[6]) : 0;
                        uint instance = (uint)Convert.ToInt32(strs[7]);
                        // The range is inclusive; without a range (devid1 0, or devid2 less
                        // than devid1) every device is added.
                        if (!limitrange || ((instance >= devid1) && (instance <= devid2)))
                        {
                            dev.Instance = instance;
                            BACnetData.Devices.Add(dev);
                        } 
                    }
                    file.Close();
                }
            }
        }

        /// <summary>
        /// Writes the B/IP header, the NPDU (expecting reply) and the confirmed-request APDU
        /// header, then returns the next free index where the caller puts the service choice. Byte
        /// 2 stays 0, so each caller stores the whole length in byte 3, keeping frames under 256
        /// bytes.
        /// </summary>
        private uint CreateRequest(int deviceidx, ref byte[] sendbytes)
        {
            uint pos = 0;
            sendbytes[0] = 0x81;    // B/IP
            sendbytes[1] = 0x0a;    // unicast
            sendbytes[2] = 0x00;    // length hi 
            sendbytes[3] = 0x00;    // length lo 
            BACnetEnums.BACNET_NPDU_CONTROL ctrl = BACnetEnums.BACNET_NPDU_CONTROL.ExpectingReply;
            pos = NPDU.Create(sendbytes, 4, ctrl, BACnetData.Devices[deviceidx]);
            // APDU
            sendbytes[pos++] = 0x00;			// BACnet-Confirmed_Service_Request
            sendbytes[pos++] = 0x05;			// max response: 1476
            sendbytes[pos++] = (byte)this.InvokeCounter;
            // Advances after use and wraps 255 to 0, so the frame just built carries the previous
            // value.
            InvokeCounter = (InvokeCounter + 1) & 0xFF;
            return pos;
        }

        /// <summary>
        /// Sends up to retry times, each time waiting interval ms for a Simple-ACK (0x20) or
        /// Complex-ACK (0x30) carrying the expected invoke ID. It returns the APDU offset in
        /// recvbytes, which is at least 4, or 0 after every try times out. recvbytes is replaced by
        /// the received datagram.
        /// </summary>
        private int SendRequest(ref byte[] sendbytes, ref byte[] recvbytes, IPEndPoint endpoint, int retry, int interval)
        {
            int pos = -1;

            Timer timerUDP = new Timer();
            try
            {
                // Only byte 3 is read as the length, matching CreateRequest's use of that byte.
                int sndlen = sendbytes[3];              // B/IP length to send
                int retries = 0;
                byte expect;
                // The sender goes to its own variable, so a packet from another host does not
                // redirect the retries.
                IPEndPoint sourceEP = new IPEndPoint(IPAddress.Any, 0);
                timerUDP.Tick += new EventHandler(Timer_Tick);
                while (retries < retry)                 // retry if no reply
                {
                    // Send -----------------------------
                    SendUDP.EnableBroadcast = false;
                    SendUDP.Send(sendbytes, sndlen, endpoint);

                    // Receive --------------------------
                    TimerDone = false;
                    timerUDP.Interval = interval;
                    timerUDP.Start();
                    while (!TimerDone)
                    {
                        Application.DoEvents();
                        if (SendUDP.Client.Available > 0)
                        {
                            recvbytes = SendUDP.Receive(ref sourceEP);

                            pos = NPDU.Parse(recvbytes, 4);
                            // Unparsable or short packets are skipped and polling continues until
                            // the timer ends this try.
                            if ((pos < 0) || (pos + 1 >= recvbytes.Length))
                                continue;
                            if ((recvbytes[pos] == 0x20) || (recvbytes[pos] == 0x30))      // BACnet-Simple-ACK-PDU or BACnet-ComplexACK-PDU
                            {
                                // Counter 0 means the last ID sent was 255, so 0xFF is expected;
                                // counter 6 expects 5.
                                expect = (InvokeCounter == 0) ? (byte)0xFF : (byte)(InvokeCounter - 1);
                                if (expect == recvbytes[pos + 1])
                                {
                                    return pos;
                                }
                            }
                        }
                    }
                    // Other replies, such as error PDUs or a different invoke ID, are not matched
                    // and only lead to a timeout and another send.
                    retries++;
                    BACnetData.PacketRetryCount++;
                    timerUDP.Stop();
                }
            }
            finally
            {
                timerUDP.Stop();
                timerUDP.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Reads length octets from file position start with an Atomic-Read-File request, trying 3
        /// times at 400 ms. It returns true only when the Complex-ACK echoes a positive start equal
        /// to start and the data length byte equals length. The octets are then copied into data,
        /// which must be non-null and at least length long.
        /// </summary>
        public bool SendReadFile(int deviceidx, int start, int length, ref byte[] data)
        {
            if ((deviceidx < 0) || (deviceidx >= BACnetData.Devices.Count))
                return false;

            IPEndPoint endpoint = BACnetData.Devices[deviceidx].ServerEP;
            if (endpoint == null)
                return false;

            byte[] sendbyte = new byte[100];
            byte[] recvbyte = new byte[512];

            uint pos = CreateRequest(deviceidx, ref sendbyte);
            sendbyte[pos++] = 0x06;             // Atomic-Read-File-Request
            pos = APDU.SetApplicationTag(ref sendbyte, pos, BACNET_OBJECT_TYPE.OBJECT_FILE, 0x02);      //  File
            // Record octet or Stream octet
            sendbyte[pos++] = 0x0e;             // [0] access-method
            APDU.AddInt(ref sendbyte, ref pos, start);                  // File start position
            APDU.AddUInt(ref sendbyte, ref pos, (uint)length);          // Requested File record or octet count
            sendbyte[pos++] = 0x0f;
            sendbyte[3] = (byte)pos;
            int respos = SendRequest(ref sendbyte, ref recvbyte, endpoint, 3, 400);

            if (respos > 0)
            {
                if (recvbyte[respos] == 0x30)       // BACnet-ComplexACK-PDU
                {
                    // Skips the ACK type, invoke ID, service choice, end-of-file flag and opening
                    // tag.
                    respos += 5;                    // get past APDU header - includes InvokeID
                    int octets = 0;
                    if (respos >= recvbyte.Length)
                        return false;
                    byte tag = recvbyte[respos++];
                    // The start position is big-endian: 0x31 takes one byte, 0x32 0x01 0x00 gives
                    // 256, and 0x33 takes three bytes.
                    if (tag == 0x31)
                    {
                        if (respos + 1 > recvbyte.Length)
                            return false;
                        octets = recvbyte[respos++];
                    }
                    if (tag == 0x32)
                    {
                        if (respos + 2 > recvbyte.Length)
                            return false;
                        byte[] val = new byte[2];
                        val[1] = recvbyte[respos++];
                        val[0] = recvbyte[respos++];
                        octets = BitConverter.ToUInt16(val, 0);
                    }
                    if (tag == 0x33)
                    {
                        if (respos + 3 > recvbyte.Length)
                            return false;
                        byte[] val = new byte[4];
                        val[3] = 0;
                        val[2] = recvbyte[respos++];
                        val[1] = recvbyte[respos++];
                        val[0] = recvbyte[respos++];
                        octets = BitConverter.ToInt32(val, 0);
                    }

                    // A tag other than 0x31, 0x32 or 0x33 leaves octets at 0, and the read fails.
                    if ((octets > 0) && (start == octets))
                    {
                        if (respos + 2 > recvbyte.Length)
                            return false;
                        if (recvbyte[respos++] == 0x65)         // file data tag
                        {
                            if (recvbyte[respos++] == length)
                            {
                                if ((data == null) || (length > data.Length) || (respos + length > recvbyte.Length))
                                    return false;
                                for (int i = 0; i < length; i++)
                                    data[i] = recvbyte[respos++];

                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Writes length bytes at file position start with an Atomic-Write-File request, trying 5
        /// times at 200 ms. Any matching ACK counts as success, and the reply body is not read. The
        /// data must fit in the 100-byte buffer after the headers, or the copy throws
        /// IndexOutOfRangeException.
        /// </summary>
        public bool SendWriteFile(int deviceidx, int start, int length, byte[] data)
        {
            if ((deviceidx < 0) || (deviceidx >= BACnetData.Devices.Count))
                return false;

            IPEndPoint endpoint = BACnetData.Devices[deviceidx].ServerEP;
            if (endpoint == null)
                return false;

            byte[] sendbyte = new byte[100];
            byte[] recvbyte = new byte[512];

            uint pos = CreateRequest(deviceidx, ref sendbyte);
            sendbyte[pos++] = 0x07;             // Atomic-Write-File-Request
            pos = APDU.SetApplicationTag(ref sendbyte, pos, BACNET_OBJECT_TYPE.OBJECT_FILE, 0x02);      // File
            sendbyte[pos++] = 0x0e;             // [0] access-method
            APDU.AddInt(ref sendbyte, ref pos, start);      // File start position
            sendbyte[pos++] = 0x65;             // [5] file data = 1 octet len
            // The data length is sent as a single byte after 0x65, so it must be below 256.
            sendbyte[pos++] = (byte)length;
            int i = 0;
            for (; i < length; i++)
                sendbyte[pos++] = data[i];
            sendbyte[pos++] = 0x0f;
            sendbyte[3] = (byte)pos;
            int respos = SendRequest(ref sendbyte, ref recvbyte, endpoint, 5, 200);

            if (respos > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sends a ReadProperty, or a ReadPropertyMultiple when multi is set; the 50-byte buffer
        /// limits how many properties a multiple read can request.
        /// </summary>
        public bool SendReadProperty(int deviceidx, BACnetEnums.BACNET_OBJECT_TYPE objtype, uint instance, List<Property> properties, int arrayidx, bool multi)
        {
            if ((deviceidx < 0) || (deviceidx >= BACnetData.Devices.Count))
                return false;

            IPEndPoint endpoint = BACnetData.Devices[deviceidx].ServerEP;
            if (endpoint == null)
                return false;

            if (properties == null)
                return false;
            if (properties.Count == 0)
                return false;

            byte[] sendbyte = new byte[50];
            byte[] recvbyte = new byte[512];

            uint pos = CreateRequest(deviceidx, ref sendbyte);
            pos = APDU.SetReadPropertyRequest(ref sendbyte, pos, objtype, instance, properties, arrayidx, multi);

            sendbyte[3] = (byte)pos;
            int respos = SendRequest(ref sendbyte, ref recvbyte, endpoint, 3, 400);

            // Only a Complex-ACK counts; APDU.ParseProperty fills the values into the properties
            // list in place.
            if (respos > 0)
            {
                if (recvbyte[respos] == 0x30)       // BACnet-ComplexACK-PDU
                {
                    APDU.ParseProperty(ref recvbyte, respos, properties);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Sends a WriteProperty request; any matching ACK counts as success.
        /// </summary>
        public bool SendWriteProperty(int deviceidx, BACnetEnums.BACNET_OBJECT_TYPE objtype, uint instance, BACnetEnums.BACNET_PROPERTY_ID objprop, Property property, int priority, int arrayidx)
        {
            if ((deviceidx < 0) || (deviceidx >= BACnetData.Devices.Count))
                return false;

            IPEndPoint endpoint = BACnetData.Devices[deviceidx].ServerEP;
            if (endpoint == null)
                return false;

            if (property == null)
                return false;

            byte[] sendbyte = new byte[100];
            byte[] recvbyte = new byte[512];

            uint pos = CreateRequest(deviceidx, ref sendbyte);
            pos = APDU.SetWritePropertyRequest(ref sendbyte, pos, objtype, instance, objprop, property, priority, arrayidx);

            sendbyte[3] = (byte)pos;
            // Five tries at 1000 ms each, so a device that does not answer blocks the caller for
            // about five seconds.
            int respos = SendRequest(ref sendbyte, ref recvbyte, endpoint, 5, 1000);

            if (respos > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Releases nothing; the sockets are closed only by NetworkStop.
        /// </summary>
        public void Close()
        {

        }

        public void Dispose()
        {
        }
    }
}
