using System;

namespace Zallevia.SuiteUI.Contract.ToolView
{
    /// <summary>
    /// Interface that describes a web workspace.
    /// </summary>
    public interface IWebWorkspace : IDisposable
    {
        /// <summary>
        /// Gets the unique identifier of the browser.
        /// </summary>
        Guid BrowserId { get; }

        /// <summary>
        /// Gets the entry URL of the workspace.
        /// </summary>
        string StartUrl { get; }

        /// <summary>
        /// Gets the preprocessed content of the URL, including fallback content of warnings or CEFSharp installation hints.
        /// </summary>
        string StartHtml { get; }
    }
}
