using System;
using System.Collections;
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Repository.Hierarchy;

namespace Zallevia.Common.Logging
{
    /// <summary>
    /// ILogger on log4net. Logging is enabled once the log4net repository is configured
    /// (by the program's log4net configuration or by adding a listener).
    /// </summary>
    internal class LoggingLog4Net : ILogger
    {
        private readonly ILog log;
        private static readonly Hashtable listeners = new Hashtable();

        internal LoggingLog4Net(string name)
        {
            log = LogManager.GetLogger(typeof(LoggingLog4Net).Assembly, name);
        }

        private static Hierarchy Repository
        {
            get { return (Hierarchy)LogManager.GetRepository(typeof(LoggingLog4Net).Assembly); }
        }

        internal static bool LoggingEnabled
        {
            get { return Repository.Configured; }
        }

        private static Level ToLevel(LogLevel level)
        {
            switch (level)
            {
                case LogLevel.Debug: return Level.Debug;
                case LogLevel.Info: return Level.Info;
                case LogLevel.Warn: return Level.Warn;
                case LogLevel.Error: return Level.Error;
                case LogLevel.Fatal: return Level.Fatal;
                default: return Level.Off;
            }
        }

        /// <summary>
        /// Calls handler for each event of at least the given level whose logger name contains matchFilter
        /// (every logger if matchFilter is null or empty).
        /// </summary>
        internal static void AddListener(LogLevel level, string matchFilter, LoggingEventHandler handler)
        {
            if (handler == null) throw new ArgumentNullException("handler");
            lock (listeners)
            {
                ListenerAppender appender = new ListenerAppender(handler, matchFilter);
                appender.Threshold = ToLevel(level);
                Hierarchy hierarchy = Repository;
                hierarchy.Root.AddAppender(appender);
                if (hierarchy.Root.Level == null || hierarchy.Root.Level > appender.Threshold)
                    hierarchy.Root.Level = appender.Threshold;
                hierarchy.Configured = true;
                hierarchy.RaiseConfigurationChanged(EventArgs.Empty);
                listeners[handler] = appender;
            }
        }

        internal static void RemoveListener(LoggingEventHandler handler)
        {
            lock (listeners)
            {
                ListenerAppender appender = (ListenerAppender)listeners[handler];
                if (appender == null) return;
                Repository.Root.RemoveAppender(appender);
                listeners.Remove(handler);
            }
        }

        private class ListenerAppender : AppenderSkeleton
        {
            private readonly LoggingEventHandler handler;
            private readonly string matchFilter;

            public ListenerAppender(LoggingEventHandler handler, string matchFilter)
            {
                this.handler = handler;
                this.matchFilter = matchFilter;
            }

            protected override void Append(LoggingEvent loggingEvent)
            {
                if (!string.IsNullOrEmpty(matchFilter) && (loggingEvent.LoggerName == null || loggingEvent.LoggerName.IndexOf(matchFilter, StringComparison.Ordinal) < 0))
                    return;
                handler(loggingEvent.TimeStamp, loggingEvent.LoggerName, loggingEvent.ThreadName, loggingEvent.MessageObject);
            }
        }

        #region ILogger Members

        public void Log(LogLevel logLevel, object message)
        {
            Log(logLevel, message, null);
        }

        public void Log(LogLevel logLevel, object message, Exception ex)
        {
            Level level = ToLevel(logLevel);
            if (level != Level.Off)
                log.Logger.Log(typeof(LoggingLog4Net), level, message, ex);
        }

        public void LogFormat(LogLevel logLevel, string format, params object[] parameters)
        {
            Log(logLevel, string.Format(format, parameters), null);
        }

        public void LogFormat(LogLevel logLevel, string format, Exception ex, params object[] parameters)
        {
            Log(logLevel, string.Format(format, parameters), ex);
        }

        public void Debug(object message) { Log(LogLevel.Debug, message, null); }
        public void Info(object message) { Log(LogLevel.Info, message, null); }
        public void Warn(object message) { Log(LogLevel.Warn, message, null); }
        public void Error(object message) { Log(LogLevel.Error, message, null); }
        public void Fatal(object message) { Log(LogLevel.Fatal, message, null); }
        public void Debug(object message, Exception ex) { Log(LogLevel.Debug, message, ex); }
        public void Info(object message, Exception ex) { Log(LogLevel.Info, message, ex); }
        public void Warn(object message, Exception ex) { Log(LogLevel.Warn, message, ex); }
        public void Error(object message, Exception ex) { Log(LogLevel.Error, message, ex); }
        public void Fatal(object message, Exception ex) { Log(LogLevel.Fatal, message, ex); }
        public void DebugFormat(string format, params object[] parameters) { LogFormat(LogLevel.Debug, format, parameters); }
        public void InfoFormat(string format, params object[] parameters) { LogFormat(LogLevel.Info, format, parameters); }
        public void WarnFormat(string format, params object[] parameters) { LogFormat(LogLevel.Warn, format, parameters); }
        public void ErrorFormat(string format, params object[] parameters) { LogFormat(LogLevel.Error, format, parameters); }
        public void FatalFormat(string format, params object[] parameters) { LogFormat(LogLevel.Fatal, format, parameters); }
        public void DebugFormat(string format, Exception ex, params object[] parameters) { LogFormat(LogLevel.Debug, format, ex, parameters); }
        public void InfoFormat(string format, Exception ex, params object[] parameters) { LogFormat(LogLevel.Info, format, ex, parameters); }
        public void WarnFormat(string format, Exception ex, params object[] parameters) { LogFormat(LogLevel.Warn, format, ex, parameters); }
        public void ErrorFormat(string format, Exception ex, params object[] parameters) { LogFormat(LogLevel.Error, format, ex, parameters); }
        public void FatalFormat(string format, Exception ex, params object[] parameters) { LogFormat(LogLevel.Fatal, format, ex, parameters); }

        public bool IsLogLevelDebug { get { return log.IsDebugEnabled; } }
        public bool IsLogLevelInfo { get { return log.IsInfoEnabled; } }
        public bool IsLogLevelWarn { get { return log.IsWarnEnabled; } }
        public bool IsLogLevelError { get { return log.IsErrorEnabled; } }
        public bool IsLogLevelFatal { get { return log.IsFatalEnabled; } }

        #endregion
    }
}
