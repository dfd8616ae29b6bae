/*
 * Immutable event data with a browser's Guid, whether it can go back or forward, and whether it is
 * loading, all fixed at construction.
 */
using System;

namespace Zallevia.ToolSuite.Core.Managers.Web
{
    public class BrowserStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Arguments come as canGoBack then canGoForward, the reverse of the property order.
        /// </summary>
        public BrowserStateChangedEventArgs(Guid browserId, bool canGoBack, bool canGoForward, bool isLoading)
        {
            this.BrowserId = browserId;
            this.CanGoBack = canGoBack;
            this.CanGoForward = canGoForward;
            this.IsLoading = isLoading;
        }

        public Guid BrowserId { get; }

        public bool CanGoForward { get; }

        public bool CanGoBack { get; }

        public bool IsLoading { get; }
    }
}
