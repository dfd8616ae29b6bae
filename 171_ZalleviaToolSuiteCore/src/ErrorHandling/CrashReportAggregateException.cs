/*
 * Rebuilds an AggregateException as a sealed copy for crash reports. The message, Data entries,
 * HResult, HelpLink and Source are copied, the stack trace is kept as a fixed string, and each
 * inner exception is wrapped in turn through CrashReportExceptionFactory.
 */
using System;
using System.Linq;

namespace Zallevia.ToolSuite.Core.ErrorHandling
{
    public sealed class CrashReportAggregateException : AggregateException
    {
        public CrashReportAggregateException(AggregateException source) : base(source.Message, source.InnerExceptions.Select(CrashReportExceptionFactory.GetWrappedException))
        {
            this.StackTrace = source.StackTrace;
            foreach (var item in source.Data.Keys)
            {
                this.Data.Add(item, source.Data[item]);
            }
            this.HResult = source.HResult;
            this.HelpLink = source.HelpLink;
            this.Source = source.Source;
        }

        public override string StackTrace { get; }
    }
}
