/*
 * Detects cancellation in an exception itself or its direct inner exception; deeper nesting is not
 * inspected.
 */
using System;

namespace Zallevia.Plugin.IOLink.Logic.Helper
{
    internal static class ExceptionExtensions
    {
        public static bool IsOperationCanceledException(this Exception e)
        {
            return e is OperationCanceledException || e.InnerException is OperationCanceledException;
        }
    }
}
