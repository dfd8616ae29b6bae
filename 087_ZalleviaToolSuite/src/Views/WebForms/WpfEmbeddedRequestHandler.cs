/*
 * Makes a CefSharp browser report a successful OIDC browser result when navigation reaches the end
 * URL. Every resource request goes to one shared resource handler. When the end URL is reached,
 * that handler passes the posted form body to OnEndUrlReached. OnEndUrlReached wraps the body in a
 * BrowserResult and raises EndUrlReached.
 */
using CefSharp;
using CefSharp.Handler;
using System;
using IdentityModel.OidcClient;
using IdentityModel.OidcClient.Browser;
using IBrowser = CefSharp.IBrowser;

namespace Zallevia.ToolSuite.Views.WebForms
{
    /// <summary>
    ///     IRequestHandler handles operations related to http requests.
    /// </summary>
    public class WpfEmbeddedRequestHandler : RequestHandler
    {
        private readonly WpfEmbeddedResourceRequestHandler _resourceRequestHandler;

        public WpfEmbeddedRequestHandler(string endUrl)
        {
            // The callback is bound here, so the shared handler reports back to this instance's
            // event.
            _resourceRequestHandler = new WpfEmbeddedResourceRequestHandler(endUrl, OnEndUrlReached);
        }

        protected override IResourceRequestHandler GetResourceRequestHandler(IWebBrowser chromiumWebBrowser,
            IBrowser browser, IFrame frame, IRequest request, bool iNavigation, bool isDownload,
            string requestInitiator,
            ref bool disableDefaultHandling)
        {
            // The same instance serves every request, whatever the navigation, download or
            // initiator arguments.
            return _resourceRequestHandler;
        }

        private void
            OnEndUrlReached(string s)
        {
            // A posted body such as "code=abc&state=x" becomes the Response "?code=abc&state=x".
            EndUrlReached?.Invoke(
                this,
                new BrowserResult
                {
                    ResultType = BrowserResultType.Success,
                    // the posted form data contains the code: response=?code=...
                    Response = $"?{s}"
                });
        }

        public event
            EventHandler<BrowserResult> EndUrlReached;
    }
}
