/*
 * Declares a view bound to a model that can be enabled and refreshed.
 */
using Zallevia.EditorSDK;

namespace Zallevia.Scan.Interfaces
{
    public interface IView : IEditorService
    {
        IModel Model { get; }

        bool Enabled { get; set; }

        void Refresh();
    }
}
