/*
 * Intercepts CefSharp resource loads. A request whose URL starts with the end URL has its posted
 * body handed to the callback and its load cancelled. Any other request follows the default
 * handling.
 */
using System.Text;
using CefSharp;
using CefSharp.Handler;
using System;

namespace Zallevia.ToolSuite.Views.WebForms
{
    /// <summary>
    ///     Handles the resource loading.
    /// </summary>
    public class WpfEmbeddedResourceRequestHandler : ResourceRequestHandler
    {
        private readonly string _endUrl;
        private readonly Action<string> _onEndUrlReachedAction;

        public WpfEmbeddedResourceRequestHandler(string endUrl, Action<string> onEndUrlReachedAction)
        {
            _endUrl = endUrl;
            _onEndUrlReachedAction = onEndUrlReachedAction;
        }

        protected override CefReturnValue
            OnBeforeResourceLoad(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request,
                IRequestCallback callback)
        {
            if (BrowserIsNavigatingToRedirectUri(request.Url))
            {
                // Only the first post-data element is decoded, as UTF-8, so the matching request
                // is expected to carry a form body.
                _onEndUrlReachedAction.Invoke(Encoding.UTF8.GetString(request.PostData.Elements[0].Bytes));

                // Cancelling keeps the browser from actually loading the end URL after the result
                // is captured.
                return CefReturnValue.Cancel;
            }

            return base.OnBeforeResourceLoad(chromiumWebBrowser, browser, frame, request, callback);
        }

        private bool BrowserIsNavigatingToRedirectUri(string url)
        {
            // A prefix test, so query strings or subpaths after the end URL still match; a null,
            // empty or whitespace end URL turns interception off.
            return !string.IsNullOrWhiteSpace(_endUrl) && url.StartsWith(_endUrl);
        }
    }
}
