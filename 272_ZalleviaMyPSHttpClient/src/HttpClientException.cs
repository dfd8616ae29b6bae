using System;

namespace Zallevia.MyPS.HttpClient
{
    /// <summary>
    /// A HTTP Client exception specifying a message and the exception instance.
    /// </summary>
    public sealed class HttpClientException : Exception
    {
        /// <summary>
        /// Constructs a new instance of an HTTP Client exception.
        /// </summary>
        public HttpClientException() : base(nameof(HttpClientException)) { }

        /// <summary>
        /// Constructs a new instance of an HTTP Client exception specifying an error message.
        /// </summary>
        /// <param name="message">An error message.</param>
        public HttpClientException(string message) : base(message) { }

        /// <summary>
        /// Constructs a new instance of an HTTP Client exception specifying an error message and inner exception instance.
        /// </summary>
        /// <param name="message">An error message.</param>
        /// <param name="innerException">An Exception instance.</param>
        public HttpClientException(string message, Exception innerException) : base(message, innerException) { }

        /// <summary>
        /// Property holding underlying request information.
        /// </summary>
        public IHttpRequestConfig RequestConfig { get; set; }

        /// <summary>
        /// Property holding underlying response information.
        /// </summary>
        public IHttpResponseInfo ResponseInfo { get; set; }
    }
}
