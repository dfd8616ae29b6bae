/*
 * Wraps each exception whose chain holds a non-serializable type into NonSerializableException,
 * leaving the others unchanged.
 */
using System;
using System.Collections.Generic;

namespace Zallevia.Plugin.Hosting.HelperClasses
{
    /// <summary>
    /// Transforms exceptions that are not serializable into NonSerializableExceptions.
    /// </summary>
    internal static class NonSerializableExceptionFactory
    {
        internal static IEnumerable<Exception> CreateSerializableExceptions(
            IEnumerable<Exception> exceptions)
        {
            var result = new List<Exception>();
            // A null input gives an empty list and null entries are skipped, so the result can be
            // shorter.
            if (exceptions == null)
            {
                return result;
            }

            foreach (var exception in exceptions)
            {
                if (exception == null)
                {
                    continue;
                }

                var searchException = exception;
                var isInnerExceptionSerializable = false;
                // The flag turns true at the first type not marked serializable, so a serializable
                // outer wrapping a non-serializable inner is wrapped whole.
                while (searchException != null)
                {
                    if (!searchException.GetType().IsSerializable)
                    {
                        isInnerExceptionSerializable = true;
                        break;
                    }

                    searchException = searchException.InnerException;
                }

                result.Add(isInnerExceptionSerializable
                    ? new NonSerializableException(exception)
                    : exception);
            }

            return result;
        }
    }
}
