using System;
using System.IO;
using System.Net;
using System.Threading;
using CmxrControllerStandIn;

namespace TornetorCmxr.Tests
{
    /// <summary>
    /// The controller stand-in on a loopback address of its own (its KLink port 2002 is fixed, so each one takes another
    /// address of 127.0.0.0/8) with a fresh disk folder; the plug-in's files lie in its application disk (appldisk), which
    /// starts as the plug-in's controller image.
    /// </summary>
    public sealed class Controller : IDisposable
    {
        private static int sNext;

        public Controller()
        {
            Root = Path.Combine(Path.GetTempPath(), "cmxr-controller-" + Guid.NewGuid().ToString("N"));
            for (int attempt = 0; ; attempt++)
            {
                int n = Interlocked.Increment(ref sNext) + (Environment.TickCount & 0x3FFF);
                var address = new IPAddress(new byte[] { 127, 79, (byte)(n >> 8 & 0x3F), (byte)(n & 0xFF | 1) });
                try
                {
                    StandIn = new ControllerStandIn(address, Root, 0, 1);
                    break;
                }
                catch (System.Net.Sockets.SocketException)
                {
                    if (attempt > 20) throw;
                }
            }
            // the controller's disk as its firmware lays it out: the plug-in's controller image (minimum.img)
            System.IO.Compression.ZipFile.ExtractToDirectory(Path.Combine(Path.GetDirectoryName(typeof(Controller).Assembly.Location), "minimum.img"), ApplicationDisk);
            // and the folders of its configuration files
            Directory.CreateDirectory(Path.Combine(ApplicationDisk, "system", "config", "setup"));
            Directory.CreateDirectory(Path.Combine(ApplicationDisk, "application", "control", "config"));
        }

        public string Root { get; private set; }
        public ControllerStandIn StandIn { get; private set; }

        public string ApplicationDisk
        {
            get { return Path.Combine(Root, "appldisk"); }
        }

        /// <summary>The address as the plug-in keeps it (InterfaceSettings.IpAddress: the first byte highest).</summary>
        public long IpNumber
        {
            get
            {
                byte[] b = StandIn.Address.GetAddressBytes();
                return (long)b[0] << 24 | (long)b[1] << 16 | (long)b[2] << 8 | b[3];
            }
        }

        /// <summary>The version files the plug-in reads when it goes online (firmware 1.2.3c, any plug-in version accepted).</summary>
        public void WriteVersionFiles()
        {
            File.WriteAllText(Path.Combine(ApplicationDisk, "versionInfo.txt"), "[Version]\r\nPackageName = ZALLEVIA-CMXR-C2_1.2.3c\r\n");
            File.WriteAllText(Path.Combine(ApplicationDisk, "versioninfo_tornetor"), "[Version]\r\nMinimum = 0.0\r\nRecommended = 0.0\r\n");
        }

        public void Dispose()
        {
            StandIn.Dispose();
            try
            {
                Directory.Delete(Root, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
