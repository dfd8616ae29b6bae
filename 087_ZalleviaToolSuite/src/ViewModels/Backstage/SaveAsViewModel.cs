/*
 * Backstage "Save As" entry that hosts a single ComputerViewModel in the SaveAs role and forwards
 * clicks to the selected sub-item. IsEnabled is recomputed on the UI thread when a project loads
 * and when SetEnabled is called. If there is no CODESYS instance, or no component is bound to a
 * CODESYS object, IsEnabled depends only on the external flag and a loaded project. Otherwise the
 * item is disabled at once, and an unawaited check re-enables it after CODESYS initialization, its
 * state and its open project have been verified.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Action = System.Action;
using Zallevia.CustomWindow.BackstageViewModels;
using Zallevia.DialogService;
using Zallevia.Theme.Icons;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.Core.Managers;
using Zallevia.ToolSuite.Core.Managers.CodeSys;
using Zallevia.ToolSuite.Core.Managers.Component;
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.ToolSuite.Core.ProjectManagement;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.Managers;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.ViewModels.Backstage.Export;

namespace Zallevia.ToolSuite.ViewModels.Backstage
{
    /// <summary>
    /// View model for the save as command
    /// </summary>
    public class SaveAsViewModel : MultiItemViewModel
    {
        private readonly UIContext _uiContext;
        private readonly SystemInstances _systemInstances;
        private bool _enabled;
        /// <summary>
        /// Re-entrancy guard for UpdateCodesysEnabledAsync. A call that arrives while a check runs
        /// is dropped, not queued.
        /// </summary>
        private bool _updateEnabledInProgress;

        /// <summary>
        /// Initializes a new instance of the <see cref="SaveAsViewModel"/> class.
        /// </summary>
        public SaveAsViewModel(SystemInstances systemInstances, IProjectBackstageViewModel backstageViewModel, IProjectManager projectManager, IProjectConverterManager projectConverterManager, IDialogService dialogService, Uri defaultPath, string projectFileFilter, bool isFolderBased)
        {
            // Captured on the constructing thread so later updates can switch back to it before
            // touching bound properties.
            _uiContext = UIContext.FromCurrentThread();
            _enabled = true;
            _systemInstances = systemInstances;
            BackstageViewModel = backstageViewModel;
            UseAnimations = false;
            Caption = Core.Properties.Resources.SuiteCore_SaveAs;
            Icon = ControlIcons.GetIcon("floppy-disks");
            AutomationId = "40D6B9E3-6597-4237-89D4-DA587ECCBF5D";
            // Stays disabled until the first UpdateEnabledAsync has run.
            IsEnabled = false;
            ClickCommand = new RelayCommand(ClickCommandExecuted);

            var projectviewmodel = new ComputerViewModel(backstageViewModel, projectManager, projectConverterManager, dialogService, ComputerViewModel.Role.SaveAs, defaultPath, projectFileFilter, isFolderBased);
            PrimaryItem = projectviewmodel;
            SubItems = new ObservableCollection<BackstageItemViewModel> { projectviewmodel };

            // With a null project manager no handler is registered, and only SetEnabled triggers
            // updates.
            projectManager?.ProjectLoaded.AddHandler(async (sender, newProject) => await UpdateEnabledAsync().ApplyExceptionHandler());
        }

        private void ClickCommandExecuted(object obj)
        {
            // Does nothing when no sub-item is selected or it has no command.
            SelectedItem?.ClickCommand?.Execute(obj);
        }

        public override void OnNavigateToItem()
        {
            _systemInstances.TelemetryManager.TrackEvent(TelemetryNames.BackstageItemSaveAs);
            base.OnNavigateToItem();
        }

        public async Task UpdateEnabledAsync()
        {
            // Moves onto the captured UI thread so IsEnabled and ToolTip are set there.
            await _uiContext.SwitchToAsync();

            ICodesysManager codesysManager = _systemInstances.CodesysManager;
            IComponentManager componentManager = _systemInstances.ComponentManager;
            IProjectManager projectManager = _systemInstances.ProjectManager;
            CoDeSys.Contract.ICoDeSys codesys = codesysManager.GetCoDeSys();
            bool loaded = _enabled && projectManager?.CurrentProject != null;

            // All is true for an empty component list, so having no components counts as having no
            // CODESYS binding.
            if (codesys == null || componentManager.Components.All(component => !codesysManager.IsBoundToCodesysObject(component)))
            {
                IsEnabled = loaded;
                return;
            }

            // Disabled first, so saving is not offered while the CODESYS check below is still
            // running.
            IsEnabled = false;
            if (!loaded)
            {
                ToolTip = null;
                return;
            }
            // Not awaited (async void), so this method returns before the CODESYS result is known;
            // its errors are swallowed inside.
            UpdateCodesysEnabledAsync(codesysManager, codesys, projectManager);
        }
        
        private async void UpdateCodesysEnabledAsync(ICodesysManager codesysManager, CoDeSys.Contract.ICoDeSys codesys, IProjectManager projectManager)
        {
            if (_updateEnabledInProgress) return;

            _updateEnabledInProgress = true;
            try
            {
                // TaskStatus values below RanToCompletion are the not-yet-finished states. A task
                // that is already Faulted or Canceled is not awaited here.
                if (codesysManager.InitTask.Status < TaskStatus.RanToCompletion)
                {
                    ToolTip = Core.Properties.Resources.SuiteCore_CODESYSInitializingSavingNotPossible;
                    await codesysManager.InitTask;
                }

                CoDeSys.Contract.CoDeSysState state = codesys.State;
                // Reads the open-project flag on a worker thread.
                var isCodesysOpen = await Task.Run(() => codesys.ProjectManager.IsProjectOpen); // running this in the UI thread could cause deadlocks
                // Recomputed after the awaits because _enabled or the current project may have
                // changed while waiting.
                var loaded = _enabled && projectManager.CurrentProject != null;
                // Enabled only for states from Ready up to, but not including, EngineShutdown, in
                // enum order, and only with a project open in CODESYS.
                IsEnabled = loaded && (state >= CoDeSys.Contract.CoDeSysState.Ready) && (state < CoDeSys.Contract.CoDeSysState.EngineShutdown) && isCodesysOpen;
            }
            catch
            {
                // happens during initialization or shutdown => do nothing
            }
            finally
            {
                // Clears the initialization tooltip on every exit, including exceptions.
                ToolTip = null;
                _updateEnabledInProgress = false;
            }
        }

        /// <summary>
        /// The external flag is combined with the project and CODESYS checks; false always disables
        /// the item.
        /// </summary>
        public void SetEnabled(bool enabled)
        {
            _enabled = enabled;
            UpdateEnabledAsync().ApplyExceptionHandler();
        }
    }
}
