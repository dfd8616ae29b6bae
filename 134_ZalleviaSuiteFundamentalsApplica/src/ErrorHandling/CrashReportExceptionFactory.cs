/*
 * Picks the crash report wrapper for an exception: null stays null, an AggregateException gets the
 * aggregate wrapper, and anything else becomes a CrashReportException.
 */
using System;

namespace Zallevia.SuiteFundamentals.Application.ErrorHandling
{
    public static class CrashReportExceptionFactory
    {
        public static Exception Create(Exception exception)
        {
            if (exception == null)
            {
                return null;
            }

            if (exception is AggregateException)
            {
                return new CrashReportAggregateException((AggregateException) exception);
            }

            return new CrashReportException(exception);
        }
    }
}
