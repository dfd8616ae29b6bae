namespace Zallevia.Commissioning.Common.Interfaces.Messenger
{
    using System;

    // The messenger logs every message args it sends (LoggingLevel, LoggingMessage) and hands request args to the
    // registered answering callbacks.

    public enum LoggingLevel
    {
        Default,
        Info,
        Warning,
        Error,
        Fatal,
        Silent,

        // Names the commissioning data model, its modules and the IO-Link pages log with; the messenger writes them as
        // Default (its debug level, the lowest it has).
        Debug = Default,
        Standard = Default,
        Trace = Default,
        Verbose = Default,
        Data = Default,
        Tracing = Default,
        Presentation = Default,
        Off = Silent,
        None = Silent,
        ErrorsOnly = Error,
        Disabled = Silent,

        // The name the IO-Link pages (044) give Info; the IO-Link plug-in's logger (039) names Warning Warn and marks an
        // empty read of its queue, which writes nothing, Dequeue.
        Informational = Info,
        Warn = Warning,
        Dequeue = Silent
    }

    public interface IMessageArgs
    {
        LoggingLevel LoggingLevel { get; }

        string LoggingMessage { get; }
    }

    public class MessageArgs : IMessageArgs
    {
        public MessageArgs(LoggingLevel loggingLevel = LoggingLevel.Silent, string loggingMessage = null)
        {
            LoggingLevel = loggingLevel;
            LoggingMessage = loggingMessage;
        }

        public LoggingLevel LoggingLevel { get; }

        public string LoggingMessage { get; }
    }

    public class DataMessageArgs<TData> : MessageArgs
    {
        public DataMessageArgs(TData data, LoggingLevel loggingLevel = LoggingLevel.Silent, string loggingMessage = null)
            : base(loggingLevel, loggingMessage)
        {
            Data = data;
        }

        public TData Data { get; }
    }

    /// <summary>
    /// A request: the receiver answers by calling <see cref="AnswerMethod"/>.
    /// </summary>
    public class RequestMessageArgs<TReturnType> : MessageArgs, IRequestMessageArgs<TReturnType>
    {
        public RequestMessageArgs(Action<TReturnType> answerMethod, LoggingLevel loggingLevel = LoggingLevel.Silent, string message = null)
            : base(loggingLevel, message)
        {
            AnswerMethod = answerMethod;
        }

        public Action<TReturnType> AnswerMethod { get; }
    }

    /// <summary>
    /// What a request handler sees of a request: the method it answers through (the IO-Link online logic, 041, takes its
    /// trace-data requests as this interface).
    /// </summary>
    public interface IRequestMessageArgs<in TReturnType> : IMessageArgs
    {
        Action<TReturnType> AnswerMethod { get; }
    }
}
