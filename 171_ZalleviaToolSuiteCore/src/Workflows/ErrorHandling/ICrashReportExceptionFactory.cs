/*
 * Declares a factory that takes unhandled-exception event args and returns wrapped ones.
 */
namespace Zallevia.ToolSuite.Core.Workflows.ErrorHandling
{
    public interface ICrashReportExceptionFactory
    {
        System.UnhandledExceptionEventArgs CreateWrappedArgs(System.UnhandledExceptionEventArgs exception);
    }
}
