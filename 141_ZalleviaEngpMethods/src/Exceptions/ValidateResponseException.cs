/*
 * Exception type with the three usual constructors, each passing its message and inner exception
 * to Exception unchanged.
 */
using System;

namespace Zallevia.Engp.Methods.Exceptions
{
    public class ValidateResponseException : Exception
    {
        public ValidateResponseException()
        {
        }

        public ValidateResponseException(string message) : base(message)
        {
        }

        public ValidateResponseException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
