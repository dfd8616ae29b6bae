using System;
using System.Linq;

namespace Zallevia.ToolSuite.ErrorHandling
{
    /// <summary>
    /// Wrapper around AggregateException. Necessary because simply overwriting the Stacktrace in CrashReport is not possible. 
    /// </summary>
    internal sealed class CrashReportAggregateException : AggregateException
    {
        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="source"></param>
        public CrashReportAggregateException(AggregateException source)
            : base(source.Message, source.InnerExceptions.Select(CrashReportExceptionFactory.Create))
        {
            StackTrace = source.StackTrace;
            // The new instance starts with empty Data, so Add cannot collide with an existing key.
            foreach (var key in source.Data.Keys)
            {
                // It's okay because we can assume that we cleared Data 
                // through the ctor already. 
                Data.Add(key, source.Data[key]);
            }

            // HResult, HelpLink and Source are copied so the report matches the original
            // exception.
            HResult = source.HResult;
            HelpLink = source.HelpLink;
            Source = source.Source;
        }

        /// <summary>
        /// Overwrite of base Stacktrace. 
        /// </summary>
        public override string StackTrace { get; }
    }
}
