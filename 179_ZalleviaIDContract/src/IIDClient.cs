/*
 * Disposable client contract exposing both job handlers; Init takes the base URI, proxy, timeout
 * and API token, which are also settable properties.
 */
using System;
using System.Net;

namespace Zallevia.ID.Contract
{
    public interface IIDClient : IDisposable
    {
        void Init(Uri baseUri, IWebProxy webProxy, TimeSpan timeout, string apiToken);
        Uri BaseUri { get; set; }
        IWebProxy WebProxy { get; set; }
        TimeSpan Timeout { get; set; }
        string ApiToken { get; set; }

        IAvailabilityHandler AvailabilityHandler { get; }
        IUpdateHandler UpdateHandler { get; }
    }
}
