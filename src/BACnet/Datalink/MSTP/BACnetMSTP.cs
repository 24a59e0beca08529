using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using static BACnet.BACnetEnums;

namespace BACnet.Datalink.MSTP
{
    /// <summary>
    /// BACnet MS/TP (ASHRAE 135 clause 9) on a serial port: this station is an MS/TP master that
    /// takes part in token passing and poll for master in a background thread, and sends the
    /// requests of the calling thread when it holds the token. There is no B/IP header: the NPDU
    /// starts the frame data.
    /// </summary>
    public class BACnetMSTP : IBACnetInterface, IDisposable
    {
        // Frame types (clause 9.3).
        private const byte FrameToken = 0;
        private const byte FramePollForMaster = 1;
        private const byte FrameReplyToPollForMaster = 2;
        private const byte FrameTestRequest = 3;
        private const byte FrameTestResponse = 4;
        private const byte FrameDataExpectingReply = 5;
        private const byte FrameDataNotExpectingReply = 6;
        private const byte FrameReplyPostponed = 7;
        private const byte Broadcast = 255;
        private const int MaxData = 501;

        // Timing and counts (clause 9.5.3), in milliseconds. Tusage_timeout and Treply_timeout
        // sit inside the standard's ranges (20..100 and 255..300) but high, so a station running
        // under a managed runtime still answers in time.
        private const int Tno_token = 500;
        private const int Tslot = 10;
        private const int Tusage_timeout = 50;
        private const int Treply_timeout = 300;
        private const int Tframe_abort = 100;
        private const int Npoll = 50;
        private const int Nretry_token = 1;
        private const int Nmax_info_frames = 1;

        /// <summary>
        /// How long a request waits for its reply once its frame has gone out. A reply the
        /// device postponed comes when the device next holds the token, so this is longer than
        /// Treply_timeout.
        /// </summary>
        private const int ReplyWait = 1000;

        /// <summary>
        /// How long a frame may wait for this station to get the token. A station alone on the
        /// line polls every address before it keeps the token, about 7 s at Max_Master 127; one
        /// joining a running line waits for a poll from the station below it.
        /// </summary>
        private const int TokenWait = 10000;

        private enum MasterState { Idle, UseToken, WaitForReply, DoneWithToken, PassToken, NoToken, PollForMaster }

        /// <summary>
        /// A frame received (Bad: it failed its header or data CRC, or was cut short) or to send
        /// (Sent: it has gone out).
        /// </summary>
        private class Frame
        {
            public byte Type, Destination, Source;
            public byte[] Data;
            public bool Bad;
            public volatile bool Sent;
        }

        /// <summary>
        /// Raised from the background thread, once for each data frame addressed to this station
        /// or broadcast; a handler that touches the UI must marshal to it.
        /// </summary>
        public event MessageReceivedHandler MessageReceived;

        private readonly string PortName;
        private readonly int Baud;
        private readonly byte TS;
        private readonly byte MaxMaster;
        private readonly int Network;

        private SerialPort Port = null;
        private Thread Worker = null;
        private volatile bool Running = false;

        /// <summary>
        /// The frame to send when this station next holds the token; the calling thread has one
        /// request outstanding at a time, so one slot is enough.
        /// </summary>
        private Frame Outgoing = null;
        private readonly Queue<Frame> Received = new Queue<Frame>();

        private readonly Stopwatch Clock = Stopwatch.StartNew();
        private long LastOctet = 0;         // Clock time of the last octet on the line (SilenceTimer)
        private readonly byte[] RxBuffer = new byte[1024];
        private int RxLength = 0;
        private StreamWriter CaptureFile = null;

        private int InvokeCounter = 0;

        public BACnetMSTP(string port, int baud, byte mac, byte maxMaster, int network)
        {
            PortName = port;
            Baud = baud;
            TS = mac;
            MaxMaster = maxMaster;
            Network = network;
        }

