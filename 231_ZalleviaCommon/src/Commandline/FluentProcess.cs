using System;
using System.Diagnostics;

namespace Zallevia.Common.Commandline
{
    /// <summary>
    /// Starts a program with a fluent set-up: file, arguments (joined with spaces, each as the caller quoted it),
    /// working directory, hidden console and elevation.
    /// </summary>
    public sealed class FluentProcess : IDisposable
    {
        private readonly ProcessStartInfo _startInfo = new ProcessStartInfo { UseShellExecute = false };
        private Process _process;
        private DataReceivedEventHandler _outputHandler;

        private FluentProcess()
        {
        }

        public static FluentProcess Create()
        {
            return new FluentProcess();
        }

        public FluentProcess WithFileName(string fileName)
        {
            _startInfo.FileName = fileName;
            return this;
        }

        public FluentProcess WithArgument(string argument)
        {
            _startInfo.Arguments = string.IsNullOrEmpty(_startInfo.Arguments) ? argument : _startInfo.Arguments + " " + argument;
            return this;
        }

        public FluentProcess WithWorkingDirectory(string directory)
        {
            _startInfo.WorkingDirectory = directory;
            return this;
        }

        /// <summary>
        /// Reads the program's standard output in the given encoding.
        /// </summary>
        public FluentProcess WithOutputEncoding(System.Text.Encoding encoding)
        {
            _startInfo.StandardOutputEncoding = encoding;
            return this;
        }

        /// <summary>
        /// Hands each line of standard output to the handler as it comes; the last call has null data (end of stream).
        /// </summary>
        public FluentProcess WithOutputHandler(DataReceivedEventHandler handler)
        {
            _outputHandler += handler;
            _startInfo.RedirectStandardOutput = true;
            return this;
        }

        public FluentProcess HideConsole()
        {
            _startInfo.CreateNoWindow = true;
            _startInfo.WindowStyle = ProcessWindowStyle.Hidden;
            return this;
        }

        /// <summary>
        /// Asks for elevation (UAC) on Windows; a refused prompt makes Start throw a Win32Exception with error 1223.
        /// Other systems have no such prompt and start the program as it is.
        /// </summary>
        public FluentProcess AsAdministrator()
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                _startInfo.Verb = "runas";
                _startInfo.UseShellExecute = true;
            }

            return this;
        }

        /// <summary>
        /// Starts the program. With <paramref name="waitForExit"/> it returns the program's exit code, otherwise 0
        /// right after the start. An <paramref name="output"/> handler gets each line the program writes to its
        /// standard output.
        /// </summary>
        public int Start(Action<string> output = null, bool waitForExit = true)
        {
            if (output != null && !_startInfo.UseShellExecute)
            {
                _startInfo.RedirectStandardOutput = true;
            }

            _process = new Process { StartInfo = _startInfo };
            if (_outputHandler != null)
            {
                _process.OutputDataReceived += _outputHandler;
            }
            if (output != null && _startInfo.RedirectStandardOutput)
            {
                _process.OutputDataReceived += (sender, e) =>
                {
                    if (e.Data != null)
                    {
                        output(e.Data);
                    }
                };
            }

            _process.Start();
            if (_startInfo.RedirectStandardOutput)
            {
                _process.BeginOutputReadLine();
            }

            if (!waitForExit)
            {
                return 0;
            }

            _process.WaitForExit();
            return _process.ExitCode;
        }

        /// <summary>
        /// Waits at most <paramref name="milliseconds"/> for the started program; true when it has ended.
        /// </summary>
        public bool WaitForExit(int milliseconds)
        {
            return _process.WaitForExit(milliseconds);
        }

        public int ExitCode => _process.ExitCode;

        public void Dispose()
        {
            _process?.Dispose();
        }
    }
}
