/*
 * Forwards every logging call and level check to the wrapped ILogger through SafeInvoke, so a
 * logger that lives across a remoting or AppDomain boundary cannot crash the caller. Once
 * SafeInvoke reports the remote object as unreachable, the wrapped logger is dropped. From then on
 * every level check answers false and every log call completes at once without logging. Exceptions
 * of any other kind go to OnException and the call falls back to its default result.
 */
using System;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.Tool.Contract;

namespace Zallevia.FunctionTool.APServices.Remoting
{
    public class RemoteLoggerWrapper : RemoteObjectWrapper, ILogger
    {
        /// <summary>
        /// Not readonly because OnRemoteObjectUnreachable clears it; every member therefore reads
        /// it with ?. and treats null as "logging off".
        /// </summary>
        private ILogger _logger;
        public RemoteLoggerWrapper(ILogger logger)
        {
            _logger = logger;
        }
        protected override void OnRemoteObjectUnreachable()
        {
            // Dropping the reference turns every later call into the null branch instead of
            // retrying a dead remote object and catching the same exception again.
            _logger = null;
        }
        /// <summary>
        /// The fallback false covers both a cleared logger and a caught exception, so a failing
        /// logger reports every level as disabled.
        /// </summary>
        public bool IsDebugEnabled => SafeInvoke(() => _logger?.IsDebugEnabled ?? false, false);
        public bool IsErrorEnabled => SafeInvoke(() => _logger?.IsErrorEnabled ?? false, false);
        public bool IsFatalEnabled => SafeInvoke(() => _logger?.IsFatalEnabled ?? false, false);
        public bool IsInfoEnabled => SafeInvoke(() => _logger?.IsInfoEnabled ?? false, false);
        public bool IsWarnEnabled => SafeInvoke(() => _logger?.IsWarnEnabled ?? false, false);
        /// <summary>
        /// SafeInvoke returns default (null) for Task when it catches an exception, and ?. yields
        /// null once the logger is cleared; ?? turns both into a completed task so callers can
        /// always await the result.
        /// </summary>
        public Task DebugAsync(string message) => SafeInvoke(() => _logger?.DebugAsync(message)) ?? Task.CompletedTask;
        public Task DebugAsync(string message, Exception exception) => SafeInvoke(() => _logger?.DebugAsync(message, exception)) ?? Task.CompletedTask;
        public Task ErrorAsync(string message) => SafeInvoke(() => _logger?.ErrorAsync(message)) ?? Task.CompletedTask;
        public Task ErrorAsync(string message, Exception exception) => SafeInvoke(() => _logger?.ErrorAsync(message, exception)) ?? Task.CompletedTask;
        public Task FatalAsync(string message) => SafeInvoke(() => _logger?.FatalAsync(message)) ?? Task.CompletedTask;
        public Task FatalAsync(string message, Exception exception) => SafeInvoke(() => _logger?.FatalAsync(message, exception)) ?? Task.CompletedTask;
        public Task InfoAsync(string message) => SafeInvoke(() => _logger?.InfoAsync(message)) ?? Task.CompletedTask;
        public Task InfoAsync(string message, Exception exception) => SafeInvoke(() => _logger?.InfoAsync(message, exception)) ?? Task.CompletedTask;
        public Task WarnAsync(string message) => SafeInvoke(() => _logger?.WarnAsync(message)) ?? Task.CompletedTask;
        public Task WarnAsync(string message, Exception exception) => SafeInvoke(() => _logger?.WarnAsync(message, exception)) ?? Task.CompletedTask;
    }
}
