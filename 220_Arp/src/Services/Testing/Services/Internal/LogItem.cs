using Arp.Base.Rsc.Commons.Services;
using System;

namespace Arp.Services.Testing.Services.Internal
{
    /// <summary>
    /// Data structure definition for log entries generated during test execution.
    /// </summary>
    public struct LogItem
    {
        /// <summary>
        /// Log timestamp.
        /// </summary>
        public DateTime Timestamp;

        /// <summary>
        /// Log severity.
        /// </summary>
        public LogLevel Severity;

        /// <summary>
        /// Name of the logger.
        /// </summary>
        [MaxStringSizeAttribute(128)]
        public string LoggerName;

        /// <summary>
        /// Name of the application generating the log entry.
        /// </summary>
        [MaxStringSizeAttribute(32)]
        public string ApplicationName;

        /// <summary>
        /// Logging message.
        /// </summary>
        [MaxStringSizeAttribute(512)]
        public string Message;
    }
}
