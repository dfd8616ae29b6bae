using System;
using Zallevia.MyPS.HttpClient.Streaming;

namespace Zallevia.MyPS.HttpClient
{
    /// <summary>
    /// Schnittstelle der HttpClient-Implementierung
    /// </summary>
    public interface IHttpClient
    {
        /// <summary>
        /// Behavior beim führen des Requests
        /// </summary>
        IHttpRequestConfig RequestConfig { get; set; }

        /// <summary>
        /// URL des Request
        /// </summary>
        Uri Url { get; }

        /// <summary>
        /// Commenced asynchronous 'Get' operation
        /// </summary>
        /// <param name="config">
        /// Configuration
        /// </param>
        /// <param name="completedHandler">
        /// Handler für Completed-Event
        /// </param>
        /// <param name="progressHandler">
        /// Handler für Progress-Event
        /// </param>
        /// <param name="errorHandler">
        /// Handler für Error-Event
        /// </param>
        void Get( IHttpRequestConfig config, EventHandler<IHttpResponseInfo> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler = null, EventHandler<HttpErrorEventArgs> errorHandler = null, bool isFileDownload = false );

        /// <summary>
        /// Commenced asynchronous 'Delete' operation
        /// </summary>
        /// <param name="config">
        ///  Configuration
        /// </param>
        /// <param name="completedHandler">
        /// Handler für Completed-Event
        /// </param>
        /// <param name="progressHandler">
        /// Handler für Progress-Event
        /// </param>
        /// <param name="errorHandler">
        /// Handler für Error-Event
        /// </param>
        void Delete( IHttpRequestConfig config, EventHandler<IHttpResponseInfo> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler = null, EventHandler<HttpErrorEventArgs> errorHandler = null );

        /// <summary>
        /// Commenced asynchronous 'Post' operation
        /// </summary>
        /// <param name="data">
        /// Data to pass with request
        /// </param>
        /// <param name="config">
        ///  Configuration
        /// </param>
        /// <param name="completedHandler">
        /// Handler für Completed-Event
        /// </param>
        /// <param name="progressHandler">
        /// Handler für Progress-Event
        /// </param>
        /// <param name="errorHandler">
        /// Handler für Error-Event
        /// </param>
        void Post( object data, IHttpRequestConfig config, EventHandler<IHttpResponseInfo> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler = null, EventHandler<HttpErrorEventArgs> errorHandler = null );

        /// <summary>
        /// Commenced asynchronous 'Put' operation
        /// </summary>
        /// <param name="data">
        /// Data to pass with request
        /// </param>
        /// <param name="config">
        ///  Configuration
        /// </param>
        /// <param name="completedHandler">
        /// Handler für Completed-Event
        /// </param>
        /// <param name="progressHandler">
        /// Handler für Progress-Event
        /// </param>
        /// <param name="errorHandler">
        /// Handler für Error-Event
        /// </param>
        void Put( object data, IHttpRequestConfig config, EventHandler<IHttpResponseInfo> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler = null, EventHandler<HttpErrorEventArgs> errorHandler = null );

        /// <summary>
        /// Wird gefeuert, wenn Request abgeschlossen
        /// </summary>
        event EventHandler<IHttpResponseInfo> Completed;

        /// <summary>
        /// Wird gefeuert, um Fortschritt zu melden
        /// </summary>
        event EventHandler<HttpProgressEventArgs> Progress;

        /// <summary>
        /// Wird gefeuert, wenn Exception auftritt
        /// </summary>
        event EventHandler<HttpErrorEventArgs> Error;

        /// <summary>
        /// Starts request
        /// </summary>
        void Execute();
    }
}
