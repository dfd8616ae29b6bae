/*
 * Wraps an AggregateException so that each inner exception is converted by
 * CrashReportExceptionFactory.Create. The message, stack trace, Data entries, HResult, HelpLink
 * and Source are copied from the original.
 */
using System;
using System.Linq;

namespace Zallevia.SuiteFundamentals.Application.ErrorHandling
{
    internal sealed class CrashReportAggregateException : AggregateException
    {
        public CrashReportAggregateException(AggregateException source) : base(source.Message, source.InnerExceptions.Select(CrashReportExceptionFactory.Create))
        {
            StackTrace = source.StackTrace;
            foreach (object key in source.Data.Keys)
            {
                Data.Add(key, source.Data[key]);
            }

            HResult = source.HResult;
            HelpLink = source.HelpLink;
            Source = source.Source;
        }

        public override string StackTrace { get; }
    }
}
