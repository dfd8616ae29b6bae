/*
 * Routes log4net events to per-id callbacks. Loggers from the static LogManager wrap a log4net
 * ILog in IdLog, which puts the numeric id and a colon in front of every string message.
 * DelegateAppender, configured as an ordinary appender, reads that prefix off each event, strips
 * it from the event through reflection and invokes only the callback registered for that id.
 * Events it cannot attribute go to every registered callback. Callbacks must be registered on the
 * appender instance log4net actually uses, and after a reconfiguration the old instance hands its
 * registrations to the first DelegateAppender in the new configuration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using log4net;
using log4net.Appender;
using log4net.Core;

namespace Zallevia.ToolLog4Net
{
    /// <summary>
    /// Keeps one callback per id; the dispatch in Append depends on the "id:" message format
    /// produced by IdLog.GetMessage.
    /// </summary>
    public class DelegateAppender : AppenderSkeleton
    {
        /// <summary>
        /// Private LoggingEvent field holding the event data, looked up under either of two names;
        /// if neither exists it stays null, so SetValue in Append throws and the catch path reports
        /// a failure to every callback.
        /// </summary>
        private readonly FieldInfo _loggingEventmDataFieldInfo;
        /// <summary>
        /// Private LoggingEvent field holding the message object, looked up the same way as the
        /// data field.
        /// </summary>
        private readonly FieldInfo _loggingEventmMessageFieldInfo;
        /// <summary>
        /// Callbacks keyed by the id that IdLog writes before the colon; at most one callback per
        /// id.
        /// </summary>
        private Dictionary<int, Action<LoggingEvent>> map = new Dictionary<int, Action<LoggingEvent>>();

        public DelegateAppender()
        {
            _loggingEventmDataFieldInfo = typeof(LoggingEvent).GetField("m_data", BindingFlags.Instance | BindingFlags.NonPublic)
                ?? typeof(LoggingEvent).GetField("_data", BindingFlags.Instance | BindingFlags.NonPublic); // log4net 3.x name
            _loggingEventmMessageFieldInfo = typeof(LoggingEvent).GetField("m_message", BindingFlags.Instance | BindingFlags.NonPublic)
                ?? typeof(LoggingEvent).GetField("<MessageObject>k__BackingField", BindingFlags.Instance | BindingFlags.NonPublic); // log4net 3.x name

            // Only the default repository is watched, so registrations migrate only when that
            // repository is reconfigured.
            global::log4net.LogManager.GetRepository().ConfigurationChanged += OnConfigurationChanged;
        }

        /// <summary>
        /// Moves this instance's registrations to the appender built by a new configuration, then
        /// detaches, so this old instance does no further migrations.
        /// </summary>
        private void OnConfigurationChanged(object sender, EventArgs eventArgs)
        {
            // Get DelegateAppender
            var newDelegateAppender = global::log4net.LogManager.GetRepository().GetAppenders().OfType<DelegateAppender>().FirstOrDefault();
            // No DelegateAppender in the configuration, or this same instance still in use, leaves
            // the registrations and the subscription in place.
            if (newDelegateAppender == null || newDelegateAppender == this)
                return;
            // Update DelegateAppender
            foreach (var action in map)
            {
                // Register ignores ids the new appender already has, so its existing callbacks win
                // over migrated ones.
                newDelegateAppender.Register(action.Key, action.Value);
            }

            global::log4net.LogManager.GetRepository().ConfigurationChanged -= OnConfigurationChanged;
            // After clearing, this instance invokes no callback even if it still receives an
            // event.
            map.Clear();
        }

        /// <summary>
        /// Adds the callback only when the id is free; a second Register with the same id is
        /// ignored rather than replacing the first.
        /// </summary>
        public void Register(int id, Action<LoggingEvent> action)
        {
            if (!map.ContainsKey(id))
            {
                map.Add(id, action);
            }
        }

        /// <summary>
        /// Removing an unknown id does nothing.
        /// </summary>
        public void Unregister(int id)
        {
            if (map.ContainsKey(id))
            {
                map.Remove(id);
            }
        }

        /// <summary>
        /// Dispatches one event. With id 7 registered, "7:Started" goes only to that callback, as
        /// "Started". "Started", "x:Started", or "9:Started" with 9 unregistered go unchanged to
        /// every callback.
        /// </summary>
        protected override void Append(LoggingEvent loggingEvent)
        {
            var loggingEventData = loggingEvent.GetLoggingEventData();
            var msg = loggingEventData.Message;
            // At most two parts, so later colons stay in the text: "7:a:b" gives "7" and "a:b".
            var msgArray = msg.Split(new[] { ':' }, 2);

            try
            {
                // A missing colon, a non-integer prefix or an unknown id all take the broadcast
                // path.
                if (msgArray.Length == 1 || !int.TryParse(msgArray[0], out int id) || !map.TryGetValue(id, out Action<LoggingEvent> callback))
                {
                    foreach (var val in map.Values)
                        val.Invoke(loggingEvent);
                    return;
                }


                //Strips the id prefix from the data
                loggingEventData.Message = msgArray[1];
                // Both the message field and the data field get the stripped text, so a callback
                // reading either the message object or the event data sees it without the prefix.
                _loggingEventmMessageFieldInfo.SetValue(loggingEvent, msgArray[1]);
                _loggingEventmDataFieldInfo.SetValue(loggingEvent, loggingEventData);

                map[id].Invoke(loggingEvent);
            }
            catch (Exception)
            {
                // Any exception in the dispatch, including one thrown by a callback, is replaced
                // by a synthetic event sent to every callback; an exception a callback throws here
                // is not caught.
                foreach (var item in map.Values)
                {
                    item.Invoke(new LoggingEvent(new LoggingEventData { LoggerName = nameof(DelegateAppender), Message = "Logging procedure failed!" }));
                }
            }
        }
    }

    /// <summary>
    /// Wraps a log4net ILog so every string message and format string carries the "id:" prefix that
    /// DelegateAppender reads.
    /// </summary>
    public class IdLog : ILog, ILoggerWrapper
    {
        private readonly int _id;
        private readonly ILog _log;

        public IdLog(int id, ILog log)
        {
            _id = id;
            _log = log;
            // The wrapped ILog must implement ILoggerWrapper or this cast throws; its ILogger is
            // exposed unchanged so ILoggerWrapper users reach the real logger.
            Logger = ((ILoggerWrapper)log).Logger;
        }

        public ILogger Logger { get; }

        public void Debug(object message)
        {
            _log.Debug(GetMessage(message));
        }

        public void Debug(object message, Exception exception)
        {
            _log.Debug(GetMessage(message), exception);
        }

        /// <summary>
        /// The format string is prefixed rather than the formatted result, so with id 7, "Loaded
        /// {0}" becomes "7:Loaded {0}" and the id survives formatting.
        /// </summary>
        public void DebugFormat(string format, params object[] args)
        {
            _log.DebugFormat(GetMessage(format).ToString(), args);
        }

        public void DebugFormat(string format, object arg0)
        {
            _log.DebugFormat(GetMessage(format).ToString(), arg0);
        }

        public void DebugFormat(string format, object arg0, object arg1)
        {
            _log.DebugFormat(GetMessage(format).ToString(), arg0, arg1);
        }

        public void DebugFormat(string format, object arg0, object arg1, object arg2)
        {
            _log.DebugFormat(GetMessage(format).ToString(), arg0, arg1, arg2);
        }

        public void DebugFormat(IFormatProvider provider, string format, params object[] args)
        {
            _log.DebugFormat(provider, GetMessage(format).ToString(), args);
        }

        public void Info(object message)
        {
            _log.Info(GetMessage(message));
        }

        public void Info(object message, Exception exception)
        {
            _log.Info(GetMessage(message), exception);
        }

        public void InfoFormat(string format, params object[] args)
        {
            _log.InfoFormat(GetMessage(format).ToString(), args);
        }

        public void InfoFormat(string format, object arg0)
        {
            _log.InfoFormat(GetMessage(format).ToString(), arg0);
        }

        public void InfoFormat(string format, object arg0, object arg1)
        {
            _log.InfoFormat(GetMessage(format).ToString(), arg0, arg1);
        }

        public void InfoFormat(string format, object arg0, object arg1, object arg2)
        {
            _log.InfoFormat(GetMessage(format).ToString(), arg0, arg1, arg2);
        }

        public void InfoFormat(IFormatProvider provider, string format, params object[] args)
        {
            _log.InfoFormat(provider, GetMessage(format).ToString(), args);
        }

        public void Warn(object message)
        {
            _log.Warn(GetMessage(message));
        }

        public void Warn(object message, Exception exception)
        {
            _log.Warn(GetMessage(message), exception);
        }

        public void WarnFormat(string format, params object[] args)
        {
            _log.WarnFormat(GetMessage(format).ToString(), args);
        }

        public void WarnFormat(string format, object arg0)
        {
            _log.WarnFormat(GetMessage(format).ToString(), arg0);
        }

        public void WarnFormat(string format, object arg0, object arg1)
        {
            _log.WarnFormat(GetMessage(format).ToString(), arg0, arg1);
        }

        public void WarnFormat(string format, object arg0, object arg1, object arg2)
        {
            _log.WarnFormat(GetMessage(format).ToString(), arg0, arg1, arg2);
        }

        public void WarnFormat(IFormatProvider provider, string format, params object[] args)
        {
            _log.WarnFormat(provider, GetMessage(format).ToString(), args);
        }

        public void Error(object message)
        {
            _log.Error(GetMessage(message));
        }

        public void Error(object message, Exception exception)
        {
            _log.Error(GetMessage(message), exception);
        }

        public void ErrorFormat(string format, params object[] args)
        {
            _log.ErrorFormat(GetMessage(format).ToString(), args);
        }

        public void ErrorFormat(string format, object arg0)
        {
            _log.ErrorFormat(GetMessage(format).ToString(), arg0);
        }

        public void ErrorFormat(string format, object arg0, object arg1)
        {
            _log.ErrorFormat(GetMessage(format).ToString(), arg0, arg1);
        }

        public void ErrorFormat(string format, object arg0, object arg1, object arg2)
        {
            _log.ErrorFormat(GetMessage(format).ToString(), arg0, arg1, arg2);
        }

        public void ErrorFormat(IFormatProvider provider, string format, params object[] args)
        {
            _log.ErrorFormat(provider, GetMessage(format).ToString(), args);
        }

        public void Fatal(object message)
        {
            _log.Fatal(GetMessage(message));
        }

        public void Fatal(object message, Exception exception)
        {
            _log.Fatal(GetMessage(message), exception);
        }

        public void FatalFormat(string format, params object[] args)
        {
            _log.FatalFormat(GetMessage(format).ToString(), args);
        }

        public void FatalFormat(string format, object arg0)
        {
            _log.FatalFormat(GetMessage(format).ToString(), arg0);
        }

        public void FatalFormat(string format, object arg0, object arg1)
        {
            _log.FatalFormat(GetMessage(format).ToString(), arg0, arg1);
        }

        public void FatalFormat(string format, object arg0, object arg1, object arg2)
        {
            _log.FatalFormat(GetMessage(format).ToString(), arg0, arg1, arg2);
        }

        public void FatalFormat(IFormatProvider provider, string format, params object[] args)
        {
            _log.FatalFormat(provider, GetMessage(format).ToString(), args);
        }

        /// <summary>
        /// Level checks go straight to the wrapped logger; the id plays no part in them.
        /// </summary>
        public bool IsDebugEnabled => _log.IsDebugEnabled;

        public bool IsInfoEnabled => _log.IsInfoEnabled;

        public bool IsWarnEnabled => _log.IsWarnEnabled;

        public bool IsErrorEnabled => _log.IsErrorEnabled;

        public bool IsFatalEnabled => _log.IsFatalEnabled;

        /// <summary>
        /// Only strings get the prefix. Any other message object, such as an exception, passes
        /// through unchanged and reaches the appender's broadcast path, unless its rendered text
        /// happens to start with a registered id and a colon.
        /// </summary>
        private object GetMessage(object msgObj)
        {
            if (msgObj is string)
                return $"{_id}:{msgObj}";
            else
                return msgObj;
        }
    }

    /// <summary>
    /// Mirrors log4net's GetLogger overloads with a leading id; each call builds a new IdLog, so
    /// the same logger name with different ids routes to different callbacks.
    /// </summary>
    public static class LogManager
    {
        public static ILog GetLogger(int id, Assembly assembly, string name)
        {
            return new IdLog(id, global::log4net.LogManager.GetLogger(assembly, name));
        }

        public static ILog GetLogger(int id, string name)
        {
            return new IdLog(id, global::log4net.LogManager.GetLogger(name));
        }

        public static ILog GetLogger(int id, Assembly assembly, Type type)
        {
            return new IdLog(id, global::log4net.LogManager.GetLogger(assembly, type));
        }

        public static ILog GetLogger(int id, Type type)
        {
            return new IdLog(id, global::log4net.LogManager.GetLogger(type));
        }

        public static ILog GetLogger(int id, string repository, Type type)
        {
            return new IdLog(id, global::log4net.LogManager.GetLogger(repository, type));
        }

        public static ILog GetLogger(int id, string repository, string name)
        {
            return new IdLog(id, global::log4net.LogManager.GetLogger(repository, name));
        }

    }
}
