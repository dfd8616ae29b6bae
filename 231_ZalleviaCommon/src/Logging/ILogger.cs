/*
 * Contract for writing log messages at a LogLevel, either through Log and LogFormat with an
 * explicit level or through shortcuts for each of the five levels from Debug to Fatal; every entry
 * point comes in four forms (plain message, message plus exception, format string, format string
 * plus exception), alongside read-only flags for each level.
 */
using System;

namespace Zallevia.Common.Logging
{
    public interface ILogger
    {
        void Log(LogLevel logLevel, object message);
        void Log(LogLevel logLevel, object message, Exception ex);
        void LogFormat(LogLevel logLevel, string format, params object[] parameters);
        /// <summary>
        /// Because params must come last, the exception sits before the arguments; a call passing
        /// an Exception right after the format binds to this overload rather than making it a
        /// format argument.
        /// </summary>
        void LogFormat(LogLevel logLevel, string format, Exception ex, params object[] parameters);
        void Debug(object message);
        void Info(object message);
        void Warn(object message);
        void Error(object message);
        void Fatal(object message);
        void Debug(object message, Exception ex);
        void Info(object message, Exception ex);
        void Warn(object message, Exception ex);
        void Error(object message, Exception ex);
        void Fatal(object message, Exception ex);
        void DebugFormat(string format, params object[] parameters);
        void InfoFormat(string format, params object[] parameters);
        void WarnFormat(string format, params object[] parameters);
        void ErrorFormat(string format, params object[] parameters);
        void FatalFormat(string format, params object[] parameters);
        void DebugFormat(string format, Exception ex, params object[] parameters);
        void InfoFormat(string format, Exception ex, params object[] parameters);
        void WarnFormat(string format, Exception ex, params object[] parameters);
        void ErrorFormat(string format, Exception ex, params object[] parameters);
        void FatalFormat(string format, Exception ex, params object[] parameters);
        /// <summary>
        /// One read-only flag for each LogLevel value other than None.
        /// </summary>
        bool IsLogLevelDebug { get; }
        bool IsLogLevelInfo { get; }
        bool IsLogLevelWarn { get; }
        bool IsLogLevelError { get; }
        bool IsLogLevelFatal { get; }
    }
}
