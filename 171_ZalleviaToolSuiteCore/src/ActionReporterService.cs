/*
 * Routes every log call and progress report to one settable Handler delegate. Each severity
 * method, with or without an exception, ends in InfoAsync, which calls Report. Exception overloads
 * first append ":" and the exception message to the text. Every method returns an already
 * completed task, so awaiting callers continue synchronously.
 */
using System;
using System.Threading.Tasks;
using Zallevia.Tool.Contract;

namespace Zallevia.ToolSuite.Core
{
    public class ActionReporterService : IProgress<string>, ILogger
    {
        public Action<string> Handler { get; set; }

        public void Report(string value)
        {
            // With no Handler assigned, the message is dropped without error.
            Handler?.Invoke(value);
        }

        public Task DebugAsync(string message)
        {
            return InfoAsync(message);
        }

        public Task DebugAsync(string message, Exception exception)
        {
            return InfoAsync(message, exception);
        }

        public Task InfoAsync(string message)
        {
            Report(message);
            return Task.FromResult<object>(null);
        }

        public Task InfoAsync(string message, Exception exception)
        {
            // Example: "Save failed" with an exception whose Message is "Disk full" is reported as
            // "Save failed:Disk full".
            return InfoAsync(message + ":" + exception.Message);
        }

        public Task WarnAsync(string message)
        {
            return InfoAsync(message);
        }

        public Task WarnAsync(string message, Exception exception)
        {
            return InfoAsync(message, exception);
        }

        public Task ErrorAsync(string message)
        {
            return InfoAsync(message);
        }

        public Task ErrorAsync(string message, Exception exception)
        {
            return InfoAsync(message, exception);
        }

        public Task FatalAsync(string message)
        {
            return InfoAsync(message);
        }

        public Task FatalAsync(string message, Exception exception)
        {
            return InfoAsync(message, exception);
        }

        /// <summary>
        /// Only IsInfoEnabled is true, yet the Debug, Warn, Error and Fatal methods still forward
        /// their messages whatever these flags say.
        /// </summary>
        public bool IsDebugEnabled { get; }
        public bool IsInfoEnabled { get; } = true;
        public bool IsWarnEnabled { get; }
        public bool IsErrorEnabled { get; }
        public bool IsFatalEnabled { get; }
    }
}
