using System;

namespace Zallevia.ToolSuite.Core.Managers.Web
{
    /// <summary>
    /// Written for this build from its callers (WebBrowserControlManager) and its implementation (083's WebWorkspaceViewModel):
    /// a browser view that plug-ins steer through the manager by its id.
    /// </summary>
    public interface IWebBrowserControl
    {
        Guid BrowserId { get; }

        bool IsBrowserInitialized { get; }

        event EventHandler<BrowserStateChangedEventArgs> BrowserStateChanged;

        event EventHandler<BrowserInitializedChangedEventArgs> BrowserInitializedChanged;

        void GoBack();

        void GoForward();

        void Reload();

        void Stop();

        void SetUrl(string url);

        void SetHtml(string html);
    }
}
