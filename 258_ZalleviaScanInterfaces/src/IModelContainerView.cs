/*
 * Declares a view that holds child views and can be shown modelessly, shown modally or closed.
 */
using Zallevia.EditorSDK;

namespace Zallevia.Scan.Interfaces
{
    public interface IModelContainerView : IView, IEditorService
    {
        void Add(IView childView);
        void Remove(IView childView);
        void Show(); 
        bool ShowDialog();
        void Close();
    }
}
