using System;
using System.Diagnostics;
using Zallevia.ToolSuite.SDK;
using Zallevia.Cloud.Client;

namespace Zallevia.ToolSuite.SDK.Logging
{
    /// <summary>
    /// Logger handed out by <see cref="LogManager"/>. It implements the cloud client's own
    /// <see cref="ILog"/>, so it lives here and not in the SDK; the levels follow the SDK's <see cref="LogHelper"/> switches
    /// and the lines go to <see cref="Trace"/>.
    /// </summary>
    internal sealed class Log : ILog
    {
        private readonly string _name;

        public Log(string name)
        {
            _name = name;
        }

        public bool IsDebugEnabled => LogHelper.IsDebugEnabled;

        public bool IsErrorEnabled => LogHelper.IsErrorEnabled;

        public bool IsWarnEnabled => LogHelper.IsWarnEnabled;

        public bool IsInfoEnabled => LogHelper.IsInfoEnabled;

        public void Debug(string message)
        {
            if (IsDebugEnabled) Write("DEBUG", message);
        }

        public void Info(string message)
        {
            if (IsInfoEnabled) Write("INFO", message);
        }

        public void Warn(string message)
        {
            if (IsWarnEnabled) Write("WARN", message);
        }

        public void Error(string message)
        {
            if (IsErrorEnabled) Write("ERROR", message);
        }

        public void Error(string message, Exception exception)
        {
            if (IsErrorEnabled) Write("ERROR", message + Environment.NewLine + exception);
        }

        private void Write(string level, string message)
        {
            Trace.WriteLine($"{DateTime.Now:HH:mm:ss.fff} {level} {_name} - {message}");
        }
    }
}