        /// <summary>
        /// Opens the serial port, 8 data bits, no parity, one stop bit; idx is not used. False when
        /// the port cannot be opened, or the MAC or Max_Master is no master address (0..127).
        /// </summary>
        public bool NetworkSetup(int idx)
        {
            if (Port != null)
                return true;
            if ((TS > 127) || (MaxMaster > 127))
                return false;
            try
            {
                Port = new SerialPort(PortName, Baud, Parity.None, 8, StopBits.One);
                Port.Handshake = Handshake.None;
                Port.WriteTimeout = 500;
                Port.Open();
                Port.DiscardInBuffer();         // nothing heard before this station was on the line
                return true;
            }
            catch (Exception)
            {
                Port = null;
                return false;
            }
        }

        /// <summary>
        /// Starts the master node in a background thread; requires a successful NetworkSetup.
        /// </summary>
        public void NetworkStart()
        {
            if ((Port == null) || Running)
                return;
            Running = true;
            Worker = new Thread(MasterNode);
            Worker.IsBackground = true;
            Worker.Start();
            BACnetData.NetworkStarted = true;
        }

        /// <summary>
        /// Stops the master node and closes the port; safe to call more than once.
        /// </summary>
        public void NetworkStop()
        {
            Running = false;
            if (Worker != null)
            {
                Worker.Join(1000);
                Worker = null;
            }
            if (Port != null)
            {
                Port.Close();
                Port = null;
            }
            if (CaptureFile != null)
            {
                CaptureFile.Close();
                CaptureFile = null;
            }
            BACnetData.NetworkStarted = false;
        }

        public void Dispose()
        {
            if (Running || (Port != null))
                NetworkStop();
        }

        // ---------------------------------------------------------------- frames (clause 9.3)

        /// <summary>
        /// Header CRC (clause 9.3, Annex G.1): CRC-8, polynomial X^8 + X^7 + 1, LSB first.
        /// </summary>
        private static byte HeaderCRC(byte data, byte crc)
        {
            int c = crc ^ data;
            c = c ^ (c << 1) ^ (c << 2) ^ (c << 3) ^ (c << 4) ^ (c << 5) ^ (c << 6) ^ (c << 7);
            return (byte)((c & 0xFE) ^ ((c >> 8) & 1));
        }

        /// <summary>
        /// Data CRC (clause 9.3, Annex G.2): CRC-16, polynomial X^16 + X^12 + X^5 + 1, LSB first.
        /// </summary>
        private static ushort DataCRC(byte data, ushort crc)
        {
            int low = (crc & 0xFF) ^ data;
            return (ushort)((crc >> 8) ^ (low << 8) ^ (low << 3) ^ (low << 12) ^ (low >> 4) ^
                (low & 0x0F) ^ ((low & 0x0F) << 7));
        }

        /// <summary>
        /// Sends preamble, header, header CRC and, when there is data, the data and its CRC
        /// (least significant octet first). The silence timer restarts when the last octet has
        /// left at the line's baud rate.
        /// </summary>
        private void SendFrame(byte type, byte destination, byte[] data, int length)
        {
            byte[] frame = new byte[8 + length + ((length > 0) ? 2 : 0)];
            frame[0] = 0x55;
            frame[1] = 0xFF;
            frame[2] = type;
            frame[3] = destination;
            frame[4] = TS;
            frame[5] = (byte)(length >> 8);
            frame[6] = (byte)length;
            byte hcrc = 0xFF;
            for (int i = 2; i < 7; i++)
                hcrc = HeaderCRC(frame[i], hcrc);
            frame[7] = (byte)~hcrc;
            if (length > 0)
            {
                ushort dcrc = 0xFFFF;
                Array.Copy(data, 0, frame, 8, length);
                for (int i = 8; i < 8 + length; i++)
                    dcrc = DataCRC(frame[i], dcrc);
                dcrc = (ushort)~dcrc;
                frame[8 + length] = (byte)dcrc;
                frame[9 + length] = (byte)(dcrc >> 8);
            }
            // Tturnaround: 40 bit times after the last octet received before driving the line.
            long wait = LastOctet + (40000 / Baud) + 1 - Clock.ElapsedMilliseconds;
            if (wait > 0)
                Thread.Sleep((int)wait);
            try
            {
                Port.Write(frame, 0, frame.Length);
            }
            catch (TimeoutException)
            {
                return;                         // the line takes nothing: the frame is lost
            }
            LastOctet = Clock.ElapsedMilliseconds + (frame.Length * 10000L / Baud);
            Capture(frame, frame.Length);
        }

