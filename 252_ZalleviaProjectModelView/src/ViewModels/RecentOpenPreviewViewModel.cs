/*
 * Recent-projects page of the Open backstage, built on OpenPreviewViewModel with a clock icon and
 * a delete command. LoadProjectDescriptorsAsync fills the list from the controller's recent
 * projects and drops local entries whose file no longer exists. The delete command shows a
 * three-button dialog for the selected project and acts on the returned DialogResult. The choices
 * are to delete its files, to remove it only from the list, or to cancel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.DialogService;
using Zallevia.ProjectModel.Core;
using Zallevia.ProjectModelView.Translations;
using Zallevia.Theme.Icons;
using Zallevia.Theme.Infrastructure;
using log4net;

namespace Zallevia.ProjectModelView.ViewModels
{
    public class RecentOpenPreviewViewModel : OpenPreviewViewModel
    {
        public RecentOpenPreviewViewModel(ProjectBackstageViewModel backstageViewModel, 
                                          ProjectController projectController, 
                                          IDialogService dialogService, Func<Uri, Task<Uri>> conversionFunc) 
            : base(backstageViewModel, projectController, dialogService, Resource.ProjectModelView_RecentProjects, conversionFunc)
        {
            Icon = ControlIcons.GetIcon("clock");
            AutomationId = "8F400E44-B9E7-43B6-B970-7927401783B2";
            DeleteProjectCommand = new RelayCommand(ExecuteDeleteProjectCommand);
        }

        private async void ExecuteDeleteProjectCommand(object arg)
        {
            if (SelectedItem != null)
            {
                // Each button's DialogResult only tags the choice. Custom means delete the files
                // and Cancel means remove from the list. The cancel button returns Ok, which
                // matches neither branch below, so choosing it does nothing.
                var removeFromHardDiskButton = new DialogButton(Resource.ProjectModelView_DeleteProjectFiles, DialogResult.Custom);
                var removeFromListButton = new DialogButton(Resource.ProjectModelView_RemoveProjectFromList, DialogResult.Cancel);
                var cancelButton = new DialogButton(Resource.ProjectModelView_Cancel, DialogResult.Ok, true, true);
                var buttons = new []{ removeFromHardDiskButton, removeFromListButton, cancelButton };

                var caption = string.Format(Resource.ProjectModelView_DoYouReallyWantToDeleteTheProject, SelectedItem.ProjectName);
                var result = (DialogResult)await DialogService.ShowMessageDialogAsync(caption, Resource.ProjectModelView_RemoveProject, DialogIcon.Question, buttons);

                if (result == DialogResult.Custom)
                {
                    try
                    {
                        await ProjectController.DeleteProjectAsync(SelectedItem.ProjectDescriptor.Location);
                    }
                    catch (Exception ex)
                    {
                        await DialogService.ShowMessageDialogAsync(Resource.ProjectModelView_CannotDeleteProjectFile + ex.Message, 
                                                                   Resource.ProjectModelView_ProjectFilNotDeleted, 
                                                                   DialogIcon.Error, DialogButtons.Ok);
                    }
                    // The list is refreshed whether or not the delete threw. If it threw, the
                    // error dialog is awaited before the refresh.
                    UpdateProjectList();
                }
                else if (result == DialogResult.Cancel)
                {
                    // Removing from the list is delegated to the inherited remove-from-recent
                    // handler.
                    ExecuteRemoveFromRecentFilesCommand(null);
                }
            }
        }

        protected override Task<IEnumerable<ProjectDescriptor>> LoadProjectDescriptorsAsync()
        {
            // Select is lazy, so the existence checks and the RemoveProjectFromRecent calls run
            // each time the result is enumerated, not when the task completes. Reading grp.Result
            // means a faulted GetRecentProjectsAsync makes the returned task fault with an
            // AggregateException.
            return ProjectController.GetRecentProjectsAsync().ContinueWith(grp => grp.Result.Select(p =>
            {
                if (p.Location.IsFile && !System.IO.File.Exists(p.Location.LocalPath))
                {
                    ProjectController.RemoveProjectFromRecent(p.Location);
                    return null;
                }
                return p;
            }).Where(m => m != null));
        }
    }
}
