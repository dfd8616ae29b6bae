using System;
using log4net;
using log4net.Core;

namespace Zallevia.ToolLog4Net
{
    /// <summary>
    /// IdLog is a wrapper for Log, IdLog will output the id in the prefix of the log message.
    /// Ohter method like "Debug" or "Warn"  are implements by dispatching method to a internal instance of log4net
    /// </summary>
    public class IdLog : ILog
    {
        /// <summary>
        /// Fixed for the life of the wrapper, so every message from this instance carries the same
        /// prefix.
        /// </summary>
        private readonly int _id;
        /// <summary>
        /// The inner logger does the real filtering and output; this class only rewrites the
        /// message before handing it on.
        /// </summary>
        private readonly ILog _log;

        /// <summary>
        /// Expects a logger that also implements ILoggerWrapper, as loggers from the log4net
        /// LogManager do; any other ILog throws InvalidCastException here, at construction time.
        /// </summary>
        public IdLog(int id, ILog log)
        {
            _id = id;
            _log = log;
            // The inner logger is exposed unchanged, so events written straight through Logger
            // bypass GetMessage and carry no id prefix.
            Logger = ((ILoggerWrapper)log).Logger;
        }

        /// <summary>
        /// Gets the ILogger instance of current logger.
        /// </summary>
        public ILogger Logger { get; }

        /// <summary>
        /// Debugging a log message.
        /// </summary>
        /// <param name="message">object to format.</param>
        public void Debug(object message)
        {
            // Only string messages get the prefix; an exception or any other object passed as the
            // message is logged as it is.
            _log.Debug(GetMessage(message));
        }

        /// <summary>
        /// Debugging a log with exception.
        /// </summary>
        /// <param name="message">object to format.</param>
        /// <param name="exception">exception object to log.</param>
        public void Debug(object message, Exception exception)
        {
            _log.Debug(GetMessage(message), exception);
        }

        /// <summary>
        /// Formats the message string and arguments as log message with the Log4net.Core.Level.Debug level.
        /// </summary>
        /// <param name="format">Format string of the log message in Log4net.Core.Level.Debug level.</param>
        /// <param name="args">format args supply args fot current log message.</param>
        /// <remarks>
        /// The format of the log message is identical to that of System.String.Format(System.String,System.Object[]).
        /// </remarks>
        public void DebugFormat(string format, params object[] args)
        {
            // The prefix is added to the format string before formatting, so for id 7 the format
            // "Read {0}" becomes "7:Read {0}" and then "7:Read 3" for argument 3; the id is plain
            // digits and cannot clash with the brace placeholders.
            _log.DebugFormat(GetMessage(format).ToString(), args);
        }

        /// <summary>
        /// Write a log message and its single argument to this Logger with level DEBUG.
        /// </summary>
        /// <param name="format">Format string of the log message in Log4net.Core.Level.Debug level.</param>
        /// <param name="arg0">format arg.</param>
        public void DebugFormat(string format, object arg0)
        {
            // A null format is not a string, so GetMessage returns null and ToString throws
            // NullReferenceException here before log4net is reached; the same holds for every
            // Format method in this class.
            _log.DebugFormat(GetMessage(format).ToString(), arg0);
        }

        /// <summary>
        /// Write a log message and its 2 arguments to this Logger with level DEBUG.
        /// </summary>
        /// <param name="format">Format string of the log message in Log4net.Core.Level.Debug level.</param>
        /// <param name="arg0">format argument 0.</param>
        /// <param name="arg1">format argument 1.</param>
        public void DebugFormat(string format, object arg0, object arg1)
        {
            _log.DebugFormat(GetMessage(format).ToString(), arg0, arg1);
        }

        /// <summary>
        /// Write a log message and its 3 arguments to this Logger with level DEBUG.
        /// </summary>
        /// <param name="format">Format string of the log message in Log4net.Core.Level.Debug level.</param>
        /// <param name="arg0">format argument 0.</param>
        /// <param name="arg1">format argument 1.</param>
        /// <param name="arg2">format argument 2.</param>
        public void DebugFormat(string format, object arg0, object arg1, object arg2)
        {
            _log.DebugFormat(GetMessage(format).ToString(), arg0, arg1, arg2);
        }

        /// <summary>
        /// Write a log message and its arguments to this Logger with level DEBUG and use the specified format provider.
        /// </summary>
        /// <param name="provider">An System.IFormatProvider that supplies culture-specific formatting information.</param>
        /// <param name="format">Format string of the log message in Log4net.Core.Level.Debug level.</param>
        /// <param name="args">format args supply args fot current log message.</param>
        public void DebugFormat(IFormatProvider provider, string format, params object[] args)
        {
            // The provider formats only the arguments; the id prefix is already fixed text in the
            // format string.
            _log.DebugFormat(provider, GetMessage(format).ToString(), args);
        }

