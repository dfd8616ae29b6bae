/*
 * Rebuilds unhandled-exception arguments with a wrapped copy of the exception and the same
 * IsTerminating flag. A null object stays null, and an AggregateException gets the aggregate
 * wrapper. Anything else is cast with as and wrapped in CrashReportException.
 */
namespace Zallevia.ToolSuite.Core.Workflows.ErrorHandling
{
   using System;

   public class CrashReportExceptionFactory : ICrashReportExceptionFactory
   {
      public UnhandledExceptionEventArgs CreateWrappedArgs(UnhandledExceptionEventArgs exceptionArgs)
      {
         return new UnhandledExceptionEventArgs(GetWrappedException(exceptionArgs.ExceptionObject),
            exceptionArgs.IsTerminating);
      }

      internal static Exception GetWrappedException(object exception)
      {
         switch (exception)
         {
            case null:
               return null;
            case AggregateException ex:
               return new CrashReportAggregateException(ex);
         }

         return new CrashReportException(exception as Exception);
      }
   }
}
