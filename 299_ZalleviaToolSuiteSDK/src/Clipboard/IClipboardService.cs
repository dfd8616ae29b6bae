/*
 * Declares typed copy and retrieval operations for clipboard data.
 */
namespace Zallevia.ToolSuite.SDK.Clipboard
{
    public interface IClipboardService
    {
        void CopyToClipboard<T>(T data);
        T GetFromClipboard<T>();
    }
}
