using System.Diagnostics;
using System.IO;
using Xunit;

namespace Hosting.Tests
{
    /// <summary>
    /// The plug-in host processes as the hosting starts them: five arguments
    /// (IPC name of the host, appBase, host process id, culture, UI culture).
    /// </summary>
    public class HostProcessTests
    {
        private static (int ExitCode, string Output, string Error) Run(string executable, string arguments)
        {
            var startInfo = new ProcessStartInfo("mono", "\"" + Path.Combine(PluginProcessTests.BinDirectory, executable) + "\" " + arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (var process = Process.Start(startInfo))
            {
                var errorTask = process.StandardError.ReadToEndAsync();
                var output = process.StandardOutput.ReadToEnd();
                Assert.True(process.WaitForExit(60000), executable + " did not end");
                return (process.ExitCode, output, errorTask.Result);
            }
        }

        [Theory]
        [InlineData("Hosting.Windows.exe")]
        [InlineData("Hosting.Windows.Process32.exe")]
        public void WrongArgumentCount_PrintsUsage_AndStartsNothing(string executable)
        {
            var result = Run(executable, "one two");

            Assert.Equal(0, result.ExitCode);
            Assert.Contains("Usage: <PluginProcess name> <appBase> <hostProcessId>", result.Error);
            Assert.DoesNotContain("Plugin assembly", result.Output);
        }

        [Theory]
        [InlineData("Hosting.Windows.exe")]
        [InlineData("Hosting.Windows.Process32.exe")]
        public void BadHostProcessId_IsReported_AndTheProcessStillTriesToConnect(string executable)
        {
            var result = Run(executable, "Zallevia.Plugin.Hosting.NoSuchHost \"" + PluginProcessTests.BinDirectory + "\" notanumber \"\" \"\"");

            Assert.Contains("Plugin assembly: " + PluginProcessTests.BinDirectory, result.Output);
            Assert.Contains("Passed wrong process id: notanumber", result.Error);
            // Nobody listens under that IPC name: the connection back fails and ends the process.
            Assert.Contains("RegisterPluginProcess", result.Error);
            Assert.DoesNotContain("connected to host", result.Output);
        }

        [Fact]
        public void HostProcessNotRunning_EndsThePluginProcess()
        {
            var result = Run("Hosting.Windows.exe", "Zallevia.Plugin.Hosting.NoSuchHost \"" + PluginProcessTests.BinDirectory + "\" 999999 \"\" \"\"");

            Assert.Contains("The host process 999999 is not running.", result.Error);
        }
    }
}
