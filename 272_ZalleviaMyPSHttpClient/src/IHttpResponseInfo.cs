using System;
using System.Net;
using Zallevia.MyPS.HttpClient.Streaming;

namespace Zallevia.MyPS.HttpClient
{
    /// <summary>
    /// Informationsobjekt für Response-Cycle
    /// </summary>
    public interface IHttpResponseInfo : IDisposable
    {
        /// <summary>
        /// In-memory response data owned by the response info and disposed with it.
        /// </summary>
        BufferBuilder Data { get; }
        
        /// <summary>
        /// Status Code des response 
        /// </summary>
        Int32 ResponseStatus { get; set; }

        /// <summary>
        /// Client, der den Request gestartet hat
        /// </summary>
        IHttpClient HttpClient { get; set; }

        /// <summary>
        /// Headers-Kollektion die beim Request gesetzt wurden.
        /// </summary>
        HttpHeaders Headers { get; set; }

        /// <summary>
        /// ALLE zum <see cref="HttpClient"/> Call benutzten Parameter (Method, Url, Proxy, Headers etc.)
        /// </summary>
        IHttpRequestConfig HttpRequestConfig { get; set; }

        /// <summary>
        /// Status-Text, der beim response gesetzt wurde
        /// </summary>
        String StatusText { get; set; }

        /// <summary>
        /// Status-Variable, welche beim Request gesetzt wird nach dem er beendet wird.
        /// </summary>
        HttpRequestStatusType RequestStatus { get; set; }

        /// <summary>
        /// Zeit, die der Request von Start bis Ende gedauert hat.
        /// </summary>
        TimeSpan RequestDuration { get; set; }

        /// <summary>
        /// WebResponse-Instanz
        /// </summary>
        WebResponse Response { get; set; }

        /// <summary>
        /// Stream, welcher die Rohdaten des response contents beinhaltet.
        /// </summary>
        BufferedFileStream ResponseStream { get; }

        /// <summary>
        /// Buffer fürs Lesen der asynchronen Daten
        /// </summary>
        Byte[] Buffer { get; set; }

        /// <summary>
        /// Exception, die ggf beim Request gefangen wurde.
        /// </summary>
        HttpClientException Exception { get; set; }
     

        /// <summary>
        /// Länge des request-contents
        /// </summary>
        Int64 ContentLength { get; set; }

        /// <summary>
        /// Kennzeichnung, wie die Content-Length zustande kam. (Diverse Quellen möglich); 
        /// </summary>
        String ContentLengthSource { get; set; }

        /// <summary>
        /// True, wenn der Call redirected wurde, sonst False
        /// </summary>
        bool Redirected { get; set; }
        
    }
}
