/*
 * Carries a snapshot of one browser's navigation state, namely back and forward availability and
 * loading, keyed by its Guid and fixed at construction.
 */
namespace Zallevia.WebBrowser.Contract.Interfaces
{
    using System;

    public class BrowserStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Leaves all four properties at their defaults.
        /// </summary>
        public BrowserStateChangedEventArgs()
        { }

        public BrowserStateChangedEventArgs(Guid browserId, bool canGoBack, bool canGoForward, bool isLoading)
        {
            BrowserId = browserId;
            CanGoBack = canGoBack;
            CanGoForward = canGoForward;
            IsLoading = isLoading;
        }

        public virtual Guid BrowserId { get; }

        public virtual bool CanGoForward { get; }

        public virtual bool CanGoBack { get; }

        public virtual bool IsLoading { get; }
    }
}
