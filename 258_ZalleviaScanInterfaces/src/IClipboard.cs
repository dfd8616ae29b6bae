/*
 * Declares a single operation for placing text on a clipboard.
 */
namespace Zallevia.Scan.Interfaces
{
    public interface IClipboard
    {
        void SetText(string text);
    }
}
