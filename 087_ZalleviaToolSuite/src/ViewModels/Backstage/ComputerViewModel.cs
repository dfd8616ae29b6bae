/*
 * Backs the backstage "Computer" item, which either opens a project file or saves the current
 * project under a new name, depending on the Role given at construction. Navigating to the item
 * fills RecentProjects with the default folder and the folders of recent local projects, and every
 * entry carries BrowseLocalCommand. When that command gets a string argument, the file dialog
 * starts in that directory. Saving runs a fixed chain: file dialog, target-name resolution,
 * overwrite confirmation, then the save itself, and any step can end the chain by returning false.
 * Opening shows a progress dialog, and a project in an old format is converted and then reopened.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

using Zallevia.CustomWindow.BackstageViewModels;
using Zallevia.DialogService;
using Zallevia.MyProjects.Datastore;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Converters;
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.ToolSuite.Core.ProjectManagement;
using Zallevia.ToolSuite.Core.ProjectManagement.Exceptions;
using Zallevia.ToolSuite.Extensibility.ProjectManagement;
using Zallevia.ToolSuite.Extensibility.UI.Backstage;
using Zallevia.ToolSuite.Extensibility.UI.Backstage.ResizeWindow;
using Zallevia.ToolSuite.Infrastructure;
using Zallevia.ToolSuite.Infrastructure.Tools;
using Zallevia.ToolSuite.Interfaces;
using Zallevia.ToolSuite.Managers;
using Zallevia.ToolSuite.ModuleDatabase.Infrastructure;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.Theme;
using Zallevia.Theme.Icons;
using Zallevia.Theme.Infrastructure;

using log4net;

namespace Zallevia.ToolSuite.ViewModels.Backstage {
	public class ComputerViewModel : BackstageItemViewModel {
		/// <summary>
		/// Open shows an open-file dialog and loads the chosen file, and SaveAs runs
		/// SaveAsProcedureAsync. The switch in ExecuteBrowseLocalCommandAsync handles only these
		/// two values.
		/// </summary>
		public enum Role {
			Open = 0,
			SaveAs = 1,
		};

		private static readonly ILog _logger = LogManager.GetLogger("ComputerViewModel");
		/// <summary>
		/// Caps how many folder entries OnNavigateToItemAsync shows. The default folder and the
		/// recent folders all count toward this limit.
		/// </summary>
		private const int MaxRecentFolderCount = 6;

		private readonly Role _vmRole;
		private readonly string _projectFileFilter;
		/// <summary>
		/// When true, each project lives in its own folder named after its file. Save-as then
		/// builds dir\name\name.ext, and the recent list shows the folder that contains the project
		/// folder.
		/// </summary>
		private readonly bool _isFolderBased;

		/// <summary>
		/// The LocalPath of the Uri passed to the constructor, so it can be used with the Directory
		/// and Path APIs.
		/// </summary>
		private readonly string _defaultPath;

		private readonly IProjectConverterManager _projectConverterManager;

		public ComputerViewModel(
			IProjectBackstageViewModel projectBackstageViewModel,
			IProjectManager projectManager,
			IProjectConverterManager projectConverterManager,
			IDialogService dialogService,
			Role vmRole,
			Uri defaultPath,
			string projectFileFilter,
			bool isFolderBased) {

			// Only defaultPath is checked, because the constructor reads its LocalPath. Every
			// other argument is stored as given.
			if (defaultPath == null) {
				throw new ArgumentNullException(nameof(defaultPath));
			}

			DialogService = dialogService;
			_vmRole = vmRole;
			_projectFileFilter = projectFileFilter;
			_isFolderBased = isFolderBased;
			_projectConverterManager = projectConverterManager;
			BackstageViewModel = projectBackstageViewModel;
			ProjectManager = projectManager;
			Caption = "Computer"; //This has to be in English because this needs to be the same in ever localization version
			Icon = ControlIcons.GetIcon("display");
			AutomationId = BackstageAutomationIds.OpenComputerProjectId;
			BrowseLocalCommand = new AsyncRelayCommand(ExecuteBrowseLocalCommandAsync, () => true);
			RecentProjects = new ObservableCollection<ComputerDefaultFolderViewModel>();
			_defaultPath = defaultPath.LocalPath;
			// ClickCommand goes through ExecuteBrowseLocalCommand so that the fire-and-forget task
			// is handed to ApplyExceptionHandler rather than ignored.
			ClickCommand = new RelayCommand(a => ExecuteBrowseLocalCommand(a));
		}

		private void ExecuteBrowseLocalCommand(object obj) {
			ExecuteBrowseLocalCommandAsync(obj).ApplyExceptionHandler();
		}

		public IDialogService DialogService { get; }

		public IProjectManager ProjectManager { get; }

		/// <summary>
		/// This collection is cleared and refilled on each navigation rather than replaced, so
		/// bound views receive Clear and Add notifications.
		/// </summary>
		public ObservableCollection<ComputerDefaultFolderViewModel> RecentProjects { get; set; }


		public ICommand BrowseLocalCommand { get; }


		/// <summary>
		/// Returns true only if the project was actually saved. It returns false when the dialog is
		/// cancelled, no target can be resolved, the overwrite is declined or the save fails. It
		/// throws InvalidOperationException when no project is open. A PathTooLongException from
		/// GetTargetFileName reaches the caller.
		/// </summary>
		public static async Task<bool> SaveAsProcedureAsync(string initialDirectory, bool isFolderBased, string projectFileFilter,
			IProjectManager projectManager, IDialogService dialogService) {
			if (projectManager.CurrentProject == null) {
				throw new InvalidOperationException("CurrentProject must not be null.");
			}

			// The dialog's own overwrite prompt is off because
			// OverwriteExistingFilesAndDirectories asks instead, and that check also covers the
			// target folder.
			FileDialogViewModel bfd = new FileDialogViewModel {
				InitialDirectory = initialDirectory,
				AddExtension = true,
				Filter = projectFileFilter,
				Title = Core.Properties.Resources.SuiteCore_SaveAs,
				CheckFileExists = false,
				FileName = projectManager.CurrentProject.Name,
				OverwritePrompt = false,
			};
			_logger.Info($"Filefilter: {projectFileFilter}");

			if (await dialogService.ShowSaveFileDialogAsync(bfd) != DialogResult.Ok) {
				return false;
			}

			string realFilename = bfd.FileName;
			Uri currentProjectLocationUri = projectManager.CurrentProject.Location;

			bool useSaveInsteadOfSaveAs;
			string targetFileName = GetTargetFileName(isFolderBased, projectFileFilter, realFilename, currentProjectLocationUri, out useSaveInsteadOfSaveAs);

			// A null target means the chosen path has no directory part, for example a root path.
			if (targetFileName == null) {
				return false;
			}

			if (!await OverwriteExistingFilesAndDirectories(targetFileName, dialogService, useSaveInsteadOfSaveAs)) {
				return false;
			}

			return await SaveProjectAsync(targetFileName, useSaveInsteadOfSaveAs, projectManager, dialogService);
		}

		/// <summary>
		/// For file-based projects the dialog's name is returned unchanged. For folder-based
		/// projects the extension is added if missing, and the file is nested in a folder named
		/// after itself unless it already exists. For example, C:\Work\Plant.prj becomes
		/// C:\Work\Plant\Plant.prj. The out flag is set when the result equals the current
		/// project's location.
		/// </summary>
		private static string GetTargetFileName(bool isFolderBased, string projectFileFilter, string realFilename, Uri currentProjectLocationUri, out bool useSaveInsteadOfSaveAs) {
			useSaveInsteadOfSaveAs = false;

			if (isFolderBased) {
				realFilename = AppendExtensionIfNeeded(projectFileFilter, realFilename);

				FileInfo filenameInfo = new FileInfo(realFilename);
				string filename = filenameInfo.Name;
				string resultPath = filenameInfo.DirectoryName;
				_logger.Info($"Filename from Dialog: {realFilename}");

				if (resultPath == null) {
					return null;
				}

				string newProjectDirectory = Path.GetFileNameWithoutExtension(filename);
				// An existing file picked directly, such as the project file inside its own
				// folder, is used as it is.
				string targetFileName = filenameInfo.Exists ? realFilename : Path.Combine(resultPath, newProjectDirectory, filename);

				// The \\?\ prefix marks an extended-length path, and such a target is rejected as
				// too long.
				if (targetFileName.StartsWith(@"\\?\")) {
					//See https://msdn.microsoft.com/en-us/library/windows/desktop/aa365247(v=vs.85).aspx
					throw new PathTooLongException();
				}
				// The paths are compared case-insensitively. A match means the target is the
				// project's current location, so a plain save replaces save-as.
				if (Uri.Compare(new Uri(targetFileName), currentProjectLocationUri, UriComponents.AbsoluteUri, UriFormat.SafeUnescaped,
					StringComparison.InvariantCultureIgnoreCase) == 0) {
					useSaveInsteadOfSaveAs = true;
				}
				return targetFileName;
			} else {
				return realFilename;
			}
		}

		/// <summary>
		/// With the filter "Projects|*.prj", the last segment is "*.prj" and the text from its last
		/// dot is ".prj". "C:\Work\Plant" therefore gets ".prj" appended, while "PLANT.PRJ" is left
		/// alone because both sides are lowercased before the comparison.
		/// </summary>
		private static string AppendExtensionIfNeeded(string projectFileFilter, string realFilename) {
			if (!string.IsNullOrWhiteSpace(projectFileFilter)) {
				string lastExtension = projectFileFilter.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries).LastOrDefault(); //dlg.Filter returns desired format
				if (lastExtension != null) {
					int separatorIndex = lastExtension.LastIndexOf('.');

					if (separatorIndex >= 0) {
						lastExtension = lastExtension.Substring(separatorIndex, lastExtension.Length - separatorIndex); //extension


						// An empty or whitespace name is returned unchanged.
						if (!string.IsNullOrWhiteSpace(realFilename) && !realFilename.ToLowerInvariant().EndsWith(lastExtension.ToLowerInvariant())) {
							realFilename += lastExtension; //filename.ext
						}
					}
				}
			}
			return realFilename;
		}

		/// <summary>
		/// Returns true when saving may go ahead. For a plain save the file is known to exist, so
		/// the user is always asked. Otherwise the user is asked only when a conflict exists, and
		/// on Yes the existing project folder is removed; a failed removal cancels the save.
		/// </summary>
		private static async Task<bool> OverwriteExistingFilesAndDirectories(string targetFileName, IDialogService dialogService, bool useSaveInsteadOfSaveAs) {
			if (useSaveInsteadOfSaveAs) {
				if (await dialogService.ShowMessageDialogAsync(
					string.Format(Resources.Suite_ProjectFileAlreadyExistsMessage, Path.GetFileName(targetFileName), Path.GetDirectoryName(targetFileName)),
					Resources.Suite_ProjectFileAlreadyExistsMessageCaption,
					DialogIcon.Warning,
					DialogButtons.YesNo) == (int)DialogResult.No) {
					return false;
				}
			} else {
				// Because this also checks whether the parent directory exists, an existing target
				// folder triggers the prompt even when the file itself does not exist.
				if (File.Exists(targetFileName) || Directory.Exists(Path.GetDirectoryName(targetFileName))) {
					if (await dialogService.ShowMessageDialogAsync(
						string.Format(Resources.Suite_ProjectFileAlreadyExistsMessage, Path.GetFileName(targetFileName), Path.GetDirectoryName(targetFileName)),
						Resources.Suite_ProjectFileAlreadyExistsMessageCaption,
						DialogIcon.Warning,
						DialogButtons.YesNo) == (int)DialogResult.No) {
						return false;
					}

					if (!await ProjectFolderHelper.RemoveProjectFolderProcedure(targetFileName, dialogService)) {
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Shows a progress dialog and performs either a plain save or save-as. Each branch closes
		/// the dialog itself before any error message appears. A PathTooLongException is caught
		/// both directly and when it is wrapped in an AggregateException. Any other exception's
		/// message is shown to the user.
		/// </summary>
		private static async Task<bool> SaveProjectAsync(string targetFileName, bool useSaveInsteadOfSaveAs, IProjectManager projectManager, IDialogService dialogService) {

			ProgressDialogViewModel dlg = new ProgressDialogViewModel() {
				Caption = Core.Properties.Resources.SuiteCore_PleaseWait,
			};
			await dialogService.ShowProgressDialogAsync(dlg);

			bool successful;
			try {
			
				if (useSaveInsteadOfSaveAs) {
					_logger.Info("Use save");
					await projectManager.SaveCurrentProjectAsync();
				} else {
					_logger.Info($"Use save as with filename {targetFileName}");
					await projectManager.SaveAsCurrentProjectAsync(new Uri(targetFileName));
				}
				successful = true;
				
				dlg.FireCompleted();
			} catch (PathTooLongException) {
				dlg.FireCompleted();
				await dialogService.ShowMessageDialogAsync(
					Resources.Suite_ProjectSaveAsPathToLong,
					Resources.Suite_ProjectSavePathTooLongCaption,
					DialogIcon.Error,
					DialogButtons.Ok);
				successful = false;
			} catch (AggregateException e) when (e.InnerException is PathTooLongException) {
				dlg.FireCompleted();
				await dialogService.ShowMessageDialogAsync(
					Resources.Suite_ProjectSaveAsPathToLong,
					Resources.Suite_ProjectSavePathTooLongCaption,
					DialogIcon.Error,
					DialogButtons.Ok);
				successful = false;
			} catch (Exception e) {
				dlg.FireCompleted();
				await dialogService.ShowMessageDialogAsync(
					e.Message,
					Resources.Suite_ProjectSaveFailedCaption,
					DialogIcon.Error,
					DialogButtons.Ok);
				successful = false;
			}

			// After a failed save-as, the target's project folder is removed. This is skipped for
			// a plain save because that target is the current project's own location.
			if (!successful && !useSaveInsteadOfSaveAs) {
				await ProjectFolderHelper.RemoveProjectFolderProcedure(targetFileName, dialogService);
			}
			return successful;
		}

		public override void OnNavigateToItem() {
			OnNavigateToItemAsync().ApplyExceptionHandler();
		}

		private async Task OnNavigateToItemAsync() {
			base.OnNavigateToItem();

			// Builds a map from full path to display name so that duplicate folders collapse into
			// one entry. The default path goes in first, named after its last backslash segment,
			// so "C:\Users\Me\Projects" is shown as "Projects".
			IEnumerable<ProjectDescriptor> recentProjects = await ProjectManager.RecentProjectsProvider.GetRecentProjectsAsync();

			Dictionary<string, string> folders = new Dictionary<string, string> {
				{ _defaultPath, _defaultPath.Split(new[] { '\\' }).Last() }
			};

			foreach (ProjectDescriptor project in recentProjects) {
				// Only local file locations are listed; any other URI scheme is skipped.
				if (project.Location.Scheme != "file") {
					continue;
				}

				string dirName = Path.GetDirectoryName(project.Location.LocalPath);
				if (dirName == null) {
					continue;
				}

				DirectoryInfo folderInfo = new DirectoryInfo(dirName);
				// For example, C:\Work\Plant\Plant.prj gives dirName C:\Work\Plant. Its parent,
				// C:\Work, is then listed under the name "Work".
				if (_isFolderBased && folderInfo.Parent != null) {
					folderInfo = folderInfo.Parent;
				}
				// Assigning through the indexer overwrites a duplicate key instead of throwing.
				// Keys are compared as exact, case-sensitive strings.
				folders[folderInfo.FullName] = folderInfo.Name;
			}

			RecentProjects.Clear();
			foreach (KeyValuePair<string, string> result in folders.Take(MaxRecentFolderCount)) {
				RecentProjects.Add(new ComputerDefaultFolderViewModel(result.Value, result.Key, BrowseLocalCommand));
			}
		}

		/// <summary>
		/// Creates the default folder if it is missing so the dialog can start there. A string
		/// argument replaces it as the starting directory.
		/// </summary>
		private async Task ExecuteBrowseLocalCommandAsync(object arg) {
			if (!Directory.Exists(_defaultPath)) {
				Directory.CreateDirectory(_defaultPath);
			}

			string initialDirectory = _defaultPath;

			if (arg is string argDirectory) {
				initialDirectory = argDirectory;
			}

			switch (_vmRole) {
				case Role.Open:
					FileDialogViewModel bfd = new FileDialogViewModel {
						InitialDirectory = initialDirectory,
						Filter = _projectFileFilter,
						CheckFileExists = true,
						Title = Resources.Suite_Open,
					};

					if (await DialogService.ShowOpenFileDialogAsync(bfd) == DialogResult.Ok) {
						await OpenProjectAsync(new Uri(bfd.FileName));
					}
					break;
				case Role.SaveAs:
					bool success = false;
					try {
						success = await SaveAsProcedureAsync(initialDirectory, _isFolderBased, _projectFileFilter, ProjectManager, DialogService);
					} catch (PathTooLongException) {
						await DialogService.ShowMessageDialogAsync(
							Resources.Suite_ProjectSaveAsPathToLong,
							Resources.Suite_ProjectSavePathTooLongCaption,
							DialogIcon.Error,
							DialogButtons.Ok);
					}

					if (success) {
						BackstageViewModel.IsBackstageVisible = false;
					}
					break;
			}
		}

		/// <summary>
		/// The converted flag is passed through to LoadCurrentProjectAsync. For an old file format,
		/// the converter's new file is reopened with converted set to true. If the converter
		/// returns null, a new empty project is created instead. A cancellation ends silently, and
		/// any other failure shows a message while the backstage stays open.
		/// </summary>
		public async Task OpenProjectAsync(Uri location, bool converted = false) {
			ProgressDialogViewModel dlg = new ProgressDialogViewModel {
				Caption = Core.Properties.Resources.SuiteCore_PleaseWait,
				Message = Resources.Suite_LoadingProject,
			};

			await DialogService.ShowProgressDialogAsync(dlg);

			try {
				await ProjectManager.LoadCurrentProjectAsync(location, converted);
				BackstageViewModel.IsBackstageVisible = false;
				
				dlg.FireCompleted();
			} catch (OldFileFormatException) {
				dlg.FireCompleted();
				Uri createdNewFileUri = await _projectConverterManager.ConversionDialogProcedureAsync(location);
				if (createdNewFileUri != null) {
					// This reopen is not awaited; its failures go to ApplyExceptionHandler.
					OpenProjectAsync(createdNewFileUri, converted: true).ApplyExceptionHandler();
				} else {
					ProjectManager.CreateNewCurrentProject();
					BackstageViewModel.IsBackstageVisible = false;
				}
			} catch (OperationCanceledException) {
				dlg.FireCompleted();
				//User did cancel this operation.
			} catch (Exception) {
				dlg.FireCompleted();
				await DialogService.ShowMessageDialogAsync(Resources.Suite_UnableToOpenProject, Resources.Suite_ProjectIsInvalid, DialogIcon.Error, DialogButtons.Ok);
			}
		}
	}
}
