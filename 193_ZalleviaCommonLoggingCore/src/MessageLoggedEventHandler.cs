/*
 * Callback that DelegateAppender invokes with each accepted event's details.
 */
using System;

namespace Zallevia.Common.LoggingCore
{
    public delegate void MessageLoggedEventHandler(DateTime dateTime, string loggerName, string threadName, object messageObject);
}
