/*
 * Declares an exception type whose three constructors pass an optional message and inner exception
 * straight to the base Exception.
 */
using System;

namespace Zallevia.Engp.Parser.Interface.Exceptions
{
    public class ParseEngpFrameException: Exception
    {
        public ParseEngpFrameException()
        {
        }

        public ParseEngpFrameException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Keeps the underlying failure as InnerException.
        /// </summary>
        public ParseEngpFrameException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