        private void SendFrame(byte type, byte destination)
        {
            SendFrame(type, destination, null, 0);
        }

        /// <summary>
        /// Waits for the next frame on the line. Returns null once the line has been silent for
        /// silence ms (counted from the last octet) with no frame begun; a frame begun and then
        /// silent for Tframe_abort, or one failing a CRC, comes back with Bad set.
        /// </summary>
        private Frame ReceiveFrame(int silence)
        {
            while (Running)
            {
                Frame f = ParseFrame();
                if (f != null)
                    return f;
                long quiet = Clock.ElapsedMilliseconds - LastOctet;
                int limit = (RxLength > 0) ? Tframe_abort : silence;
                if (quiet >= limit)
                {
                    if (RxLength == 0)
                        return null;
                    RxLength = 0;
                    return new Frame { Bad = true };
                }
                // Short reads keep NetworkStop prompt.
                Port.ReadTimeout = (int)Math.Max(1, Math.Min(limit - quiet, 50));
                try
                {
                    RxLength += Port.Read(RxBuffer, RxLength, RxBuffer.Length - RxLength);
                    LastOctet = Clock.ElapsedMilliseconds;
                }
                catch (TimeoutException)
                {
                }
            }
            return null;
        }

        /// <summary>
        /// Takes the first whole frame out of the receive buffer, skipping octets before a
        /// preamble; null when no whole frame is there yet.
        /// </summary>
        private Frame ParseFrame()
        {
            while (RxLength >= 2)
            {
                if ((RxBuffer[0] != 0x55) || (RxBuffer[1] != 0xFF))
                {
                    Shift(1);
                    continue;
                }
                if (RxLength < 8)
                    return null;
                byte hcrc = 0xFF;
                for (int i = 2; i < 8; i++)
                    hcrc = HeaderCRC(RxBuffer[i], hcrc);
                int length = (RxBuffer[5] << 8) | RxBuffer[6];
                if ((hcrc != 0x55) || (length > MaxData))
                {
                    Shift(1);
                    return new Frame { Bad = true };
                }
                int total = 8 + ((length > 0) ? length + 2 : 0);
                if (RxLength < total)
                    return null;
                ushort dcrc = 0xFFFF;
                for (int i = 8; i < total; i++)
                    dcrc = DataCRC(RxBuffer[i], dcrc);
                Frame f = new Frame();
                f.Type = RxBuffer[2];
                f.Destination = RxBuffer[3];
                f.Source = RxBuffer[4];
                f.Data = new byte[length];
                Array.Copy(RxBuffer, 8, f.Data, 0, length);
                f.Bad = (length > 0) && (dcrc != 0xF0B8);
                if (!f.Bad)
                    Capture(RxBuffer, total);
                Shift(total);
                return f;
            }
            if ((RxLength == 1) && (RxBuffer[0] != 0x55))
                RxLength = 0;
            return null;
        }

        private void Shift(int count)
        {
            RxLength -= count;
            Buffer.BlockCopy(RxBuffer, count, RxBuffer, 0, RxLength);
        }

        /// <summary>
        /// While BACnetData.MSTP_Capture is set, appends the frame as a hex line to MSTP.Log
        /// beside the program.
        /// </summary>
        private void Capture(byte[] frame, int length)
        {
            if (!BACnetData.MSTP_Capture)
            {
                if (CaptureFile != null)
                {
                    CaptureFile.Close();
                    CaptureFile = null;
                }
                return;
            }
            try
            {
                if (CaptureFile == null)
                {
                    CaptureFile = new StreamWriter(Application.StartupPath + "\\MSTP.Log", true);
                    CaptureFile.AutoFlush = true;
                }
                CaptureFile.Write(BitConverter.ToString(frame, 0, length).Replace("-", " ") + "\r\n");
            }
            catch (Exception excep) when ((excep is IOException) || (excep is UnauthorizedAccessException))
            {
                // no capture file: the line goes on without one
            }
        }

        // ------------------------------------------------- master node (clause 9.5.6)

        private byte Next(byte station)
        {
            return (byte)((station + 1) % (MaxMaster + 1));
        }

