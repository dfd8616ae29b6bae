/*
 * Contract for the suite context. It exposes the active Context, registers view models under
 * navigation keys for later lookup, and reports or moves keyboard focus between suite areas.
 */
namespace Zallevia.ToolSuite.FocusManager
{
    using Zallevia.SuiteFundamentals.Presentation.ViewModels;
    using Zallevia.SuiteUI.Contract;
    using Zallevia.ToolSuite.Core.Data;

    public interface ISuiteContext
    {
        Context ActiveContext { get; }

        void InitHostKeyboardFocus();

        void CheckNewOwnedWindow();

        /// <summary>
        /// Pairs with GetViewModel: the navigationKey given here is the key used to find the view
        /// model again.
        /// </summary>
        void AddViewModel(object viewModel, string navigationKey);
        
        void RemoveViewModel(object viewModel);

        object GetViewModel(string navigationKey);

        void RecalculateFocus(bool isSuite);

        /// <summary>
        /// Returns a bool and also hands back the focused component, the selected context view
        /// model, the navigation URL and an optional view reference.
        /// </summary>
        bool GetCurrentKeyboardFocus(
                out SuiteComponent currentComponent,
                out ContextViewModel selectedContextViewModel,
                out string navigationUrl,
                out ViewReference? focusedView);

        /// <summary>
        /// leftToRight picks the direction in which focus moves between areas.
        /// </summary>
        void FocusNextAreaofCurrentStandardWorkspace(bool leftToRight);
    }
}
