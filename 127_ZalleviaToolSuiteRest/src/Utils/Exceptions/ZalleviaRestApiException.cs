/*
 * Base type of the REST layer's exceptions, whose subclasses the exception filter maps to HTTP
 * status codes; the SerializationInfo constructor lets instances pass through runtime
 * serialization.
 */
using System;
using System.Runtime.Serialization;

namespace Zallevia.ToolSuite.Rest.Utils.Exceptions
{
    public class ZalleviaRestApiException : Exception
    {
        public ZalleviaRestApiException(string message)
            : base(message)
        {
        }
        public ZalleviaRestApiException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        public ZalleviaRestApiException(SerializationInfo info, StreamingContext context)
            : base(info, context) { }

    }
}
