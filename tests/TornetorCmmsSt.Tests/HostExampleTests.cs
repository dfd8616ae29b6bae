using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using CmmpAsDriveStandIn;
using Xunit;

namespace TornetorCmmsSt.Tests
{
    /// <summary>
    /// The example host's start (README): it creates the CMMS-ST plug-in, opens it, shows its main control, goes online to the
    /// drive stand-in (the controller's firmware version read and checked) and closes.
    /// </summary>
    public class HostExampleTests
    {
        [Fact]
        public void TheExampleHostOpensTheCmmsStPlugInAndGoesOnline()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            using (var drive = new CmmpAsDrive(IPAddress.Loopback, 0))
            using (var par = new ParTextServer(drive, IPAddress.Loopback, 0))
            {
                drive.LoadCanObjects(Path.Combine(dir, "cmmx-objects.txt"));
                var start = new ProcessStartInfo("mono",
                    "\"" + Path.Combine(dir, "TornetorHostExample.exe") + "\" \"" + Path.Combine(dir, "Zallevia.TORNETOR.PlugInImplementation.CmmsSt.dll") +
                    "\" Zallevia.TORNETOR.PlugInImplementation.CmmsSt.CmmsStPlugIn --device 127.0.0.1:" + par.Port + " --online --exit")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    WorkingDirectory = dir
                };
                using (Process host = Process.Start(start))
                {
                    string output = host.StandardOutput.ReadToEnd();
                    string errors = host.StandardError.ReadToEnd();
                    Assert.True(host.WaitForExit(120000));
                    Assert.True(host.ExitCode == 0, output + errors);
                    Assert.Contains("initialized: Zallevia.TORNETOR.PlugInImplementation.CmmsSt.CmmsStPlugIn", output);
                    Assert.Contains("window shows: Zallevia.TORNETOR.PlugInBase.Drives.Forms.MainControl", output);
                    Assert.Contains("online: True", output);
                    Assert.Contains("closed", output);
                }
                Assert.True(drive.Requests > 0);
            }
        }

        [Fact]
        public void WithNoDeviceAtThePortTheExampleHostStaysOffline()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            var free = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            var start = new ProcessStartInfo("mono",
                "\"" + Path.Combine(dir, "TornetorHostExample.exe") + "\" \"" + Path.Combine(dir, "Zallevia.TORNETOR.PlugInImplementation.CmmsSt.dll") +
                "\" Zallevia.TORNETOR.PlugInImplementation.CmmsSt.CmmsStPlugIn --device 127.0.0.1:" + port + " --online --exit")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                WorkingDirectory = dir
            };
            using (Process host = Process.Start(start))
            {
                string output = host.StandardOutput.ReadToEnd();
                string errors = host.StandardError.ReadToEnd();
                Assert.True(host.WaitForExit(120000));
                Assert.Contains("online: False", output + errors);
                Assert.Contains("closed", output);
            }
        }
    }
}
