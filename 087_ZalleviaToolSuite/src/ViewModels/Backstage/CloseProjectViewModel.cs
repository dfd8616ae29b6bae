/*
 * Provides the backstage button that closes the current project. A click records telemetry, shows
 * a progress dialog and runs the backstage view model's close procedure. Only when that procedure
 * returns true is the project closed, the operation mode set to Project and any CODESYS main form
 * hidden.
 */
using System;
using System.Threading.Tasks;
using Zallevia.CustomWindow.BackstageViewModels;
using Zallevia.DialogService;
using Zallevia.MyProjects.Contract;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.Core.Managers.OperationMode;
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.ToolSuite.Core.ProjectManagement;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.ToolSuite.ViewModels.Backstage
{
    /// <summary>
    /// ViewModel to Close the current project
    /// </summary>
    public class CloseProjectViewModel : BackstageItemViewModel
    {
        private readonly SystemInstances _systemInstances;

        private readonly IProjectBackstageViewModel _backstageViewModel;

        /// <summary>
        /// Constructor
        /// </summary>
        public CloseProjectViewModel(SystemInstances systemInstances, IProjectBackstageViewModel backstageViewModel)
        {
            _systemInstances = systemInstances;
            _backstageViewModel = backstageViewModel;
            this.Caption = Resources.Suite_CloseProject;
            this.IsButton = true;

            // The close runs without being awaited, and ApplyExceptionHandler is attached to its
            // task.
            this.ClickCommand = new RelayCommand(o => this.CloseProjectAsync().ApplyExceptionHandler());
        }

        /// <summary>
        /// Async method to close the current project
        /// </summary>
        private async Task CloseProjectAsync()
        {
            _systemInstances.TelemetryManager.TrackEvent(TelemetryNames.BackstageItemCloseProject);

            var closeProgress = new ProgressDialogViewModel {Caption = Resources.Suite_ClosingProject};
            await _systemInstances.DialogService.ShowProgressDialogAsync(closeProgress);

            // The dialog is shown before the close procedure starts, and the finally block
            // completes it whether the procedure returns false, succeeds or throws.
            try
            {
                if (await _backstageViewModel.CloseProjectProcedure())
                {
                    _systemInstances.Get<IProjectManager>().CloseCurrentProject();
                    _systemInstances.Get<IOperationModeManager>().SetOperationMode(OperationMode.Project);

                    var codesys = _systemInstances.CodesysManager.MainForm;
                    // A null MainForm skips the hide step.
                    if (codesys != null)
                    {
                        await codesys.HideAsync();
                    }
                }
            }
            finally
            {
                closeProgress.FireCompleted();
            }
        }
    }
}
