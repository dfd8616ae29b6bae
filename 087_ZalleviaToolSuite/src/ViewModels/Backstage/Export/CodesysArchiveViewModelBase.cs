/*
 * Base view model that keeps an archive-options view, supplied by the external engineering tool
 * behind ICodesysManager, in step with that tool's lifecycle, and writes project archives through
 * the tool's archive service. The constructor hooks the manager's Restarting and Restarted events
 * and starts a first refresh. Restarting hides the options and marks loading, and Restarted clears
 * loading and refreshes again. RefreshArchiveOptionsViewAsync waits for the manager to initialize,
 * fetches the archive service and its view on the thread pool, then publishes CustomCanvas and the
 * two flags on the UI context. ArchiveCodesysAsync relies on the service cached by the last
 * refresh and only runs while the options are available.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Zallevia.CoDeSys.Contract;
using Zallevia.CoDeSys.Contract.View;
using Zallevia.CustomWindow.BackstageViewModels;
using Zallevia.ToolSuite.Common.Commandline.Utilities;
using Zallevia.ToolSuite.Core.Constants;
using Zallevia.ToolSuite.Core.Managers.CodeSys;
using static Zallevia.ToolSuite.SDK.Extensions;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.ToolSuite.ViewModels.Backstage.Export
{
    public class CodesysArchiveViewModelBase : BackstageItemViewModel
    {
        #region Fields

        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("CodesysArchiveViewModelBase");
        private readonly SystemInstances _systemInstances;
        private readonly ICodesysManager _codesysManager;
        /// <summary>
        /// Replaced on each refresh that gets past the early returns; ArchiveCodesysAsync does
        /// nothing while it is null.
        /// </summary>
        private IArchiveService2 _codesysArchiveService;
        private bool _isCodesysLoading;
        private bool _isArchiveOptionsAvailable;
        private FrameworkElement _customCanvas;
        /// <summary>
        /// Captured from the constructing thread, so the object must be built on the UI thread;
        /// every flag and canvas update switches back to this context first.
        /// </summary>
        private readonly UIContext _uiContext = UIContext.FromCurrentThread();

        #endregion // Fields

        #region ctor

        protected CodesysArchiveViewModelBase(SystemInstances systemInstances, CustomWindow.BackstageViewModels.IBackstageViewModel backstageViewModel)
        {
            _systemInstances = systemInstances;
            _codesysManager = _systemInstances.CodesysManager;
            BackstageViewModel = backstageViewModel;

            _codesysManager.Restarting += async (sender, args) =>
            {
                await _uiContext.SwitchToAsync(DispatcherPriority.Normal);
                // Setting the flag here also makes any refresh started during the restart return
                // early, until Restarted clears it and refreshes itself.
                IsCodesysLoading = true;
                IsArchiveOptionsAvailable = false;

                // Forces WPF to re-query CanExecute so commands bound to these flags update
                // immediately.
                CommandManager.InvalidateRequerySuggested();
            };

            _codesysManager.Restarted += async (sender, args) =>
            {
                await _uiContext.SwitchToAsync(DispatcherPriority.Normal);
                IsCodesysLoading = false;

                await RefreshArchiveOptionsViewAsync().ApplyExceptionHandler();
            };

            // Not awaited, so the constructor returns before the view is loaded; the refresh first
            // switches to the UI context itself.
            RefreshArchiveOptionsViewAsync().ApplyExceptionHandler();
        }
        #endregion // ctor

        #region Pro

        public bool IsCodesysLoading
        {
            get { return _isCodesysLoading; }
            set
            {
                // Change notification is raised only on an actual change, so repeated assignments
                // of the same value do not re-trigger bindings.
                if (_isCodesysLoading == value) return;

                _isCodesysLoading = value;
                OnPropertyChanged(nameof(IsCodesysLoading));
            }
        }

        public bool IsArchiveOptionsAvailable
        {
            get { return _isArchiveOptionsAvailable; }
            set
            {
                if (_isArchiveOptionsAvailable == value) return;

                _isArchiveOptionsAvailable = value;
                OnPropertyChanged(nameof(IsArchiveOptionsAvailable));
            }
        }

        public FrameworkElement CustomCanvas
        {
            get { return _customCanvas; }
            set
            {
                if (_customCanvas == value) return;

                _customCanvas = value;
                OnPropertyChanged(nameof(CustomCanvas));
            }
        }

        #endregion // Pro

        #region Methods

        /// <summary>
        /// Rebuilds the archive-options view, leaving IsArchiveOptionsAvailable true only when a
        /// view, real or placeholder, was produced.
        /// </summary>
        internal async Task RefreshArchiveOptionsViewAsync()
        {
            await _uiContext.SwitchToAsync(DispatcherPriority.Normal);

            // With no tool instance both flags are cleared, but CustomCanvas keeps whatever view
            // it last held.
            if (_codesysManager.GetCoDeSys() == null)
            {
                IsCodesysLoading = false;
                IsArchiveOptionsAvailable = false;

                return;
            }

            // Guards against overlapping refreshes, for example the constructor's refresh still
            // running when Restarted fires.
            if (IsCodesysLoading)
            {
                return;
            }

            IsArchiveOptionsAvailable = false;
            IsCodesysLoading = true;
            CommandManager.InvalidateRequerySuggested();

            await _codesysManager.InitTask;

            // Service lookup, view initialization and view retrieval run off the UI thread.
            await TaskContext.ToThreadPool();

            FrameworkElement view = null;
            _codesysArchiveService = _codesysManager.GetGenericCoDeSys().GetInstance<IArchiveService2>();

            // Without a matching device node or an archive service, view stays null and the
            // options end up unavailable.
            if (HasProjectPlc(_codesysManager.GetCoDeSys()) && _codesysArchiveService != null)
            {
                _codesysArchiveService.ArchiveOptionsView.Init();

                var viewService = await _systemInstances.ToolManager.GetFunctionTool(ToolSuiteConstants.ToolGuid.CodeSys).GetServiceAsync<Zallevia.SuiteUI.WPF.Contract.IWpfViewProviderService>();

                try
                {
                    // A missing view-provider service yields a null view instead of an exception.
                    view = await (viewService
                        ?.GetViewAsync(((IContentViewReference)_codesysArchiveService.ArchiveOptionsView).ContentViewGuid, 0)
                        ?? Task.FromResult((FrameworkElement)null));
                }
                catch (Exception e)
                {
                    Log.Error("Unable to get Archive Options View from CODESYS", e);
                    // On failure a text placeholder is shown, which still counts as a view, so
                    // IsArchiveOptionsAvailable becomes true.
                    view = await CreateArchiveOptionPlaceholderAsync(Properties.Resources.Suite_UnableToGetArchiveOptionsViewFromCODESYS, _uiContext);
                }
            }

            await _uiContext.SwitchToAsync(DispatcherPriority.Normal);

            // A null result keeps the previous canvas in place; only the availability flag hides
            // it.
            if (view != null)
            {
                CustomCanvas = view;
            }

            IsArchiveOptionsAvailable = view != null;
            IsCodesysLoading = false;

            CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// True when any device node in the project structure reports a device type of 4102 or
        /// 4096; the null-conditional chain yields null if the tool, its project manager or project
        /// structure is missing, and Safe() is applied to that result.
        /// </summary>
        internal static bool HasProjectPlc(ICoDeSys codesys) =>
            (codesys
                ?.ProjectManager
                ?.ProjectStructure
                .GetNodes())
                .Safe()
                .OfType<IDevicePSNode>()
                .Any(n => n.GetDeviceIdentification().Value.Type is 4102 or 4096);

        /// <summary>
        /// Switches to the given context before creating the Label, so callers on a pool thread
        /// still get a UI-owned element.
        /// </summary>
        public static async Task<FrameworkElement> CreateArchiveOptionPlaceholderAsync(string text, UIContext uiContext)
        {
            await uiContext.SwitchToAsync(DispatcherPriority.Normal);
            return new Label
            {
                Content = text,
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalAlignment = HorizontalAlignment.Center
            };
        }

        /// <summary>
        /// Returns silently when no options are available or location is null, and throws
        /// DirectoryNotFoundException when the path has no directory part, as for a root path.
        /// </summary>
        public async Task ArchiveCodesysAsync(Uri location, bool includeProjectFile = false, string description = null)
        {
            if (_codesysArchiveService == null || !IsArchiveOptionsAvailable)
            {
                // Archive Option view not available, cancelling
                return;
            }

            if (location == null)
            {
                Log.Warn("ArchiveFunctionTool(): location == null");
                return;
            }

            var directoryPath = Path.GetDirectoryName(location.LocalPath);
            if (directoryPath == null)
            {
                throw new DirectoryNotFoundException();
            }

            // The extension is replaced, for example C:\out\plant.zip becomes
            // C:\out\plant.projectarchive.
            var filePath = Path.Combine(
                directoryPath,
                Path.GetFileNameWithoutExtension(location.LocalPath) + ".projectarchive");

            // FileMode.Create overwrites an existing archive, and the stream is disposed only
            // after Archive completes.
            using (var fs = new FileStream(filePath, FileMode.Create))
            {
                await _codesysArchiveService.Archive(includeProjectFile, (string[])null, description, fs);
            }
        }

        #endregion // Methods
    }
}
