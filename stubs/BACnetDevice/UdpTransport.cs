// Stand-in for a BACnet device: its BACnet/IP side (Annex J), one device on UDP port 47808.
using System;
using System.Net;
using System.Net.Sockets;

namespace BacStub
{
    /// <summary>
    /// Receives BVLL Original-Unicast/Broadcast-NPDU frames, hands the NPDU to the Responder and
    /// sends its reply, as Original-Unicast-NPDU, to the sender's address and port (an I-Am too).
    /// </summary>
    public class UdpTransport
    {
        public const int Port = 0xBAC0;     // 47808

        readonly Responder responder;
        readonly UdpClient udp;

        public UdpTransport(Responder responder, IPAddress bind, int port)
        {
            this.responder = responder;
            udp = new UdpClient(new IPEndPoint(bind, port));
            udp.EnableBroadcast = true;
        }

        public void Run()
        {
            var from = new IPEndPoint(IPAddress.Any, 0);
            while (true)
            {
                byte[] b;
                try
                {
                    b = udp.Receive(ref from);
                }
                catch (SocketException)
                {
                    continue;
                }
                if (b.Length < 6 || b[0] != 0x81)
                    continue;
                int len = (b[2] << 8) | b[3];
                if (len > b.Length || len < 6)
                    continue;
                int npdu;
                IPEndPoint to = from;
                if (b[1] == 0x0A || b[1] == 0x0B)       // Original-Unicast-NPDU, Original-Broadcast-NPDU
                    npdu = 4;
                else if (b[1] == 0x04 && len >= 10)     // Forwarded-NPDU: answer its original source
                {
                    to = new IPEndPoint(new IPAddress(new[] { b[4], b[5], b[6], b[7] }), (b[8] << 8) | b[9]);
                    npdu = 10;
                }
                else
                    continue;
                byte[] reply;
                try
                {
                    reply = responder.Handle(b, npdu, len - npdu, out bool isIAm);
                }
                catch (Exception e)                     // a malformed frame must not stop the device
                {
                    responder.Log("dropped a frame: " + e.Message);
                    continue;
                }
                if (reply == null)
                    continue;
                byte[] frame = new byte[reply.Length + 4];
                frame[0] = 0x81;
                frame[1] = 0x0A;
                frame[2] = (byte)(frame.Length >> 8);
                frame[3] = (byte)frame.Length;
                Array.Copy(reply, 0, frame, 4, reply.Length);
                udp.Send(frame, frame.Length, to);
            }
        }
    }
}
