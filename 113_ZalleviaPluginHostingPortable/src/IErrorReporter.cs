/*
 * Sink that receives reports of unhandled plugin exceptions.
 */
namespace Zallevia.Plugin.Hosting.Portable
{
    public interface IErrorReporter
    {
        void ReportUnhandledException(IErrorReport errorReport);
    }
}
