using System;
using Zallevia.ToolSuite.SDK;
using Zallevia.WebBrowser.Contract.Interfaces;
using System.Diagnostics.CodeAnalysis;
using Zallevia.WebBrowser.Contract.BrowserCommands;
using Zallevia.WebBrowser.Contract.Settings;

namespace Zallevia.ToolSuite.Core.Remoting
{
    /// <summary>
    /// Wraps <see cref="IWebBrowserService"/> as a remoting object
    /// </summary>
    [ExcludeFromCodeCoverage]
    internal class WebBrowserServiceWrapper : LoggingWrapper<IWebBrowserService>, IWebBrowserService
    {
        /// <summary>
        /// Occurs if the state of the web browser changed.
        /// </summary>
        public event EventHandler<BrowserStateChangedEventArgs> BrowserStateChanged
        {
            add
            {
                // Handlers are attached to the wrapped service, so they are raised directly by it
                // and not by this wrapper.
                SafeInvoke(service => service.BrowserStateChanged += value);
            }
            remove
            {
                SafeInvoke(service => service.BrowserStateChanged -= value);
            }
        }

        /// <summary>
        /// Occurs if the browser changed its initialization state
        /// </summary>
        public event EventHandler<BrowserInitializedEventArgs> BrowserInitializedChanged
        {
            add
            {
                // If subscribing fails, the caller is never told about initialization changes and
                // could wait for them indefinitely.
                SafeInvoke(service => service.BrowserInitializedChanged += value);
            }
            remove
            {
                SafeInvoke(service => service.BrowserInitializedChanged -= value);
            }
        }

        /// <summary>
        /// Constructor for remoting wrapper for <see cref="IWebBrowserService"/>.
        /// </summary>
        /// <param name="wrappedObject">The service to wrap.</param>
        /// <param name="context">The context for the wrapper.</param>
        public WebBrowserServiceWrapper(IWebBrowserService wrappedObject, WrapperContext context) : base(wrappedObject, context) { }

        /// <summary>
        /// Fetches the value, which indicates whether the web browser with the given id finished initialization.
        /// </summary>
        /// <param name="browserId">The unique id of the browser</param>
        /// <returns>True if the browser is initialized, otherwise false.</returns>
        public bool GetIsBrowserInitialized(Guid browserId)
        {
            // Returns false on failure, which looks the same as a browser that is still
            // initializing.
            return SafeInvoke(service => service.GetIsBrowserInitialized(browserId), () => default(bool));
        }

        /// <summary>
        /// Goes back to the last history entry on the web browser with the given id.
        /// </summary>
        /// <param name="browserId">The unique id of the browser to operate on</param>
        public void GoBack(Guid browserId)
        {
            // All navigation commands identify the target browser by id; an unknown id is passed
            // on for the wrapped service to handle.
            SafeInvoke(service => service.GoBack(browserId));
        }

        /// <summary>
        /// Goes forward to the next history entry on the web browser with the given id.
        /// </summary>
        /// <param name="browserId">The unique id of the browser to operate on</param>
        public void GoForward(Guid browserId)
        {
            SafeInvoke(service => service.GoForward(browserId));
        }

        /// <summary>
        /// Reloads the content on the web browser with the given id.
        /// </summary>
        /// <param name="browserId">The unique id of the browser to operate on</param>
        public void Reload(Guid browserId)
        {
            SafeInvoke(service => service.Reload(browserId));
        }

        /// <summary>
        /// Sets the given html content on the specified web browser.
        /// </summary>
        /// <param name="browserId">The browser to set the content for.</param>
        /// <param name="html">The html to set.</param>
        public void SetHtml(Guid browserId, string html)
        {
            // The html string is forwarded without checks; null or empty content is left to the
            // wrapped service.
            SafeInvoke(service => service.SetHtml(browserId, html));
        }

        /// <summary>
        /// Navigates to the given url on the specified web browser.
        /// </summary>
        /// <param name="browserId">The browser to set the content for.</param>
        /// <param name="url">An url or an absolute path to an existing local html file.</param>
        public void SetUrl(Guid browserId, string url)
        {
            // The url is forwarded unchanged; it may be a web url or an absolute local file path.
            SafeInvoke(service => service.SetUrl(browserId, url));
        }

        /// <summary>
        /// Stops loading any content on the web browser with the given id.
        /// </summary>
        /// <param name="browserId">The unique id of the browser to operate on</param>
        public void Stop(Guid browserId)
        {
            // Failures are logged and swallowed, so the caller gets no sign that loading did not
            // stop.
            SafeInvoke(service => service.Stop(browserId));
        }
    }
}
