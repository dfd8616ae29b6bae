/*
 * Backstage "Open" page that groups three sub-pages: recent projects, a project-folder view and a
 * computer browser. The recent-projects page is the PrimaryItem and allows its items to be
 * removed. The computer page is created in Open role with the given default path and file filter.
 * The same backstage, controller, dialog service and conversion function are passed to every
 * sub-page. Clicking the Open entry itself has no behaviour of its own; it forwards to the
 * ClickCommand of whichever sub-item is currently selected.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Zallevia.CustomWindow.BackstageViewModels;
using Zallevia.DialogService;
using Zallevia.ProjectModel.Core;
using Zallevia.ProjectModelView.Translations;
using Zallevia.Theme.Icons;
using Zallevia.Theme.Infrastructure;

namespace Zallevia.ProjectModelView.ViewModels
{
    public class OpenViewModel : MultiItemViewModel
    {
        public IDialogService DialogService { get; }

        public OpenViewModel(ProjectBackstageViewModel backstageViewModel, 
                             ProjectController projectController,
                             IDialogService dialogService,
                             Uri defaultPath,
                             string projectFileFilter,
                             Func<Uri, Task<Uri>> conversionFunc)
        {
            DialogService = dialogService;
            BackstageViewModel = backstageViewModel;
            ProjectController = projectController;
            UseAnimations = false;

            Caption = Resource.ProjectModelView_Open;
            Icon = ControlIcons.GetIcon("folder-open");
            AutomationId = "CB738D11-5B3F-4160-86E5-8EE010AD968E";

            var recentOpenPreviewViewModel = new RecentOpenPreviewViewModel(backstageViewModel, 
                                                                            projectController, 
                                                                            DialogService,
                                                                            conversionFunc)
            {
                IsItemsRemoveable = true
            };

            var computerItemViewModel = new ComputerViewModel(backstageViewModel, 
                                                              projectController,
                                                              DialogService,
                                                              ComputerViewModel.Role.Open, 
                                                              defaultPath,
                                                              projectFileFilter, 
                                                              false, 
                                                              conversionFunc);

            // The order of the Add calls fixes the order of SubItems: recent projects, then
            // project folder, then computer.
            SubItems = new ObservableCollection<BackstageItemViewModel>();
            SubItems.Add(recentOpenPreviewViewModel);
            var projectFolderOpenPreviewViewModel = new ProjectFolderOpenPreviewViewModel(backstageViewModel, projectController, DialogService, defaultPath, conversionFunc);
            SubItems.Add(projectFolderOpenPreviewViewModel);
            SubItems.Add(computerItemViewModel);

            // PrimaryItem is the same instance as SubItems[0].
            PrimaryItem = recentOpenPreviewViewModel;

            ClickCommand = new RelayCommand(ClickCommandExecuted);            
        }

        private void ClickCommandExecuted(object obj)
        {
            // Both null-conditionals turn a click into a no-op when nothing is selected or the
            // selection has no command. The command parameter is passed through unchanged.
            SelectedItem?.ClickCommand?.Execute(obj);
        }

        public ProjectController ProjectController { get; }
    }
}
