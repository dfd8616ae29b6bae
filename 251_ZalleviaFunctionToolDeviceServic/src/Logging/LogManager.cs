/*
 * Adapts log4net loggers to the common ILogAdapter contract. GetLogger asks log4net for a named
 * logger and wraps it in a private adapter, which forwards each level's message calls and enabled
 * checks straight to that logger. The adapter adds no filtering or formatting of its own, so level
 * decisions and output come entirely from the log4net configuration.
 */
namespace Zallevia.FunctionTool.DeviceServices.Logging
{
    using System;

    using Zallevia.Common;
    using Zallevia.Common.Contract.Log;

    using log4net;

    /// <summary>
    /// Log manager using log4net internally.
    /// </summary>
    public class LogManager : ILogManager
    {
        /// <summary>
        /// Each override passes its arguments unchanged to the wrapped logger at the matching
        /// level. The with-exception overloads hand the exception to log4net so that log4net
        /// renders it.
        /// </summary>
        private class LogAdapter : LogAdapterBase
        {
            /// <summary>
            /// Set once in the constructor. Every member reads through it, so the adapter holds no
            /// other state.
            /// </summary>
            private readonly ILog _log;

            public LogAdapter(ILog log)
            {
                this._log = log;
            }

            public override void Debug(string message)
            {
                this._log.Debug(message);
            }

            public override void Debug(string message, Exception exception)
            {
                this._log.Debug(message, exception);
            }

            public override void Info(string message)
            {
                this._log.Info(message);
            }

            public override void Info(string message, Exception exception)
            {
                this._log.Info(message, exception);
            }

            public override void Warn(string message)
            {
                this._log.Warn(message);
            }

            public override void Warn(string message, Exception exception)
            {
                this._log.Warn(message, exception);
            }

            public override void Error(string message)
            {
                this._log.Error(message);
            }

            public override void Error(string message, Exception exception)
            {
                this._log.Error(message, exception);
            }

            public override void Fatal(string message)
            {
                this._log.Fatal(message);
            }

            public override void Fatal(string message, Exception exception)
            {
                this._log.Fatal(message, exception);
            }

            /// <summary>
            /// The Is...Enabled properties report log4net's current level settings, so callers can
            /// skip building costly messages when a level is off.
            /// </summary>
            public override bool IsDebugEnabled
            {
                get { return this._log.IsDebugEnabled; }
            }

            public override bool IsInfoEnabled
            {
                get { return this._log.IsInfoEnabled; }
            }

            public override bool IsWarnEnabled
            {
                get { return this._log.IsWarnEnabled; }
            }

            public override bool IsErrorEnabled
            {
                get { return this._log.IsErrorEnabled; }
            }

            public override bool IsFatalEnabled
            {
                get { return this._log.IsFatalEnabled; }
            }
        }

        /// <inheritdoc />
        public ILogAdapter GetLogger(string name)
        {
            // A new adapter is made on every call. log4net returns the same logger for the same
            // name, so two adapters made for one name write to one logger.
            return new LogAdapter(log4net.LogManager.GetLogger(name));
        }
    }
}
