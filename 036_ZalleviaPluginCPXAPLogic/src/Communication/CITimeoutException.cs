/*
 * Declares an exception type with no members of its own; each constructor just forwards to
 * Exception.
 */
using System;

namespace Zallevia.Plugin.CPX_AP.Logic.Communication
{
    public class CITimeoutException : Exception
    {
        public CITimeoutException()
            : base()
        { }

        public CITimeoutException(string message)
            : base(message)
        { }

        /// <summary>
        /// Keeps the causing exception available through InnerException.
        /// </summary>
        public CITimeoutException(string message, Exception innerException)
            : base(message, innerException)
        { }
    }
}
