/*
 * Abstract base for backstage pages that list project previews, where the subclass supplies the
 * descriptors through LoadProjectDescriptorsAsync. Navigating to the page calls UpdateProjectList,
 * which clears the selection and reloads the list in the background while it drives the loading
 * and empty flags. Selecting an item that is not yet valid starts its preview load. Opening first
 * asks the project backstage to close the current project, then loads the new one behind a
 * progress dialog. Files in an old format go through the conversion dialog and are reopened from
 * the converted location.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Zallevia.Theme.Infrastructure;
using Zallevia.CustomWindow.BackstageViewModels;
using Zallevia.DialogService;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.ProjectManagement;
using Zallevia.ToolSuite.Managers;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.ToolSuite.ViewModels.Backstage
{
    /// <summary>
    /// Subclasses must implement LoadProjectDescriptorsAsync, and they can set DeleteProjectCommand
    /// and replace ProjectList.
    /// </summary>
    public abstract class OpenPreviewViewModel : BackstageItemViewModel
    {
        private readonly IProjectBackstageViewModel _projectBackstageViewModel;
        private readonly IProjectConverterManager _projectConverterManager;
        private ICommand _removeFromListCommand;
        private ProjectPreviewViewModel _selectedItem;
        /// <summary>
        /// Starts as an empty list, so the Count check in LoadPreviewListAsync is valid on the
        /// first load.
        /// </summary>
        private List<ProjectPreviewViewModel> _projectList = new List<ProjectPreviewViewModel>();
        private bool _isProjectListEmpty;
        private bool _isLoadingProjectList;
        private int _recentProjectsWidth;


        protected OpenPreviewViewModel(IProjectBackstageViewModel projectBackstageViewModel, IProjectManager projectManager,
            IProjectConverterManager projectConverterManager, IDialogService dialogService, string caption)
        {
            DialogService = dialogService;
            _projectBackstageViewModel = projectBackstageViewModel;
            _projectConverterManager = projectConverterManager;
            BackstageViewModel = projectBackstageViewModel;
            ProjectManager = projectManager;
            Caption = caption;

            // The command starts the open and passes its task to ApplyExceptionHandler instead of
            // awaiting it.
            OpenProjectCommand = new RelayCommand(o => ExecuteOpenProjectCommandAsync().ApplyExceptionHandler());
        }

        public IDialogService DialogService { get; }

        public IProjectManager ProjectManager { get; }

        public ICommand OpenProjectCommand { get; }

        public ICommand DeleteProjectCommand { get; protected set; }
        public ICommand RemoveFromListCommand
        {
            // Created on first access and reused for every later access.
            get { return _removeFromListCommand ?? (_removeFromListCommand = new RelayCommand(arg => ExecuteRemoveFromRecentFilesCommandAsync().ApplyExceptionHandler())); }
        }

        public bool IsItemsRemoveable { get; set; }

        public ProjectPreviewViewModel SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                // The static Equals handles null on either side, so clearing an already null
                // selection does nothing.
                if (Equals(value, _selectedItem))
                    return;

                _selectedItem = value;

                // Only items that are not yet valid trigger a preview load. The load is started
                // and not awaited, so the setter returns before the preview is ready.
                if ((_selectedItem != null) && !_selectedItem.IsItemValid)
                    _selectedItem.LoadProjectPreviewAsync().ApplyExceptionHandler();

                OnPropertyChanged("SelectedItem");
            }
        }

        public int RecentProjectsWidth
        {
            get { return _recentProjectsWidth; }
            set
            {
                _recentProjectsWidth = value;
                // No equality guard, so both properties are announced on every set. For example, a
                // width of 300 gives a CaptionWidth of 260.
                CaptionWidth = value - 40;
                OnPropertyChanged("CaptionWidth");
                OnPropertyChanged("RecentProjectsWidth");
            }
        }

        public List<ProjectPreviewViewModel> ProjectList
        {
            get { return _projectList; }
            protected set
            {
                // List.Equals compares references, so only assigning the same instance is skipped.
                // A null value is always stored and announced.
                if (value != null && value.Equals(_projectList))
                    return;
                _projectList = value;
                OnPropertyChanged("ProjectList");
            }
        }

        public bool IsProjectListEmpty
        {
            get { return _isProjectListEmpty; }
            set
            {
                if (value == _isProjectListEmpty) return;
                _isProjectListEmpty = value;
                OnPropertyChanged("IsProjectListEmpty");
            }
        }

        public bool IsLoadingProjectList
        {
            get { return _isLoadingProjectList; }
            set
            {
                if (value == _isLoadingProjectList) return;
                _isLoadingProjectList = value;
                OnPropertyChanged("IsLoadingProjectList");
            }
        }

        protected abstract Task<IEnumerable<ProjectDescriptor>> LoadProjectDescriptorsAsync();

        /// <summary>
        /// Every catch branch calls FireCompleted, so the progress dialog is closed on each path
        /// that leaves this method.
        /// </summary>
        public async Task OpenProjectAsync(Uri location)
        {
            var dlg = new ProgressDialogViewModel();
            dlg.Caption = Core.Properties.Resources.SuiteCore_PleaseWait;
            dlg.Message = Properties.Resources.Suite_LoadingProject;
            await DialogService.ShowProgressDialogAsync(dlg);
            try
            {
                await ProjectManager.LoadCurrentProjectAsync(location, false);

                // The backstage is hidden only after the load succeeds.
                BackstageViewModel.IsBackstageVisible = false;
                dlg.FireCompleted();
            }
            catch (Core.ProjectManagement.Exceptions.OldFileFormatException)
            {
                // The progress dialog closes before the conversion dialog opens. A converted
                // location reopens through a recursive call that shows a new progress dialog.
                // Without one, an empty project is created and the backstage is hidden.
                dlg.FireCompleted();
                var newLocation = await _projectConverterManager.ConversionDialogProcedureAsync(location);

                if (newLocation != null)
                    await OpenProjectAsync(newLocation);
                else
                {
                    ProjectManager.CreateNewCurrentProject();
                    BackstageViewModel.IsBackstageVisible = false;
                }
            }
            catch (OperationCanceledException)
            {
                // Cancellation closes the dialog and shows no message.
                dlg.FireCompleted();
                return;
            }
            catch (Exception)
            {
                dlg.FireCompleted();
                // Any other failure shows a generic error, and the backstage stays visible.
                await DialogService.ShowMessageDialogAsync(Resources.Suite_UnableToOpenProject, Resources.Suite_ProjectIsInvalid, DialogIcon.Critical, DialogButtons.Ok);
            }
        }

        public override void OnNavigateToItem()
        {
            base.OnNavigateToItem();
            UpdateProjectList();
        }

        protected void UpdateProjectList()
        {
            // Clearing the selection first keeps a stale item from staying selected across the
            // reload.
            SelectedItem = null;
            LoadPreviewListAsync().ApplyExceptionHandler(null);
        }

        protected async Task ExecuteRemoveFromRecentFilesCommandAsync()
        {
            // This does nothing without a selected item that has a descriptor. If
            // RecentProjectsProvider is null, nothing is removed but the list is still reloaded.
            if (SelectedItem?.ProjectDescriptor != null)
            {
                try
                {
                    ProjectManager.RecentProjectsProvider?.RemoveRecentProjectUri(SelectedItem.ProjectDescriptor.Location);
                }
                catch (AggregateException exception)
                {
                    // Each inner exception gets its own error dialog, which is not awaited.
                    // Returning true marks all inner exceptions as handled, so none are rethrown.
                    exception.Handle(x =>
                    {
                        var msg = Resources.Suite_CannotRemoveProjectFromRecentFiles + x.Message;
                        var title = Resources.Suite_RecentProjectNotRemoved;
                        DialogService.ShowMessageDialogAsync(msg, title, DialogIcon.Critical, DialogButtons.Ok);
                        return true;
                    });
                }
                catch (Exception exception)
                {
                    var msg = Resources.Suite_CannotRemoveProjectFromRecentFiles + exception.Message;
                    var title = Resources.Suite_RecentProjectNotRemoved;
                    await DialogService.ShowMessageDialogAsync(msg, title, DialogIcon.Critical, DialogButtons.Ok);
                }

                // The list is reloaded whether or not the removal succeeded.
                UpdateProjectList();
            }
        }

        private async Task ExecuteOpenProjectCommandAsync()
        {
            if (SelectedItem != null)
            {
                try
                {
                    // The project is opened only when the close procedure reports success. A false
                    // result leaves the current project open and shows nothing.
                    var closeSuccess = await _projectBackstageViewModel.CloseProjectProcedure();
                    if (closeSuccess)
                        await OpenProjectAsync(SelectedItem.ProjectDescriptor.Location);
                }
                catch (Exception e)
                {
                    var msg = Resources.Suite_CannotOpenProject + e.Message;
                    var title = Resources.Suite_ProjectIsInvalid;
                    await DialogService.ShowMessageDialogAsync(msg, title, DialogIcon.Critical, DialogButtons.Ok);
                }
            }
        }

        private async Task LoadPreviewListAsync()
        {
            IsProjectListEmpty = false;
            // The loading indicator appears only when the list is empty, so refreshing a filled
            // list keeps the old entries on screen without it.
            IsLoadingProjectList = ProjectList.Count == 0;
            try
            {
                //load fresh project info
                var descriptors = await LoadProjectDescriptorsAsync();

                //convert to previewviewmodels
                ProjectList = descriptors.ToList().ConvertAll(projectDescriptor => new ProjectPreviewViewModel(projectDescriptor, ProjectManager));

                IsProjectListEmpty = ProjectList.Count == 0;
            }
            finally
            {
                // The finally block clears the loading flag even when loading throws. In that case
                // IsProjectListEmpty stays false.
                IsLoadingProjectList = false;
            }
        }
    }
}
