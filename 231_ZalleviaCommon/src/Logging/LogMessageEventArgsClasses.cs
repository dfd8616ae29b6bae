using System;

namespace Zallevia.Common.Logging
{
    /// <summary>
    /// This callback handler is invoked when a log message is created
    /// </summary>
    public delegate void LoggingEventHandler(DateTime dateTime, string loggerName, string threadName, object messageObject);
}
