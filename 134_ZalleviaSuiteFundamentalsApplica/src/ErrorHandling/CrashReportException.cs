/*
 * Copies an exception into a new one carrying its message, stack trace, Data entries, HResult,
 * help link and source, with the inner exception converted recursively through
 * CrashReportExceptionFactory.
 */
using System;

namespace Zallevia.SuiteFundamentals.Application.ErrorHandling
{
    /// <summary>
    /// Contains all information for a crashreport.
    /// </summary>
    internal sealed class CrashReportException : Exception
    {
        public CrashReportException(Exception source) 
            : base(source.Message, CrashReportExceptionFactory.Create(source.InnerException))
        {
            // StackTrace
            this.StackTrace = source.StackTrace;

            // Data
            foreach (var key in source.Data.Keys)
            {
                this.Data.Add(key, source.Data[key]);
            }

            // HResult
            this.HResult = source.HResult;

            // HelpLink
            this.HelpLink = source.HelpLink;

            // Source
            this.Source = source.Source;
        }

        /// <summary>
        /// Get-only override, so the copied stack trace is reported rather than one this instance
        /// would get from being thrown.
        /// </summary>
        public override string StackTrace { get; }
    }
}
