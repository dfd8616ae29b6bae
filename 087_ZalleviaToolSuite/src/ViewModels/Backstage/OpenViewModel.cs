/*
 * Builds the Open backstage entry as a multi-item page with three sub-pages in a fixed order:
 * recent projects, project folder and computer browser. The recent list is the primary item and
 * allows removing entries. A click is forwarded to the selected sub-page's own ClickCommand, and
 * navigating here records a telemetry event before the base navigation runs.
 */
using System;
using System.Collections.ObjectModel;
using Zallevia.Theme.Icons;
using Zallevia.Theme.Infrastructure;
using Zallevia.CustomWindow.BackstageViewModels;
using Zallevia.DialogService;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.ToolSuite.Core.ProjectManagement;
using Zallevia.ToolSuite.Managers;
using Zallevia.ToolSuite.Properties;

namespace Zallevia.ToolSuite.ViewModels.Backstage
{
    public class OpenViewModel : MultiItemViewModel
    {
        private readonly SystemInstances _systemInstances;
        /// <summary>
        /// The remaining arguments are handed on to the sub-page view models. The default path and
        /// file filter reach the computer browser, and the folder page receives only the default
        /// path.
        /// </summary>
        public OpenViewModel(SystemInstances systemInstances, IProjectBackstageViewModel backstageViewModel, IProjectManager projectManager,
            IProjectConverterManager projectConverterManager,
            IDialogService dialogService,
            Uri defaultPath,
            string projectFileFilter)
        {
            _systemInstances = systemInstances;
            DialogService = dialogService;
            BackstageViewModel = backstageViewModel;
            ProjectManager = projectManager;

            UseAnimations = false; //open currently has no animations
            Caption = Resources.Suite_Open;
            Icon = ControlIcons.GetIcon("folder-open");
            AutomationId = BackstageAutomationIds.OpenId;

            var recentOpenPreviewViewModel = new RecentOpenPreviewViewModel(backstageViewModel, projectManager, projectConverterManager, DialogService);
            recentOpenPreviewViewModel.IsItemsRemoveable = true;

            // The computer page is created before the folder page but is added to SubItems last.
            // The final order is recent, folder, computer.
            var computerViewModel = new ComputerViewModel(backstageViewModel, projectManager, projectConverterManager, DialogService, ComputerViewModel.Role.Open, defaultPath, projectFileFilter,
                false);

            SubItems = new ObservableCollection<BackstageItemViewModel>();
            SubItems.Add(recentOpenPreviewViewModel);

            var openFolderItemViewModel = new ProjectFolderOpenPreviewViewModel(backstageViewModel, projectManager, projectConverterManager, DialogService,
                defaultPath);
            SubItems.Add(openFolderItemViewModel);

            SubItems.Add(computerViewModel);
            PrimaryItem = recentOpenPreviewViewModel;
            ClickCommand = new RelayCommand(ClickCommandExecuted);
        }

        private void ClickCommandExecuted(object obj)
        {
            // The null-conditional calls make a click with no selection, or with no command on the
            // selected item, do nothing.
            SelectedItem?.ClickCommand?.Execute(obj);
        }

        public IDialogService DialogService { get; }

        public IProjectManager ProjectManager { get; }

        public override void OnNavigateToItem()
        {
            // The event is tracked before base navigation, on every visit to this page.
            _systemInstances.TelemetryManager.TrackEvent(TelemetryNames.BackstageItemOpen);
            base.OnNavigateToItem();
        }
    }
}
