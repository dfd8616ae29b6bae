/*
 * Defines an exception type with the three usual constructors, passing the message and any inner
 * cause to the base Exception.
 */
using System;

namespace Zallevia.Engp.Factory.Interface.Exceptions
{
    /// <summary>
    /// It adds no state of its own beyond what Exception holds.
    /// </summary>
    public class CreateEngpMethodDataException : Exception
    {
        /// <inheritdoc/>
        public CreateEngpMethodDataException() { }

        /// <inheritdoc/>
        public CreateEngpMethodDataException(string message) : base(message) { }

        /// <inheritdoc/>
        public CreateEngpMethodDataException(string message, Exception inner) : base(message, inner) { }
    }
}
