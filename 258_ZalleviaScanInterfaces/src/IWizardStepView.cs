/*
 * Declares a wizard step view with activation notifications and a shown flag.
 */
using Zallevia.EditorSDK;

namespace Zallevia.Scan.Interfaces
{

    public interface IWizardStepView : IView, IEditorService
    {
        bool Shown { get; }
        void Deactivated();
        void Activating();
        void Activated();
    }
}
