/*
 * Turns an exception and its chain of inner exceptions into one framed, indented text block, with
 * the type name, message and stack trace for each level.
 */
using System;

namespace Zallevia.Tool.Common
{
    public static class ExceptionPlotHelper
    {
        public static string GetExceptionPlot(Exception e)
        {
            var result = "\n";
            result += "-----------------------Main Exception--------------------------\n";
            result += PlotRecursiveException(e);
            result += "---------------------------------------------------------------";
            return result;
        }

        private static string PlotRecursiveException(Exception e)
        {
            var result = string.Empty;
            try
            {
                if (e != null)
                {
                    // Newlines inside the message and the stack trace get a tab, so multi-line
                    // parts stay indented under the type name.
                    result = result + e?.GetType()?.FullName + "\n" + (e?.Message?.Replace("\n", "\n\t")) + "\n" + (e?.StackTrace?.Replace("\n", "\n\t")) + "\n";
                    if (e?.InnerException != null)
                    {
                        result += "-----------------------Inner Exception-------------------------\n";
                        result += PlotRecursiveException(e?.InnerException);
                        result += "---------------------------------------------------------------\n";
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure while building is written to the console, and the text built so far is
                // still returned.
                Console.WriteLine(ex);
            }
            // Every newline gains a tab here, and this runs once per nesting level, so an inner
            // exception two levels down ends up two tabs deeper; a null exception gives an empty
            // string.
            return result.Replace("\n", "\n\t").Trim(' ', '\t');
        }
    }
}
