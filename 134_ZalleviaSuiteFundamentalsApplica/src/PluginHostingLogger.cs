/*
 * Adapts the plugin hosting logging interface to log4net: each method forwards its message, and
 * its exception where one is given, to the matching log4net level, with LogWarning mapped to Warn.
 */
namespace Zallevia.SuiteFundamentals.Application
{
    using System;
    using System.Diagnostics;    
    using Zallevia.Plugin.Hosting.Portable.Logging;    
    using log4net;

    public class PluginHostingLogger : ILogger
    {
        /// <summary>
        /// Static, so every instance writes through this one logger, named after this class, and
        /// its configured level.
        /// </summary>
        private static readonly ILog _logger = LogManager.GetLogger(typeof(PluginHostingLogger));

        public void LogInfo(string message)
        {
            _logger.Info(message);
        }

        public void LogDebug(string message)
        {
            _logger.Debug(message);
        }

        public void LogFatal(string message, Exception exception)
        {
            _logger.Fatal(message, exception);
        }

        public void LogWarning(string message, Exception exception)
        {
            _logger.Warn(message, exception);
        }

        public void LogError(string message, Exception exception)
        {
            _logger.Error(message, exception);
        }
    }
}
