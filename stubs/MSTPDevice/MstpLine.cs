// Stand-in for BACnet devices on an MS/TP line: the line itself (ASHRAE 135 clause 9.3 framing and
// CRCs, octets in and out on a serial port), written for the stand-in alone.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;
using System.Threading;

namespace MstpStub
{
    public class MsFrame
    {
        public const byte Token = 0, PollForMaster = 1, ReplyToPollForMaster = 2, TestRequest = 3, TestResponse = 4,
            DataExpectingReply = 5, DataNotExpectingReply = 6, ReplyPostponed = 7;
        public const byte Broadcast = 255;

        public byte Type, Destination, Source;
        public byte[] Data = new byte[0];

        public MsFrame(byte type, byte destination, byte source, byte[] data = null)
        {
            Type = type;
            Destination = destination;
            Source = source;
            if (data != null)
                Data = data;
        }
    }

    /// <summary>
    /// One serial line shared by the hosted stations. Frames a hosted station sends go out on the
    /// port and are also queued for the other hosted stations, as they would hear them on a bus.
    /// Sending is paced at the baud rate, so the line carries no more than a real one would.
    /// </summary>
    public class MstpLine
    {
        public const int MaxData = 501;
        const int Tframe_abort = 100;

        readonly SerialPort port;
        readonly int baud;
        readonly Stopwatch clock = Stopwatch.StartNew();
        double lastOctet;                       // ms: when the last octet was on the line
        public readonly Queue<KeyValuePair<object, MsFrame>> Local = new Queue<KeyValuePair<object, MsFrame>>();

        // receiver (clause 9.5.4): hunting for 0x55, then 0xFF, then the header, then data and CRC
        int rxState;
        readonly List<byte> rx = new List<byte>();
        int dataLength;

        public MstpLine(string tty, int baud)
        {
            this.baud = baud;
            port = new SerialPort(tty, baud, Parity.None, 8, StopBits.One) { Handshake = Handshake.None };
            port.Open();
            port.DiscardInBuffer();             // whatever the pty held from before
        }

        public double Now { get { return clock.Elapsed.TotalMilliseconds; } }

        /// <summary>Milliseconds since the last octet on the line (negative while one of ours is still going out).</summary>
        public double Silence { get { return Now - lastOctet; } }

        /// <summary>CRC-8, polynomial x^8 + x^7 + 1, bit by bit, least significant bit first.</summary>
        public static byte Crc8(byte crc, byte octet)
        {
            crc ^= octet;
            for (int i = 0; i < 8; i++)
                crc = (byte)(((crc & 1) != 0) ? (crc >> 1) ^ 0x81 : crc >> 1);
            return crc;
        }

        /// <summary>CRC-16, polynomial x^16 + x^12 + x^5 + 1, bit by bit, least significant bit first.</summary>
        public static ushort Crc16(ushort crc, byte octet)
        {
            crc ^= octet;
            for (int i = 0; i < 8; i++)
                crc = (ushort)(((crc & 1) != 0) ? (crc >> 1) ^ 0x8408 : crc >> 1);
            return crc;
        }

        public static byte[] Encode(MsFrame f)
        {
            var o = new List<byte> { 0x55, 0xFF, f.Type, f.Destination, f.Source, (byte)(f.Data.Length >> 8), (byte)f.Data.Length };
            byte h = 0xFF;
            for (int i = 2; i < 7; i++)
                h = Crc8(h, o[i]);
            o.Add((byte)(h ^ 0xFF));
            if (f.Data.Length > 0)
            {
                ushort d = 0xFFFF;
                foreach (byte b in f.Data)
                {
                    d = Crc16(d, b);
                    o.Add(b);
                }
                d ^= 0xFFFF;
                o.Add((byte)d);                 // least significant octet first
                o.Add((byte)(d >> 8));
            }
            return o.ToArray();
        }

        /// <summary>Waits out the frame still going out and Tturnaround (40 bit times), then sends.</summary>
        public void Send(object sender, MsFrame f)
        {
            byte[] b = Encode(f);
            double wait = lastOctet + 40000.0 / baud - Now;
            if (wait > 0)
                Thread.Sleep((int)Math.Ceiling(wait));
            port.Write(b, 0, b.Length);
            lastOctet = Now + b.Length * 10000.0 / baud;
            Local.Enqueue(new KeyValuePair<object, MsFrame>(sender, f));
        }

        /// <summary>
        /// Reads what has arrived and gives each whole frame to frame, or calls bad for a frame that
        /// failed a CRC or stopped for Tframe_abort. Sleeps a millisecond when nothing came.
        /// </summary>
        public void Receive(Action<MsFrame> frame, Action bad)
        {
            int n = port.BytesToRead;
            if (n == 0)
            {
                if (rxState != 0 && Silence > Tframe_abort)
                {
                    rxState = 0;
                    bad();
                }
                Thread.Sleep(1);
                return;
            }
            byte[] buf = new byte[n];
            n = port.Read(buf, 0, n);
            lastOctet = Now;
            for (int i = 0; i < n; i++)
            {
                byte b = buf[i];
                switch (rxState)
                {
                    case 0:
                        if (b == 0x55)
                            rxState = 1;
                        break;
                    case 1:
                        rxState = (b == 0xFF) ? 2 : (b == 0x55) ? 1 : 0;
                        rx.Clear();
                        break;
                    case 2:
                        rx.Add(b);
                        if (rx.Count < 6)
                            break;
                        byte h = 0xFF;
                        foreach (byte x in rx)
                            h = Crc8(h, x);
                        dataLength = (rx[3] << 8) | rx[4];
                        if (h != 0x55 || dataLength > MaxData)
                        {
                            rxState = 0;
                            bad();
                        }
                        else if (dataLength == 0)
                        {
                            rxState = 0;
                            frame(new MsFrame(rx[0], rx[1], rx[2]));
                        }
                        else
                            rxState = 3;
                        break;
                    case 3:
                        rx.Add(b);
                        if (rx.Count < 6 + dataLength + 2)
                            break;
                        rxState = 0;
                        ushort d = 0xFFFF;
                        for (int k = 6; k < rx.Count; k++)
                            d = Crc16(d, rx[k]);
                        if (d != 0xF0B8)
                            bad();
                        else
                            frame(new MsFrame(rx[0], rx[1], rx[2], rx.GetRange(6, dataLength).ToArray()));
                        break;
                }
            }
        }
    }
}
