/*
 * Backstage "Save As" page with a single sub-page: a computer browser created in SaveAs role,
 * which is both the PrimaryItem and the only entry in SubItems. Unlike the Open page, it passes
 * its isFolderBased argument on to the browser. Clicking the Save As entry forwards to the
 * ClickCommand of the selected sub-item, if there is one.
 */
using System;
using System.Threading.Tasks;
using Zallevia.CustomWindow.BackstageViewModels;
using Zallevia.DialogService;
using Zallevia.ProjectModel.Core;
using Zallevia.ProjectModelView.Translations;
using Zallevia.Theme.Icons;
using Zallevia.Theme.Infrastructure;

namespace Zallevia.ProjectModelView.ViewModels
{
    public class SaveAsViewModel : MultiItemViewModel
    {
        private ProjectController _projectController;
        private IDialogService _dialogService;

        public IDialogService DialogService { get; }

        public SaveAsViewModel(ProjectBackstageViewModel backstageViewModel, 
                               ProjectController projectController, 
                               IDialogService dialogService,
                               Uri defaultPath,
                               string projectFileFilter,
                               bool isFolderBased,
                               Func<Uri, Task<Uri>> conversionFunc)
        {
            DialogService = dialogService;
            BackstageViewModel = backstageViewModel;
            ProjectController = projectController;
            UseAnimations = false;

            Caption = Resource.ProjectModelView_SaveAs;
            Icon = ControlIcons.GetIcon("floppy-disks");
            AutomationId = "40D6B9E3-6597-4237-89D4-DA587ECCBF5D";
            // These private fields hold the same controller and dialog service instances as the
            // public properties.
            _projectController = projectController;
            _dialogService = dialogService;

            // The command can be assigned before SubItems exist because SelectedItem is read only
            // when the command executes.
            ClickCommand = new RelayCommand(ClickCommandExecuted);

            var computerItemViewModel = new ComputerViewModel(backstageViewModel, 
                                                              projectController,
                                                              DialogService,
                                                              ComputerViewModel.Role.SaveAs, 
                                                              defaultPath,
                                                              projectFileFilter,
                                                              isFolderBased, 
                                                              conversionFunc);
            PrimaryItem = computerItemViewModel;

            SubItems = new System.Collections.ObjectModel.ObservableCollection<BackstageItemViewModel>
            {
                computerItemViewModel
            };
        }

        private void ClickCommandExecuted(object obj)
        {
            // The click does nothing when no sub-item is selected or when the selection has no
            // command.
            SelectedItem?.ClickCommand?.Execute(obj);
        }

        public ProjectController ProjectController { get; }
    }
}
