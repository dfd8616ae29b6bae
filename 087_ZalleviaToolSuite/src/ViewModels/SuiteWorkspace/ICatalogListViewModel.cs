/*
 * Defines a one-method contract for asking a catalog list view model to drop its current
 * selection.
 */
using System.Windows;
using Zallevia.ToolSuite.ExtensionMethods;
using Zallevia.ToolSuite.ViewModels.Localization;
using Zallevia.ToolSuite.ViewModels.Progress;

namespace Zallevia.ToolSuite.ViewModels.SuiteWorkspace
{
    public interface ICatalogListViewModel
    {
        void ClearSelection();
    }
}
