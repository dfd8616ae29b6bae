/*
 * Lists the projects found under a base folder on a backstage open page. It adds a delete command
 * that asks for confirmation, deletes the selected project through the project manager and then
 * reloads the list.
 */
using System.Threading.Tasks;

using Zallevia.DialogService;
using Zallevia.Theme.Icons;
using Zallevia.ToolSuite.Core.ProjectManagement;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.Managers;
using System;
using Zallevia.ToolSuite.Properties;

namespace Zallevia.ToolSuite.ViewModels.Backstage
{
  public class ProjectFolderOpenPreviewViewModel : OpenPreviewViewModel
  {
    private readonly System.Uri _basePath;

    public ProjectFolderOpenPreviewViewModel(IProjectBackstageViewModel backstageViewModel, IProjectManager projectManager, IProjectConverterManager projectConverterManager, IDialogService dialogService, Uri basePath)
      : base(backstageViewModel, projectManager, projectConverterManager, dialogService, Resources.Suite_Options_DefaultProjectPath)
    {
      _basePath = basePath;
      Icon = ControlIcons.GetIcon( "folder-open" );
      AutomationId = BackstageAutomationIds.OpenProjectFolderProjectsId;

      // The command starts the async delete without awaiting it, and ApplyExceptionHandler deals
      // with any exception that escapes.
      DeleteProjectCommand = new Theme.Infrastructure.RelayCommand(
        arg => ExecuteDeleteProjectCommandAsync().ApplyExceptionHandler());
    }

    /// <summary>
    /// Does nothing when no project is selected. The buttons carry Windows Forms DialogResult
    /// numbers, so only the OK value deletes.
    /// </summary>
    private async Task ExecuteDeleteProjectCommandAsync()
    {
      if (SelectedItem != null)
      {
        DialogButton buttonDelete = new DialogButton(Resources.Suite_DeleteProjectFiles, (int)System.Windows.Forms.DialogResult.OK);
        DialogButton buttonCancel = new DialogButton(Resources.Suite_Cancel, (int)System.Windows.Forms.DialogResult.Cancel, true, true);
        DialogButton[] buttons = new[] { buttonDelete, buttonCancel };

        string message = string.Format(Resources.Suite_DeleteProjectQuestion, SelectedItem.ProjectName);

        int result = await DialogService.ShowMessageDialogAsync(message, Resources.Suite_RemoveProject, DialogIcon.Question, buttons);
        if (result == (int)System.Windows.Forms.DialogResult.OK)
        {
          try
          {
            await ProjectManager.DeleteProjectAsync(SelectedItem.ProjectDescriptor.Location);
          }
          catch (Exception exception )
          {
            // A failed delete shows the exception message in a warning instead of being thrown.
            await DialogService.ShowMessageDialogAsync(Resources.Suite_CannotDeleteProjectFile + exception.Message, Resources.Suite_ProjectFileNotDeleted, DialogIcon.Warning, DialogButtons.Ok);
          }
          // The list is reloaded after every confirmed delete, whether it succeeded or not.
          UpdateProjectList();
        }
      }
    }

    /// <summary>
    /// Projects are read from the base folder passed to the constructor.
    /// </summary>
    protected override Task<System.Collections.Generic.IEnumerable<ProjectDescriptor>> LoadProjectDescriptorsAsync()
    {
      return ProjectManager.GetProjectDescriptorsFromPathAsync(_basePath);
    }
  }
}
