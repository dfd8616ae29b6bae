/*
 * Copies the four fields of a hosting error report into the ErrorReport properties once, at
 * construction.
 */
using Zallevia.Plugin.Hosting.Portable;

namespace Zallevia.ToolManagement
{
    internal class PluginErrorReport : ErrorReport
    {
        public PluginErrorReport(IErrorReport errorReport)
        {
            Message = errorReport.Message;
            StackTrace = errorReport.StackTrace;
            ExceptionType = errorReport.ExceptionType;
            Exception = errorReport.Exception;
        }
    }
}
