/*
 * Declares three remote logging interfaces and the LogItem and LogLevel types they share. In
 * ILogManagerService, StartRecording returns a uint that StopRecording and ReadLogItems take as
 * sessionId, whereas ILogProviderService receives that session id as an argument to StartRecording
 * and returns nothing.
 */
using Arp.Base.Rsc.Commons.Services;
using System;
using System.Collections.Generic;

namespace Arp.Services.Logging.Services.Internal
{
    [RscService("Arp")]
    public interface ILogManagerService
    {
        [RscMethod(1)]
        LogLevel SetRootLogLevel(LogLevel logLevel);

        [RscMethod(2)]
        void ResetRootLogLevel();

        [RscMethod(3)]
        uint StartRecording(uint cacheSize = 0);

        [RscMethod(4)]
        bool StopRecording(uint sessionId);

        [RscMethod(5)]
        bool ReadLogItems(uint sessionId, out IEnumerator<LogItem> logItems);
    }

    [RscService("Arp")]
    public interface ILogProviderService
    {
        [RscMethod(1)]
        LogLevel SetRootLogLevel(LogLevel logLevel);

        [RscMethod(2)]
        void ResetRootLogLevel();

        [RscMethod(3)]
        void StartRecording(uint sessionId,	uint cacheSize);

        [RscMethod(4)]
        void StopRecording(uint sessionId);

        [RscMethod(5)]
        bool ReadLogItems(uint sessionId, out IEnumerator<LogItem> logItems);
    }

    [RscService("Arp")]
    public interface ILoggerService
    {
        [RscMethod(1)]
        void Log(LogLevel severity,
            [MaxStringSize(128)] string loggerName,
            [MaxStringSize(512)] string message);
    }

    public struct LogItem
    {
        public DateTime Timestamp;
        public LogLevel Severity;
        /// <summary>
        /// LoggerName and Message use the same 128 and 512 character limits as the matching
        /// parameters of ILoggerService.Log.
        /// </summary>
        [MaxStringSize(128)]
        public string LoggerName;
        [MaxStringSize(32)]
        public string ApplicationName;
        [MaxStringSize(512)]
        public string Message;
    }

    /// <summary>
    /// The values are explicit and 1 is unused; from Fatal at 2 to Trace at 8 they rise by one per
    /// member, and None at 0 is the default value.
    /// </summary>
    public enum LogLevel
    {
        None = 0,
        Fatal = 2,
        Error = 3,
        Critical = 4,
        Warning = 5,
        Info = 6,
        Debug = 7,
        Trace = 8
    }
}
