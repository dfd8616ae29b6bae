/*
 * Details of an unhandled plugin exception, handed to UnhandledException subscribers.
 */
using System;

namespace Zallevia.Plugin.Hosting.Portable
{
    public interface IErrorReport
    {
        string Message { get; }

        string StackTrace { get; }

        string ExceptionType { get; }

        Exception Exception { get; }
    }
}
