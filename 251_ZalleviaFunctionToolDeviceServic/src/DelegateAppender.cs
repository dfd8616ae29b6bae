/*
 * Forwards log4net events to callbacks registered under integer ids. A message such as "7:text"
 * goes only to the callback registered as 7, with the prefix stripped to "text"; any other message
 * goes unchanged to every callback. When the repository configuration changes and another instance
 * of this appender appears, this instance moves its registrations to that one and stops listening.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net.Appender;
using log4net.Core;
using log4net.Repository;

namespace Zallevia.FunctionTool.DeviceServices
{
    internal class DelegateAppender : AppenderSkeleton
    {
        private readonly System.Reflection.FieldInfo _loggingEventmDataFieldInfo;
        private Dictionary<int, Action<LoggingEvent>> _map = new Dictionary<int, Action<LoggingEvent>>();

        public DelegateAppender()
        {
            // Append writes the shortened message back into the event through this non-public
            // field, because GetLoggingEventData returns the data apart from the event.
            _loggingEventmDataFieldInfo = typeof(LoggingEvent).GetField("m_data", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            log4net.LogManager.GetRepository().ConfigurationChanged += OnConfigurationChanged;
        }

        /// <summary>
        /// A second registration under an id already in use is ignored, and the first callback
        /// stays.
        /// </summary>
        public void Register(int id, Action<LoggingEvent> action)
        {
            if (!_map.ContainsKey(id))
            {
                _map.Add(id, action);
            }
        }

        public void Unregister(int id)
        {
            if (_map.ContainsKey(id))
            {
                _map.Remove(id);
            }
        }

        protected override void Append(LoggingEvent loggingEvent)
        {
            if (loggingEvent == null)
                throw new ArgumentNullException(nameof(loggingEvent));

            try
            {
                var data = loggingEvent.GetLoggingEventData();
                // Splits at the first colon only, so "7:a:b" gives "7" and "a:b".
                var messageParts = data.Message.Split(new[] { ':' }, 2);

                // A message with no colon, a non-numeric prefix or an unregistered id falls back
                // to broadcasting the unchanged event.
                if (messageParts.Length == 1 || !int.TryParse(messageParts[0], out var id) || !_map.TryGetValue(id, out var action))
                {
                    foreach (var delegateRunner in _map.Values)
                    {
                        delegateRunner.Invoke(loggingEvent);
                    }
                    return;
                }

                data.Message = messageParts[1];
                _loggingEventmDataFieldInfo.SetValue(loggingEvent, data);
                _map[id].Invoke(loggingEvent);
            }
            catch
            {
                // Any exception while splitting, rewriting or invoking is replaced by a
                // fatal-level event sent to all callbacks.
                foreach (var delegateRunner in _map.Values)
                {
                    delegateRunner.Invoke(new LoggingEvent(new LoggingEventData { Level = Level.Fatal, LoggerName = nameof(DelegateAppender), Message = "Logging procedure failed!" }));
                }
            }
        }

        private void OnConfigurationChanged(object sender, EventArgs eventArgs)
        {
            var repositoryAppender = log4net.LogManager.GetRepository().GetAppenders().OfType<DelegateAppender>().FirstOrDefault();
            if (repositoryAppender == null || repositoryAppender == this)
                return;

            foreach (var entry in _map)
            {
                repositoryAppender.Register(entry.Key, entry.Value);
            }
            
            // Unsubscribing means this instance hands over its registrations at most once.
            log4net.LogManager.GetRepository().ConfigurationChanged -= OnConfigurationChanged;
            _map.Clear();
        }
    }
}
