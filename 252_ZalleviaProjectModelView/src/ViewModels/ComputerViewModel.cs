/*
 * Backs the Computer entry of the project backstage, which lets the user open a project file or
 * save the current project to a new place through local file dialogs. Navigating to the item fills
 * RecentProjects with the default folder plus folders taken from the controller's recent projects,
 * up to six in all. The browse command follows the role. Open shows an open dialog and loads the
 * chosen file through OpenProject. SaveAs runs the static SaveAsProcedureAsync and hides the
 * backstage only when it reports success. For folder-based projects each project is saved in a
 * folder of its own name, and an existing folder there is first renamed and then deleted.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.DialogService;
using Zallevia.ProjectModel.Core;
using Zallevia.ProjectModel.Core.Exceptions;
using Zallevia.ProjectModelView.Infrastructure;
using Zallevia.ProjectModelView.Translations;
using Zallevia.Theme.Icons;
using Zallevia.Theme.Infrastructure;
using log4net;

namespace Zallevia.ProjectModelView.ViewModels
{
    public class ComputerViewModel : CustomWindow.BackstageViewModels.BackstageItemViewModel
    {
        private static readonly ILog _logger = LogManager.GetLogger(nameof(ComputerViewModel));
        /// <summary>
        /// Upper bound on RecentProjects entries, and the default folder, which is always added
        /// first, counts toward it.
        /// </summary>
        private const int MaxRecentFolderCount = 6;
        public enum Role
        {
            Open,
            SaveAs
        }

        public IDialogService DialogService { get; }

        private readonly Role _vmRole;
        private readonly string _projectFileFilter;
        private readonly bool _isFolderBased;
        private readonly string _defaultPath;
        private readonly ProjectBackstageViewModel _projectBackstageViewModel;
        /// <summary>
        /// Called when loading throws OldFileFormatException. It returns the location to open
        /// instead, or null to fall back to a new empty project.
        /// </summary>
        private Func<Uri, Task<Uri>> _conversionFunc;
        
        public ComputerViewModel(ProjectBackstageViewModel projectBackstageViewModel, ProjectController projectController, IDialogService dialogService, Role vmRole, Uri defaultPath, string projectFileFilter, bool isFolderBased, Func<Uri, Task<Uri>> conversionFunc)
        {
            // Only defaultPath is checked here. Its LocalPath becomes the folder that browsing
            // starts in, and that folder is created when it is missing.
            if (defaultPath == null) throw new ArgumentNullException(nameof(defaultPath));

            DialogService = dialogService;
            _vmRole = vmRole;
            _projectFileFilter = projectFileFilter;
            _isFolderBased = isFolderBased;
            _projectBackstageViewModel = projectBackstageViewModel;
            BackstageViewModel = projectBackstageViewModel;
            ProjectController = projectController;
            Caption = "Computer";
            Icon = ControlIcons.GetIcon("display");
            AutomationId = "3AB60027-E43F-47F1-AAE8-3EB6C1F8E834"; // Guid to automation ID
            _conversionFunc = conversionFunc;
            // The CanExecute lambda always returns true, so the command stays enabled in both
            // roles.
            BrowseLocalCommand = new AsyncRelayCommand(ExecuteBrowseLocalCommandAsync, () => true);
            RecentProjects = new ObservableCollection<ComputerDefaultFolderViewModel>();

            _defaultPath = defaultPath.LocalPath;
            // ClickCommand goes through the async void wrapper below, while BrowseLocalCommand
            // awaits the handler directly. Both reach ExecuteBrowseLocalCommandAsync with the same
            // argument.
            ClickCommand = new RelayCommand(ExecuteBrowseLocalCommand);
        }

        /// <summary>
        /// Adapts the Task-returning handler to the void signature RelayCommand takes.
        /// </summary>
        private async void ExecuteBrowseLocalCommand(object obj)
        {
            await ExecuteBrowseLocalCommandAsync(obj);
        }

        public ProjectController ProjectController { get; }
        public ObservableCollection<ComputerDefaultFolderViewModel> RecentProjects { get; set; }

        #region [   Commands   ]

        public System.Windows.Input.ICommand BrowseLocalCommand { get; }

        /// <summary>
        /// Calls async save as, if returned true => project closes backstage
        /// </summary>
        /// <returns></returns>
        public static async Task<bool> SaveAsProcedureAsync(string initialDirectory, bool isFolderBased, string projectFileFilter, ProjectController projectController, IDialogService dialogService)
        {
            // OverwritePrompt is off for folder-based projects because the chosen name is turned
            // into a folder path below, and the overwrite questions are asked there instead.
            // FileName starts as the current project's name.
            FileDialogViewModel bfd = new FileDialogViewModel
            {
                InitialDirectory = initialDirectory,
                AddExtension = true,
                Filter = projectFileFilter,
                Title = Resource.ProjectModelView_SaveAs,
                CheckFileExists = false,
                FileName = projectController.CurrentProject.Name,
                OverwritePrompt = !isFolderBased
            };
            _logger.Info("Filefilter: " + projectFileFilter);
            // Anything but Ok returns false. True means the project was written, and the caller
            // then hides the backstage. The PathTooLongException thrown by the prefix check below
            // leaves this method and is handled by the caller.
            var result = await dialogService.ShowSaveFileDialogAsync(bfd);
            var filename = bfd.FileName;
            var currentProjectLocation = projectController.CurrentProject.Location;
            // Set when the target is the project's current location. The save-as then becomes a
            // plain save, and no folder is removed if it fails.
            var useSaveInsteadOfSaveAs = false;
            if (result == DialogResult.Ok)
            {
                string targetFileName;
                if (isFolderBased)
                {
                    if (!string.IsNullOrWhiteSpace(projectFileFilter))
                    {
                        // The extension is taken from the last non-empty segment of the filter,
                        // after its last dot. For the filter "Projects|*.abc" that gives ".abc",
                        // and a typed name "C:\Work\Demo" becomes "C:\Work\Demo.abc". A name that
                        // already ends in the extension, in any letter case, is left alone.
                        string extension = projectFileFilter.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries).LastOrDefault();
                        if (extension != null)
                        {
                            int dotIndex = extension.LastIndexOf('.');
                            if (dotIndex >= 0)
                            {
                                extension = extension.Substring(dotIndex);
                                if (!string.IsNullOrWhiteSpace(filename) && !filename.ToLowerInvariant().EndsWith(extension.ToLowerInvariant()))
                                    filename += extension;
                            }
                        }
                    }

                    FileInfo newFileInfo = new FileInfo(filename);
                    string newFileName = newFileInfo.Name;
                    string newFolderName = newFileInfo.DirectoryName;
                    _logger.Info("Filename from Dialog: " + bfd.FileName);
                    _logger.Info("Changed Filename from Dialog: " + filename);
                    // DirectoryName is null for a root path, and the procedure then ends without
                    // saving.
                    if (newFolderName == null)
                        return false;

                    string nameWithoutExtension = Path.GetFileNameWithoutExtension(newFileName);
                    // An existing file is saved over in place. Otherwise a folder named after the
                    // file is inserted, so "C:\Work\Demo.abc" becomes "C:\Work\Demo\Demo.abc".
                    targetFileName = newFileInfo.Exists ? filename : Path.Combine(newFolderName, nameWithoutExtension, newFileName);

                    // A path that carries the extended-length prefix is rejected as too long.
                    if (targetFileName.StartsWith(@"\\?\"))
                    {
                        throw new PathTooLongException();
                    }

                    // The absolute URIs are compared ignoring case, so a path that differs from
                    // the current location only in letter case still counts as the same project.
                    if (Uri.Compare(new Uri(targetFileName), currentProjectLocation, UriComponents.AbsoluteUri, UriFormat.SafeUnescaped, StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        useSaveInsteadOfSaveAs = true;
                        if ((DialogResult)await dialogService.ShowMessageDialogAsync(string.Format(Resource.ProjectModelView_ProjectFileAlreadyExistsMessage, Path.GetFileName(targetFileName), Path.GetDirectoryName(targetFileName)),
                                Resource.ProjectModelView_ProjectFileAlreadyExistsMessageCaption, DialogIcon.Question, DialogButtons.YesNo) == DialogResult.No)
                            return false;
                    }
                    else if (File.Exists(targetFileName))
                    {
                        if ((DialogResult)await dialogService.ShowMessageDialogAsync(string.Format(Resource.ProjectModelView_ProjectFileAlreadyExistsMessage, Path.GetFileName(targetFileName), Path.GetDirectoryName(targetFileName)),
                                Resource.ProjectModelView_ProjectFileAlreadyExistsMessageCaption, DialogIcon.Question, DialogButtons.YesNo) == DialogResult.No)
                            return false;

                        // Removes the whole folder that holds the existing file, not just the
                        // file, before saving there.
                        if (!await RemoveProjectFolderProcedure(targetFileName, dialogService))
                            return false;
                    }
                    else if (Directory.Exists(Path.GetDirectoryName(targetFileName)))
                    {
                        // The folder exists but holds no file of that name. After confirmation it
                        // is cleared in the same way, so the save starts in an empty folder.
                        if ((DialogResult)await dialogService.ShowMessageDialogAsync(string.Format(Resource.ProjectModelView_ProjectDirectoryAlreadyExistsMessage, Path.GetDirectoryName(targetFileName)),
                                Resource.ProjectModelView_ProjectDirectoryAlreadyExistsMessageCaption, DialogIcon.Question, DialogButtons.YesNo) == DialogResult.No)
                            return false;

                        if (!await RemoveProjectFolderProcedure(targetFileName, dialogService))
                            return false;
                    }
                }
                else
                {
                    // Non-folder projects use the dialog's name as it is and rely on the dialog's
                    // own overwrite prompt.
                    targetFileName = bfd.FileName;
                }
                var dlg = new ProgressDialogViewModel
                {
                    Caption = Resource.ProjectModelView_PleaseWait,
                };

                await dialogService.ShowProgressDialogAsync(dlg); // Do this so that message box will not block manage dialog

                bool successful;

                // The progress dialog is already showing here, and every branch below closes it
                // with FireCompleted before it shows any message.
                try
                {
                    if (useSaveInsteadOfSaveAs)
                    {
                        _logger.Info("Use save");
                        await projectController.CurrentProject.SaveAsync();
                    }
                    else
                    {
                        _logger.Info("Use save as with filename " + targetFileName);
                        await projectController.CurrentProject.SaveAsAsync(new Uri(targetFileName));
                    }
                    successful = true;
                    dlg.FireCompleted(); // Close progress dialog 
                }
                catch (PathTooLongException)
                {
                    dlg.FireCompleted();
                    await dialogService.ShowMessageDialogAsync(Resource.ProjectModelView_ProjectSaveAsPathToLong,
                            Resource.ProjectModelView_ProjectSavePathTooLongCaption, DialogIcon.Error, DialogButtons.Ok);
                    successful = false;
                }
                catch (AggregateException exc)
                {
                    dlg.FireCompleted();
                    // Only the first inner exception is examined. A too-long path gets its own
                    // message, and anything else shows the inner message inside the generic error
                    // text.
                    if ((exc.InnerException is PathTooLongException))
                    {
                        await dialogService.ShowMessageDialogAsync(Resource.ProjectModelView_ProjectSaveAsPathToLong,
                                Resource.ProjectModelView_ProjectSavePathTooLongCaption, DialogIcon.Error, DialogButtons.Ok);
                        successful = false;
                    }
                    else
                    {
                        await dialogService.ShowMessageDialogAsync(string.Format(Resource.ProjectModelView_ErrorOccuredMessage, exc.InnerException?.Message),
                               Resource.ProjectModelView_ProjectSaveFailedCaption, DialogIcon.Error, DialogButtons.Ok);
                        successful = false;
                    }
                }
                catch (Exception exc)
                {
                    dlg.FireCompleted();
                    await dialogService.ShowMessageDialogAsync(exc.Message,
                        Resource.ProjectModelView_ProjectSaveFailedCaption, DialogIcon.Error,
                        DialogButtons.Ok);
                    successful = false;
                }


                // A failed save-as removes the folder it may have partly written, and a plain save
                // onto the existing project keeps its files. Non-folder projects are left as they
                // are.
                if (!successful && useSaveInsteadOfSaveAs == false && isFolderBased)
                    await RemoveProjectFolderProcedure(targetFileName, dialogService);

                return successful;
            }
            // Reached when the dialog was cancelled or returned anything other than Ok.
            return false;
        }

        /// <summary>
        /// Needs the target's parent folder to exist. If the rename or the delete fails, it shows
        /// an error naming the folder and returns false, and callers then stop the save.
        /// </summary>
        private static async Task<bool> RemoveProjectFolderProcedure(string targetFileName, IDialogService dialogService)
        {
            if (!Directory.Exists(Path.GetDirectoryName(targetFileName)))
                return false;

            // The folder is moved aside first and then deleted, so a failed rename leaves the
            // original folder as it was. Returns false when the target folder is absent, and nothing
            // is removed then.
            if (!(CheckPossibleRemoval(Path.GetDirectoryName(targetFileName), out string newPath) && RemoveDirectory(newPath)))
            {
                await dialogService.ShowMessageDialogAsync(string.Format(Resource.ProjectModelView_CouldNotRemoveAllFilesDirectoriesMessage, Path.GetDirectoryName(targetFileName)),
                    Resource.ProjectModelView_CouldNotRemoveAllFilesDirectoriesMessageCaption, DialogIcon.Error,
                    DialogButtons.Ok);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Finds an unused sibling name by replacing the path's last character with a counter, then
        /// moves the folder there. For "C:\Work\Demo" the first candidate is "C:\Work\Dem0". If
        /// that exists the next is "C:\Work\Dem1", and each try rewrites the previous candidate's
        /// last character.
        /// </summary>
        private static bool CheckPossibleRemoval(string path, out string newPath)
        {
            string tmp = path;
            int i = 0;
            newPath = null;
            do
            {
                tmp = tmp?.Remove(tmp.Length - 1).Insert(tmp.Length - 1, i.ToString());
                i += 1;
            } while (Directory.Exists(tmp));
            try
            {
                // A null path leaves the candidate null. That ends the loop, and the method
                // returns false with newPath still null.
                if (tmp == null)
                    return false;
                Directory.Move(path ?? throw new InvalidOperationException(), tmp);
                newPath = tmp;
            }
            catch
            {
                // Any exception from the move returns false, and the folder keeps its old name.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Deletes depth-first: subfolders, then files, then the folder itself. The first exception
        /// or failed subfolder stops the walk and returns false, and whatever was deleted before
        /// that stays deleted.
        /// </summary>
        private static bool RemoveDirectory(string path)
        {
            if (!Directory.Exists(path))
                return false;
            try
            {
                foreach (string d in Directory.GetDirectories(path))
                {
                    if (!RemoveDirectory(d))
                        return false;
                }
                string[] files = Directory.GetFiles(path);
                foreach (string f in files)
                {
                    File.Delete(f);
                }
                Directory.Delete(path);
                return true;
            }
            catch
            {
                // ignored
            }

            return false;
        }

        #endregion

        /// <summary>
        /// The base handler runs first, and the list is rebuilt once the recent projects arrive.
        /// </summary>
        public override async void OnNavigateToItem()
        {
            base.OnNavigateToItem();

            var projectDescriptors = await ProjectController.GetRecentProjectsAsync();

            Dictionary<string, string> recentDirectories = new Dictionary<string, string>();

            // The label is the text after the last backslash, so "C:\Users\Me\Projects" shows as
            // "Projects". A path that ends in a backslash gives an empty label.
            string lastFolder = _defaultPath.Split('\\').Last();
            recentDirectories.Add(_defaultPath, lastFolder);

            foreach (ProjectDescriptor projectDescriptor in projectDescriptors)
            {
                // Non-file locations are skipped, and so is any location whose directory name is
                // null, such as a root.
                string descriptionPartialPath = projectDescriptor.Location.Scheme != Uri.UriSchemeFile ? null : Path.GetDirectoryName(projectDescriptor.Location.LocalPath);
                if (descriptionPartialPath == null)
                    continue;

                DirectoryInfo tmp = new DirectoryInfo(descriptionPartialPath);
                // A folder-based project sits in a folder of its own, so that folder's parent is
                // listed instead. This matches the layout SaveAsProcedureAsync creates.
                if (_isFolderBased && tmp.Parent != null)
                    tmp = tmp.Parent;

                // The indexer overwrites rather than throws, so several projects in one folder
                // give one entry. Keys use the default case-sensitive comparison, so a folder
                // spelled or cased differently from another still appears separately.
                recentDirectories[tmp.FullName] = tmp.Name;
            }

            RecentProjects.Clear();

            // Take runs after duplicates are merged, so up to six distinct folders are listed, the
            // default folder among them.
            foreach (KeyValuePair<string, string> keyValuePair in recentDirectories.Take(MaxRecentFolderCount))
                RecentProjects.Add(new ComputerDefaultFolderViewModel(keyValuePair.Value, keyValuePair.Key, BrowseLocalCommand));
        }

        private async Task ExecuteBrowseLocalCommandAsync(object arg)
        {
            // The default folder is created on first use so the dialog has somewhere to start.
            if (!Directory.Exists(_defaultPath))
                Directory.CreateDirectory(_defaultPath);
            string initialDirectory = _defaultPath;
            // A string argument, such as a recent folder's path, replaces the default starting
            // folder. Any other argument is ignored.
            if (arg is string s)
                initialDirectory = s;
            if (_vmRole == Role.Open)
            {
                var bfd = new FileDialogViewModel
                {
                    InitialDirectory = initialDirectory,
                    Filter = _projectFileFilter,
                    CheckFileExists = true,
                    Title = Resource.ProjectModelView_Open
                };
                var result = await DialogService.ShowOpenFileDialogAsync(bfd);
                if (result == DialogResult.Ok)
                {
                    // OpenProject is async void and is not awaited, so this method returns before
                    // loading finishes.
                    OpenProject(new Uri(bfd.FileName));
                }
            }
            if (_vmRole == Role.SaveAs)
            {
                bool success = false;
                try
                {
                    success = await SaveAsProcedureAsync(initialDirectory, _isFolderBased, _projectFileFilter, ProjectController, DialogService);
                }
                catch (PathTooLongException)
                {
                    // Catches the too-long path that SaveAsProcedureAsync throws from its prefix
                    // check. Other exceptions raised before its save step are not caught here.
                    await DialogService.ShowMessageDialogAsync(Resource.ProjectModelView_ProjectSaveAsPathToLong,
                            Resource.ProjectModelView_ProjectSavePathTooLongCaption, DialogIcon.Error,
                            DialogButtons.Ok);
                }
                // The backstage stays open after a cancelled or failed save so the user can choose
                // again.
                if (success)
                    BackstageViewModel.IsBackstageVisible = false;
            }
        }

        /// <summary>
        /// Loads into a fresh project from the controller and swaps it in only after loading
        /// succeeds, so a failed load leaves the current project in place.
        /// </summary>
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
                Project project = ProjectController.GetEmptyProject();
                await project.LoadAsync(location);

                await ProjectController.SetLoadedProjectAsync(project);
                BackstageViewModel.IsBackstageVisible = false;

                dlg.FireCompleted();
            }
            catch (OldFileFormatException)
            {
                dlg.FireCompleted();
                // The conversion function decides the outcome. A returned location is opened by a
                // nested call that is not awaited. Null replaces the current project with a new
                // one and hides the backstage.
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
                // Any other failure keeps the backstage open and shows a generic invalid-project
                // message without the exception text.
                dlg.FireCompleted();
                await DialogService.ShowMessageDialogAsync(
                    Resource.ProjectModelView_UnableToOpenProject,
                    Resource.ProjectModelView_ProjectIsInvalid,
                    DialogIcon.Error, DialogButtons.Ok);
            }
        }
    }
}
