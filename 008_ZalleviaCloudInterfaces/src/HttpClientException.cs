using System;

namespace Zallevia.Cloud.Interfaces
{
    /// <summary>
    /// Failure of a cloud request (error status, time-out, cancellation or transport error).
    /// </summary>
    public sealed class HttpClientException : Exception
    {
        public HttpClientException(string message) : base(message) { }

        public HttpClientException(string message, Exception innerException) : base(message, innerException) { }
    }
}
