/*
 * Backstage button, captioned from resources, that switches the application back to Project
 * operation mode when clicked, through the OperationModeManager resolved from the shared
 * SystemInstances.
 */
using Zallevia.CustomWindow.BackstageViewModels;
using Zallevia.ToolSuite.Core.Managers.OperationMode;
using Zallevia.ProjectModelView.ViewModels;
using Zallevia.ToolSuite.Properties;

namespace Zallevia.ToolSuite.ViewModels.Backstage
{
    /// <summary>
    /// Scan Wizard "Close scan" item inside project backstage
    /// </summary>
    public class CloseScanViewModel : BackstageItemViewModel
    {
        private readonly SystemInstances _systemInstances;
        private readonly ProjectBackstageViewModel _backstageViewModel;

        public CloseScanViewModel(SystemInstances systemInstances, ProjectBackstageViewModel backstageViewModel)
        {
            _systemInstances = systemInstances;
            _backstageViewModel = backstageViewModel;

            Caption = Resources.Suite_CloseScan;
            IsButton = true;
            // The RelayCommand passes a parameter that CloseProject ignores; the mode manager is
            // looked up on each click, not at construction.
            ClickCommand = new Theme.Infrastructure.RelayCommand(CloseProject);
        }

        private void CloseProject(object o)
        {
             _systemInstances.Get<OperationModeManager>().SetOperationMode(OperationMode.Project);
        }
    }
}
