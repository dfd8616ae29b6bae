/*
 * Declares the logging contract: level checks let callers skip building messages, and Debug, Info,
 * Warn and Error write them, with one Error overload also taking an exception.
 */
using System;

namespace Zallevia.Cloud.Client
{
    public interface ILog
    {
        void Error(string message, Exception exception);
        bool IsDebugEnabled { get; }
        bool IsErrorEnabled { get; }
        bool IsWarnEnabled { get; }
        void Debug(string message);
        void Error(string message);
        void Warn(string message);
        bool IsInfoEnabled { get; }
        void Info(string message);
    }
}
