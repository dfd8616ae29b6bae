using System;
using System.Diagnostics;

namespace Zallevia.ToolSuite.SDK.Logging
{
    /// <summary>
    /// The SDK's static log (the suite's update manager logs through it without a logger instance), whose levels follow the <see cref="LogHelper"/> switches; the lines go to <see cref="Trace"/>.
    /// </summary>
    public static class Log
    {
        public static bool IsDebugEnabled => LogHelper.IsDebugEnabled;

        public static bool IsInfoEnabled => LogHelper.IsInfoEnabled;

        public static bool IsWarnEnabled => LogHelper.IsWarnEnabled;

        public static bool IsErrorEnabled => LogHelper.IsErrorEnabled;

        public static void Debug(string message)
        {
            if (IsDebugEnabled) Write("DEBUG", message, null);
        }

        public static void Info(string message)
        {
            if (IsInfoEnabled) Write("INFO", message, null);
        }

        public static void Warn(string message, Exception exception = null)
        {
            if (IsWarnEnabled) Write("WARN", message, exception);
        }

        public static void Error(string message, Exception exception = null)
        {
            if (IsErrorEnabled) Write("ERROR", message, exception);
        }

        /// <summary>The message is built only when the level is on.</summary>
        public static void Error(Func<string> message, Exception exception = null)
        {
            if (IsErrorEnabled) Write("ERROR", message(), exception);
        }

        private static void Write(string level, string message, Exception exception)
        {
            Trace.WriteLine($"{DateTime.Now:HH:mm:ss.fff} {level} - {message}" + (exception == null ? string.Empty : Environment.NewLine + exception));
        }
    }
}