        /// <summary>
        /// Hands a data frame for this station, or a broadcast one, to MessageReceived and to the
        /// calling thread's wait loops.
        /// </summary>
        private void Deliver(Frame f)
        {
            lock (Received)
            {
                if (Received.Count >= 64)
                    Received.Dequeue();
                Received.Enqueue(f);
            }
            MessageReceived?.Invoke(this, f.Data, 0, f.Data.Length, f.Source);
        }

        /// <summary>
        /// The master node state machine. EventCount and SawTokenUser are kept as "a frame began
        /// within Tusage_timeout".
        /// </summary>
        private void MasterNode()
        {
            byte NS = TS;               // next station
            byte PS = TS;               // poll station
            int TokenCount = Npoll;
            int RetryCount = 0;
            int FrameCount = 0;
            bool SoleMaster = false;
            MasterState state = MasterState.Idle;
            Frame f = null;             // a frame that the Idle state still has to handle

            try
            {
                while (Running)
                {
                    switch (state)
                    {
                        case MasterState.Idle:
                            if (f == null)
                                f = ReceiveFrame(Tno_token);
                            if (f == null)
                            {
                                state = MasterState.NoToken;            // LostToken
                                break;
                            }
                            if (!f.Bad && ((f.Destination == TS) || (f.Destination == Broadcast)))
                            {
                                bool forUs = f.Destination == TS;
                                switch (f.Type)
                                {
                                    case FrameToken:
                                        if (forUs)
                                        {
                                            FrameCount = 0;
                                            SoleMaster = false;
                                            state = MasterState.UseToken;
                                        }
                                        break;
                                    case FramePollForMaster:
                                        if (forUs)
                                            SendFrame(FrameReplyToPollForMaster, f.Source);
                                        break;
                                    case FrameTestRequest:
                                        if (forUs)
                                            SendFrame(FrameTestResponse, f.Source, f.Data, f.Data.Length);
                                        break;
                                    case FrameDataNotExpectingReply:
                                        Deliver(f);
                                        break;
                                    case FrameDataExpectingReply:
                                        Deliver(f);
                                        // This station serves no requests, so no reply comes
                                        // within Treply_delay: the answer is Reply Postponed.
                                        if (forUs)
                                            SendFrame(FrameReplyPostponed, f.Source);
                                        break;
                                }
                            }
                            f = null;
                            break;

                        case MasterState.UseToken:
                            Frame send = Interlocked.Exchange(ref Outgoing, null);
                            if (send == null)
                            {
                                FrameCount = Nmax_info_frames;          // NothingToSend
                                state = MasterState.DoneWithToken;
                                break;
                            }
                            SendFrame(send.Type, send.Destination, send.Data, send.Data.Length);
                            send.Sent = true;
                            FrameCount++;
                            state = (send.Type == FrameDataExpectingReply) ? MasterState.WaitForReply : MasterState.DoneWithToken;
                            break;

                        case MasterState.WaitForReply:
                            f = ReceiveFrame(Treply_timeout);
                            if ((f == null) || f.Bad)
                            {
                                FrameCount = Nmax_info_frames;          // ReplyTimeout, InvalidFrame
                                state = MasterState.DoneWithToken;
                            }
                            else if ((f.Destination == TS) && ((f.Type == FrameDataNotExpectingReply) || (f.Type == FrameTestResponse)))
                            {
                                Deliver(f);                             // ReceivedReply
                                state = MasterState.DoneWithToken;
                            }
                            else if ((f.Destination == TS) && (f.Type == FrameReplyPostponed))
                                state = MasterState.DoneWithToken;
                            else
                                state = MasterState.Idle;               // ReceivedUnexpectedFrame
                            f = null;
                            break;

                        case MasterState.DoneWithToken:
                            if (FrameCount < Nmax_info_frames)
                                state = MasterState.UseToken;           // SendAnotherFrame
                            else if (!SoleMaster && (NS == TS))
                            {
                                PS = Next(TS);                          // NextStationUnknown
                                SendFrame(FramePollForMaster, PS);
                                RetryCount = 0;
                                state = MasterState.PollForMaster;
                            }
                            else if (TokenCount < Npoll - 1)
                            {
                                TokenCount++;
                                if (SoleMaster && (NS != Next(TS)))
                                {
                                    FrameCount = 0;                     // SoleMaster
                                    state = MasterState.UseToken;
                                }
                                else
                                {
                                    SendFrame(FrameToken, NS);          // SendToken
                                    RetryCount = 0;
                                    state = MasterState.PassToken;
                                }
                            }
                            else if (Next(PS) != NS)
                            {
                                PS = Next(PS);                          // SendMaintenancePFM
                                SendFrame(FramePollForMaster, PS);
                                RetryCount = 0;
                                state = MasterState.PollForMaster;
                            }
                            else if (!SoleMaster)
                            {
                                PS = TS;                                // ResetMaintenancePFM
                                SendFrame(FrameToken, NS);
                                RetryCount = 0;
                                TokenCount = 1;
                                state = MasterState.PassToken;
                            }
                            else
                            {
                                PS = Next(NS);                          // SoleMasterRestartMaintenancePFM
                                SendFrame(FramePollForMaster, PS);
                                NS = TS;
                                RetryCount = 0;
                                TokenCount = 1;
                                state = MasterState.PollForMaster;
                            }
                            break;

                        case MasterState.PassToken:
                            f = ReceiveFrame(Tusage_timeout);
                            if (f != null)
                            {
                                if (f.Bad)
                                    f = null;
                                state = MasterState.Idle;               // SawTokenUser
                            }
                            else if (RetryCount < Nretry_token)
                            {
                                RetryCount++;                           // RetrySendToken
                                SendFrame(FrameToken, NS);
                            }
                            else
                            {
                                PS = Next(NS);                          // FindNewSuccessor
                                SendFrame(FramePollForMaster, PS);
                                NS = TS;
                                RetryCount = 0;
                                TokenCount = 0;
                                state = MasterState.PollForMaster;
                            }
                            break;

                        case MasterState.NoToken:
                            f = ReceiveFrame(Tno_token + Tslot * TS);
                            if (f != null)
                            {
                                if (f.Bad)
                                    f = null;
                                state = MasterState.Idle;               // SawFrame
                            }
                            else
                            {
                                PS = Next(TS);                          // GenerateToken
                                SendFrame(FramePollForMaster, PS);
                                NS = TS;
                                TokenCount = 0;
                                RetryCount = 0;
                                state = MasterState.PollForMaster;
                            }
                            break;

                        case MasterState.PollForMaster:
                            f = ReceiveFrame(Tusage_timeout);
                            if ((f != null) && !f.Bad)
                            {
                                if ((f.Destination == TS) && (f.Type == FrameReplyToPollForMaster))
                                {
                                    SoleMaster = false;                 // ReceivedReplyToPFM
                                    NS = f.Source;
                                    SendFrame(FrameToken, NS);
                                    PS = TS;
                                    TokenCount = 0;
                                    RetryCount = 0;
                                    state = MasterState.PassToken;
                                }
                                else
                                    state = MasterState.Idle;           // ReceivedUnexpectedFrame
                            }
                            else if (SoleMaster)
                            {
                                FrameCount = 0;                         // SoleMaster
                                state = MasterState.UseToken;
                            }
                            else if (NS != TS)
                            {
                                SendFrame(FrameToken, NS);              // DoneWithPFM
                                RetryCount = 0;
                                state = MasterState.PassToken;
                            }
                            else if (Next(PS) != TS)
                            {
                                PS = Next(PS);                          // SendNextPFM
                                SendFrame(FramePollForMaster, PS);
                                RetryCount = 0;
                            }
                            else
                            {
                                SoleMaster = true;                      // DeclareSoleMaster
                                FrameCount = 0;
                                state = MasterState.UseToken;
                            }
                            f = null;
                            break;
                    }
                }
            }
            catch (Exception excep) when ((excep is IOException) || (excep is InvalidOperationException) ||
                (excep is UnauthorizedAccessException))
            {
                // the port was closed or went away: the node stops
            }
            Running = false;
        }

