using System;
using System.Diagnostics;
using System.IO;
using Xunit;
using Zallevia.Scan.DeviceTool;

namespace Scan.Tests
{
    /// <summary>
    /// The device tool's firmware verbs (080, run as a process) against the CPX-FB33 node of <see cref="FwJobStandIn"/>: the
    /// settings live in a private HOME's Mono registry (the other protocols' scans go to closed loopback ports), the stand-in
    /// endpoints in the environment.
    /// </summary>
    [Collection("standin")]
    public class FwJobDeviceToolTests
    {
        private static int Run(FwJobStandIn standIn, string home, string arguments, out string output)
        {
            var exe = typeof(CommandLineHandler).Assembly.Location;
            var start = new ProcessStartInfo("mono", "\"" + exe + "\" " + arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                WorkingDirectory = standIn.Folder   // file names relative to it: the option grammar reads '/' as an option mark
            };
            start.EnvironmentVariables["HOME"] = home;
            start.EnvironmentVariables["WAY_STANDIN_ENDPOINT"] = "127.0.0.1:" + standIn.Way.Port;
            start.EnvironmentVariables["FMT_STANDIN_PORT"] = standIn.Node.Port.ToString();
            using (var process = Process.Start(start))
            {
                process.ErrorDataReceived += (s, e) => { };
                process.BeginErrorReadLine();
                output = process.StandardOutput.ReadToEnd();
                Assert.True(process.WaitForExit(120000));
                return process.ExitCode & 0xFF;
            }
        }

        [Fact]
        public void FirmwareCompatibilityCheckDownloadAndRecoveryVerbs()
        {
            using (var standIn = new FwJobStandIn())
            {
                var home = Path.Combine(standIn.Folder, "home");
                var keyDir = Path.Combine(home, ".mono", "registry", "CurrentUser", "software", "zallevia", "elrono");
                Directory.CreateDirectory(keyDir);
                File.WriteAllText(Path.Combine(keyDir, "values.xml"),
                    "<values>\n<value name=\"NFSNetscanDestination\" type=\"string\">127.0.0.1:9</value>\n" +
                    "<value name=\"SBOx.ScanAddress\" type=\"string\">127.0.0.1</value>\n" +
                    "<value name=\"FGMC.ScanAddress\" type=\"string\">127.0.0.1</value>\n" +
                    "<value name=\"Talteto.ScanAddress\" type=\"string\">127.0.0.1</value>\n" +
                    "<value name=\"FGMC.Port\" type=\"string\">9</value>\n</values>\n");

                int code = Run(standIn, home, "/FirmwareCompatibilityCheck 127.0.0.1 good.fb33f;other.fb33f /SearchTime 3", out string output);
                Assert.True(code == 0, code + output);
                Assert.Contains("ok : 'good.fb33f'", output);
                Assert.Contains("nok: 'other.fb33f'", output);
                Assert.Null(standIn.Node.FlashedImage);

                code = Run(standIn, home, "/FirmwareDownload good.fb33f 127.0.0.1 /Silent /SearchTime 3", out output);
                Assert.True(code == 0, code + output);
                Assert.Equal(standIn.Image, standIn.Node.FlashedImage);

                // a device that answers no search, a file for other hardware, a type without recovery mode
                Assert.Equal((int)CommandLineError.NoDeviceFound & 0xFF, Run(standIn, home, "/FirmwareDownload good.fb33f 127.0.0.9 /Silent /SearchTime 2", out output));
                Assert.Equal((int)CommandLineError.UnknownError & 0xFF, Run(standIn, home, "/FirmwareDownload other.fb33f 127.0.0.1 /Silent /SearchTime 3", out output));
                Assert.Contains("Firmware download error", output);
                Assert.Equal(standIn.Image, standIn.Node.FlashedImage);
                Assert.Equal((int)CommandLineError.UnknownDeviceType & 0xFF, Run(standIn, home, "/Recovery CPX-FB33 good.fb33f /Silent", out output));
            }
        }
    }
}
