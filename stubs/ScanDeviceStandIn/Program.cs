// Stand-in for the devices the scan tool talks to: runs the NFS Netscan responder and a device FTP server on 127.0.0.1.
using System;
using System.IO;

namespace ScanDeviceStandIn
{
    public static class Program
    {
        /// <summary>
        /// ScanDeviceStandIn [--netscan-port N] [--ftp-port N] [--fgmc-port N] [--fgmc-devices FILE] [--way-port N] [--way-devices FILE] [--ftp-root DIR] [--user U] [--password P] [--devices FILE]
        /// </summary>
        public static int Main(string[] args)
        {
            int netscanPort = 7508, ftpPort = 2121, fgmcPort = 10002, wayPort = 7509;
            string ftpRoot = Path.Combine(Path.GetTempPath(), "ScanDeviceStandIn-ftp");
            string user = "admin", password = "admin";
            string devicesFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "devices.txt");
            string fgmcFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "fgmc-devices.txt");
            string wayFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "way-devices.txt");
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--netscan-port": netscanPort = int.Parse(args[i + 1]); break;
                    case "--ftp-port": ftpPort = int.Parse(args[i + 1]); break;
                    case "--ftp-root": ftpRoot = args[i + 1]; break;
                    case "--user": user = args[i + 1]; break;
                    case "--password": password = args[i + 1]; break;
                    case "--devices": devicesFile = args[i + 1]; break;
                    case "--fgmc-port": fgmcPort = int.Parse(args[i + 1]); break;
                    case "--fgmc-devices": fgmcFile = args[i + 1]; break;
                    case "--way-port": wayPort = int.Parse(args[i + 1]); break;
                    case "--way-devices": wayFile = args[i + 1]; break;
                    default: Console.Error.WriteLine("unknown option " + args[i]); return 1;
                }
            }
            var devices = Device.Load(devicesFile);
            using (var netscan = new NfsNetscanResponder(devices, netscanPort))
            using (var ftp = new FtpServer(ftpRoot, ftpPort, user, password))
            using (var fgmc = new FgmcResponder(FgmcDevice.Load(fgmcFile), fgmcPort))
            using (var way = new WayResponder(WayDevice.Load(wayFile), wayPort))
            {
                Console.WriteLine("WAY stand-in on 127.0.0.1:{0} (set WAY_STANDIN_ENDPOINT=127.0.0.1:{0} for the native search stand-in)", way.Port);
                Console.WriteLine("Generic multicast protocol (FGMC) stand-in on 127.0.0.1:{0}", fgmc.Port);
                Console.WriteLine("NFS Netscan stand-in on 127.0.0.1:{0} ({1} devices), FTP on 127.0.0.1:{2} (root {3})", netscan.Port, devices.Count, ftp.Port, ftp.Root);
                foreach (var d in devices)
                    Console.WriteLine("  " + d);
                Console.WriteLine("Press Enter to stop.");
                if (Console.ReadLine() == null)
                    System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            }
            return 0;
        }
    }
}
