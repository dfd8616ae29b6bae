using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace TornetorCmxh.Tests
{
    /// <summary>The example host's start of the CMXH plug-in (README): it creates, opens and shows the plug-in and closes.</summary>
    public class HostExampleTests
    {
        [Fact]
        public void ExampleHostOpensTheCmxhPlugIn()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            var start = new ProcessStartInfo("mono",
                "\"" + Path.Combine(dir, "TornetorHostExample.exe") + "\" \"" + Path.Combine(dir, "Zallevia.TORNETOR.PlugInImplementation.Cmxh.dll") +
                "\" Zallevia.TORNETOR.PlugInImplementation.Cmxh.CmxhPlugIn --exit")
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
                Assert.Contains("initialized: Zallevia.TORNETOR.PlugInImplementation.Cmxh.CmxhPlugIn", output);
                Assert.Contains("window shows: Zallevia.TORNETOR.PlugInBase.Drives.Forms.MainControl", output);
                Assert.Contains("closed", output);
            }
        }
    }
}
