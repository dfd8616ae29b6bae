using System;

namespace Zallevia.ToolSuite.SDK.Clipboard
{
    /// <summary>
    /// The change of the clipboard: whether the clipboard took the data.
    /// </summary>
    public class ClipboardEventArgs : EventArgs
    {
        public ClipboardEventArgs(bool success)
        {
            Success = success;
        }

        public bool Success { get; }
    }
}
