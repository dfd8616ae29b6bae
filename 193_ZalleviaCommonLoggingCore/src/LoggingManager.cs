/*
 * Wraps log4net behind level constants and per-name loggers, and lets callers attach callbacks
 * that receive log events. The static constructor configures the shared repository once, before
 * any wrapper exists. RegisterListener attaches a DelegateAppender to the root logger, and
 * UnregisterListener detaches it by matching the same handler. LogLevel and Configured read state
 * from that shared repository.
 */
using System;
using System.IO;
using System.Reflection;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Filter;
using log4net.Repository.Hierarchy;

namespace Zallevia.Common.LoggingCore
{
    public class LoggingManager
    {
        public const int ThresholdNone = -1;
        public const int ThresholdDebug = 0;
        public const int ThresholdInfo = 1;
        public const int ThresholdWarn = 2;
        public const int ThresholdError = 3;
        public const int ThresholdFatal = 4;

        private readonly ILog log;

        /// <summary>
        /// Uses the file named in the environment variable when the variable is set. Otherwise it
        /// loads a file named after the application assembly with a ".log4net" extension, stored
        /// next to that assembly.
        /// </summary>
        static LoggingManager()
        {
            string config = Environment.GetEnvironmentVariable("COMMON_LOG4NET_CONFIG");
            if (config != null)
            {
                // Strips surrounding quotes so a quoted path still resolves.
                config = config.Trim('"', '\'');
                // If the file does not exist, nothing is configured, so Configured stays false and
                // LogLevel reports ThresholdNone. ConfigureAndWatch also reloads the file when it
                // changes.
                if (File.Exists(config))
                    XmlConfigurator.ConfigureAndWatch(new FileInfo(config));
            }
            else
            {
                // GetEntryAssembly can return null, for example when the code is hosted from
                // unmanaged code; the fallback is the calling assembly.
                Assembly application = Assembly.GetEntryAssembly();
                if (application == null)
                    application = Assembly.GetCallingAssembly();

                // Converts the assembly's code-base URI to a local file path and takes its
                // directory.
                string localDirectory = Path.GetDirectoryName(new Uri(application.CodeBase).LocalPath);

                // When no directory is available, the bare file name is resolved against the
                // current directory.
                XmlConfigurator.Configure(new FileInfo(
                    localDirectory != null
                        ? Path.Combine(localDirectory, application.GetName().Name + ".log4net")
                        : application.GetName().Name + ".log4net"));
            }
        }

        private LoggingManager(string name)
        {
            log = LogManager.GetLogger(name);
        }

        /// <summary>
        /// Each call returns a new wrapper, but log4net hands back the same underlying logger for
        /// the same name.
        /// </summary>
        public static LoggingManager GetLoggingManager(string name)
        {
            return new LoggingManager(name);
        }

        /// <summary>
        /// Values outside 0 to 4, including ThresholdNone, return without registering anything.
        /// Each call adds a separate appender, so registering one handler twice delivers each event
        /// twice.
        /// </summary>
        public static void RegisterListener(int level,string matchFilter,MessageLoggedEventHandler handler)
        {
            Hierarchy hierarchy = (Hierarchy)LogManager.GetRepository();
            DelegateAppender appender = new DelegateAppender(handler);

            switch (level)
            {
                case ThresholdDebug:
                    appender.Threshold = log4net.Core.Level.Debug;
                    break;
                case ThresholdInfo:
                    appender.Threshold = log4net.Core.Level.Info;
                    break;
                case ThresholdWarn:
                    appender.Threshold = log4net.Core.Level.Warn;
                    break;
                case ThresholdError:
                    appender.Threshold = log4net.Core.Level.Error;
                    break;
                case ThresholdFatal:
                    appender.Threshold = log4net.Core.Level.Fatal;
                    break;
                default:
                    return;
            }

            // LoggerMatchFilter accepts loggers whose name starts with matchFilter, so
            // "Zallevia.Common" accepts "Zallevia.Common.LoggingCore". DenyAllFilter must come
            // after it to reject every other event.
            LoggerMatchFilter filter = new LoggerMatchFilter();
            filter.LoggerToMatch = matchFilter;
            appender.AddFilter(filter);
            appender.AddFilter(new DenyAllFilter());

            // Attaching to the root lets events from every logger reach the appender.
            hierarchy.Root.AddAppender(appender);
        }

        /// <summary>
        /// Removes and closes every DelegateAppender whose handler compares equal, which includes
        /// duplicates from repeated registration.
        /// </summary>
        public static void UnregisterListener(MessageLoggedEventHandler handler)
        {
            Hierarchy hierarchy = (Hierarchy)LogManager.GetRepository();
            foreach (IAppender appender in hierarchy.GetAppenders())
            {
                DelegateAppender delegateAppender = appender as DelegateAppender;
                if (delegateAppender != null)
                {
                    if (delegateAppender.Handler.Equals(handler))
                    {
                        hierarchy.Root.RemoveAppender(delegateAppender);
                        delegateAppender.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Checks from most to least verbose and returns the first enabled level. For a logger at
        /// Warn, the Debug and Info checks fail and the result is 2.
        /// </summary>
        public int LogLevel
        {
            get
            {
                if (Configured)
                {
                    if (log.IsDebugEnabled)
                        return ThresholdDebug;
                    if (log.IsInfoEnabled)
                        return ThresholdInfo;
                    if (log.IsWarnEnabled)
                        return ThresholdWarn;
                    if (log.IsErrorEnabled)
                        return ThresholdError;
                    if (log.IsFatalEnabled)
                        return ThresholdFatal;
                }
                return ThresholdNone;
            }
        }

        /// <summary>
        /// Reflects whether any configurator has run successfully on the shared repository.
        /// </summary>
        public static bool Configured
        {
            get
            {
                return LogManager.GetRepository().Configured;
            }
        }

        /// <summary>
        /// Level filtering happens inside log4net, so messages below the logger's level are dropped
        /// there.
        /// </summary>
        public void Debug(object message)
        {
            log.Debug(message);
        }

        public void Debug(object message, Exception ex)
        {
            log.Debug(message, ex);
        }

        public void Info(object message)
        {
            log.Info(message);
        }

        public void Info(object message, Exception ex)
        {
            log.Info(message, ex);
        }

        public void Warn(object message)
        {
            log.Warn(message);
        }

        public void Warn(object message, Exception ex)
        {
            log.Warn(message, ex);
        }

        public void Error(object message)
        {
            log.Error(message);
        }

        public void Error(object message, Exception ex)
        {
            log.Error(message, ex);
        }

        public void Fatal(object message)
        {
            log.Fatal(message);
        }

        public void Fatal(object message, Exception ex)
        {
            log.Fatal(message, ex);
        }
    }
}
