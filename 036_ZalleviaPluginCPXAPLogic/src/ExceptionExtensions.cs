/*
 * Reports whether an exception is, or wraps, an OperationCanceledException. It searches every
 * inner exception of an AggregateException and otherwise follows the InnerException chain
 * recursively.
 */
using System;
using System.Linq;

namespace Zallevia.Plugin.CPX_AP.Logic
{
    internal static class ExceptionExtensions
    {
        public static bool IsOperationCanceledException(this Exception e)
        {
            if (e is AggregateException ae)
            {
                return ae.InnerExceptions.Any(ex => ex.IsOperationCanceledException());
            }

            if (e is OperationCanceledException)
            {
                return true;
            }

            var innerE = e.InnerException;
            return innerE != null && innerE.IsOperationCanceledException();
        }
    }
}
