/*
 * Defines an exception type with the three usual constructors: none, a message, or a message and
 * an inner cause.
 */
using System;

namespace Zallevia.Engp.Factory.Interface.Exceptions
{
    /// <summary>
    /// It adds no fields or members beyond those of Exception.
    /// </summary>
    public class CreateEngpHeaderException : Exception
    {
        /// <inheritdoc/>
        public CreateEngpHeaderException() { }

        /// <inheritdoc/>
        public CreateEngpHeaderException(string message) : base(message) { }

        /// <inheritdoc/>
        public CreateEngpHeaderException(string message, Exception inner) : base(message, inner) { }
    }
}
