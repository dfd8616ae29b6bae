/*
 * Logging contract with five levels, Debug to Fatal, each with an enabled flag and four overloads:
 * a message, a message with an exception, and the same two taking a factory for the text.
 * LogAdapterBase implements the factory forms by calling the factory only when the level's flag is
 * true, then forwarding to the plain forms.
 */
using System;

namespace Zallevia.Common.Contract.Log
{
    public interface ILogAdapter
    {
        bool IsDebugEnabled { get; }
        bool IsInfoEnabled { get; }
        bool IsWarnEnabled { get; }
        bool IsErrorEnabled { get; }
        bool IsFatalEnabled { get; }

        void Debug(string message);
        void Debug(string message, Exception exception);
        void Debug(Func<string> createMessage);
        void Debug(Func<string> createMessage, Exception exception);

        void Info(string message);
        void Info(string message, Exception exception);
        void Info(Func<string> createMessage);
        void Info(Func<string> createMessage, Exception exception);

        void Warn(string message);
        void Warn(string message, Exception exception);
        void Warn(Func<string> createMessage);
        void Warn(Func<string> createMessage, Exception exception);

        void Error(string message);
        void Error(string message, Exception exception);
        void Error(Func<string> createMessage);
        void Error(Func<string> createMessage, Exception exception);

        void Fatal(string message);
        void Fatal(string message, Exception exception);
        void Fatal(Func<string> createMessage);
        void Fatal(Func<string> createMessage, Exception exception);
    }
}
