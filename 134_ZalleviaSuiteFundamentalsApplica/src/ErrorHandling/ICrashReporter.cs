/*
 * Exposes crash handlers as delegate properties for thread, AppDomain, tool, unobserved task and
 * dispatcher exceptions, so a host can subscribe each one to its matching event source.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;
using Zallevia.Plugin.Hosting.Portable;

namespace Zallevia.SuiteFundamentals.Application.ErrorHandling
{
    public interface ICrashReporter
    {
        ThreadExceptionEventHandler ThreadException { get; }
        UnhandledExceptionEventHandler UnhandledException { get; }
        EventHandler<IErrorReport> UnhandledToolException { get; }
        EventHandler<UnobservedTaskExceptionEventArgs> UnobservedTaskException { get; }
        DispatcherUnhandledExceptionEventHandler DispatcherUnhandledException { get; }
    }
}
