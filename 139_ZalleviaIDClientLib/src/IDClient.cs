/*
 * Holds one set of connection settings for both endpoint handlers. Each property setter stores its
 * value and copies it into the availability and update handlers, so the two stay in step. Init
 * must run first, because it creates the handlers that the setters write into.
 */
using System;
using System.Net;
using Zallevia.ID.Contract;

namespace Zallevia.ID.ClientLib
{
    public class IDClient : IIDClient, IDisposable
    {
        Uri _baseUri;

        public Uri BaseUri
        {
            get => _baseUri;
            // Both handler paths resolve relative to the base, so a base ending in a slash gains
            // availability/ or update/, while one without a slash loses its last segment.
            set
            {
                _baseUri = value;
                ((HandlerBase)AvailabilityHandler).BaseUri = new Uri(_baseUri, "availability/");
                ((HandlerBase)UpdateHandler).BaseUri = new Uri(_baseUri, "update/");
            }
        }

        IWebProxy _webProxy;

        public IWebProxy WebProxy
        {
            get => _webProxy;
            set
            {
                _webProxy = value;
                ((HandlerBase)AvailabilityHandler).WebProxy = _webProxy;
                ((HandlerBase)UpdateHandler).WebProxy = _webProxy;
            }
        }

        TimeSpan _timeout;

        public TimeSpan Timeout
        {
            get => _timeout;
            set
            {
                _timeout = value;
                ((HandlerBase)AvailabilityHandler).Timeout = _timeout;
                ((HandlerBase)UpdateHandler).Timeout = _timeout;
            }
        }

        string _apiToken;

        public string ApiToken
        {
            get => _apiToken;
            set
            {
                _apiToken = value;
                ((HandlerBase)AvailabilityHandler).ApiToken = _apiToken;
                ((HandlerBase)UpdateHandler).ApiToken = _apiToken;
            }
        }

        public IAvailabilityHandler AvailabilityHandler { get; private set; }
        public IUpdateHandler UpdateHandler { get; private set; }

        public void Dispose() { }

        public void Init(Uri baseUri, IWebProxy webProxy, TimeSpan timeout, string apiToken)
        {
            // Handlers are recreated on each call to Init, so references taken before a later call
            // keep their old settings.
            AvailabilityHandler = new AvailabilityHandler();
            UpdateHandler = new UpdateHandler();

            BaseUri = baseUri;
            WebProxy = webProxy;
            Timeout = timeout;
            ApiToken = apiToken;
        }
    }
}
