/*
 * Converts in both directions between a T and the object stored on the clipboard.
 */
namespace Zallevia.ToolSuite.SDK.Clipboard
{
    public interface IClipboardSerializer<T>
    {
        T DeserializeClipboardObject(object clipboardData);
        object SerializeClipboardObject(T clipboardObject);
    }
}
