using System;

namespace Zallevia.ToolSuite.SDK.Clipboard
{
    // Declared nowhere in the checkout; written from its caller (the suite's topology designer, which reports a
    // failed copy).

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