        /// <summary>
        /// Writes a log message and its arguments to this Logger with the level Log4net.Core.Level.Info level.
        /// </summary>
        /// <param name="message">message object to format.</param>
        public void Info(object message)
        {
            // The prefix is built even when Info is disabled, because the inner logger checks the
            // level only after GetMessage has run.
            _log.Info(GetMessage(message));
        }

        /// <summary>
        /// Writes a log message and its exception to this Logger with the Log4net.Core.Level.Info level.
        /// </summary>
        /// <param name="message">message object to format.</param>
        /// <param name="exception">exception object to log.</param>
        public void Info(object message, Exception exception)
        {
            _log.Info(GetMessage(message), exception);
        }

        /// <summary>
        /// Formats the message string and arguments as log message with the Log4net.Core.Level.Info level.
        /// </summary>
        /// <param name="format">Format string of the log message in Log4net.Core.Level.INFO level.</param>
        /// <param name="args">format args supply args fot current log message.</param>
        public void InfoFormat(string format, params object[] args)
        {
            _log.InfoFormat(GetMessage(format).ToString(), args);
        }

        /// <summary>
        /// Formats the message string and arguments as log message with the Log4net.Core.Level.Info level.
        /// </summary>
        /// <param name="format">Format string of the log message in Log4net.Core.Level.INFO level.</param>
        /// <param name="arg0">format argument 0.</param>
        public void InfoFormat(string format, object arg0)
        {
            _log.InfoFormat(GetMessage(format).ToString(), arg0);
        }

        /// <summary>
        /// Formats the message string and arguments as log message with the Log4net.Core.Level.Info level.
        /// </summary>
        /// <param name="format">Format string of the log message in Log4net.Core.Level.Info level.</param>
        /// <param name="arg0">format argument 0.</param>
        /// <param name="arg1">format argument 1.</param>
        public void InfoFormat(string format, object arg0, object arg1)
        {
            _log.InfoFormat(GetMessage(format).ToString(), arg0, arg1);
        }

        /// <summary>
        /// Formats the message string and arguments as log message with the Log4net.Core.Level.INFO level.
        /// </summary>
        /// <param name="format">Format string of the log message in Log4net.Core.Level.INFO level.</param>
        /// <param name="arg0">format argument 0.</param>
        /// <param name="arg1">format argument 1.</param>
        /// <param name="arg2">format argument 2.</param>
        public void InfoFormat(string format, object arg0, object arg1, object arg2)
        {
            _log.InfoFormat(GetMessage(format).ToString(), arg0, arg1, arg2);
        }

        /// <summary>
        /// Formats the message string and arguments as log message with the Log4net.Core.Level.Info level.
        /// </summary>
        /// <param name="provider">An System.IFormatProvider that supplies culture-specific formatting information.</param>
        /// <param name="format">Format string of the log message in Log4net.Core.Level.INFO level.</param>
        /// <param name="args">format args supply args fot current log message.</param>
        public void InfoFormat(IFormatProvider provider, string format, params object[] args)
        {
            _log.InfoFormat(provider, GetMessage(format).ToString(), args);
        }

        /// <summary>
        /// Logs a message and exception at the Log4net.Core.Level.Warn level.
        /// </summary>
        /// <param name="message">message object to format.</param>
        public void Warn(object message)
        {
            // The level is chosen by the inner call; the id prefix is the same at every level.
            _log.Warn(GetMessage(message));
        }

        /// <summary>
        /// Logs a message and its exception at the Log4net.Core.Level.Warn level.
        /// </summary>
        /// <param name="message">message object to format.</param>
        /// <param name="exception">exception object to log.</param>
        public void Warn(object message, Exception exception)
        {
            _log.Warn(GetMessage(message), exception);
        }

        /// <summary>
        /// Formats the message string and arguments as log message with the Log4net.Core.Level.Warn level.
        /// </summary>
        /// <param name="format">Format string of the log message in Log4net.Core.Level.WARN level.</param>
        /// <param name="args">format args supply args fot current log message.</param>
        public void WarnFormat(string format, params object[] args)
        {
            _log.WarnFormat(GetMessage(format).ToString(), args);
        }

        /// <summary>
        /// Formats the message string and arguments as log message with the Log4net.Core.Level.Warn level.
        /// </summary>
        /// <param name="format">Format string of the log message in Log4net.Core.Level.Warn level.</param>
        /// <param name="arg0">format argument 0.</param>
        public void WarnFormat(string format, object arg0)
        {
            _log.WarnFormat(GetMessage(format).ToString(), arg0);
        }

