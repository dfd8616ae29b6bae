/*
 * Previews one project archive in the backstage. On first navigation it loads the archive's
 * project data through the project manager, then looks for a CODESYS .projectarchive file in the
 * extracted project's folder. When such a file exists and CODESYS is present, it loads the file
 * into the CODESYS dearchive options view and shows that view in CustomCanvas, waiting for
 * InitCompleted if CODESYS is not ready yet; without CODESYS a placeholder is shown. The Is* flags
 * feed CanRemove and CanOpen. Dispose detaches the CODESYS event handlers and deletes the folder
 * the archive was extracted into.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using Zallevia.CoDeSys.Contract;
using Zallevia.CoDeSys.Contract.View;
using Zallevia.DialogService;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Constants;
using Zallevia.ToolSuite.Core.Managers.CodeSys;
using Zallevia.ToolSuite.Core.ProjectManagement;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.ViewModels.Backstage.Export;
using log4net;
using Zallevia.SuiteUI.WPF.Contract;

namespace Zallevia.ToolSuite.ViewModels.Backstage
{
    public class ArchivePreviewViewModel : BindableBase, IDisposable
    {
        private static readonly ILog Log =
            LogManager.GetLogger("ArchivePreviewViewModel");

        private readonly SystemInstances _systemInstances;

        /// <summary>
        /// Captures the context of the constructing thread. CheckArchiveOptionsAvailabilityAsync
        /// switches back to it, and the placeholder helpers receive it, to create WPF elements.
        /// </summary>
        private readonly UIContext _uiContext = UIContext.FromCurrentThread();

        private readonly ICodesysManager _codesysManager;

        private readonly IProjectManager _projectManager;

        private Project _dearchivedProject;

        private bool _isItemValid;

        private string _description;

        private string _projectName;

        private string _codesysArchivePath;

        private bool _isCodesysLoading;

        private bool _isArchiveExtracted;

        private bool _isArchiveOptionsAvailable;

        private FrameworkElement _customCanvas;

        /// <summary>
        /// Makes OnNavigateToItemAsync do its work only on the first call.
        /// </summary>
        private bool _navigateVisited;

        public ArchivePreviewViewModel(SystemInstances systemInstances, string caption, string location)
        {
            Location = location;
            Caption = caption;
            _systemInstances = systemInstances;
            _projectManager = systemInstances.ProjectManager;
            _codesysManager = systemInstances.CodesysManager;
        }

        /// <summary>
        /// Dispose(bool) does not branch on its argument, so finalization also detaches the
        /// handlers and deletes the extracted folder.
        /// </summary>
        ~ArchivePreviewViewModel()
        {
            Dispose(false);
        }

        public string Location { get; }

        public string Caption { get; }

        public string ProjectName
        {
            get => _projectName;
            set => SetProperty(ref _projectName, value);
        }

        public string Description
        {
            get => _description;
            set => SetProperty(ref _description, value);
        }

        public FrameworkElement CustomCanvas
        {
            get => _customCanvas;
            set => SetProperty(ref _customCanvas, value);
        }

        /// <summary>
        /// Removing needs an extracted archive and no CODESYS load in progress, and opening also
        /// needs the archive data to have loaded.
        /// </summary>
        public bool CanRemove => _isArchiveExtracted && !_isCodesysLoading;

        public bool CanOpen => CanRemove && _isItemValid;

        public bool IsItemValid
        {
            get => _isItemValid;
            set
            {
                SetProperty(ref _isItemValid, value);
                // To update the "CanOpen".
                OnPropertyChanged(nameof(CanOpen));
            }
        }

        public bool IsCodesysLoading
        {
            get => _isCodesysLoading;
            set
            {
                SetProperty(ref _isCodesysLoading, value);
                OnPropertyChanged(nameof(CanOpen));
                OnPropertyChanged(nameof(CanRemove));
            }
        }

        public bool IsArchiveExtracted
        {
            get => _isArchiveExtracted;
            set
            {
                SetProperty(ref _isArchiveExtracted, value);
                // To update the "CanOpen".
                OnPropertyChanged(nameof(CanOpen));
                OnPropertyChanged(nameof(CanRemove));
            }
        }

        public bool IsArchiveOptionsAvailable
        {
            get => _isArchiveOptionsAvailable;
            set => SetProperty(ref _isArchiveOptionsAvailable, value);
        }

        public Project DearchivedProject => _dearchivedProject;

        /// <summary>
        /// Later calls return at once. Errors while loading the archive are logged and shown, and
        /// they leave the item invalid, so CanOpen stays false.
        /// </summary>
        public async Task OnNavigateToItemAsync()
        {
            if (_navigateVisited)
            {
                return;
            }

            _navigateVisited = true;

            var codesys = _codesysManager.GetCoDeSys();
            if (codesys != null)
            {
                // The loading flag is raised only when a CODESYS instance exists. It is lowered
                // again when no .projectarchive is found, or after RefreshCodesysOptionsAsync
                // runs.
                IsCodesysLoading = true;
            }

            if (_dearchivedProject == null)
            {
                try
                {
                    _dearchivedProject = await _projectManager.GetArchiveDataAsync(new Uri(Location));
                    ProjectName = _dearchivedProject.Name;
                    Description = _dearchivedProject.Description;
                    IsItemValid = true;
                }
                catch (Exception e)
                {
                    Log.Error(e.Message);
                    await _systemInstances.DialogService.ShowMessageDialogAsync(
                        Properties.Resources.Suite_ArchiveLoadFailed,
                        e.Message,
                        icon: DialogIcon.Error);
                    // With no archive data, the location is shown as the name and
                    // _dearchivedProject stays null.
                    ProjectName = Location;
                    Description = Properties.Resources.Suite_InvalidArchive;
                }
            }

            // CODESYS archive
            if (_codesysArchivePath == null)
            {
                // Search for codesys project archive file which is the next subsidiary folder
                string directory = Path.GetDirectoryName(_dearchivedProject?.Location.LocalPath);
                // directory is null when the archive data failed to load, and then no search
                // happens.
                if (directory != null)
                {
                    foreach (string file in Directory.GetFiles(directory))
                    {
                        string fileName = Path.GetFileName(file);
                        // The first file that ends in .projectarchive and lacks "~u" in its name
                        // ends the search. If that file is empty, the path stays null and no other
                        // file is tried.
                        if (fileName.EndsWith(".projectarchive")
                            && !fileName.Contains("~u"))
                        {
                            // if container exists, but is empty don't show it
                            if (new FileInfo(file).Length <= 0)
                            {
                                break;
                            }

                            _codesysArchivePath = Path.Combine(directory, fileName);
                            break;
                        }
                    }
                }
            }

            // Set even when loading failed, so CanRemove can become true.
            IsArchiveExtracted = true;

            if (_codesysArchivePath != null)
            {
                if (codesys != null)
                {
                    _codesysManager.InitCompleted += OnCodesysInitialized;
                    _codesysManager.Restarting += OnCodesysInitializing;
                    // When CODESYS is already Ready, the options load now without being awaited;
                    // otherwise they load when InitCompleted fires.
                    if (codesys.State == CoDeSysState.Ready)
                    {
                        RefreshCodesysOptionsAsync();
                    }
                }
                else
                {
                    CustomCanvas = await CodesysArchiveViewModelBase.CreateArchiveOptionPlaceholderAsync(
                        Properties.Resources.Suite_ArchiveCODESYSNotInstalled, _uiContext);
                    IsArchiveOptionsAvailable = true;
                }
            }
            else
            {
                IsCodesysLoading = false;
            }
        }

        private void OnCodesysInitializing(object sender, EventArgs e)
        {
            // Restarting raises the loading flag again, so CanOpen and CanRemove are false until
            // the next InitCompleted refresh.
            IsCodesysLoading = true;
        }

        private void OnCodesysInitialized(object sender, EventArgs e)
        {
            RefreshCodesysOptionsAsync().ApplyExceptionHandler();
        }

        /// <summary>
        /// Swallows every exception and always lowers the loading flag.
        /// </summary>
        private async Task RefreshCodesysOptionsAsync()
        {
            try
            {
                await CheckArchiveOptionsAvailabilityAsync();
            }
            catch
            {
                // ignored
            }
            finally
            {
                IsCodesysLoading = false;
            }
        }

        private async Task CheckArchiveOptionsAvailabilityAsync()
        {
              // Moves off the UI thread, so the file access and the CODESYS calls do not run on
              // it.
              await TaskContext.ToThreadPool();

            var codesys = _codesysManager.GetGenericCoDeSys();
            if (codesys == null)
            {
                // With no generic CODESYS instance no view is created, and the caller still clears
                // the loading flag.
                return;
            }

            var archiveService = codesys.GetInstance<IArchiveService>();

            // create view for extracted archive
            var wpfViewProviderService = await _systemInstances.ToolManager
                .GetFunctionTool(ToolSuiteConstants.ToolGuid.CodeSys)
                .GetServiceAsync<IWpfViewProviderService>();

            var error = false;
            using (var fs = new FileStream(_codesysArchivePath, FileMode.Open))
            {
                // A failure inside LoadArchive sets error through the callback, and then no view
                // is shown.
                RemotingHelper.SafeInvoke(
                    () => archiveService.DearchiveOptionsView.LoadArchive(fs),
                    excp => error = true);
            }

            if (!error)
            {
                // Returns to the captured UI context before the WPF view is requested.
                await _uiContext.SwitchToAsync(DispatcherPriority.Normal);

                FrameworkElement view;
                try
                {
                    view = await wpfViewProviderService.GetViewAsync(
                        archiveService.DearchiveOptionsView.ContentViewGuid, 0);
                }
                catch (Exception e)
                {
                    Log.Error("Unable to get Dearchive Options View from CODESYS", e);
                    // If CODESYS cannot supply the view, a placeholder with an explanatory message
                    // is shown instead.
                    view = await CodesysArchiveViewModelBase.CreateArchiveOptionPlaceholderAsync(
                        Properties.Resources.Suite_UnableToGetArchiveOptionsViewFromCODESYS, _uiContext);
                }

                CustomCanvas = view;
                IsArchiveOptionsAvailable = true;
            }
        }

        [SuppressMessage(
            "Microsoft.Usage",
            "CA1816:CallGCSuppressFinalizeCorrectly",
            Justification = "Dispose pattern implementation with finalizer.")]
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes resources
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Removing a handler that was never added has no effect, so this also works when
            // navigation never subscribed.
            _codesysManager.Restarting -= OnCodesysInitializing;
            _codesysManager.InitCompleted -= OnCodesysInitialized;
            if (_dearchivedProject != null)
            {
                // Deletes the whole folder that holds the dearchived project, including its
                // contents, and ignores a failed delete.
                string archiveProjectPath = Path.GetDirectoryName(_dearchivedProject.Location.LocalPath);
                if (Directory.Exists(archiveProjectPath))
                {
                    try
                    {
                        Directory.Delete(archiveProjectPath, true);
                    }
                    catch
                    {
                        //Nothing to do here
                    }
                }
            }
        }
    }
}
