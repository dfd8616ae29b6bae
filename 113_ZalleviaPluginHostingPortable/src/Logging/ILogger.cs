/*
 * Logging sink for store and token. All calls go through null-conditionals, and exception
 * arguments may be null.
 */
using System;

namespace Zallevia.Plugin.Hosting.Portable.Logging
{
    public interface ILogger
    {
        void LogInfo(string message);

        void LogDebug(string message);

        void LogFatal(string message, Exception exception);

        void LogWarning(string message, Exception exception);

        void LogError(string message, Exception exception);
    }
}
