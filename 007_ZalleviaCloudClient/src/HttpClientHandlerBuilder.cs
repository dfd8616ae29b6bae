using System.Net;
using System.Net.Http;
using Zallevia.Cloud.Interfaces;

namespace Zallevia.Cloud.Client
{
    /// <summary>
    /// Builds the message handlers of the cloud clients: one handler follows
    /// redirects, the other leaves them to the caller (the IODD download reads the Location header itself).
    /// </summary>
    internal static class HttpClientHandlerBuilder
    {
        public static HttpClientHandler NewSecureClientHandler(IWebProxy webProxy, bool allowAutoRedirect)
        {
            // An AutodetectWebProxy (or none) keeps the handler's default proxy handling.
            var handler = new HttpClientHandler { AllowAutoRedirect = allowAutoRedirect };
            if (webProxy != null && !(webProxy is AutodetectWebProxy))
            {
                handler.Proxy = webProxy;
                handler.UseProxy = true;
            }

            return handler;
        }
    }
}
