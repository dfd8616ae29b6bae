using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using ScanDeviceStandIn;
using Xunit;
using Zallevia.Scan.DeviceTool;

namespace Scan.Tests
{
    /// <summary>
    /// Part 080 (ElroNo device tool) run as a process: the device verbs /DeviceInfo, /Identify, /TestMode, /Diagnose and /Reboot
    /// against the stand-in's generic multicast (FGMC) devices on 127.0.0.1. The settings live in the Mono registry of a private
    /// HOME: FGMC.Port, FGMC.ScanAddress (scan by UDP to the stand-in), SBOx.ScanAddress, Talteto.ScanAddress and
    /// NFSNetscanDestination (the other scan handlers stay on loopback too; the WAY search is off).
    /// </summary>
    [Collection("standin")]
    public sealed class DevCmdDeviceToolTests : IDisposable
    {
        private readonly string home = Path.Combine(Path.GetTempPath(), "devcmd-home-" + Guid.NewGuid().ToString("N"));
        private readonly StandIn netscan = new StandIn();
        private readonly FgmcResponder fgmc;
        private readonly FgmcDevice cec, cmxx;

        public DevCmdDeviceToolTests()
        {
            var devices = FgmcDevice.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "fgmc-devices.txt"));
            devices.ForEach(d => d.Ip = IPAddress.Loopback);
            (cmxx, cec) = (devices[0], devices[1]);
            fgmc = new FgmcResponder(devices, 0);
            int port = fgmc.Port;
            var keyDir = Path.Combine(home, ".mono", "registry", "CurrentUser", "software", "zallevia", "elrono");
            Directory.CreateDirectory(keyDir);
            File.WriteAllText(Path.Combine(keyDir, "values.xml"), "<values>\n" +
                "<value name=\"FGMC.Port\" type=\"string\">" + port + "</value>\n" +
                "<value name=\"FGMC.ScanAddress\" type=\"string\">127.0.0.1</value>\n" +
                "<value name=\"SBOx.ScanAddress\" type=\"string\">127.0.0.1</value>\n" +
                "<value name=\"Talteto.ScanAddress\" type=\"string\">127.0.0.1</value>\n" +
                "<value name=\"NFSNetscanDestination\" type=\"string\">127.0.0.1:" + netscan.Netscan.Port + "</value>\n</values>\n");
        }

        private int Run(string arguments, out string output)
        {
            var exe = typeof(CommandLineHandler).Assembly.Location;
            var start = new ProcessStartInfo("mono", "\"" + exe + "\" " + arguments + " /DisableWAY /SearchTime 2")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                WorkingDirectory = Path.GetDirectoryName(exe)
            };
            start.EnvironmentVariables["HOME"] = home;
            using (var process = Process.Start(start))
            {
                output = process.StandardOutput.ReadToEnd();
                process.WaitForExit(60000);
                return (sbyte)(process.ExitCode & 0xFF); // the CommandLineError value (low byte of the exit status on Unix)
            }
        }

        [Fact]
        public void DeviceInfoIdentifyTestModeDiagnoseAndReboot()
        {
            Assert.Equal(0, Run("/DeviceInfo " + cec.MacText, out string output));
            Assert.Contains("CPX-CEC-2", output);

            Assert.Equal(0, Run("/Identify " + cec.MacText + " 1", out output));
            Assert.True(cec.Identifying);

            Assert.Equal(0, Run("/TestMode " + cec.MacText + " 1", out output));
            Assert.True(cec.TestMode);

            Assert.Equal(0, Run("/Diagnose " + cec.MacText + " Error+Warning", out output));
            Assert.Contains("Bus: Module missing", output);

            Assert.Equal(0, Run("/Reboot " + cec.MacText, out output));
            Assert.Equal(1, cec.Reboots);
            Assert.False(cmxx.Identifying || cmxx.TestMode || cmxx.Reboots > 0);
        }

        [Fact]
        public void AnUnknownAddressAndAVerbTheDeviceTypeLacksEndWithTheirErrorCodes()
        {
            Assert.Equal((int)CommandLineError.NoDeviceFound, Run("/Identify 00:0E:F0:09:09:09", out string output));
            Assert.Contains("Device with address 00:0E:F0:09:09:09 not found.", output);

            Assert.Equal((int)CommandLineError.RebootNotSupported, Run("/Reboot " + cmxx.MacText, out output));
            Assert.Equal(0, cmxx.Reboots);
        }

        public void Dispose()
        {
            fgmc.Dispose();
            netscan.Dispose();
            try { Directory.Delete(home, true); } catch (IOException) { }
        }
    }
}
