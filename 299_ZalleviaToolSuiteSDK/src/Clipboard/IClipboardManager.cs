using System;

namespace Zallevia.ToolSuite.SDK.Clipboard
{
    /// <summary>
    /// This interface defines the contract for a clipboard manager, which handles access to the
    /// system clipboard
    /// </summary>
    public interface IClipboardManager
    {
        /// <summary>
        /// Copies the passed data to the specified clipboard format.
        /// </summary>
        /// <param name="data">The data object to copy.</param>
        /// <param name="format">The format of the clipboard that is to be used.</param>
        void CopyToClipboard(object data, string format);

        /// <summary>
        /// Gets the data that is stored in the specified clipboard format.
        /// </summary>
        /// <param name="format">The format of the clipboard to get the data from.</param>
        /// <returns>The stored data or null if there is no data in the specified format.</returns>
        object PasteFromClipboard(string format);

        /// <summary>
        /// Checks whether the clipboard contains data of the specified format.
        /// </summary>
        /// <param name="format">The clipboard format to check.</param>
        /// <returns><c>True</c>, if data of the specified format is stored in the clipboard.</returns>
        bool ContainsData(string format);

        /// <summary>
        /// <p>
        /// Clears the clipboard.
        /// </p>
        /// <p>
        /// <p>
        /// <strong>Note:</strong>
        /// Keep in mind, that there may be multiple callers and clipboard formats in use.
        /// Clearing the clipboard is likely to erase data copied by other callers.
        /// </p>
        /// </p>
        /// </summary>
        void ClearClipboard();
    }
    
    /// <summary>
    /// This interface extends the <see cref="IClipboardManager"/> interface for use cases, which
    /// require information about changes to the clipboard data, which was copied by other applications.
    /// </summary>
    public interface IClipboardManagerExt : IClipboardManager
    {
        /// <summary>
        /// The event to raise when a clipboard format supported by this application is changed
        /// by any application.
        /// </summary>
        event EventHandler ClipboardChanged;
    }
}
