/*
 * Declares a view that can be closed with an accept or cancel flag.
 */
using Zallevia.EditorSDK;

namespace Zallevia.Scan.Interfaces
{
    public interface IClosableView : IView, IEditorService
    {
        void Close(bool ok);
    }
}
