using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;


namespace Zallevia.SuiteFundamentals.Logic.WebInfrastructure
{
    /// <summary>
    /// Abstraction of <see cref="HttpClient"/> to simplify mocking.
    /// </summary>
    public interface IHttpClient : IDisposable
    {
        #region public interface

        /// <summary>
        /// Gets or sets the host of the URI to be called
        /// </summary>
        Uri BaseAddress { get; set; }

        /// <summary>
        /// Gets the headers which should be sent with each request.
        /// </summary>
        HttpRequestHeaders DefaultRequestHeaders { get; }

        /// <summary>
        /// Sends an asynchronous request to the <see cref="BaseAddress"/>.
        /// </summary>
        /// <param name="request">The HTTP request message to send.</param>
        /// <returns>Returns <see cref="Task"/>. Task containing the
        /// response message object.</returns>
        Task<HttpResponseMessage> SendAsync(HttpRequestMessage request);

        #endregion
    }
}
