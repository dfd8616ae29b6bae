/*
 * Lists the projects found under one base folder on an open page of the backstage and lets the
 * user delete the selected one. The base OpenPreviewViewModel receives the controller, dialog
 * service, caption and conversion function. This class supplies the entries by overriding
 * LoadProjectDescriptorsAsync, which asks the ProjectController for descriptors under _basePath.
 * DeleteProjectCommand asks for confirmation, deletes through the controller, shows any failure in
 * a message dialog and then calls UpdateProjectList.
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
    /// <summary>
    /// ViewModel class for displaying the preview list of projects from project folder.
    /// </summary>
    public class ProjectFolderOpenPreviewViewModel : OpenPreviewViewModel
    {
        #region Fields

        /// <summary>
        /// Folder searched for project descriptors; it is set once in the constructor.
        /// </summary>
        private readonly Uri _basePath;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectFolderOpenPreviewViewModel"/> class.
        /// </summary>
        /// <param name="backstageViewModel">The backstage view model.</param>
        /// <param name="projectController">The project controller.</param>
        /// <param name="basePath">The default folder path.</param>
        /// <param name="dialogService">The dialog service.</param>
        /// <param name="conversionFunc">The conversion function (intended for different file versions).</param>
        public ProjectFolderOpenPreviewViewModel(ProjectBackstageViewModel backstageViewModel,
                                                 ProjectController projectController,
                                                 IDialogService     dialogService,
                                                 Uri                basePath,
                                                 Func<Uri, Task<Uri>> conversionFunc) :
            base(backstageViewModel, projectController, dialogService, Resource.ProjectModelView_ProjectFolder, conversionFunc)
        {
            _basePath = basePath;
            Icon = ControlIcons.GetIcon("folder-open");
            AutomationId = "9017C8D0-53DE-4B98-A6E3-1BEFD4E6EE65";
            // The handler is async void behind a RelayCommand, so Execute returns before the
            // dialog and the deletion have finished.
            DeleteProjectCommand = new RelayCommand(ExecuteDeleteProjectCommand);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Executes the delete project command.
        /// </summary>
        /// <param name="arg">The argument.</param>
        private async void ExecuteDeleteProjectCommand(object arg)
        {
            // With no selection there is nothing to delete, so no dialog is shown.
            if (SelectedItem==null)
            {
                return;
            }

            var deleteButton = new DialogButton(Resource.ProjectModelView_DeleteProjectFiles,
                                                1);
            // Cancel is marked as both the default and the cancel button, while the Delete button
            // carries neither flag.
            var cancelButton = new DialogButton(Resource.ProjectModelView_Cancel,
                                                2, isDefault: true, isCancel: true);
            var buttons=new[]
                        {
                            deleteButton,
                            cancelButton
                        };
            var message =
                string.Format(Resource.ProjectModelView_DeleteProjectQuestion, SelectedItem.ProjectName);
            var result =
                await DialogService.ShowMessageDialogAsync(message, Resource.ProjectModelView_RemoveProject, DialogIcon.Stop, buttons);
            // Only result 1 (Delete) goes on; any other result, including 2 for Cancel, leaves the
            // files alone.
            if (result!=1)
            {
                return;
            }

            try
            {
                await ProjectController.DeleteProjectAsync(SelectedItem.ProjectDescriptor.Location);
            }
            catch (Exception exception)
            {
                // A failed delete is reported with the exception message appended, and execution
                // still continues to the list refresh.
                await DialogService.ShowMessageDialogAsync(Resource.ProjectModelView_CannotDeleteProjectFile + exception.Message, Resource.ProjectModelView_ProjectFilNotDeleted,
                                                           DialogIcon.Error, DialogButtons.Ok);
            }

            // Runs after a successful delete and after a reported failure alike.
            UpdateProjectList();
        }

        /// <summary>
        /// Supplies this page's entries: the descriptors the controller returns for the base path
        /// given at construction.
        /// </summary>
        protected override System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<ProjectDescriptor>>
            LoadProjectDescriptorsAsync()
        {
            return ProjectController.GetProjectDescriptorsAsync(_basePath);
        }
        #endregion
    }
}
