/*
 * Typed clipboard contract: copy a value of T and read one back as T.
 */
namespace Zallevia.ToolSuite.SDK.Clipboard
{
    public interface IClipboardService
    {
        void CopyToClipboard<T>(T data);
        T GetFromClipboard<T>();
    }
}
