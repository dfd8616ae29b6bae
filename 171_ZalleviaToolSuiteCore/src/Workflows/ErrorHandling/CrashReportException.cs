/*
 * Copies an exception for crash reporting, keeping its message, stack trace, Data entries,
 * HResult, help link and source. Its inner exception is wrapped through
 * CrashReportExceptionFactory, and a null inner exception stays null.
 */
namespace Zallevia.ToolSuite.Core.Workflows.ErrorHandling
{
   using System;

   public sealed class CrashReportException : Exception
   {
      public CrashReportException(Exception source)
         : base(source.Message, CrashReportExceptionFactory.GetWrappedException(source.InnerException))
      {
         this.StackTrace = source.StackTrace;
         foreach (var key in source.Data.Keys)
         {
            this.Data.Add(key, source.Data[key]);
         }

         this.HResult = source.HResult;
         this.HelpLink = source.HelpLink;
         this.Source = source.Source;
      }

      public override string StackTrace { get; }
   }
}
