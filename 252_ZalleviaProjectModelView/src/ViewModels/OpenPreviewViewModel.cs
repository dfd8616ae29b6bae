/*
 * Base for backstage items that list projects as previews and open the selected one. Navigating to
 * the item clears the selection and reloads the list from LoadProjectDescriptorsAsync, which
 * subclasses supply, wrapping each descriptor in a ProjectPreviewViewModel. The loading and empty
 * flags tell the view what to show while that runs. Selecting an item loads its preview on demand.
 * The open command first runs the backstage's close procedure, and the remove command drops the
 * selected entry from the controller's recent list and then reloads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Zallevia.DialogService;
using Zallevia.ProjectModel.Core;
using Zallevia.ProjectModel.Core.Exceptions;
using Zallevia.ProjectModelView.Translations;
using Zallevia.Theme.Infrastructure;
using log4net;

namespace Zallevia.ProjectModelView.ViewModels
{
    public abstract class OpenPreviewViewModel : CustomWindow.BackstageViewModels.BackstageItemViewModel
    {
        private readonly ProjectBackstageViewModel _projectBackstageViewModel;

        private ICommand _removeFromListCommand;
        private ProjectPreviewViewModel _selectedItem;
        private bool _isProjectListEmpty; // Don't relay on empty collection because it take more time to add items
        private bool _isLoadingProjectList;
        private int _recentProjectsWidth;
        /// <summary>
        /// Called when OpenProject hits OldFileFormatException. It returns the location to open
        /// instead, or null.
        /// </summary>
        private Func<Uri, Task<Uri>> _conversionFunc;

        protected OpenPreviewViewModel(ProjectBackstageViewModel projectBackstageViewModel, ProjectController projectController, IDialogService dialogService, string caption, Func<Uri, Task<Uri>> conversionFunc)
        {
            DialogService = dialogService;
            _projectBackstageViewModel = projectBackstageViewModel;
            BackstageViewModel = projectBackstageViewModel;
            ProjectController = projectController;
            Caption = caption;
            _conversionFunc = conversionFunc;
            OpenProjectCommand = new RelayCommand(ExecuteOpenProjectCommand);
        }

        public IDialogService DialogService { get; }

        public ProjectController ProjectController { get; }

        #region [   Commands   ]

        public ICommand OpenProjectCommand { get; }
        /// <summary>
        /// Only subclasses can set it, and this class never assigns it.
        /// </summary>
        public ICommand DeleteProjectCommand { get; protected set; }

        /// <summary>
        /// Created on first access and reused after that.
        /// </summary>
        public ICommand RemoveFromListCommand => _removeFromListCommand ?? (_removeFromListCommand = new RelayCommand(ExecuteRemoveFromRecentFilesCommand));

        #endregion

        #region [   Properties   ]

        public bool IsItemsRemoveable { get; set; }

        public ProjectPreviewViewModel SelectedItem
        {
            get => _selectedItem;
            set
            {
                if (Equals(value, _selectedItem))
                    return;

                _selectedItem = value;

                if (_selectedItem != null)
                {
                    // A preview is loaded only once an item is selected and is not yet valid, so
                    // items that are never selected never load theirs.
                    if (!_selectedItem.IsItemValid)
                    {
                        _selectedItem.LoadProjectPreview();
                    }

                }

                OnPropertyChanged(nameof(SelectedItem));
            }
        }

        public int RecentProjectsWidth
        {
            get => _recentProjectsWidth;
            set
            {
                _recentProjectsWidth = value;
                // Keeps the caption 40 units narrower than the list, so a width of 300 gives a
                // caption width of 260.
                CaptionWidth = value - 40;
                OnPropertyChanged(nameof(CaptionWidth));
                OnPropertyChanged(nameof(RecentProjectsWidth));
            }
        }

        private List<ProjectPreviewViewModel> _projectList = new List<ProjectPreviewViewModel>();

        public List<ProjectPreviewViewModel> ProjectList
        {
            get => _projectList;
            protected set
            {
                // Assigning the same list instance raises no change notification.
                if (value != null && value.Equals(_projectList))
                    return;

                _projectList = value;
                OnPropertyChanged(nameof(ProjectList));
            }
        }

        public bool IsProjectListEmpty
        {
            get => _isProjectListEmpty;
            set
            {
                if (value == _isProjectListEmpty)
                    return;

                _isProjectListEmpty = value;
                OnPropertyChanged(nameof(IsProjectListEmpty));
            }
        }

        public bool IsLoadingProjectList
        {
            get => _isLoadingProjectList;
            set
            {
                if (value == _isLoadingProjectList)
                    return;

                _isLoadingProjectList = value;
                OnPropertyChanged(nameof(IsLoadingProjectList));
            }
        }

        #endregion

        public async void OpenProject(Uri location)
        {
            var bsp = ProjectController.CurrentProject;

            ProgressDialogViewModel dlg = new ProgressDialogViewModel
            {
                Caption = Resource.ProjectModelView_PleaseWait,
                Message = Resource.ProjectModelView_LoadingProject
            };

            await DialogService.ShowProgressDialogAsync(dlg);

            try
            {
                // The fresh project replaces the current one only after LoadAsync succeeds, so a
                // failed load leaves the current project in place.
                var project = ProjectController.GetEmptyProject();
                await project.LoadAsync(location);

                await ProjectController.SetLoadedProjectAsync(project);
                BackstageViewModel.IsBackstageVisible = false;

                dlg.FireCompleted();
            }
            catch (OldFileFormatException)
            {
                dlg.FireCompleted();
                // A returned location is opened by a nested call that is not awaited. Null
                // replaces the current project with a new one and hides the backstage.
                Uri newLocation = await _conversionFunc.Invoke(location);
                if (newLocation != null)
                {
                    OpenProject(newLocation);
                }
                else
                {
                    ProjectController.CreateNewProject();
                    BackstageViewModel.IsBackstageVisible = false;
                }
            }
            catch (Exception)
            {
                dlg.FireCompleted();
                await DialogService.ShowMessageDialogAsync(
                    Resource.ProjectModelView_UnableToOpenProject,
                    Resource.ProjectModelView_ProjectIsInvalid,
                    DialogIcon.Error, DialogButtons.Ok);
            }
        }

        protected abstract Task<IEnumerable<ProjectDescriptor>> LoadProjectDescriptorsAsync();

        public override void OnNavigateToItem()
        {
            base.OnNavigateToItem();
            UpdateProjectList();
        }

        protected void UpdateProjectList()
        {
            // Clearing the selection first keeps it from pointing at an item of the list about to
            // be replaced.
            SelectedItem = null;
            LoadPreviewList();
        }

        protected async void ExecuteRemoveFromRecentFilesCommand(object arg)
        {
            // Nothing happens when no item is selected or the item has no descriptor.
            if (SelectedItem?.ProjectDescriptor == null)
                return;

            try
            {
                ProjectController.RemoveProjectFromRecent(SelectedItem.ProjectDescriptor.Location);
            }
            catch (AggregateException exc)
            {
                // Each inner exception gets its own message and is marked handled, and these
                // dialog calls are not awaited.
                exc.Handle(x =>
                {
                    DialogService.ShowMessageDialogAsync(Resource.ProjectModelView_CannotRemoveProjectFromRecentFiles + x.Message, Resource.ProjectModelView_RecentProjectNotRemoved, DialogIcon.Error, DialogButtons.Ok);
                    return true;
                });
            }
            catch (Exception exc)
            {
                await DialogService.ShowMessageDialogAsync(Resource.ProjectModelView_CannotRemoveProjectFromRecentFiles + exc.Message, Resource.ProjectModelView_RecentProjectNotRemoved, DialogIcon.Error, DialogButtons.Ok);
            }
            // The list is reloaded whether or not the removal succeeded.
            UpdateProjectList();
        }

        private async void ExecuteOpenProjectCommand(object arg)
        {
            if (SelectedItem == null)
                return;

            try
            {
                // The selected project is opened only when the backstage's close procedure returns
                // true.
                if (await _projectBackstageViewModel.CloseProjectProcedure())
                    OpenProject(SelectedItem.ProjectDescriptor.Location);
            }
            catch (Exception exception)
            {
                await DialogService.ShowMessageDialogAsync(Resource.ProjectModelView_CannotOpenProject + exception.Message, Resource.ProjectModelView_ProjectIsInvalid, DialogIcon.Error, DialogButtons.Ok);
            }
        }

        private async void LoadPreviewList()
        {
            IsProjectListEmpty = false;
            // The loading indicator shows only while the list is empty, so a refresh keeps the old
            // items visible without it. The empty flag is cleared first so the empty message stays
            // hidden during loading.
            IsLoadingProjectList = ProjectList.Count == 0;
            try
            {
                // A new list is built each time, so the ProjectList setter always sees a different
                // instance and raises its notification.
                ProjectList = (await LoadProjectDescriptorsAsync()).ToList().ConvertAll(new Converter<ProjectDescriptor, ProjectPreviewViewModel>(projectDescriptor => new ProjectPreviewViewModel(projectDescriptor, ProjectController)));
                IsProjectListEmpty = ProjectList.Count == 0;
            }
            finally
            {
                // The loading flag is cleared even when the descriptor load throws, and
                // ProjectList then keeps its previous contents.
                IsLoadingProjectList = false;
            }
        }
    }
}
