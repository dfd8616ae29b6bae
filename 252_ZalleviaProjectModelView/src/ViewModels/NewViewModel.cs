/*
 * Backstage entry that, when clicked, closes the current project through the backstage's close
 * procedure and then creates a new empty project. The constructor points ClickCommand at the
 * lazily created NewEmptyProjectCommand, so both refer to the same RelayCommand instance. A flag
 * is checked and set under a lock, so a second click while a close is still running is ignored. A
 * progress dialog is shown during the close and is completed in a finally block, whether the close
 * succeeds, is refused or throws.
 */
using System.Windows.Input;
using Zallevia.CustomWindow.BackstageViewModels;
using Zallevia.DialogService;
using Zallevia.ProjectModel.Core;
using Zallevia.ProjectModelView.Translations;
using Zallevia.Theme.Icons;
using Zallevia.Theme.Infrastructure;

namespace Zallevia.ProjectModelView.ViewModels
{
    public class NewViewModel : BackstageItemViewModel
    {
        private readonly ProjectBackstageViewModel _projectBackstageViewModel;
        private ICommand _newEmptyProjectCommand;

        public NewViewModel(ProjectBackstageViewModel projectBackstageViewModel, 
                            ProjectController projectController,
                            IDialogService dialogService)
        {
            DialogService = dialogService;
            _projectBackstageViewModel = projectBackstageViewModel;
            BackstageViewModel = projectBackstageViewModel;
            ProjectController = projectController;
            Caption = Resource.ProjectModelView_New;
            Icon = ControlIcons.GetIcon("file-empty2");
            AutomationId = "579EEF72-9CF4-4C84-B2C4-C1B78D6BB929";
            // The cast relies on NewEmptyProjectCommand returning a RelayCommand. Reading the
            // property here also creates and caches that command.
            ClickCommand = (RelayCommand)NewEmptyProjectCommand;
        }

        public IDialogService DialogService { get; }
        public ProjectController ProjectController { get; }

        public ICommand NewEmptyProjectCommand => _newEmptyProjectCommand
                                                  ?? (_newEmptyProjectCommand = new RelayCommand(
                                                      ExecuteNewEmptyProjectCommand));

        private bool _isCreatingNewProject;
        private readonly object _newProjectLock = new object();
        private async void ExecuteNewEmptyProjectCommand(object arg)
        {
            // The test and the set happen together under the lock. Of two overlapping invocations
            // only the first goes on; the other returns before any dialog is shown.
            lock(_newProjectLock)
            {
                if(_isCreatingNewProject)
                {
                    return;
                }
                _isCreatingNewProject = true;
            }
            var closeProgress = new ProgressDialogViewModel
            {
                Caption = Resource.ProjectModelView_ClosingProject
            };
            try
            {
                await DialogService.ShowProgressDialogAsync(closeProgress);
                // CreateNewProject runs only when CloseProjectProcedure returns true. On false
                // nothing is created and the backstage stays visible.
                if(await _projectBackstageViewModel.CloseProjectProcedure())
                {
                    ProjectController.CreateNewProject();

                    BackstageViewModel.IsBackstageVisible = false;
                }
            }
            finally
            {
                // The reset and the completion run on every exit path. A failed or refused close
                // therefore still lets the next click through and removes the progress dialog.
                _isCreatingNewProject = false;
                closeProgress.FireCompleted();
            }
        }
    }
}
