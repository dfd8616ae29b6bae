using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;
using Zallevia.Scan.DeviceTool;

namespace Scan.Tests
{
    /// <summary>
    /// Part 080 (ElroNo device tool): the program's start with command-line verbs, the command-line rules and a console scan
    /// against the device stand-in on 127.0.0.1.
    /// </summary>
    public class DeviceToolTests
    {
        private static string Exe => typeof(CommandLineHandler).Assembly.Location;

        private static int Run(string arguments, out string output, params KeyValuePair<string, string>[] environment)
        {
            var start = new ProcessStartInfo("mono", "\"" + Exe + "\" " + arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                WorkingDirectory = Path.GetDirectoryName(Exe)
            };
            foreach (var variable in environment)
                start.EnvironmentVariables[variable.Key] = variable.Value;
            using (var process = Process.Start(start))
            {
                output = process.StandardOutput.ReadToEnd();
                process.WaitForExit(60000);
                return process.ExitCode;
            }
        }

        [Fact]
        public void ProgramStartsWithVersionHelpAndRejectsUnknownOptions()
        {
            Assert.Equal(0, Run("/Version", out string version));
            Assert.StartsWith("V", version.Trim());

            Assert.Equal(0, Run("/Help", out string help));
            Assert.Contains("/ConsoleScan", help);

            // ParameterError (-200) as the process exit status (low byte on Unix).
            Assert.Equal(-200 & 0xFF, Run("/NoSuchVerb", out string error) & 0xFF);
            Assert.Contains("Unknown option '/NoSuchVerb'", error);
        }

        [Fact]
        public void ProductInformationsListEveryProductWithItsFields()
        {
            Assert.Equal(0, Run("/GetProductInformations", out string output));

            Assert.Contains("\"partNumber\":\"1912451\",", output);
            Assert.Contains("\"orderCode\":\"CPX-FB36\",", output);
            Assert.Contains("\"description\":\"Fieldbus node EtherNet/IP 2-Port\"", output);
        }

        [Fact]
        public void ConsoleScanOfEveryProtocolAndAddressSetting()
        {
            // The settings live in the (Mono) registry: a private HOME holds NFSNetscanDestination and the
            // FGMC/SBOx/Talteto scan addresses, so every scan stays on loopback.
            var home = Path.Combine(Path.GetTempPath(), "devicetool-home-" + Guid.NewGuid().ToString("N"));
            var keyDir = Path.Combine(home, ".mono", "registry", "CurrentUser", "software", "zallevia", "elrono");
            Directory.CreateDirectory(keyDir);
            var dir = AppDomain.CurrentDomain.BaseDirectory;
            var wayDevices = ScanDeviceStandIn.WayDevice.Load(Path.Combine(dir, "way-devices.txt"));
            var fgmcDevices = ScanDeviceStandIn.FgmcDevice.Load(Path.Combine(dir, "fgmc-devices.txt"));
            fgmcDevices.ForEach(d => d.Ip = System.Net.IPAddress.Loopback);
            using (var standIn = new StandIn())
            using (var way = new ScanDeviceStandIn.WayResponder(wayDevices, 0))
            using (var fgmc = new ScanDeviceStandIn.FgmcResponder(fgmcDevices, 0)
                { Sbox = new ScanDeviceStandIn.SboxResponder(ScanDeviceStandIn.SboxDevice.Load(Path.Combine(dir, "sbox-devices.txt"))) })
            using (var talteto = new ScanDeviceStandIn.TaltetoResponder(ScanDeviceStandIn.TaltetoDevice.Load(Path.Combine(dir, "talteto-devices.txt")), 0))
            {
                File.WriteAllText(Path.Combine(keyDir, "values.xml"),
                    "<values>\n<value name=\"NFSNetscanDestination\" type=\"string\">127.0.0.1:" + standIn.Netscan.Port + "</value>\n" +
                    "<value name=\"SBOx.ScanAddress\" type=\"string\">127.0.0.1</value>\n" +
                    "<value name=\"FGMC.ScanAddress\" type=\"string\">127.0.0.1</value>\n" +
                    "<value name=\"Talteto.ScanAddress\" type=\"string\">127.0.0.1</value>\n" +
                    "<value name=\"Talteto.Port\" type=\"string\">" + talteto.Port + "</value>\n" +
                    "<value name=\"FGMC.Port\" type=\"string\">" + fgmc.Port + "</value>\n</values>\n");
                int exit = Run("/ConsoleScan ALL /SearchTime 3", out string output,
                    new KeyValuePair<string, string>("HOME", home),
                    new KeyValuePair<string, string>("WAY_STANDIN_ENDPOINT", "127.0.0.1:" + way.Port));
                Assert.Equal(0, exit);
                foreach (var mac in new[] { "00:0E:F0:BB:00:02", "00:0E:F0:CC:00:01", "00:0E:F0:CC:00:03", "00:0E:F0:11:22:33", "00:0E:F0:44:55:66", "00:0E:F0:7A:00:01" })
                    Assert.Contains(mac, output);
                Assert.Contains("Scan finished.", output);

                // A "where are you" device takes a new address through its hardware id.
                Assert.Equal(0, Run("/SetIPAddress 00:0E:F0:BB:00:02 192.168.30.16 255.255.255.0 /SearchTime 2", out output,
                    new KeyValuePair<string, string>("HOME", home),
                    new KeyValuePair<string, string>("WAY_STANDIN_ENDPOINT", "127.0.0.1:" + way.Port)));
                Assert.Equal("192.168.30.16", wayDevices[1].Ip);
                // No device answers to this hardware id: the exit code tells so.
                Assert.Equal((int)CommandLineError.NoDeviceFound & 0xFF, Run("/SetIPAddress 00:0E:F0:BB:00:99 192.168.30.17 255.255.255.0 /SearchTime 1", out output,
                    new KeyValuePair<string, string>("HOME", home),
                    new KeyValuePair<string, string>("WAY_STANDIN_ENDPOINT", "127.0.0.1:" + way.Port)) & 0xFF);
            }
            Directory.Delete(home, true);
        }

        [Fact]
        public void CommandLineRules()
        {
            Assert.Equal(0, DeviceToolCmdLineParser.Parse("/SetIPAddress 127.0.0.5 10.0.0.2 255.0.0.0 /Reboot /Password \"my pwd\"", out var args));
            var ip = (DeviceToolCmdLineParser.SetIPAddressParam)args[DeviceToolCmdLineParser.Args.SetIPAddress];
            Assert.Equal(new[] { "127.0.0.5", "10.0.0.2", "255.0.0.0", "my pwd" }, new[] { ip.Address, ip.IPAddress, ip.Subnetmask, ip.Pwd });
            Assert.True(ip.Reboot);
            Assert.False(args.ContainsKey(DeviceToolCmdLineParser.Args.Reboot)); // /Reboot without address is the flag

            Assert.Equal(0, DeviceToolCmdLineParser.Parse("/ConsoleScan", out args));
            Assert.Equal("ALL", ((DeviceToolCmdLineParser.ConsoleScanParam)args[DeviceToolCmdLineParser.Args.ConsoleScan]).DeviceType);
            Assert.Equal(0, DeviceToolCmdLineParser.Parse("", out args));
            Assert.Empty(args);

            foreach (string wrong in new[] { "/Diagnose", "/Identify 1.2.3.4 x", "loose /Help", "/Help /help", "/Help \"open" })
                Assert.Equal((int)CommandLineError.ParameterError, DeviceToolCmdLineParser.Parse(wrong, out args));
        }
    }
}
