/*
 * Turns unhandled-exception event arguments into ones whose exception is a crash-report copy,
 * keeping the IsTerminating flag. GetWrappedException chooses the copy type: null stays null, an
 * AggregateException becomes CrashReportAggregateException, and any other object goes to
 * CrashReportException.
 */
using System;

namespace Zallevia.ToolSuite.Core.ErrorHandling
{
    public class CrashReportExceptionFactory : ICrashReportExceptionFactory
    {
        public UnhandledExceptionEventArgs CreateWrappedArgs(UnhandledExceptionEventArgs exceptionArgs)
        {
            return new UnhandledExceptionEventArgs(GetWrappedException(exceptionArgs.ExceptionObject), exceptionArgs.IsTerminating);
        }

        internal static Exception GetWrappedException(object exception)
        {
            if (exception == null)
            {
                return null;
            }

            if (exception is AggregateException aggException)
            {
                return new CrashReportAggregateException(aggException);
            }

            return new CrashReportException(exception as Exception);
        }
    }
}
