/*
 * Exposes a read-only flag telling callers whether a popup is currently open.
 */
namespace Zallevia.SuiteFundamentals.TopologyEditor.ViewModels
{
    public interface IPopupInfo
    {
        bool IsPopupOpen { get; }
    }
}
