// Stand-in for a BACnet device: the BACnetDevice.exe command line.
using System;
using System.Collections.Generic;
using System.Net;

namespace BacStub
{
    /// <summary>Several devices in one process.</summary>
    public class DeviceSet
    {
        public readonly List<Responder> Devices = new List<Responder>();

        public static DeviceSet Load(IEnumerable<string> files)
        {
            var set = new DeviceSet();
            foreach (string f in files)
                set.Devices.Add(new Responder(DeviceData.Load(f)));
            return set;
        }
    }

    public static class Program
    {
        const string Usage = "usage: BACnetDevice.exe [--bind ADDRESS] [--port N] DEVICE.txt   (BACnet/IP, one device)";

        public static int Main(string[] args)
        {
            IPAddress bind = IPAddress.Any;
            int port = UdpTransport.Port;
            var files = new List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--bind" && i + 1 < args.Length)
                    bind = IPAddress.Parse(args[++i]);
                else if (args[i] == "--port" && i + 1 < args.Length)
                    port = int.Parse(args[++i]);
                else if (args[i].StartsWith("--"))
                {
                    Console.Error.WriteLine(Usage);
                    return 2;
                }
                else
                    files.Add(args[i]);
            }
            if (files.Count != 1)
            {
                Console.Error.WriteLine(Usage);
                return 2;
            }
            DeviceSet set;
            try
            {
                set = DeviceSet.Load(files);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }
            Responder dev = set.Devices[0];
            dev.Log = s => { Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff ") + s); Console.Out.Flush(); };
            var udp = new UdpTransport(dev, bind, port);
            dev.Log(dev.Dev.Name + ": device " + dev.Dev.Instance + ", " + dev.Dev.Objects.Count + " objects, listening on UDP " + bind + ":" + port);
            udp.Run();
            return 0;
        }
    }
}
