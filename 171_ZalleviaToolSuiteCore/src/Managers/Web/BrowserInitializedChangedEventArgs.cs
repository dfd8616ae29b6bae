using System;

namespace Zallevia.ToolSuite.Core.Managers.Web
{
    /// <summary>
    /// Raised with the id of a browser and whether it is now initialized.
    /// </summary>
    public class BrowserInitializedChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BrowserInitializedChangedEventArgs"/> class.
        /// </summary>
        /// <param name="browserId">The browser identifier.</param>
        /// <param name="isInitialized">if set to <c>true</c> [is initialized].</param>
        public BrowserInitializedChangedEventArgs(Guid browserId, bool isInitialized)
        {
            this.BrowserId = browserId;
            this.IsInitialized = isInitialized;
        }

        public Guid BrowserId { get; }

        public bool IsInitialized { get; }
    }
}
