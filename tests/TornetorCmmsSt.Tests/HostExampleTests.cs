using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace TornetorCmmsSt.Tests
{
    /// <summary>The example host's start (README): it creates the CMMS-ST plug-in, opens it, shows its main control and closes.</summary>
    public class HostExampleTests
    {
        [Fact]
        public void TheExampleHostOpensTheCmmsStPlugIn()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            var start = new ProcessStartInfo("mono",
                "\"" + Path.Combine(dir, "TornetorHostExample.exe") + "\" \"" + Path.Combine(dir, "Zallevia.TORNETOR.PlugInImplementation.CmmsSt.dll") +
                "\" Zallevia.TORNETOR.PlugInImplementation.CmmsSt.CmmsStPlugIn --exit")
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
                Assert.Contains("closed", output);
            }
        }
    }
}
