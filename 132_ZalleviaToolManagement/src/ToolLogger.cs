using System;
using System.Threading.Tasks;
using Zallevia.Tool.Contract;
using Zallevia.ToolSuite.SDK.Threading;
using log4net;
using System.Reflection;

namespace Zallevia.ToolManagement
{
    /// <summary>
    /// Default log function for tools.
    /// </summary>
    public class ToolLogger : ILogger
    {
        #region private Data

        /// <summary>
        /// One runner is shared by all ToolLogger instances, so log calls from every tool run
        /// through a single SynchronizedTaskRunner.
        /// </summary>
        private static readonly SynchronizedTaskRunner _taskRunner = new SynchronizedTaskRunner(null, null, TaskContinuationOptions.PreferFairness | TaskContinuationOptions.DenyChildAttach);

        /// <summary>
        /// All tools log under this one logger name, so per-tool filtering has to use the message
        /// text.
        /// </summary>
        private static readonly ILog _logger = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        #endregion

        #region Properties

        /// <summary>
        /// Gets a value indicating whether the logger is enabled for Debug events.
        /// </summary>
        public bool IsDebugEnabled { get { return _logger.IsDebugEnabled; } }

        /// <summary>
        /// Gets a value indicating whether the logger is enabled for Info events.
        /// </summary>
        public bool IsInfoEnabled { get { return _logger.IsInfoEnabled; } }

        /// <summary>
        /// Gets a value indicating whether the logger is enabled for Warn events.
        /// </summary>
        public bool IsWarnEnabled { get { return _logger.IsWarnEnabled; } }

        /// <summary>
        /// Gets a value indicating whether the logger is enabled for Error events.
        /// </summary>
        public bool IsErrorEnabled { get { return _logger.IsErrorEnabled; } }

        /// <summary>
        /// Gets a value indicating whether the logger is enabled for Fatal events.
        /// </summary>
        public bool IsFatalEnabled { get { return _logger.IsFatalEnabled; } }
        #endregion

        #region Methods
        public Task DebugAsync(string message)
        {
            // The returned task completes once the message has been written, so callers that need
            // the entry written can await it.
            return _taskRunner.Run(() => _logger.Debug(message));
        }

        public Task DebugAsync(string message, Exception exception)
        {
            return _taskRunner.Run(() => _logger.Debug(message, exception));
        }

        public Task InfoAsync(string message)
        {
            return _taskRunner.Run(() => _logger.Info(message));
        }

        public Task InfoAsync(string message, Exception exception)
        {
            return _taskRunner.Run(() => _logger.Info(message, exception));
        }

        public Task WarnAsync(string message)
        {
            return _taskRunner.Run(() => _logger.Warn(message));
        }

        public Task WarnAsync(string message, Exception exception)
        {
            return _taskRunner.Run(() => _logger.Warn(message, exception));
        }

        public Task ErrorAsync(string message)
        {
            return _taskRunner.Run(() => _logger.Error(message));
        }

        public Task ErrorAsync(string message, Exception exception)
        {
            return _taskRunner.Run(() => _logger.Error(message, exception));
        }

        public Task FatalAsync(string message)
        {
            return _taskRunner.Run(() => _logger.Fatal(message));
        }

        public Task FatalAsync(string message, Exception exception)
        {
            return _taskRunner.Run(() => _logger.Fatal(message, exception));
        }
        #endregion
    }
}
