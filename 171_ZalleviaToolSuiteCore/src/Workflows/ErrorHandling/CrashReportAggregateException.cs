/*
 * Copies an AggregateException for crash reporting. The message, stack trace, Data entries,
 * HResult, help link and source are taken from the original, and each inner exception is wrapped
 * again through CrashReportExceptionFactory.
 */
namespace Zallevia.ToolSuite.Core.Workflows.ErrorHandling
{
   using System;
   using System.Linq;

   public sealed class CrashReportAggregateException : AggregateException
   {
      public CrashReportAggregateException(AggregateException source)
         : base(source.Message, source.InnerExceptions.Select(CrashReportExceptionFactory.GetWrappedException))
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
