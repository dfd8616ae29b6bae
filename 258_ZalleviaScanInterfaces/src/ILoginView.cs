/*
 * Declares a dialog view that exposes the entered password.
 */
using Zallevia.EditorSDK;

namespace Zallevia.Scan.Interfaces
{
    public interface ILoginView : IDialogView, IEditorService
    {
        string Password { get; }
    }
}
