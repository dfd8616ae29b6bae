/*
 * Carries event data saying whether the browser with a given Guid is initialized; the values are
 * fixed at construction.
 */
namespace Zallevia.WebBrowser.Contract.Interfaces
{
    using System;

    public class BrowserInitializedEventArgs : EventArgs
    {
        /// <summary>
        /// Leaves both properties at their defaults.
        /// </summary>
        public BrowserInitializedEventArgs()
        { }

        public BrowserInitializedEventArgs(Guid browserId, bool isInitialized)
        {
            BrowserId = browserId;
            IsInitialized = isInitialized;
        }

        public virtual Guid BrowserId { get; }

        public virtual bool IsInitialized { get; }
    }
}
