// Stand-in for a CMXR controller on loopback: KLink/SDR services on TCP port 2002 and the network scan answer on UDP.
using System;
using System.IO;
using System.Net;

namespace CmxrControllerStandIn
{
    public sealed class ControllerStandIn : IDisposable
    {
        private readonly KLinkServer klink;
        private readonly ScanResponder scan;

        /// <param name="address">A loopback address (tests take one of 127.0.0.0/8 each, as the KLink port is fixed).</param>
        /// <param name="fileRoot">Folder that holds the controller's disks.</param>
        /// <param name="scanPort">UDP port of the scan answer (0: a free one).</param>
        /// <param name="station">Station number the controller reports.</param>
        public ControllerStandIn(IPAddress address, string fileRoot, int scanPort, int station)
        {
            State = new ControllerState(fileRoot);
            Services = new SdrServices(State);
            klink = new KLinkServer(address, Services, station);
            scan = new ScanResponder(address, scanPort, State, State);
            scan.Ip = address.ToString();
            Address = address;
        }

        public IPAddress Address { get; private set; }
        public ControllerState State { get; private set; }
        public SdrServices Services { get; private set; }
        public KLinkServer KLink { get { return klink; } }
        public ScanResponder Scan { get { return scan; } }

        public void Dispose()
        {
            klink.Dispose();
            scan.Dispose();
        }
    }

    public static class Program
    {
        /// <summary>
        /// CmxrControllerStandIn.exe [--address 127.0.0.1] [--root DIR] [--scan-port 7600] [--station 1]
        /// Runs until its input ends (or Ctrl+C).
        /// </summary>
        public static int Main(string[] args)
        {
            string address = "127.0.0.1";
            string root = Path.Combine(Path.GetTempPath(), "CmxrControllerStandIn");
            int scanPort = 7600;
            int station = 1;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--address": address = args[i + 1]; break;
                    case "--root": root = args[i + 1]; break;
                    case "--scan-port": scanPort = int.Parse(args[i + 1]); break;
                    case "--station": station = int.Parse(args[i + 1]); break;
                    default:
                        Console.Error.WriteLine("usage: CmxrControllerStandIn [--address 127.0.0.1] [--root DIR] [--scan-port N] [--station N]");
                        return 2;
                }
            }
            IPAddress ip = IPAddress.Parse(address);
            if (!IPAddress.IsLoopback(ip))
            {
                Console.Error.WriteLine("The stand-in listens on loopback addresses only.");
                return 2;
            }
            using (ControllerStandIn standIn = new ControllerStandIn(ip, root, scanPort, station))
            {
                Console.WriteLine("CMXR controller stand-in: KLink on {0}:{1}, scan answer on UDP {0}:{2}, disks in {3}",
                    address, KLinkServer.Port, standIn.Scan.Port, root);
                Console.WriteLine("NETCONFIG_STANDIN_ENDPOINT={0}:{1}", address, standIn.Scan.Port);
                while (Console.ReadLine() != null)
                {
                }
            }
            return 0;
        }
    }
}
