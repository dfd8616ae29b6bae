using System;

namespace Zallevia.ToolSuite.ErrorHandling
{
    /// <summary>
    /// Creates an CrashReport conform Exception . 
    /// </summary>
    public static class CrashReportExceptionFactory
    {
        /// <summary>
        /// Create a CrashReport conform exception based on source.
        /// </summary>
        /// <param name="exception"></param>
        /// <returns></returns>
        public static Exception Create(Exception exception)
        {
            // Null passes through, which gives the recursion over InnerException its end case.
            if (exception == null)
            {
                return null;
            }

            // The AggregateException check comes first so that all inner exceptions are kept, not
            // just the first.
            if (exception is AggregateException aggregateException)
            {
                return new CrashReportAggregateException(aggregateException);
            }

            return new CrashReportException(exception);
        }
    }
}
