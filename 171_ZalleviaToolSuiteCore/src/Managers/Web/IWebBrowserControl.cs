using System;

namespace Zallevia.ToolSuite.Core.Managers.Web
{
    /// <summary>
    /// A browser view that plug-ins steer through the WebBrowserControlManager by its id (083's WebWorkspaceViewModel is one).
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
