/*
 * Backstage list of recently opened projects, built on OpenPreviewViewModel.
 * LoadProjectDescriptorsAsync takes the provider's recent projects and drops file-based entries
 * whose file is gone, also removing them from the provider. The delete command asks a three-way
 * question for the selected entry: delete the files, remove the entry from the list only, or
 * cancel. Deleting refreshes the list even when deletion fails, and the failure is reported in an
 * error dialog.
 */
using Zallevia.DialogService;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Core.ProjectManagement;
using Zallevia.ToolSuite.Managers;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.Theme.Icons;
using Zallevia.Theme.Infrastructure;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Zallevia.ToolSuite.ViewModels.Backstage
{
    [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1402:FileMayOnlyContainASingleClass", Justification = "not my business")]
    public class RecentOpenPreviewViewModel : OpenPreviewViewModel
    {
        /// <summary>
        /// Result codes given to the dialog buttons. The returned int is matched against them to
        /// tell which button was chosen.
        /// </summary>
        private const int DeleteProjectFilesResult = 1;
        private const int RemoveFromListResult = 2;
        private const int CancelResult = 3;

        public RecentOpenPreviewViewModel(IProjectBackstageViewModel backstageViewModel, IProjectManager projectManager, IProjectConverterManager projectConverterManager, IDialogService dialogService)
            : base(backstageViewModel, projectManager, projectConverterManager, dialogService, Resources.Suite_RecentProjects)
        {
            // base class         
            Icon = ControlIcons.GetIcon("clock");

            AutomationId = BackstageAutomationIds.OpenRecentProjectsId;
            // The async method is started without awaiting, and ApplyExceptionHandler receives any
            // exception it raises.
            DeleteProjectCommand = new RelayCommand(arg => ExecuteDeleteProjectCommandAsync().ApplyExceptionHandler());
        }

        private async Task ExecuteDeleteProjectCommandAsync()
        {
            // Without a selection the command does nothing.
            if (SelectedItem != null)
            {
                DialogButton deleteFile = new DialogButton(Resources.Suite_DeleteProjectFiles, DeleteProjectFilesResult);
                DialogButton removeFromList = new DialogButton(Resources.Suite_RemoveProjectFromList, RemoveFromListResult);
                // The cancel choice returns 3, which matches neither branch below, so nothing
                // happens.
                DialogButton cancel = new DialogButton(Resources.Suite_Cancel, CancelResult, isDefault: true, isCancel: true);
                DialogButton[] dialogButtons = new DialogButton[] { deleteFile, removeFromList, cancel };
                string question = string.Format(
                    Resources.Suite_DoYouReallyWantToDeleteTheProject,
                    SelectedItem.ProjectName);
                int dialogResult = await DialogService.ShowMessageDialogAsync(
                    question,
                    Resources.Suite_RemoveProject,
                    DialogIcon.Question,
                    dialogButtons);
                if (dialogResult == DeleteProjectFilesResult)
                {
                    try
                    {
                        // On failure, the exception message is appended to the localized error
                        // text and shown with an OK button.
                        await ProjectManager.DeleteProjectAsync(SelectedItem.ProjectDescriptor.Location);
                    }
                    catch (Exception e)
                    {
                        await DialogService.ShowMessageDialogAsync(
                            Resources.Suite_CannotDeleteProjectFile + e.Message,
                            Resources.Suite_ProjectFileNotDeleted,
                            DialogIcon.Error,
                            DialogButtons.Ok);
                    }

                    // Runs after both a successful and a failed delete, so the list reflects what
                    // is actually on disk.
                    UpdateProjectList();
                }
                else if (dialogResult == RemoveFromListResult)
                {
                    await ExecuteRemoveFromRecentFilesCommandAsync();
                }
            }
        }

        protected override Task<IEnumerable<ProjectDescriptor>> LoadProjectDescriptorsAsync()
        {
            // get projects and filter out those, which do not exist
            return ProjectManager.RecentProjectsProvider.GetRecentProjectsAsync().ContinueWith(grp => grp.Result
                .Select(p =>
                        {
                            if (p.Location.IsFile && !File.Exists(p.Location.LocalPath))
                            {
                                // Select is lazy, so this removal runs when the result is
                                // enumerated, and again on each further enumeration.
                                ProjectManager.RecentProjectsProvider?.RemoveRecentProjectUri(p.Location);
                                return null;
                            }
                            return p;
                        })
                        .Where(m => m != null));
        }
    }
}
