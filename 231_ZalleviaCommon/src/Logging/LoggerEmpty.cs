/*
 * A do-nothing implementation of ILogger: every logging method returns at once without reading its
 * arguments, and every IsLogLevel property reports false. Because it keeps no state,
 * LoggerFactory.GetLogger can hand out one shared static instance. It does so when
 * LoggingLog4Net.LoggingEnabled is false, and also when checking it or building a LoggingLog4Net
 * throws. Callers can therefore call the logger without null checks. Callers that test
 * IsLogLevelDebug and the like before building costly messages skip that work entirely.
 */
using System;

namespace Zallevia.Common.Logging
{
    /// <summary>
    /// Dummy-Logger fuer nicht gesetzte Logger Instanz
    /// </summary>
    internal class LoggerEmpty : ILogger
    {

        /// <summary>
        /// Internal, so only this assembly can create it; LoggerFactory keeps a single instance in
        /// a static field.
        /// </summary>
        internal LoggerEmpty()
        {
        }
        
        #region ILogger Members

        /// <summary>
        /// Level and message are ignored, so any value, including null, is accepted without an
        /// exception.
        /// </summary>
        public void Log(LogLevel logLevel, object message)
        {
        }

        public void Log(LogLevel logLevel, object message, Exception ex)
        {
        }

        /// <summary>
        /// The format string is never applied to the parameters, so a malformed format or a null
        /// parameter array cannot throw here.
        /// </summary>
        public void LogFormat(LogLevel logLevel, string format, params object[] parameters)
        {
        }

        public void LogFormat(LogLevel logLevel, string format, Exception ex, params object[] parameters)
        {
        }

        /// <summary>
        /// The per-level methods below follow the same rule: input is dropped, and an exception
        /// argument is neither inspected nor rethrown.
        /// </summary>
        public void Debug(object message)
        {
        }

        public void Info(object message)
        {
        }

        public void Warn(object message)
        {
        }

        public void Error(object message)
        {
        }

        public void Fatal(object message)
        {
        }

        public void Debug(object message, Exception ex)
        {
        }

        public void Info(object message, Exception ex)
        {
        }

        public void Warn(object message, Exception ex)
        {
        }

        public void Error(object message, Exception ex)
        {
        }

        public void Fatal(object message, Exception ex)
        {
        }

        public void DebugFormat(string format, params object[] parameters)
        {
        }

        public void InfoFormat(string format, params object[] parameters)
        {
        }

        public void WarnFormat(string format, params object[] parameters)
        {
        }

        public void ErrorFormat(string format, params object[] parameters)
        {
        }

        public void FatalFormat(string format, params object[] parameters)
        {
        }

        public void DebugFormat(string format, Exception ex, params object[] parameters)
        {
        }

        public void InfoFormat(string format, Exception ex, params object[] parameters)
        {
        }

        public void WarnFormat(string format, Exception ex, params object[] parameters)
        {
        }

        public void ErrorFormat(string format, Exception ex, params object[] parameters)
        {
        }

        public void FatalFormat(string format, Exception ex, params object[] parameters)
        {
        }

        /// <summary>
        /// Returns false, like every level check here, so code that guards its log calls with these
        /// properties does no formatting at all.
        /// </summary>
        public bool IsLogLevelDebug
        {
            get { return false; }
        }

        public bool IsLogLevelInfo
        {
            get { return false; }
        }
        public bool IsLogLevelWarn
        {
            get { return false; }
        }

        public bool IsLogLevelError
        {
            get { return false; }
        }

        public bool IsLogLevelFatal
        {
            get { return false; }
        }
        #endregion

    }
}
