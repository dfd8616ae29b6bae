/*
 * Implements the tool contract logger on log4net. The Is...Enabled properties report the level
 * checks of one static logger named after this class. Each Async method queues the matching
 * log4net call on the thread pool and returns that task, so the write happens after the method
 * returns and entries from separate calls can appear in another order than the calls.
 */
namespace Zallevia.SuiteFundamentals.Application
{
    using System;
    using System.Diagnostics;
    using System.Threading.Tasks;
    using log4net;
    using ILogger = Zallevia.Tool.Contract.ILogger;

    public class ToolLogger : ILogger
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(ToolLogger));

        public bool IsDebugEnabled => _logger.IsDebugEnabled;

        public bool IsInfoEnabled => _logger.IsInfoEnabled;

        public bool IsWarnEnabled => _logger.IsWarnEnabled;

        public bool IsErrorEnabled => _logger.IsErrorEnabled;

        public bool IsFatalEnabled => _logger.IsFatalEnabled;

        /// <summary>
        /// Awaiting the returned task is how a caller learns the entry reached log4net; an
        /// exception thrown by log4net surfaces through that task.
        /// </summary>
        public Task DebugAsync(string message)
        {
            return Task.Run(() => { _logger.Debug(message); });
        }

        public Task DebugAsync(string message, Exception exception)
        {
            return Task.Run(() => { _logger.Debug(message, exception); });
        }

        public Task InfoAsync(string message)
        {
            return Task.Run(() => { _logger.Info(message); });
        }

        public Task InfoAsync(string message, Exception exception)
        {
            return Task.Run(() => { _logger.Info(message, exception); });
        }

        public Task WarnAsync(string message)
        {
            return Task.Run(() => { _logger.Warn(message); });
        }

        public Task WarnAsync(string message, Exception exception)
        {
            return Task.Run(() => { _logger.Warn(message, exception); });
        }

        public Task ErrorAsync(string message)
        {
            return Task.Run(() => { _logger.Error(message); });
        }

        public Task ErrorAsync(string message, Exception exception)
        {
            return Task.Run(() => { _logger.Error(message, exception); });
        }

        public Task FatalAsync(string message)
        {
            return Task.Run(() => { _logger.Fatal(message); });
        }

        public Task FatalAsync(string message, Exception exception)
        {
            return Task.Run(() => { _logger.Fatal(message, exception); });
        }
    }
}
