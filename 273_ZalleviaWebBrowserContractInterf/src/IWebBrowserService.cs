namespace Zallevia.WebBrowser.Contract.Interfaces
{
    using System;

    /// <summary>
    /// Browser service hosting several browsers, each addressed by a Guid; every call targets only
    /// the browser with that id.
    /// </summary>
    public interface IWebBrowserService
    {
        event EventHandler<BrowserStateChangedEventArgs> BrowserStateChanged;

        /// <summary>
        /// Raised when a browser's initialization state changes; the args carry the id and the new
        /// state.
        /// </summary>
        event EventHandler<BrowserInitializedEventArgs> BrowserInitializedChanged;

        /// <summary>
        /// Navigates the identified browser to the given address.
        /// </summary>
        void SetUrl(Guid browserId, string url);

        /// <summary>
        /// Loads raw HTML into the identified browser rather than navigating to an address.
        /// </summary>
        void SetHtml(Guid browserId, string html);

        /// <summary>
        /// Reloads the current page.
        /// https://cefsharp.github.io/api/v2/html/M_CefSharp_IWebBrowser_Reload.htm
        /// </summary>
        void Reload(Guid browserId);

        /// <summary>
        /// Stops loading the page.
        /// Stop will canceled any pending navigation. After stopping navigation
        /// and when yield to the message loop, it ensures any pending network
        /// requests are cancelled good practice to let the message pump run or
        /// application hangs.
        /// https://cefsharp.github.io/api/v2/html/M_CefSharp_IWebBrowser_Stop.htm
        /// </summary>
        void Stop(Guid browserId);

        /// <summary>
        /// Navigate backwards.
        /// https://cefsharp.github.io/api/v2/html/M_CefSharp_IWebBrowser_Back.htm
        /// </summary>
        void GoBack(Guid browserId);

        /// <summary>
        /// Navigate forwards.
        /// https://cefsharp.github.io/api/v2/html/M_CefSharp_IWebBrowser_Forward.htm
        /// </summary>
        void GoForward(Guid browserId);

        /// <summary>
        /// Lets callers check readiness directly instead of waiting for BrowserInitializedChanged.
        /// </summary>
        bool GetIsBrowserInitialized(Guid browserId);
    }
}
