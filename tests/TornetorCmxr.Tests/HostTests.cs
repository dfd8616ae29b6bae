using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace TornetorCmxr.Tests
{
    public class HostTests
    {
        /// <summary>The example host loads the plug-in class, gives it a device folder, opens it, shows its main control and closes it.</summary>
        [Fact]
        public void ExampleHost_StartsOpensAndClosesThePlugIn()
        {
            string bin = Path.GetDirectoryName(typeof(HostTests).Assembly.Location);
            string device = Path.Combine(Path.GetTempPath(), "cmxr-host-" + Guid.NewGuid().ToString("N"), "Robot1");
            var start = new ProcessStartInfo("mono",
                string.Format("\"{0}\" \"{1}\" Zallevia.TORNETOR.PlugInImplementation.CMXR.CmxrPlugin --device-path \"{2}\" --exit",
                    Path.Combine(bin, "TornetorHostExample.exe"), Path.Combine(bin, "Zallevia.TORNETOR.PlugInImplementation.CMXR.dll"), device))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            try
            {
                using (Process host = Process.Start(start))
                {
                    string output = host.StandardOutput.ReadToEnd();
                    string errors = host.StandardError.ReadToEnd();
                    Assert.True(host.WaitForExit(60000));
                    Assert.True(host.ExitCode == 0, output + errors);
                    Assert.Contains("opened", output);
                    Assert.Contains("window shows: Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls.CmxrMainControl", output);
                    Assert.Contains("closed", output);
                }
                // Opening a new device folder unpacks the controller image into it.
                Assert.True(Directory.Exists(Path.Combine(device, "controller_data", "application", "control", "teachcontrol", "_global.tt")));
            }
            finally
            {
                Directory.Delete(Path.GetDirectoryName(device), true);
            }
        }
    }
}
