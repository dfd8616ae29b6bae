/*
 * Runs a backstage page that lists recently used archive files and lets the user add one by
 * browsing, extract the selected one into a new project, or drop it from the list and optionally
 * delete the file. Navigating to the page merges the recent-archives provider's entries into the
 * in-memory list and prunes files that no longer exist; that list and the selected item are the
 * state every command reads. Opening runs on the thread pool: it closes the current project, asks
 * for a target path and clears any clash there. It then copies the archived project into a new
 * one, extracts a matching archive through the tool's archive service, and saves. Finally it
 * offers to load the result and returns to the UI thread to hide the backstage.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Threading;
using System.Windows.Input;
using Zallevia.CoDeSys.Contract;
using Zallevia.CustomWindow.BackstageViewModels;
using Zallevia.DialogService;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Constants;
using Zallevia.ToolSuite.Core.ProjectManagement;
using Zallevia.ToolSuite.Infrastructure;
using Zallevia.ToolSuite.SDK.Threading;
using log4net;
using Zallevia.ToolSuite.AutomationIds;
using RP = Zallevia.ToolSuite.Properties.Resources;
using RPCore = Zallevia.ToolSuite.Core.Properties.Resources;

namespace Zallevia.ToolSuite.ViewModels.Backstage.Open
{
    public class DearchiveViewModel : BackstageItemViewModel
    {
        /// <summary>
        /// Only the first six entries of _recentArchives are exposed through RecentArchives; the
        /// backing list itself can hold more.
        /// </summary>
        private const int MaxRecentArchivesCount = 6;
        private const string ArchiveFileFilter = "WelmeTor|*.fsz";

        /// <summary>
        /// Button result codes for the delete dialog; DeleteArchiveAsync compares the returned int
        /// against these, so the three values must stay distinct.
        /// </summary>
        private const int DeleteArchiveButtonResult = 1;
        private const int RemoveFromListButtonResult = 2;
        private const int CancelButtonResult = 3;

        /// <summary>
        /// Captured on the constructing thread; OpenArchiveAsync switches back to this context
        /// before it changes backstage visibility.
        /// </summary>
        private readonly UIContext _uiContext = UIContext.FromCurrentThread();

        private readonly SystemInstances _systemInstances;
        private readonly IProjectManager _projectManager;
        private readonly string _defaultPath;
        private readonly string _projectFileFilter;
        /// <summary>
        /// Most-recent-first list: new and browsed entries are inserted at index 0, and Location is
        /// the key for duplicate checks.
        /// </summary>
        private readonly List<ArchivePreviewViewModel> _recentArchives = new List<ArchivePreviewViewModel>();
        private ArchivePreviewViewModel _selectedItem;

        private static readonly ILog Log = LogManager.GetLogger("DearchiveViewModel");

        public DearchiveViewModel(SystemInstances systemInstances, BackstageViewModel backstageViewModel)
        {
            _systemInstances = systemInstances;
            BackstageViewModel = backstageViewModel;
            _projectManager = systemInstances.ProjectManager;

            AutomationId = BackstageAutomationIds.ImportProjectArchiveId;

            _defaultPath = new Uri(_systemInstances.PathManager.ProjectDefaultPath).LocalPath;
            // Builds a dialog filter of the form "Name|*ext" with the extension appended as
            // stored, so an application name "Suite" and extension ".fsp" give "Suite|*.fsp".
            _projectFileFilter = _systemInstances.SettingsManager.ApplicationName + "|*" + _systemInstances.SettingsManager.ProjectFileExtension;

            Caption = RP.Suite_Archive;

            BrowseLocalCommand = new AsyncRelayCommand(BrowseLocalAsync);
            OpenArchiveCommand = new AsyncRelayCommand(OpenArchiveAsync);
            DeleteArchiveCommand = new AsyncRelayCommand(DeleteArchiveAsync);
        }

        public ICommand BrowseLocalCommand { get; }
        public ICommand OpenArchiveCommand { get; }
        public ICommand DeleteArchiveCommand { get; }

        /// <summary>
        /// A fresh collection is built on every read, so bindings only see changes when
        /// OnPropertyChanged(nameof(RecentArchives)) is raised, not through collection
        /// notifications.
        /// </summary>
        public ObservableCollection<ArchivePreviewViewModel> RecentArchives => new ObservableCollection<ArchivePreviewViewModel>(_recentArchives.Take(MaxRecentArchivesCount));

        public ArchivePreviewViewModel SelectedItem
        {
            get => _selectedItem;
            set
            {
                // Reassigning the current item returns early, so the item's navigation work does
                // not run again.
                if (_selectedItem == value)
                {
                    return;
                }

                _selectedItem = value;
                OnPropertyChanged(nameof(SelectedItem));

                // The new item's navigation task is started without being awaited and handed to
                // ApplyExceptionHandler; a null selection skips it.
                _selectedItem?.OnNavigateToItemAsync().ApplyExceptionHandler();
            }
        }

        #region BackstageItemViewModel Implementation

        public override void OnNavigateToItem()
        {
            base.OnNavigateToItem();
            // The list refresh is started without being awaited, so this method returns before the
            // provider has answered.
            OnNavigateToItemAsync().ApplyExceptionHandler();
        }

        /// <summary>
        /// The selection is cleared on the field rather than through the setter, so no item
        /// navigation starts. The provider list is reversed and each new entry is inserted at index
        /// 0, so provider order is kept at the top: provider [A, B, C] is visited C, B, A and the
        /// list then reads A, B, C. Entries already present by path stay where they are.
        /// </summary>
        private async Task OnNavigateToItemAsync()
        {
            _selectedItem = null;
            OnPropertyChanged(nameof(SelectedItem));

            var recentProjects = (await _projectManager.RecentArchivesProvider.GetRecentProjectsAsync()).Reverse();

            foreach (ProjectDescriptor projectDescriptor in recentProjects)
            {
                // Only local file URIs are handled; entries with other schemes are skipped and
                // stay in the provider.
                if (projectDescriptor.Location.Scheme != "file")
                {
                    continue;
                }

                var projectName = Path.GetFileName(projectDescriptor.Location.LocalPath);

                if (File.Exists(projectDescriptor.Location.LocalPath))
                {
                    if (_recentArchives.FirstOrDefault(r => r.Location == projectDescriptor.Location.LocalPath) == null)
                    {
                        _recentArchives.Insert(0, new ArchivePreviewViewModel(_systemInstances, projectName, projectDescriptor.Location.LocalPath));
                    }
                }
                else
                {
                    // A missing file is removed from both the provider and the in-memory list; the
                    // provider call's result is not awaited.
                    _projectManager.RecentArchivesProvider?.RemoveRecentProjectUri(new Uri(projectDescriptor.Location.LocalPath));
                    var existingItem = _recentArchives.FirstOrDefault(r => r.Location == projectDescriptor.Location.LocalPath);

                    if (existingItem != null)
                    {
                        _recentArchives.Remove(existingItem);
                    }
                }
            }

            // One notification after the loop is enough because RecentArchives is rebuilt on each
            // read.
            OnPropertyChanged(nameof(RecentArchives));
        }
        #endregion

        #region Commands
        private async Task BrowseLocalAsync(object arg)
        {
            // Creates the default folder if needed so the dialog can open in it.
            if (!Directory.Exists(_defaultPath))
            {
                Directory.CreateDirectory(_defaultPath);
            }

            var bfd = new FileDialogViewModel
            {
                InitialDirectory = _defaultPath,
                Filter = ArchiveFileFilter,
                CheckFileExists = true,
                Title = RP.Suite_ProjectArchiveImportDialogCaption
            };

            // Cancelling the dialog, or getting no file name back, leaves the list and the
            // selection unchanged.
            if (await _systemInstances.DialogService.ShowOpenFileDialogAsync(bfd) != DialogResult.Ok)
            {
                return;
            }

            if (bfd.FileName == null)
            {
                return;
            }

            var projectName = Path.GetFileName(bfd.FileName);
            var existingRecentArchive = _recentArchives.FirstOrDefault(i => i.Location == bfd.FileName);

            // A file already at the top is not re-added or reselected. A file listed lower down is
            // removed here so a new preview for it can be inserted at the top.
            if (existingRecentArchive != null)
            {
                if (_recentArchives.IndexOf(existingRecentArchive) == 0)
                {
                    return;
                }

                _recentArchives.Remove(existingRecentArchive);
            }

            var recentArchiveItem = new ArchivePreviewViewModel(_systemInstances, projectName, bfd.FileName);

#pragma warning disable 4014
            // Registration with the provider is started without awaiting; the in-memory list is
            // updated right away.
            _projectManager.RecentArchivesProvider.AddRecentProjectUri(new Uri(bfd.FileName));
#pragma warning restore 4014
            _recentArchives.Insert(0, recentArchiveItem);

            // Going through the property raises the change notification and starts the new item's
            // navigation.
            SelectedItem = recentArchiveItem;

            OnPropertyChanged(nameof(RecentArchives));
        }

        private async Task OpenArchiveAsync(object arg)
        {
            // The whole procedure, including its dialogs, runs from a pool thread.
            await TaskContext.ToThreadPool();
            if (await OpenArchiveProcedureAsync())
            {
                // Only a successful open returns to the captured UI context to hide the backstage;
                // every false result leaves it visible.
                await _uiContext.SwitchToAsync(DispatcherPriority.Normal);
                BackstageViewModel.IsBackstageVisible = false;
            }
        }

        /// <summary>
        /// Returns true only when an archive was extracted into a new project and that project was
        /// then loaded; cancels, refused conflicts and errors return false.
        /// </summary>
        private async Task<bool> OpenArchiveProcedureAsync()
        {
            // Note: Be careful to modify this method without thinking about what ~6 months of experiments with different tool<->suite
            // message processing did to the semantics of calling async code synchronously. Blame Microsoft's doc for not listing any limitations.
            string location = SelectedItem?.Location;

            // With no selection there is nothing to extract, and the open project is left alone.
            if (location == null)
            {
                return false;
            }

            // If closing the current project is refused or fails, stop before asking for a target.
            if (!await _systemInstances.BackstageViewModel.CloseProjectProcedure())
            {
                return false;
            }

            // Suggests the archive's base name with the project extension, for example Plant.fsz
            // suggests Plant.fsp.
            var archiveFileName = Path.GetFileNameWithoutExtension(location);
            archiveFileName += ".fsp";

            var saveAs = new FileDialogViewModel
            {
                InitialDirectory = _defaultPath,
                AddExtension = true,
                Filter = _projectFileFilter,
                CheckFileExists = false,
                OverwritePrompt = false,
                Title = RP.Suite_ArchiveExtractTo,
                FileName = archiveFileName
            };

            if (await _systemInstances.DialogService.ShowSaveFileDialogAsync(saveAs) != DialogResult.Ok)
            {
                return false;
            }

            string targetFileName;
            try
            {
                var newProjectFile = Path.GetFileName(saveAs.FileName);
                var newProjectFolder = Path.GetFileNameWithoutExtension(saveAs.FileName);
                var saveFileDirectory = Path.GetDirectoryName(saveAs.FileName);

                if (saveFileDirectory == null)
                {
                    return false;
                }

                var simpleFileName = (new FileInfo(newProjectFile)).Name;

                // The project goes into a folder named after the chosen file, so choosing
                // C:\Work\Plant.fsp gives C:\Work\Plant\Plant.fsp.
                targetFileName = Path.Combine(saveFileDirectory, newProjectFolder, simpleFileName);

                // A path carrying the extended-length prefix is sent to the same
                // PathTooLongException handler as other over-long paths.
                if (targetFileName.StartsWith(@"\\?\"))
                {
                    throw new PathTooLongException();
                }

                // An existing project file is checked first, then an existing folder; either one
                // needs confirmation and a successful ProjectFolderHelper removal before
                // extraction continues.
                if (File.Exists(targetFileName))
                {
                    var result = await _systemInstances.DialogService.ShowMessageDialogAsync(
                        string.Format(RP.Suite_ProjectFileAlreadyExistsMessage, Path.GetFileName(targetFileName), Path.GetDirectoryName(targetFileName)),
                        RP.Suite_ProjectFileAlreadyExistsMessageCaption,
                        DialogIcon.Warning, DialogButtons.OkCancel);

                    if (result != (int)DialogResult.Ok)
                    {
                        return false;
                    }

                    if (!await ProjectFolderHelper.RemoveProjectFolderProcedure(targetFileName, _systemInstances.DialogService))
                    {
                        return false;
                    }
                }
                else if (Directory.Exists(Path.GetDirectoryName(targetFileName)))
                {
                    var result = await _systemInstances.DialogService.ShowMessageDialogAsync(string.Format(RP.Suite_ProjectDirectoryAlreadyExistsMessage, Path.GetDirectoryName(targetFileName)),
                        RP.Suite_ProjectDirectoryAlreadyExistsMessageCaption,
                        DialogIcon.Warning, DialogButtons.OkCancel);

                    if (result != (int)DialogResult.Ok)
                    {
                        return false;
                    }

                    if (!await ProjectFolderHelper.RemoveProjectFolderProcedure(targetFileName, _systemInstances.DialogService))
                    {
                        return false;
                    }
                }
            }
            catch (PathTooLongException pE)
            {
                Log.Error(pE.Message);
                await _systemInstances.DialogService.ShowMessageDialogAsync(RP.Suite_ProjectSaveAsPathToLong, RP.Suite_ProjectSavePathTooLongCaption, DialogIcon.Error, DialogButtons.Ok);
                return false;
            }

            var dlg = new ProgressDialogViewModel { Caption = RPCore.SuiteCore_PleaseWait };

            var newProjectLocation = new Uri(targetFileName);

            try
            {
                // The progress dialog stays up through load, extraction and save; the finally
                // block closes it on every path.
                await (_systemInstances.DialogService.ShowProgressDialogAsync(dlg));

                var originalProject = SelectedItem.DearchivedProject;

                var newProject = _projectManager.CreateEmptyProject();
                // The new project is loaded from the archived project's location, and extraction
                // uses that location, before SaveAsAsync writes it to the chosen target.
                await newProject.LoadAsync(originalProject.Location);

                await DearchiveCodesysAsync(newProject.Location);

                // Saving last means a failure in loading or extraction leaves nothing written at
                // the target path.
                await newProject.SaveAsAsync(newProjectLocation);
            }
            catch (OperationCanceledException)
            {
                // No error message needed because the user cancelled this process.
                return false;
            }
            catch (AggregateException ae)
            {
                // Only the first inner exception's message is logged text and shown to the user.
                string errText = ae.InnerException.Message;
                Log.Error(errText, ae);
                await _systemInstances.DialogService.ShowMessageDialogAsync(errText, RP.Suite_ArchiveLoadFailed, DialogIcon.Error, DialogButtons.Ok);
                return false;
            }
            catch (Exception e)
            {
                Log.Error(e.Message, e);
                await _systemInstances.DialogService.ShowMessageDialogAsync(e.Message, RP.Suite_ArchiveLoadFailed, DialogIcon.Error, DialogButtons.Ok);
                return false;
            }
            finally
            {
                dlg.FireCompleted();
            }

            var dlg2 = new ProgressDialogViewModel()
            {
                Caption = RPCore.SuiteCore_PleaseWait,
                Message = RP.Suite_LoadingProject                                   // Show loading dialog
            };

            // The copy is already saved here; answering anything but Yes returns false, leaving it
            // on disk but not loaded and the backstage open.
            var dialogResult = await _systemInstances.DialogService.ShowMessageDialogAsync(
                    RP.Suite_ArchiveLoadProject, RP.Suite_OpenProject,              // Ask about loading project
                    DialogIcon.Question, DialogButtons.YesNo);
            if (dialogResult != (int)DialogResult.Yes)
            {
                return false;
            }
            try
            {
                // The second progress dialog is completed on each of the paths below, including
                // cancellation and failure.
                await (_systemInstances.DialogService.ShowProgressDialogAsync(dlg2));
                // The second argument to LoadCurrentProjectAsync is passed as false.
                await _projectManager.LoadCurrentProjectAsync(newProjectLocation, false);
                dlg2.FireCompleted();
                return true;
            }
            catch (OperationCanceledException)
            {
                // A user can cancel this process. Then just close a dialog
                dlg2.FireCompleted();
                return false;
            }
            catch (Exception e)
            {
                Log.Error(e.Message, e);
                dlg2.FireCompleted();
                await _systemInstances.DialogService.ShowMessageDialogAsync(e.Message, RP.Suite_ArchiveLoadFailed, DialogIcon.Error, DialogButtons.Ok);
            }
            return false;
        }

        /// <summary>
        /// Both removal choices take the entry out of the provider and the in-memory list; only the
        /// delete choice also removes the file. A failed delete is reported, but the entry stays
        /// removed from the list. Afterwards the selected preview is disposed and the selection
        /// cleared.
        /// </summary>
        private async Task DeleteArchiveAsync(object arg)
        {
            if (SelectedItem == null)
            {
                return;
            }

            var buttonDeleteArchive = new DialogButton(RP.Suite_ArchiveDelete, DeleteArchiveButtonResult);
            var buttonRemoveItem = new DialogButton(RP.Suite_RemoveProjectFromList, RemoveFromListButtonResult);
            var buttonCancel = new DialogButton(RP.Suite_Cancel, CancelButtonResult, true, true);

            var buttons = new[] { buttonDeleteArchive, buttonRemoveItem, buttonCancel };
            var message = string.Format(RP.Suite_ArchiveRemoveText, SelectedItem.ProjectName);

            var dialogResult = await _systemInstances.DialogService.ShowMessageDialogAsync(
                    message,
                    RP.Suite_ArchiveRemove,
                    DialogIcon.Question,
                    buttons);

            // Any result other than CancelButtonResult is treated as one of the two removal
            // choices.
            if (dialogResult != CancelButtonResult)
            {
#pragma warning disable 4014
                // Called before the list or the file changes; its result is not awaited.
                _projectManager.RecentArchivesProvider?.RemoveRecentProjectUri(new Uri(SelectedItem.Location));
#pragma warning restore 4014

                var recentProject = _recentArchives.FirstOrDefault(r => r.Location == SelectedItem.Location);
                if (recentProject != null)
                {
                    _recentArchives.Remove(recentProject);
                }

                if (dialogResult == DeleteArchiveButtonResult)
                {
                    try
                    {
                        File.Delete(SelectedItem.Location);
                    }
                    catch (Exception exception)
                    {
                        Log.Error(exception.Message);
                        await _systemInstances.DialogService.ShowMessageDialogAsync(RP.Suite_ArchiveCannotDelete + exception.Message, RP.Suite_ProjectFileNotDeleted, DialogIcon.Error, DialogButtons.Ok);
                    }
                }

                // The list change is announced before the selection is cleared.
                OnPropertyChanged(nameof(RecentArchives));

                SelectedItem.Dispose();
                // Setting null through the setter raises the change notification and skips item
                // navigation.
                SelectedItem = null;
            }
        }

        /// <summary>
        /// Looks for a file beside the project with the same base name and a .projectarchive
        /// extension, so C:\X\Plant.fsp maps to C:\X\Plant.projectarchive. A missing or empty file
        /// means there is nothing to extract. Without the matching tool the user is asked; No
        /// throws TaskCanceledException, which the caller catches as OperationCanceledException and
        /// treats as a silent cancel, while Yes continues without extraction.
        /// </summary>
        private async Task DearchiveCodesysAsync(Uri location)
        {
            if (location == null)
            {
                Log.Warn("DearchiveFunctionTool(): location == null");
                return;
            }

            var projectFullName = Path.GetDirectoryName(location.LocalPath);
            // GetDirectoryName returns null for a root path, which is turned into a failure the
            // caller reports.
            if (projectFullName == null)
            {
                throw new DirectoryNotFoundException();
            }

            var archivePath = Path.Combine(projectFullName, Path.GetFileNameWithoutExtension(location.LocalPath) + ".projectarchive");
            if (!File.Exists(archivePath))
            {
                Log.Info(nameof(DearchiveCodesysAsync) + "(): No CODESYS project archive file found at " + archivePath);
                return;
            }

            if (new FileInfo(archivePath).Length == 0)
            {
                Log.Info(nameof(DearchiveCodesysAsync) + "(): Archive file empty at " + archivePath);
                return;
            }

            // The tool is matched by its manifest GUID; the first matching monitor is used.
            var tool = _systemInstances.ToolManager.FunctionToolMonitors.FirstOrDefault(i => i.Token.Manifest.ToolGuid == ToolSuiteConstants.ToolGuid.CodeSys);

            if (tool == null)
            {
                Log.Info(nameof(DearchiveCodesysAsync) + "(): Codesys Extension is not present");
                var resTool = await _systemInstances.DialogService.ShowMessageDialogAsync(RP.Suite_OpenArchiveAnyway, RP.Suite_CODESYSIsNotInstalled, DialogIcon.Warning, DialogButtons.YesNo);
                if (resTool != (int)DialogResult.Yes)
                {
                    throw new TaskCanceledException();
                }
                return;
            }

            // The archive service is obtained through the tool's generic service for each call
            // rather than cached.
            IGenericCoDeSys generic = await tool.Instance.GetServiceAsync<IGenericCoDeSys>();
            var service = generic.GetInstance<IArchiveService>();

            // The archive stream stays open only for the Dearchive call and is disposed once that
            // call completes or throws.
            using (FileStream fs = new FileStream(archivePath, FileMode.Open))
            {
                await service.Dearchive(fs, null);
            }
        }
        #endregion
    }
}
