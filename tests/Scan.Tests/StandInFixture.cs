using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using ScanDeviceStandIn;

namespace Scan.Tests
{
    /// <summary>
    /// Runs the device stand-in (NFS Netscan responder + FTP server) on free loopback ports.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        public StandIn()
        {
            Devices = Device.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "devices.txt"));
            Netscan = new NfsNetscanResponder(Devices, 0);
            FtpRoot = Path.Combine(Path.GetTempPath(), "scan-tests-ftp-" + Guid.NewGuid().ToString("N"));
            Ftp = new FtpServer(FtpRoot, 0, "admin", "secret");
        }

        public List<Device> Devices { get; }

        public NfsNetscanResponder Netscan { get; }

        public FtpServer Ftp { get; }

        public string FtpRoot { get; }

        public IPEndPoint NetscanEndPoint => new IPEndPoint(IPAddress.Loopback, Netscan.Port);

        public string FtpHost => "127.0.0.1:" + Ftp.Port;

        public void Dispose()
        {
            Netscan.Dispose();
            Ftp.Dispose();
            try { Directory.Delete(FtpRoot, true); } catch (IOException) { }
        }
    }
}