        /// <summary>
        /// Formats the message string and arguments as log message with the Log4net.Core.Level.Warn level.
        /// </summary>
        /// <param name="format">Format string of the log message in Log4net.Core.Level.Warn level.</param>
        /// <param name="arg0">format argument 0.</param>
        /// <param name="arg1">format argument 1.</param>
        public void WarnFormat(string format, object arg0, object arg1)
        {
            _log.WarnFormat(GetMessage(format).ToString(), arg0, arg1);
        }

        /// <summary>
        /// Formats the message string and arguments as log message with the Log4net.Core.Level.Warn level.
        /// </summary>
        /// <param name="format">Format string of the log message in Log4net.Core.Level.Warn level.</param>
        /// <param name="arg0">format argument 0.</param>
        /// <param name="arg1">format argument 1.</param>
        /// <param name="arg2">format argument 2.</param>
        public void WarnFormat(string format, object arg0, object arg1, object arg2)
        {
            _log.WarnFormat(GetMessage(format).ToString(), arg0, arg1, arg2);
        }

        /// <summary>
        /// Formats the message string and arguments as log message with the Log4net.Core.Level.Warn level.
        /// </summary>
        /// <param name="provider">An System.IFormatProvider that supplies culture-specific formatting information.</param>
        /// <param name="format">Format string of the log message in Log4net.Core.Level.WARN level.</param>
        /// <param name="args">format args supply args fot current log message.</param>
        public void WarnFormat(IFormatProvider provider, string format, params object[] args)
        {
            _log.WarnFormat(provider, GetMessage(format).ToString(), args);
        }

        /// <summary>
        /// Logs a message and exception at the Log4net.Core.Level.ERROR level.
        /// </summary>
        /// <param name="message">message object to format.</param>
        public void Error(object message)
        {
            // A string message gets the id prefix, but the text of an exception passed as the
            // message does not.
            _log.Error(GetMessage(message));
        }

        /// <summary>
        /// Logs a message and exception at the Log4net.Core.Level.ERROR level.
        /// </summary>
        /// <param name="message">message object to format.</param>
        /// <param name="exception">exception that is related to current log event.</param>
        public void Error(object message, Exception exception)
        {
            // The exception is passed through untouched; only the message is prefixed.
            _log.Error(GetMessage(message), exception);
        }

        /// <summary>
        /// Formats the message string and arguments as log message with the Log4net.Core.Level.Error level.
        /// </summary>
        /// <param name="format">Format string of the log message in Log4net.Core.Level.ERROR level.</param>
        /// <param name="args">format args supply args fot current log message.</param>
        public void ErrorFormat(string format, params object[] args)
        {
            _log.ErrorFormat(GetMessage(format).ToString(), args);
        }

        /// <summary>
        /// Formats the message string and arguments as log message with the Log4net.Core.Level.Error level.
        /// </summary>
        /// <param name="format">Format string of the log message in Log4net.Core.Level.ERROR level.</param>
        /// <param name="arg0">format argument 0.</param>
        public void ErrorFormat(string format, object arg0)
        {
            _log.ErrorFormat(GetMessage(format).ToString(), arg0);
        }

        /// <summary>
        /// Formats the message string and arguments as log message with the Log4net.Core.Level.Error level.
        /// </summary>
        /// <param name="format">Format string of the log message in Log4net.Core.Level.ERROR level.</param>
        /// <param name="arg0">format argument 0.</param>
        /// <param name="arg1">format argument 1.</param>
        public void ErrorFormat(string format, object arg0, object arg1)
        {
            _log.ErrorFormat(GetMessage(format).ToString(), arg0, arg1);
        }

        /// <summary>
        /// Formats the message string and arguments as log message with the log4net.Core.Level.Error level.
        /// </summary>
        /// <param name="format">Format string of the log message in Log4net.Core.Level.ERROR level.</param>
        /// <param name="arg0">format argument 0.</param>
        /// <param name="arg1">format argument 1.</param>
        /// <param name="arg2">format argument 2.</param>
        public void ErrorFormat(string format, object arg0, object arg1, object arg2)
        {
            _log.ErrorFormat(GetMessage(format).ToString(), arg0, arg1, arg2);
        }

        /// <summary>
        /// Formats the message string and arguments as log message with the Log4net.Core.Level.Error level.
        /// </summary>
        /// <param name="provider">An System.IFormatProvider that supplies culture-specific formatting information.</param>
        /// <param name="format">Format string of the log message in Log4net.Core.Level.ERROR level.</param>
        /// <param name="args">format args supply args fot current log message.</param>
        public void ErrorFormat(IFormatProvider provider, string format, params object[] args)
        {
            _log.ErrorFormat(provider, GetMessage(format).ToString(), args);
        }

