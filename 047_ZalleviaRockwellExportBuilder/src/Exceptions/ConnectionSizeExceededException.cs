/*
 * Defines a serializable exception with no extra data; its constructors pass an optional message
 * and inner exception straight to the base Exception.
 */
using System;

namespace Zallevia.Rockwell.Export.Builder.Exceptions
{
    [Serializable]
    public class ConnectionSizeExceededException : Exception
    {
        public ConnectionSizeExceededException() : base() { }

        public ConnectionSizeExceededException(string message) : base(message) { }

        public ConnectionSizeExceededException(string message, Exception innerException) : base(message, innerException) { }
    }
}