        // ------------------------------------------------------- requests (calling thread)

        /// <summary>
        /// Keeps the UI alive (Application.DoEvents) and gives the next data frame received for
        /// this station, or null after a millisecond without one.
        /// </summary>
        private Frame NextReceived()
        {
            Application.DoEvents();
            lock (Received)
            {
                if (Received.Count > 0)
                    return Received.Dequeue();
            }
            Thread.Sleep(1);
            return null;
        }

        /// <summary>
        /// Sends a data frame when this station next holds the token (within TokenWait, else sent
        /// stays false), then hands each data frame received for this station during the next
        /// interval ms to take, until take returns true.
        /// </summary>
        private bool Transfer(byte type, byte destination, byte[] data, int length, int interval, Func<Frame, bool> take, out bool sent)
        {
            sent = false;
            if (!Running)
                return false;
            Frame request = new Frame { Type = type, Destination = destination, Data = new byte[length] };
            Array.Copy(data, request.Data, length);
            lock (Received)
                Received.Clear();
            Interlocked.Exchange(ref Outgoing, request);

            Stopwatch timer = Stopwatch.StartNew();
            while (Running)
            {
                Application.DoEvents();
                if (!sent)
                {
                    if (request.Sent)
                    {
                        sent = true;
                        timer.Restart();
                    }
                    else if (timer.ElapsedMilliseconds > TokenWait)
                        break;
                }
                else if (timer.ElapsedMilliseconds > interval)
                    return false;
                Frame f = NextReceived();
                if ((f != null) && take(f))
                    return true;
            }
            Interlocked.CompareExchange(ref Outgoing, null, request);
            return false;
        }

