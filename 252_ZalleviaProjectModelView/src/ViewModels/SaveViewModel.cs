/*
 * Backstage "Save" button that saves the controller's current project in place. It starts disabled
 * and re-reads CurrentProject.CanSave whenever the controller reports a save, a save-as or an
 * open. SaveAsync shows a progress dialog and awaits the project's SaveAsync. Failures become
 * error dialogs: path-too-long and drive-not-found get their own messages, and any other error
 * gets a generic message with the exception text. It returns true only after a successful save,
 * which also hides the backstage; a project that cannot be saved returns false without any dialog.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Zallevia.CustomWindow.BackstageViewModels;
using Zallevia.DialogService;
using Zallevia.ProjectModel.Core;
using Zallevia.ProjectModelView.Translations;
using Zallevia.Theme.Icons;
using Zallevia.Theme.Infrastructure;
using log4net;

namespace Zallevia.ProjectModelView.ViewModels
{
    public class SaveViewModel : BackstageItemViewModel
    {
        private readonly ILog _logger;

        public IDialogService DialogService { get; }

        public SaveViewModel(BackstageViewModel backstageViewModel, ProjectController projectController,
                             IDialogService dialogService)
        {
            _logger = LogManager.GetLogger("SaveViewModel");
            BackstageViewModel = backstageViewModel;
            ProjectController = projectController;
            DialogService = dialogService;
            Caption = Resource.ProjectModelView_Save;
            Icon = ControlIcons.GetIcon("floppy-disk");
            AutomationId = "F8777B77-A301-4F64-9A27-3569F32C77DC";
            // The button stays disabled until one of the controller events below runs
            // UpdateEnabled.
            IsEnabled = false;
            IsButton = true;
            ClickCommand = new RelayCommand(ClickCommandExecuted);
            // With a null controller no handlers are attached, so the button never becomes
            // enabled.
            if (projectController != null)
            {
                projectController.ProjectSaved += (sender, uri) => UpdateEnabled();               
                projectController.ProjectSavedAs += (sender, uri) => UpdateEnabled();
                projectController.ProjectOpened += (sender, e) => UpdateEnabled();
            }
        }

        public ProjectController ProjectController { get; }

        private async void ClickCommandExecuted(object obj)
        {
            // The bool result is ignored here. Because SaveAsync is internal, other code in the
            // assembly can await it and use the result.
            await SaveAsync();
        }

        internal async Task<bool> SaveAsync()
        {
            _logger.Info("Saving Project");
            // CurrentProject is dereferenced without a check, so a current project must exist
            // whenever a save is requested.
            if (ProjectController.CurrentProject.CanSave)
            {
                var dlg = new ProgressDialogViewModel
                {
                    Caption = Resource.ProjectModelView_PleaseWait
                };
                // The progress dialog is shown before the save starts. Every exit path below calls
                // FireCompleted on it, and each error path does so before showing its message
                // dialog.
                await DialogService.ShowProgressDialogAsync(dlg);

                try
                {
                    await ProjectController.CurrentProject.SaveAsync();
                }
                catch (PathTooLongException ltex)
                {
                    dlg.FireCompleted();
                    if (_logger.IsErrorEnabled)
                    {
                        _logger.Error(ltex.Message, ltex);
                    }
                    await DialogService.ShowMessageDialogAsync(Resource.ProjectModelView_ProjectSavePathTooLongText,
                                                               Resource.ProjectModelView_ProjectSavePathTooLongCaption,
                                                               DialogIcon.Error, DialogButtons.Ok);
                    return false;
                }
                catch (DriveNotFoundException ex)
                {
                    dlg.FireCompleted();
                    if (_logger.IsErrorEnabled)
                    {
                        _logger.Error(ex.Message, ex);
                    }
                    await DialogService.ShowMessageDialogAsync(Resource.ProjectModelView_ProjectSaveDriveNotFoundMessage,
                                                               Resource.ProjectModelView_ProjectSaveDriveNotFoundCaption,
                                                               DialogIcon.Error, DialogButtons.Ok);
                    return false;
                }
                catch (AggregateException aggEx)
                {                    
                    dlg.FireCompleted();
                    if (_logger.IsErrorEnabled)
                    {
                        _logger.Error(aggEx.InnerException?.Message, aggEx.InnerException);
                    }
                    // These branches show the same dialogs as the direct catches above, so a
                    // wrapped failure and an unwrapped one look the same to the user.
                    if (aggEx.InnerException is PathTooLongException)
                    {
                        await DialogService.ShowMessageDialogAsync(Resource.ProjectModelView_ProjectSavePathTooLongText,
                                                                   Resource.ProjectModelView_ProjectSavePathTooLongCaption,
                                                                   DialogIcon.Error, DialogButtons.Ok);
                        return false;
                    }
                    if (aggEx.InnerException is DriveNotFoundException)
                    {
                        await DialogService.ShowMessageDialogAsync(Resource.ProjectModelView_ProjectSaveDriveNotFoundMessage,
                                                                   Resource.ProjectModelView_ProjectSaveDriveNotFoundCaption, 
                                                                   DialogIcon.Error, DialogButtons.Ok);
                        return false;
                    }
                    await DialogService.ShowMessageDialogAsync(string.Format(Resource.ProjectModelView_ErrorOccuredMessage, aggEx.InnerException?.Message),
                                                               Resource.ProjectModelView_ProjectSaveFailedCaption,
                                                               DialogIcon.Error, DialogButtons.Ok);
                    return false;
                }
                catch(Exception ex)
                {
                    dlg.FireCompleted();
                    if(_logger.IsErrorEnabled)
                    {   
                        _logger.Error(ex.Message, ex);
                    }     
                    // This match uses the message text: an exception of any other type whose
                    // Message begins with "DriveNotFoundException" still gets the drive-not-found
                    // dialog.
                    if(ex.Message.StartsWith("DriveNotFoundException"))
                    {
                        await DialogService.ShowMessageDialogAsync(Resource.ProjectModelView_ProjectSaveDriveNotFoundMessage,
                                                                   Resource.ProjectModelView_ProjectSaveDriveNotFoundCaption,
                                                                   DialogIcon.Error, DialogButtons.Ok);
                    }
                    else
                    {
                        await DialogService.ShowMessageDialogAsync(string.Format(Resource.ProjectModelView_ErrorOccuredMessage, ex.Message),
                                                               Resource.ProjectModelView_ProjectSaveFailedCaption,
                                                               DialogIcon.Error, DialogButtons.Ok);
                    }    
                    return false;
                }

                // The backstage is hidden only on success, and before the progress dialog is
                // completed.
                BackstageViewModel.IsBackstageVisible = false;
                dlg.FireCompleted();
                return true;               
            }
            // When CanSave is false nothing is shown and only the Info line above has been logged.
            return false;
        }

        private void UpdateEnabled()
        {
            // This runs from controller events and reads CurrentProject without a check, so a
            // project must exist whenever those events fire.
            IsEnabled = ProjectController.CurrentProject.CanSave;
        }
    }
}