        /// <summary>
        /// Logs a message at the Log4net.Core.Level.Fatal level.
        /// </summary>
        /// <param name="message">message object to format.</param>
        public void Fatal(object message)
        {
            _log.Fatal(GetMessage(message));
        }

        /// <summary>
        /// Logs a message and exception at the Log4net.Core.Level.Fatal level.
        /// </summary>
        /// <param name="message">message object to format.</param>
        /// <param name="exception">exception that is related to current log event.</param>
        public void Fatal(object message, Exception exception)
        {
            _log.Fatal(GetMessage(message), exception);
        }

        /// <summary>
        /// Formats the message string and arguments as log message with the log4net.Core.Level.FATAL level.
        /// </summary>
        /// <param name="format">Format string of the log message in log4net.Core.Level.FATAL level.</param>
        /// <param name="args">format args supply args fot current log message.</param>
        public void FatalFormat(string format, params object[] args)
        {
            _log.FatalFormat(GetMessage(format).ToString(), args);
        }

        /// <summary>
        /// Formats the message string and arguments as log message with the Log4net.Core.Level.Fatal level.
        /// </summary>
        /// <param name="format">Format string of the log message in Log4net.Core.Level.FATAL level.</param>
        /// <param name="arg0">format argument 0.</param>
        public void FatalFormat(string format, object arg0)
        {
            _log.FatalFormat(GetMessage(format).ToString(), arg0);
        }

        /// <summary>
        /// Formats the message string and arguments as log message with the Log4net.Core.Level.Fatal level.
        /// </summary>
        /// <param name="format">Format string of the log message in Log4net.Core.Level.FATAL level.</param>
        /// <param name="arg0">format argument 0.</param>
        /// <param name="arg1">format argument 1.</param>
        public void FatalFormat(string format, object arg0, object arg1)
        {
            _log.FatalFormat(GetMessage(format).ToString(), arg0, arg1);
        }

        /// <summary>
        /// Formats the message string and arguments as log message with the Log4net.Core.Level.Fatal level.
        /// </summary>
        /// <param name="format">Format string of the log message in Log4net.Core.Level.FATAL level.</param>
        /// <param name="arg0">format argument 0.</param>
        /// <param name="arg1">format argument 1.</param>
        /// <param name="arg2">format argument 2.</param>
        public void FatalFormat(string format, object arg0, object arg1, object arg2)
        {
            _log.FatalFormat(GetMessage(format).ToString(), arg0, arg1, arg2);
        }

        /// <summary>
        /// Formats the message string and arguments as log message with the Log4net.Core.Level.Fatal level.
        /// </summary>
        /// <param name="provider">An System.IFormatProvider that supplies culture-specific formatting information.</param>
        /// <param name="format">Format string of the log message in Log4net.Core.Level.FATAL level.</param>
        /// <param name="args">format args supply args fot current log message.</param>
        public void FatalFormat(IFormatProvider provider, string format, params object[] args)
        {
            _log.FatalFormat(provider, GetMessage(format).ToString(), args);
        }

        /// <summary>
        /// Checks whether the Log4net.Core.Level.Debug level is being recorded.
        /// </summary>
        public bool IsDebugEnabled => _log.IsDebugEnabled;

        /// <summary>
        /// Checks whether the Log4net.Core.Level.Info level is being recorded.
        /// </summary>
        public bool IsInfoEnabled => _log.IsInfoEnabled;

        /// <summary>
        /// Checks whether the Log4net.Core.Level.Warn level is being recorded.
        /// </summary>
        public bool IsWarnEnabled => _log.IsWarnEnabled;

        /// <summary>
        /// Checks whether the Log4net.Core.Level.Error level is being recorded.
        /// </summary>
        public bool IsErrorEnabled => _log.IsErrorEnabled;

        /// <summary>
        /// Checks whether the Log4net.Core.Level.Fatal level is being recorded.
        /// </summary>
        public bool IsFatalEnabled => _log.IsFatalEnabled;

        /// <summary>
        /// Adds the prefix only to actual strings, so for id 12 the message "Start" becomes
        /// "12:Start"; other objects are left alone so that log4net's object renderers still apply.
        /// Null is not a string and comes back as null.
        /// </summary>
        private object GetMessage(object msgObj)
        {
            // The empty string becomes "12:" for id 12, so even an empty message shows which id it
            // came from.
            return (msgObj is string)
                ? $"{_id}:{msgObj}"
                : msgObj;
        }
    }
}