        /// <summary>
        /// Listens one second for an I-Am whose source network and object ID both match, as
        /// BACnetUDP does; an I-Am from this MS/TP line carries no source network and counts as
        /// from the network number this interface was given.
        /// </summary>
        public bool GetIAm(int network, uint objectid)
        {
            if (!Running)
                return false;
            lock (Received)
                Received.Clear();
            Stopwatch timer = Stopwatch.StartNew();
            while (timer.ElapsedMilliseconds < 1000)
            {
                Frame f = NextReceived();
                if (f == null)
                    continue;
                int pos = NPDU.Parse(f.Data, 0);
                if (APDU.ParseIAm(f.Data, pos) > 0)
                {
                    int snet = (NPDU.SNET != 0) ? NPDU.SNET : Network;
                    if ((network == snet) && (objectid == APDU.ObjectID))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Broadcasts a Who-Is on the line (with the range when one is given) and gathers the
        /// I-Ams that arrive within milliseconds of it going out. Devices are appended and the
        /// list is not cleared here; a station answering twice is listed once.
        /// </summary>
        public void GetDevices(int milliseconds, uint devid1, uint devid2)
        {
            bool limitrange = (devid1 > 0) && (devid2 >= devid1);
            byte[] sendbyte = new byte[20];
            uint pos = NPDU.Create(sendbyte, 0, BACNET_NPDU_CONTROL.PriorityNormalMessage, new Device());
            sendbyte[pos++] = 0x10;             // BACnet-Unconfirmed-Request
            sendbyte[pos++] = 0x08;             // Who-Is
            if (limitrange)
            {
                pos = APDU.SetUnsigned(sendbyte, pos, 0, true, devid1);    // [0] low limit
                pos = APDU.SetUnsigned(sendbyte, pos, 1, true, devid2);    // [1] high limit
            }
            List<Device> found = new List<Device>();
            Transfer(FrameDataNotExpectingReply, Broadcast, sendbyte, (int)pos, milliseconds, f =>
            {
                int apdu = NPDU.Parse(f.Data, 0);
                if (APDU.ParseIAm(f.Data, apdu) > 0)
                {
                    uint instance = APDU.ObjectID;
                    if ((!limitrange || ((instance >= devid1) && (instance <= devid2))) &&
                        !found.Exists(d => (d.Instance == instance) && (d.MACAddress == f.Source)))
                    {
                        Device dev = new Device();
                        dev.Name = "Device";
                        dev.Instance = instance;
                        dev.MACAddress = f.Source;
                        dev.AddressLength = 1;
                        dev.Network = Network;
                        dev.SendDestination = false;
                        dev.SendSource = false;
                        found.Add(dev);
                        BACnetData.Devices.Add(dev);
                    }
                }
                return false;                   // gather for the whole time
            }, out bool sent);
        }

        /// <summary>
        /// Writes the NPDU and confirmed-request header and returns the offset of the service
        /// choice. Replies are matched against InvokeCounter - 1.
        /// </summary>
        private uint CreateRequest(int deviceidx, ref byte[] sendbytes)
        {
            BACnetEnums.BACNET_NPDU_CONTROL ctrl = BACnetEnums.BACNET_NPDU_CONTROL.ExpectingReply;
            uint pos = NPDU.Create(sendbytes, 0, ctrl, BACnetData.Devices[deviceidx]);
            // APDU
            sendbytes[pos++] = 0x00;			// BACnet-Confirmed_Service_Request
            sendbytes[pos++] = 0x03;			// max response: 480, the most an MS/TP frame carries
            sendbytes[pos++] = (byte)this.InvokeCounter;
            InvokeCounter = (InvokeCounter + 1) & 0xFF;
            return pos;
        }

        /// <summary>
        /// Sends the request to the device's station as BACnet Data Expecting Reply and returns
        /// the APDU offset of a Simple or Complex ACK with the last invoke ID, or 0 after all
        /// retries (each counted into BACnetData.PacketRetryCount) or on an Error, Reject or Abort.
        /// </summary>
        private int SendRequest(int deviceidx, byte[] sendbytes, uint length, ref byte[] recvbytes, int retry)
        {
            byte station = (byte)BACnetData.Devices[deviceidx].MACAddress;
            byte expect = (InvokeCounter == 0) ? (byte)0xFF : (byte)(InvokeCounter - 1);
            int pos = -1;
            byte[] reply = null;
            for (int retries = 0; retries < retry; retries++)
            {
                bool ok = Transfer(FrameDataExpectingReply, station, sendbytes, (int)length, ReplyWait, f =>
                {
                    if (f.Source != station)
                        return false;
                    pos = NPDU.Parse(f.Data, 0);
                    if ((pos < 0) || (pos + 1 >= f.Data.Length))
                        return false;
                    if (f.Data[pos + 1] != expect)
                        return false;
                    // BACnet-Simple-ACK-PDU or BACnet-ComplexACK-PDU
                    if ((f.Data[pos] == 0x20) || (f.Data[pos] == 0x30))
                        reply = f.Data;
                    // Error, Reject and Abort end the request too: a retry would get the same
                    return (reply != null) || (f.Data[pos] == 0x50) || (f.Data[pos] == 0x60) || ((f.Data[pos] & 0xF0) == 0x70);
                }, out bool sent);
                if (ok)
                {
                    if (reply == null)
                        return 0;
                    recvbytes = reply;
                    return pos;
                }
                BACnetData.PacketRetryCount++;
                if (!sent)
                    break;                      // no token: a retry would not get one either
            }
            return 0;
        }

        private bool ValidDevice(int deviceidx)
        {
            return Running && (BACnetData.Devices != null) && (deviceidx >= 0) && (deviceidx < BACnetData.Devices.Count);
        }

        /// <summary>
        /// A read succeeds only when the device echoes the same nonzero start position and exactly
        /// length data bytes, which must fit in data.
        /// </summary>
        public bool SendReadFile(int deviceidx, int start, int length, ref byte[] data)
        {
            if (!ValidDevice(deviceidx))
                return false;

            byte[] sendbyte = new byte[100];
            byte[] recvbyte = null;

            uint pos = CreateRequest(deviceidx, ref sendbyte);
            sendbyte[pos++] = 0x06;             // Atomic-Read-File-Request
            pos = APDU.SetApplicationTag(ref sendbyte, pos, BACNET_OBJECT_TYPE.OBJECT_FILE, 0x02);      //  File
            sendbyte[pos++] = 0x0e;             // [0] access-method
            APDU.AddInt(ref sendbyte, ref pos, start);                  // File start position
            APDU.AddUInt(ref sendbyte, ref pos, (uint)length);          // Requested octet count
            sendbyte[pos++] = 0x0f;
            int respos = SendRequest(deviceidx, sendbyte, pos, ref recvbyte, 3);

            if ((respos > 0) && (recvbyte[respos] == 0x30))            // BACnet-ComplexACK-PDU
            {
                respos += 5;                    // get past APDU header - includes InvokeID
                int octets = 0;
                if (respos >= recvbyte.Length)
                    return false;
                byte tag = recvbyte[respos++];
                // The start position is big-endian, in one (0x31), two (0x32) or three (0x33)
                // bytes.
                if ((tag >= 0x31) && (tag <= 0x33))
                {
                    int n = tag & 0x07;
                    if (respos + n > recvbyte.Length)
                        return false;
                    for (int i = 0; i < n; i++)
                        octets = (octets << 8) | recvbyte[respos++];
                }
                if ((octets > 0) && (start == octets))
                {
                    if (respos + 2 > recvbyte.Length)
                        return false;
                    if ((recvbyte[respos++] == 0x65) && (recvbyte[respos++] == length))   // file data tag, 1 octet length
                    {
                        if ((data == null) || (length > data.Length) || (respos + length > recvbyte.Length))
                            return false;
                        Array.Copy(recvbyte, respos, data, 0, length);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Any matching ACK counts as success. The length is sent in one byte, and data plus
        /// overhead must fit the 100-byte buffer.
        /// </summary>
        public bool SendWriteFile(int deviceidx, int start, int length, byte[] data)
        {
            if (!ValidDevice(deviceidx))
                return false;

            byte[] sendbyte = new byte[100];
            byte[] recvbyte = null;

            uint pos = CreateRequest(deviceidx, ref sendbyte);
            sendbyte[pos++] = 0x07;             // Atomic-Write-File-Request
            pos = APDU.SetApplicationTag(ref sendbyte, pos, BACNET_OBJECT_TYPE.OBJECT_FILE, 0x02);      // File
            sendbyte[pos++] = 0x0e;             // [0] access-method
            APDU.AddInt(ref sendbyte, ref pos, start);      // File start position
            sendbyte[pos++] = 0x65;             // [5] file data = 1 octet len
            sendbyte[pos++] = (byte)length;
            for (int i = 0; i < length; i++)
                sendbyte[pos++] = data[i];
            sendbyte[pos++] = 0x0f;
            return SendRequest(deviceidx, sendbyte, pos, ref recvbyte, 5) > 0;
        }

        /// <summary>
        /// Sends a ReadProperty, or a ReadPropertyMultiple when multi is set.
        /// </summary>
        public bool SendReadProperty(int deviceidx, BACnetEnums.BACNET_OBJECT_TYPE objtype, uint instance, List<Property> properties, int arrayidx, bool multi)
        {
            if (!ValidDevice(deviceidx))
                return false;
            if ((properties == null) || (properties.Count == 0))
                return false;

            byte[] sendbyte = new byte[MaxData];
            byte[] recvbyte = null;

            uint pos = CreateRequest(deviceidx, ref sendbyte);
            pos = APDU.SetReadPropertyRequest(ref sendbyte, pos, objtype, instance, properties, arrayidx, multi);

            int respos = SendRequest(deviceidx, sendbyte, pos, ref recvbyte, 3);
            if ((respos > 0) && (recvbyte[respos] == 0x30))                 // BACnet-ComplexACK-PDU
            {
                APDU.ParseProperty(ref recvbyte, respos, properties);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sends a WriteProperty request; any matching ACK counts as success.
        /// </summary>
        public bool SendWriteProperty(int deviceidx, BACnetEnums.BACNET_OBJECT_TYPE objtype, uint instance, BACnetEnums.BACNET_PROPERTY_ID objprop, Property property, int priority, int arrayidx)
        {
            if (!ValidDevice(deviceidx))
                return false;
            if (property == null)
                return false;

            byte[] sendbyte = new byte[MaxData];
            byte[] recvbyte = null;

            uint pos = CreateRequest(deviceidx, ref sendbyte);
            pos = APDU.SetWritePropertyRequest(ref sendbyte, pos, objtype, instance, objprop, property, priority, arrayidx);

            return SendRequest(deviceidx, sendbyte, pos, ref recvbyte, 5) > 0;
        }
    }
}
