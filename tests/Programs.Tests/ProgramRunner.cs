using System;
using System.Diagnostics;
using System.IO;

namespace Programs.Tests
{
    /// <summary>
    /// Starts a program of the build under Mono, as its README command does, and collects its console output.
    /// </summary>
    internal static class ProgramRunner
    {
        public static string Folder => AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Runs the exe beside the tests; returns its exit code as a signed byte (Unix keeps only the low byte).
        /// </summary>
        public static int Run(string exe, string workingDirectory, out string output, params string[] arguments)
        {
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(Folder, exe) + "\" " + string.Join(" ", arguments))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                WorkingDirectory = workingDirectory
            };
            using (var process = Process.Start(start))
            {
                var error = process.StandardError.ReadToEndAsync();
                output = process.StandardOutput.ReadToEnd();
                Assert(process.WaitForExit(120000), exe + " did not end");
                output += error.Result;
                return (sbyte)(byte)process.ExitCode;
            }
        }

        public static string TempFolder(string name)
        {
            var folder = Path.Combine(Path.GetTempPath(), name + "-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static string Quote(string path) => "\"" + path + "\"";

        private static void Assert(bool condition, string message)
        {
            if (!condition)
                throw new TimeoutException(message);
        }
    }
}
