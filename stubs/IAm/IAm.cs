// Stand-in for the outside discovery program IAm.exe: Who-Is on one adapter's broadcast, I-Am replies to IAm.txt.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace IAmStub
{
    /// <summary>
    /// IAm.exe LOCAL-IPV4 [AUTO]: finds the adapter holding LOCAL-IPV4, sends a Who-Is (no range)
    /// to its directed broadcast on UDP 47808, gathers I-Am replies for 1.5 s and writes IAm.txt
    /// in the working directory, one line per device: "a.b.c.d:port network mac instance".
    /// </summary>
    public static class Program
    {
        const int BacnetPort = 0xBAC0;
        const int WaitMs = 1500;

        public static int Main(string[] args)
        {
            var lines = new List<string>();
            int rc = 0;
            try
            {
                if (args.Length < 1)
                    throw new ArgumentException("usage: IAm.exe LOCAL-IPV4 [AUTO]");
                IPAddress local = IPAddress.Parse(args[0]);
                IPAddress broadcast = Broadcast(local);
                if (broadcast == null)
                    throw new ArgumentException("no adapter has the address " + local);
                Discover(local, broadcast, lines);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("IAm: " + e.Message);
                rc = 1;
            }
            lines.Sort((x, y) => Instance(x).CompareTo(Instance(y)));
            File.WriteAllLines("IAm.txt", lines.ToArray());      // replaced, empty when none answered
            return rc;
        }

        static uint Instance(string line) { return uint.Parse(line.Substring(line.LastIndexOf(' ') + 1)); }

        /// <summary>The directed broadcast of the adapter that holds this IPv4 address.</summary>
        static IPAddress Broadcast(IPAddress local)
        {
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
                foreach (UnicastIPAddressInformation u in ni.GetIPProperties().UnicastAddresses)
                {
                    if (u.Address.AddressFamily != AddressFamily.InterNetwork || !u.Address.Equals(local) || u.IPv4Mask == null)
                        continue;
                    byte[] a = local.GetAddressBytes(), m = u.IPv4Mask.GetAddressBytes(), b = new byte[4];
                    for (int i = 0; i < 4; i++)
                        b[i] = (byte)(a[i] | ~m[i]);
                    return new IPAddress(b);
                }
            return null;
        }

        static void Discover(IPAddress local, IPAddress broadcast, List<string> lines)
        {
            using (var udp = new UdpClient(new IPEndPoint(local, 0)))
            {
                udp.EnableBroadcast = true;
                // BVLL Original-Broadcast-NPDU, NPDU version 1 without addresses, Who-Is (no range).
                byte[] whoIs = { 0x81, 0x0B, 0x00, 0x08, 0x01, 0x00, 0x10, 0x08 };
                udp.Send(whoIs, whoIs.Length, new IPEndPoint(broadcast, BacnetPort));

                var seen = new HashSet<string>();
                var clock = Stopwatch.StartNew();
                while (clock.ElapsedMilliseconds < WaitMs)
                {
                    if (!udp.Client.Poll((int)Math.Max(1, WaitMs - clock.ElapsedMilliseconds) * 1000, SelectMode.SelectRead))
                        break;
                    var from = new IPEndPoint(IPAddress.Any, 0);
                    byte[] b;
                    try
                    {
                        b = udp.Receive(ref from);
                    }
                    catch (SocketException)
                    {
                        continue;
                    }
                    string line = ParseIAm(b, from);
                    if (line != null && seen.Add(line))
                        lines.Add(line);
                }
            }
        }

        /// <summary>The IAm.txt line of an I-Am frame, or null for anything else.</summary>
        static string ParseIAm(byte[] b, IPEndPoint from)
        {
            try
            {
                if (b.Length < 4 || b[0] != 0x81)
                    return null;
                int p;
                if (b[1] == 0x0A || b[1] == 0x0B)
                    p = 4;
                else if (b[1] == 0x04)                  // Forwarded-NPDU: original source follows
                {
                    from = new IPEndPoint(new IPAddress(new[] { b[4], b[5], b[6], b[7] }), (b[8] << 8) | b[9]);
                    p = 10;
                }
                else
                    return null;
                if (b[p] != 0x01)
                    return null;
                byte ctrl = b[p + 1];
                p += 2;
                if ((ctrl & 0x80) != 0)
                    return null;
                if ((ctrl & 0x20) != 0)
                    p += 3 + b[p + 2];
                int net = 0;
                ulong mac = 0;
                if ((ctrl & 0x08) != 0)                 // behind a router: SNET and SADR
                {
                    net = (b[p] << 8) | b[p + 1];
                    int len = b[p + 2];
                    for (int i = 0; i < len; i++)
                        mac = (mac << 8) | b[p + 3 + i];
                    p += 3 + len;
                }
                if ((ctrl & 0x20) != 0)
                    p++;
                // Unconfirmed request, I-Am, application-tagged object identifier of a device.
                if (b[p] != 0x10 || b[p + 1] != 0x00 || b[p + 2] != 0xC4)
                    return null;
                uint id = (uint)((b[p + 3] << 24) | (b[p + 4] << 16) | (b[p + 5] << 8) | b[p + 6]);
                if ((id >> 22) != 8)
                    return null;
                return from.Address + ":" + from.Port + " " + net + " " + mac + " " + (id & 0x3FFFFF);
            }
            catch (IndexOutOfRangeException)
            {
                return null;
            }
        }
    }
}
