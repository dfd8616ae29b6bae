using System;

namespace Zallevia.ToolSuite.ErrorHandling
{
    /// <summary>
    /// Wrapper around Exception. Necessary because simply overwriting the Stacktrace in CrashReport is not possible. 
    /// </summary>
    internal sealed class CrashReportException : Exception
    {
        /// <summary>
        /// Ctor. 
        /// </summary>
        /// <param name="source"></param>
        public CrashReportException(Exception source) : base(source.Message, CrashReportExceptionFactory.Create(source.InnerException))
        {
            StackTrace = source.StackTrace;
            // The new instance starts with empty Data, so the keys cannot collide.
            foreach (var key in source.Data.Keys)
            {
                // It's okay because we can assume that we cleared Data 
                // through the ctor already. 
                Data.Add(key, source.Data[key]);
            }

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
