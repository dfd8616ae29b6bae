// Stand-in for the devices the scan tool talks to: runs the NFS Netscan responder and a device FTP server on 127.0.0.1.
using System;
using System.IO;

namespace ScanDeviceStandIn
{
    public static class Program
    {
        /// <summary>
        /// ScanDeviceStandIn [--netscan-port N] [--ftp-port N] [--fgmc-port N] [--fgmc-devices FILE] [--way-port N] [--way-devices FILE] [--sbox-devices FILE] [--talteto-port N] [--ftp-root DIR] [--telnet-port N] [--user U] [--password P] [--devices FILE]
        ///   [--shell-port N] (boot loader shell of the first FGMC device, which its firmware download command starts, on 127.0.0.2:N, host 127.0.0.1:N; set EShell.Address=127.0.0.2, EShell.Port=N)
        ///   [--runtime-port N [--runtime-device NAME] [--iolink-device PORT:SERIAL]...] (CODESYS runtime PLC shell of the FGMC device NAME,
        ///   by default the last one, on 127.0.0.1:N; with IO-Link devices on the ports of its 4-port IO-Link master)
        /// </summary>
        public static int Main(string[] args)
        {
            int netscanPort = 7508, ftpPort = 2121, fgmcPort = 10002, wayPort = 7509, shellPort = 0, telnetPort = 2323, taltetoPort = 18400, runtimePort = 0;
            string runtimeDevice = null;
            var ioLink = new IoLinkMaster(4);
            bool hasIoLink = false;
            string ftpRoot = Path.Combine(Path.GetTempPath(), "ScanDeviceStandIn-ftp");
            string user = "admin", password = "admin";
            string devicesFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "devices.txt");
            string fgmcFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "fgmc-devices.txt");
            string wayFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "way-devices.txt");
            string sboxFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sbox-devices.txt");
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--netscan-port": netscanPort = int.Parse(args[i + 1]); break;
                    case "--ftp-port": ftpPort = int.Parse(args[i + 1]); break;
                    case "--telnet-port": telnetPort = int.Parse(args[i + 1]); break;
                    case "--ftp-root": ftpRoot = args[i + 1]; break;
                    case "--user": user = args[i + 1]; break;
                    case "--password": password = args[i + 1]; break;
                    case "--devices": devicesFile = args[i + 1]; break;
                    case "--fgmc-port": fgmcPort = int.Parse(args[i + 1]); break;
                    case "--fgmc-devices": fgmcFile = args[i + 1]; break;
                    case "--way-port": wayPort = int.Parse(args[i + 1]); break;
                    case "--way-devices": wayFile = args[i + 1]; break;
                    case "--sbox-devices": sboxFile = args[i + 1]; break;
                    case "--shell-port": shellPort = int.Parse(args[i + 1]); break;
                    case "--talteto-port": taltetoPort = int.Parse(args[i + 1]); break;
                    case "--runtime-port": runtimePort = int.Parse(args[i + 1]); break;
                    case "--runtime-device": runtimeDevice = args[i + 1]; break;
                    case "--iolink-device":
                        var portAndSerial = args[i + 1].Split(':');
                        ioLink.Ports[int.Parse(portAndSerial[0]) - 1] = new IoLinkDevice(portAndSerial[1]);
                        hasIoLink = true;
                        break;
                    default: Console.Error.WriteLine("unknown option " + args[i]); return 1;
                }
            }
            var devices = Device.Load(devicesFile);
            var fgmcDevices = FgmcDevice.Load(fgmcFile);
            using (var netscan = new NfsNetscanResponder(devices, netscanPort))
            using (var ftp = new FtpServer(ftpRoot, ftpPort, user, password))
            using (var telnet = new TelnetShellResponder(ftpRoot, telnetPort, user, password))
            using (var fgmc = new FgmcResponder(fgmcDevices, fgmcPort) { Sbox = new SboxResponder(SboxDevice.Load(sboxFile)) })
            using (var runtime = runtimePort == 0 ? null : new RuntimeShellResponder(runtimeDevice == null ? fgmcDevices[fgmcDevices.Count - 1] : fgmcDevices.Find(d => d.Name == runtimeDevice), runtimePort))
            using (var way = new WayResponder(WayDevice.Load(wayFile), wayPort))
            using (var talteto = new TaltetoResponder(TaltetoDevice.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "talteto-devices.txt")), taltetoPort))
            using (var shell = shellPort == 0 ? null : new FirmwareShellResponder(new FirmwareShellDevice(fgmcDevices[0]),
                new System.Net.IPEndPoint(System.Net.IPAddress.Parse("127.0.0.2"), shellPort), new System.Net.IPEndPoint(System.Net.IPAddress.Loopback, shellPort)))
            {
                if (shell != null)
                    Console.WriteLine("Boot loader shell of {0} on 127.0.0.2:{1} (EShell.Address=127.0.0.2, EShell.Port={1}, local adapter 127.0.0.1)", shell.Device.Device.Name, shellPort);
                if (runtime != null)
                {
                    runtime.IoLink = hasIoLink ? ioLink : null;
                    Console.WriteLine("CODESYS runtime PLC shell of {0} on 127.0.0.1:{1}{2}", runtime.Device.Name, runtime.Port, hasIoLink ? " with its IO-Link master" : "");
                }
                Console.WriteLine("Talteto multicast stand-in on 127.0.0.1:{0} ({1} devices; set Talteto.ScanAddress=127.0.0.1, Talteto.Port={0})", talteto.Port, talteto.Devices.Count);
                Console.WriteLine("WAY stand-in on 127.0.0.1:{0} (set WAY_STANDIN_ENDPOINT=127.0.0.1:{0} for the native search stand-in)", way.Port);
                Console.WriteLine("Generic multicast protocol (FGMC) stand-in on 127.0.0.1:{0}, SBOx devices on the same port ({1})", fgmc.Port, fgmc.Sbox.Devices.Count);
                Console.WriteLine("NFS Netscan stand-in on 127.0.0.1:{0} ({1} devices), FTP on 127.0.0.1:{2} (root {3})", netscan.Port, devices.Count, ftp.Port, ftp.Root);
                foreach (var d in devices)
                    Console.WriteLine("  " + d);
                Console.WriteLine("Telnet shell on 127.0.0.1:{0} over the FTP root (set FTP.Port={1}, Telnet.Port={0})", telnet.Port, ftp.Port);
                Console.WriteLine("Press Enter to stop.");
                if (Console.ReadLine() == null)
                    System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            }
            return 0;
        }
    }
}
