using System;
using System.Text;

namespace Zallevia.Commissioning.Common.Extensions
{
    // After Zallevia.Tool.Common.ExceptionPlotHelper, as the extension the commissioning code calls
    // (exception.GetExceptionPlot()).

    public static class ExceptionExtensions
    {
        /// <summary>
        /// The exception and its inner exceptions, each with type, message and stack trace, framed for a log or a
        /// message box.
        /// </summary>
        public static string GetExceptionPlot(this Exception exception)
        {
            var result = new StringBuilder("\n");
            result.Append("-----------------------Main Exception--------------------------\n");
            result.Append(PlotRecursiveException(exception));
            result.Append("---------------------------------------------------------------");
            return result.ToString();
        }

        private static string PlotRecursiveException(Exception exception)
        {
            if (exception == null)
            {
                return string.Empty;
            }

            var result = exception.GetType().FullName + "\n" + exception.Message?.Replace("\n", "\n\t") + "\n" +
                         exception.StackTrace?.Replace("\n", "\n\t") + "\n";
            if (exception.InnerException != null)
            {
                result += "-----------------------Inner Exception-------------------------\n";
                result += PlotRecursiveException(exception.InnerException);
                result += "---------------------------------------------------------------\n";
            }

            return result.Replace("\n", "\n\t").Trim(' ', '\t');
        }
    }
}
