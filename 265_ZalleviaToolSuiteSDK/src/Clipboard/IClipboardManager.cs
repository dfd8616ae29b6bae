/*
 * Contract for the raw clipboard, where data is stored and looked up by a format string; the
 * extended form adds ClipboardChanged.
 */
using System;

namespace Zallevia.ToolSuite.SDK.Clipboard
{
    public interface IClipboardManager
    {
        void CopyToClipboard(object data, string format);
        object PasteFromClipboard(string format);
        bool ContainsData(string format);
        void ClearClipboard();
    }

    public interface IClipboardManagerExt : IClipboardManager
    {
        event EventHandler ClipboardChanged;
    }
}
