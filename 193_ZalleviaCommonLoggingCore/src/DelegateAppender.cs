/*
 * A log4net appender that passes each event it receives to a single callback. It passes the
 * event's timestamp, logger name, thread name and message object, and does nothing when the
 * callback is null.
 */
using log4net.Appender;
using log4net.Core;

namespace Zallevia.Common.LoggingCore
{
    public class DelegateAppender : AppenderSkeleton
    {
        private MessageLoggedEventHandler handler;

        public MessageLoggedEventHandler Handler
        {
            get { return handler; }
        }

        public DelegateAppender(MessageLoggedEventHandler handler)
        {
            this.handler = handler;
        }

        protected override void Append(LoggingEvent loggingEvent)
        {
            // Fixing all volatile fields captures values such as the thread name and message at
            // this point, before they are read for the handler.
            loggingEvent.Fix = FixFlags.All;
            if (handler != null)
            {
                handler(loggingEvent.TimeStamp, loggingEvent.LoggerName, loggingEvent.ThreadName, loggingEvent.MessageObject);
            }
        }
    }
}
