/*
 * Copies a single exception for crash reports, keeping its message, Data entries, HResult,
 * HelpLink, Source and captured stack trace, and wraps its inner exception through
 * CrashReportExceptionFactory so the chain below it is copied as well.
 */
using System;

namespace Zallevia.ToolSuite.Core.ErrorHandling
{
    public sealed class CrashReportException : Exception
    {
        public CrashReportException(Exception source) : base(source.Message, CrashReportExceptionFactory.GetWrappedException(source.InnerException))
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
