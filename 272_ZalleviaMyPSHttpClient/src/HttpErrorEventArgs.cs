using System;

namespace Zallevia.MyPS.HttpClient
{
    /// <summary>
    /// A HTTP Error event args holding all HTTP related data.
    /// </summary>
    public sealed class HttpErrorEventArgs : EventArgs
    {
        /// <summary>
        /// The exception/error message text.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// The exception.
        /// </summary>
        public Exception Exception { get; set; }

        /// <summary>
        /// The underlying request.
        /// </summary>
        public IHttpRequestConfig RequestConfig { get; set; }

        /// <summary>
        /// The underlying reponse info.
        /// </summary>
        public IHttpResponseInfo ResponseInfo { get; set; }
    }
}
