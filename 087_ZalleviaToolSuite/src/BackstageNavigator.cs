/*
 * Turns backstage URIs such as backstage:repositories/plugins/{guid} into page and item selections
 * in the backstage view model, running all of the work on the dispatcher captured at construction.
 * NavigateToAsync hands each URI to NavigateToBackstage, which splits it into decoded path
 * segments and a query string. The first segment picks a top-level page; for repositories, the
 * later segments go down into the plugin, extension, firmware or IODD sub-items. Most selections
 * are posted at SystemIdle priority so they run after pending UI work. A "mode" query limits the
 * operation mode until the backstage closes, and OnBackstageViewModelClosed then resets it to Full
 * and, when bound to the CODESYS tool, restores and activates the CODESYS main window.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Windows;
using System.Windows.Threading;
using Zallevia.CustomWindow.BackstageViewModels;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Constants;
using Zallevia.ToolSuite.Core.Managers.CodeSys;
using Zallevia.ToolSuite.Core.Managers.OperationMode;
using Zallevia.ToolSuite.Managers;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.ViewModels.Backstage;
using Zallevia.ToolSuite.ViewModels.Backstage.Import;
using Zallevia.ToolSuite.ViewModels.Backstage.Repositories;

namespace Zallevia.ToolSuite
{
    public class BackstageNavigator : INavigator
    {
        private static readonly Log _log = new Log(typeof(BackstageNavigator));

        /// <summary>
        /// Base URI for the repositories area; NavigateToAsync uses IsBaseOf against it to decide
        /// whether to switch into plugin-installation mode.
        /// </summary>
        public static readonly Uri RepositoriesUri = new Uri("backstage:repositories");
        public static readonly Uri PluginsUri = new Uri("backstage:repositories/plugins");
        public static readonly Uri ImportUri = new Uri("backstage:import");
        /// <summary>
        /// Segment and query names are compared exactly by the switch statements, so "Open" does
        /// not match OPEN; NEW, OPEN and SAVEAS serve both as first segments and as values of the
        /// "mode" query.
        /// </summary>
        private const string NEW = "new";
        private const string OPEN = "open";
        private const string SAVEAS = "saveAs";
        private const string REPOSITORIES = "repositories";
        private const string ABOUT = "about";
        private const string PLUGINS = "plugins";
        private const string EXTENSIONS = "extensions";
        private const string IMPORT = "import";
        private const string FIRMWARE = "firmware";
        private const string CODESYS = "codesys";
        /// <summary>
        /// Contains spaces, and it matches because segments are URL-decoded first, so a segment
        /// written as IO-LINK%20IODDs becomes IO-LINK IODDs.
        /// </summary>
        private const string IODD = "IO-LINK IODDs";

        private readonly SystemInstances _systemInstances;
        private readonly IToolToken _boundTool;
        /// <summary>
        /// Captured from the constructing thread, so whichever thread builds the navigator decides
        /// which dispatcher every navigation and selection runs on.
        /// </summary>
        private readonly UIContext _uiContext = UIContext.FromCurrentThread();

        /// <summary>
        /// Written after each navigation while bound to CODESYS and read when the backstage closes,
        /// so only the capture from the latest navigation is restored.
        /// </summary>
        private WindowInfo _mainWindowInfo;

        internal BackstageNavigator(SystemInstances systemInstances, IToolToken boundTool = null)
        {
            _systemInstances = systemInstances;
            _boundTool = boundTool;
        }

        /// <summary>
        /// True only when a tool was passed to the constructor and its manifest GUID equals the
        /// CODESYS tool GUID.
        /// </summary>
        private bool BoundToCodesys => _boundTool != null && _boundTool.Manifest.ToolGuid == CodesysManager.CODESYSToolGuid;

        /// <inheritdoc />
        public Task NavigateToAsync(Uri uri)
        {
            // InvokeAsync with an async lambda yields a task of a task; Unwrap makes the returned
            // task complete when the whole navigation has finished, not when the lambda first
            // awaits.
            return _uiContext.Dispatcher.InvokeAsync(async () =>
            {
                try
                {
                    // Plugin-installation mode is set only while the start page is showing and the
                    // URI lies under backstage:repositories.
                    if (_systemInstances.WindowManager.StartPageVisible && RepositoriesUri.IsBaseOf(uri) && !uri.Equals(ImportUri))
                    {
                        _systemInstances.OperationModeManager.SetOperationMode(OperationMode.PluginInstallation);
                    }

                    await NavigateToBackstage(uri);
                }
                catch (Exception ex)
                {
                    // Failures are logged and not rethrown, so the caller's task still completes
                    // normally.
                    _log.Error($"BackstageNavigator navigation failed to uri: {uri}", ex);
                }

                // Runs even when navigation threw, so the main window is captured and shown in
                // either case.
                if (BoundToCodesys)
                {
                    _mainWindowInfo = _systemInstances.WindowManager.CaptureMainWindow();
                    _systemInstances.WindowManager.ShowMainWindow(true);
                }
            }).Task.Unwrap();
        }

        private async Task NavigateToBackstage(Uri uri)
        {
            // Each segment loses surrounding whitespace and slashes and is then URL-decoded; for
            // example, repositories/plugins/{guid} yields repositories, plugins and the GUID text.
            // The query is deferred, so it is evaluated again on every FirstOrDefault or Skip.
            var uriSegments = uri.Segments.Select(us => HttpUtility.UrlDecode(us.Trim().Trim(new char[] { '\\', '/' }))); //system -> ex.: backstage:repositories/plugins
            var queries = HttpUtility.ParseQueryString(uri.Query);

            // Removes a SearchCompleted handler that an earlier CODESYS-extension navigation may
            // have left behind, so a late search result cannot override this navigation; removing
            // a handler that is not subscribed does nothing.
            var extensionModel = _systemInstances.BackstageViewModel.BackstageItems.OfType<RepositoryMultiItemViewModel>()?.FirstOrDefault()?.SubItems.OfType<FunctionToolStatusViewModel>()?.FirstOrDefault();
            if (extensionModel != null)
            {
                extensionModel.SearchCompleted -= SelectCodesysExtension;
            }

            // A missing or unknown first segment selects nothing, but the backstage is still made
            // visible below.
            switch (uriSegments.FirstOrDefault())
            {
                case OPEN:
                    // The mode is set before the page is selected, so the restriction already
                    // applies when the page appears.
                    SetupProjectMode(queries);
                    await SetSelectedItem<OpenViewModel>();
                    break;

                case SAVEAS:
                    SetupProjectMode(queries);
                    await SetSelectedItem<SaveAsViewModel>();
                    break;

                case IMPORT:
                    await SetSelectedItem<ImportMultiItemViewModel>();
                    break;

                case REPOSITORIES:
                    // Passes only the segments after "repositories" on to the sub-navigation.
                    await NavigateToRepositories(uriSegments.Skip(1));
                    break;

                case ABOUT:
                    await SetSelectedItem<AboutViewModel>();
                    break;

                case NEW:
                    SetupProjectMode(queries);
                    await SetSelectedItem<NewViewModel>();
                    break;

                default:
                    break;
            }

            // Reached only when no step above threw; an exception, such as a malformed GUID, skips
            // both of these lines.
            _systemInstances.BackstageViewModel.IsBackstageVisible = true;
            _systemInstances.Mediator.NotifyColleagues("ShowNotificationWindow", false);
        }

        private void SetupProjectMode(NameValueCollection queries)
        {
            // Without a query string the collection is empty, so Get returns null and the mode and
            // OnClosed subscription stay untouched; for example, backstage:open?mode=open sets
            // OpenProjectOnly.
            var mode = queries?.Get("mode");

            if (mode == null)
                return;

            switch (mode)
            {
                case NEW:
                    SetupProjectMode(OperationMode.NewProjectOnly);
                    break;

                case OPEN:
                    SetupProjectMode(OperationMode.OpenProjectOnly);
                    break;

                case SAVEAS:
                    SetupProjectMode(OperationMode.SaveProjectAsOnly);
                    break;

                // An unrecognised mode value changes nothing and adds no OnClosed subscription.
                default:
                    break;
            }
        }

        /// <summary>
        /// Any earlier OnClosed subscription is removed before adding one, so repeated navigations
        /// before closing leave a single subscription that resets the mode once.
        /// </summary>
        private void SetupProjectMode(OperationMode operationMode)
        {
            _systemInstances.OperationModeManager.SetOperationMode(operationMode);
            _systemInstances.BackstageViewModel.OnClosed -= OnBackstageViewModelClosed;
            _systemInstances.BackstageViewModel.OnClosed += OnBackstageViewModelClosed;
        }

        private async Task SetSelectedItem<T>()
        {
            // SystemIdle defers the selection until higher-priority dispatcher work has run;
            // awaiting the operation makes callers continue only after the selection has happened.
            await _uiContext.Dispatcher.InvokeAsync(() => _systemInstances.BackstageViewModel.SetSelectedItem(typeof(T)), DispatcherPriority.SystemIdle);
        }

        private Task NavigateToRepositories(IEnumerable<string> uriSegments)
        {
            // Selected directly rather than through the dispatcher; this already runs on the UI
            // thread because NavigateToAsync dispatched the whole navigation.
            _systemInstances.BackstageViewModel.SetSelectedItem(typeof(RepositoryMultiItemViewModel));

            var repositoryItemName = uriSegments.FirstOrDefault();
            switch (repositoryItemName)
            {
                case PLUGINS:
                    return NavigateToPlugins(uriSegments.Skip(1));
                case EXTENSIONS:
                    return NavigateToExtensions(uriSegments.Skip(1));
                case FIRMWARE:
                    return NavigateToFirmware();
                case IODD:
                    return NavigateToIODD();
                // Any other name is matched against sub-item captions ignoring case; with no
                // further segment or no matching caption, only the repositories page stays
                // selected.
                default:
                    {
                        var repositoryMenuItem = _systemInstances.BackstageViewModel.BackstageItems.OfType<RepositoryMultiItemViewModel>()
                                                                           .FirstOrDefault();
                        var repositoryItem = repositoryMenuItem?.SubItems.FirstOrDefault(item =>
                                                                        string.Equals(item.Caption, repositoryItemName, StringComparison.InvariantCultureIgnoreCase));

                        if (repositoryItem != null)
                        {
                            var task = _uiContext.Dispatcher.InvokeAsync(() => repositoryMenuItem.SelectedItem = repositoryItem,
                                                                 DispatcherPriority.SystemIdle).Task;
                            return task;
                        }

                        break;
                    }
            }

            return Task.CompletedTask;
        }
        /// <summary>
        /// Selects the plugin sub-item first, then, if a further segment is present, the plugin
        /// with that GUID inside it; without that sub-item nothing happens.
        /// </summary>
        private async Task NavigateToPlugins(IEnumerable<string> uriSegments)
        {
            var repositoryMenuItem = _systemInstances.BackstageViewModel.BackstageItems.OfType<RepositoryMultiItemViewModel>()
                                               .FirstOrDefault();
            var pluginModel = repositoryMenuItem?.SubItems.OfType<DeviceToolStatusViewModel>().FirstOrDefault();

            if (pluginModel == null)
                return;

            await _uiContext.Dispatcher.InvokeAsync(() =>
            {
                repositoryMenuItem.SelectedItem = pluginModel;
            }, DispatcherPriority.SystemIdle);

            var strToolGuid = uriSegments.FirstOrDefault();

            if (string.IsNullOrWhiteSpace(strToolGuid))
                return;

            // A segment that is not a valid GUID makes the Guid constructor throw, which ends the
            // navigation and is only logged by NavigateToAsync.
            await NavigateToPlugin(new Guid(strToolGuid));
        }

        private async Task NavigateToExtensions(IEnumerable<string> uriSegments)
        {
            var repositoryMenuItem = _systemInstances.BackstageViewModel.BackstageItems.OfType<RepositoryMultiItemViewModel>()
                                    .FirstOrDefault();
            var extensionModel = repositoryMenuItem?.SubItems.OfType<FunctionToolStatusViewModel>().FirstOrDefault();

            if (extensionModel == null)
                return;

            await _uiContext.Dispatcher.InvokeAsync(() =>
            {
                repositoryMenuItem.SelectedItem = extensionModel;
            }, DispatcherPriority.SystemIdle);

            var strToolGuid = uriSegments.FirstOrDefault();

            if (string.IsNullOrWhiteSpace(strToolGuid))
                return;
            // The literal "codesys" is handled separately and looked up by the well-known CODESYS
            // GUID instead of being parsed as a GUID.
            if (strToolGuid == CODESYS)
            {
                await NavigateToCodesysExtension();
            }
            else
            {
                await NavigateToExtension(new Guid(strToolGuid));
            }
        }

        /// <summary>
        /// Selects the first firmware repository sub-item; the dispatcher callback looks up the
        /// repository menu item again rather than reusing the one found here.
        /// </summary>
        private async Task NavigateToFirmware()
        {
            var firmwareModel = _systemInstances.BackstageViewModel.BackstageItems.OfType<RepositoryMultiItemViewModel>()
                                               .FirstOrDefault()?.SubItems.OfType<FirmwareRepositoryViewModel>().FirstOrDefault();

            if (firmwareModel == null)
                return;

            await _uiContext.Dispatcher.InvokeAsync(() =>
            {
                var repositoryMenuItem = _systemInstances.BackstageViewModel.BackstageItems.OfType<RepositoryMultiItemViewModel>()
                                                   .FirstOrDefault();
                repositoryMenuItem.SelectedItem = firmwareModel;
            }, DispatcherPriority.SystemIdle);
        }

        /// <summary>
        /// Same pattern as firmware navigation, but for the first device repository sub-item.
        /// </summary>
        private async Task NavigateToIODD()
        {
            var ioddViewModel = _systemInstances.BackstageViewModel.BackstageItems.OfType<RepositoryMultiItemViewModel>()
                                                   .FirstOrDefault()?.SubItems.OfType<DeviceRepositoryViewModel>().FirstOrDefault();

            if (ioddViewModel == null)
                return;

            await _uiContext.Dispatcher.InvokeAsync(() =>
            {
                var repositoryMenuItem = _systemInstances.BackstageViewModel.BackstageItems.OfType<RepositoryMultiItemViewModel>()
                                                   .FirstOrDefault();
                repositoryMenuItem.SelectedItem = ioddViewModel;
            }, DispatcherPriority.SystemIdle);
        }

        /// <summary>
        /// One-shot handler: it unsubscribes itself first, so each subscription fires at most once.
        /// It matches by Id, trimmed and ignoring case, and keeps the current selection when no
        /// CODESYS entry is found.
        /// </summary>
        private void SelectCodesysExtension(FunctionToolStatusViewModel src)
        {
            src.SearchCompleted -= SelectCodesysExtension;

            var codesys = src.FunctionTools.FirstOrDefault(ft =>
                                                           string.Equals(ft.Id?.Trim(), "CODESYS", StringComparison.InvariantCultureIgnoreCase));

            src.SelectedFunctionTool = codesys ?? src.SelectedFunctionTool;
        }

        /// <summary>
        /// Unsubscribes itself so that each SetupProjectMode call causes exactly one reset to Full.
        /// </summary>
        private void OnBackstageViewModelClosed()
        {
            _systemInstances.BackstageViewModel.OnClosed -= OnBackstageViewModelClosed;
            _systemInstances.OperationModeManager.SetOperationMode(OperationMode.Full);

            if (BoundToCodesys)
            {
                // Queued at Background priority; it is skipped when there is no CODESYS main form
                // or CODESYS is disabled. Otherwise the form is shown, brought to the front,
                // activated and its devices view opened, in that order, each call waited on with
                // WaitEx before the next one.
                _uiContext.Dispatcher.InvokeAsync(() =>
                {
                    var mainForm = _systemInstances.CodesysManager.MainForm;
                    if (mainForm == null || _systemInstances.ProjectManager.CodesysIsDisabled)
                        return;

                    // restore coDeSys main window
                    _systemInstances.WindowManager.RestoreMainWindow(_mainWindowInfo);

                    // bring coDeSys window to front
                    mainForm.ShowAsync().WaitEx();
                    mainForm.BringToFrontAsync().WaitEx();
                    mainForm.ActivateAsync().WaitEx();

                    // open device view
                    mainForm.OpenDevicesViewAsync(null).WaitEx();
                }, DispatcherPriority.Background);
            }
        }

        /// <summary>
        /// Looks up the plugin by ToolGuid inside the dispatcher callback; if there is no plugin
        /// sub-item or no match, the current selection stays unchanged.
        /// </summary>
        private async Task NavigateToPlugin(Guid toolGuid)
        {
            var pluginModel = _systemInstances.BackstageViewModel.BackstageItems.OfType<RepositoryMultiItemViewModel>()?
                               .FirstOrDefault()?.SubItems.OfType<DeviceToolStatusViewModel>()?.FirstOrDefault();

            await _uiContext.Dispatcher.InvokeAsync(() =>
            {
                var selectedPluginModel = pluginModel?.DeviceTools?.FirstOrDefault(ft => ft.ToolGuid == toolGuid);
                if (selectedPluginModel != null)
                {
                    pluginModel.SelectedDeviceTool = selectedPluginModel;
                }
            }, DispatcherPriority.SystemIdle);
        }

        private async Task NavigateToCodesysExtension()
        {
            var extensionModel = _systemInstances.BackstageViewModel.BackstageItems.OfType<RepositoryMultiItemViewModel>()?
                                    .FirstOrDefault()?.SubItems.OfType<FunctionToolStatusViewModel>()?.FirstOrDefault();

            await _uiContext.Dispatcher.InvokeAsync(() =>
            {
                // This lookup uses ToolGuid, while the deferred SelectCodesysExtension matches by
                // Id instead.
                var codesysModel = extensionModel.FunctionTools?.FirstOrDefault(ft => ft.ToolGuid == ToolSuiteConstants.ToolGuid.CodeSys);
                if (codesysModel == null)
                {
                    //FunctionToolStatusViewModel has not no information about Codesys --> we need to wait until it gets all available tools from repository
                    // and then select Codesys by SelectCodesysExtension method - that was initiated by SearchForFunctionToolUpdateCommand...
                    extensionModel.SearchCompleted += SelectCodesysExtension;
                    // Starts a repository search; the handler subscribed just above selects
                    // CODESYS once SearchCompleted fires, and a later navigation removes that
                    // handler if the search has not finished yet.
                    extensionModel.SearchForFunctionToolUpdateCommand.Execute(this);
                }
                else
                {
                    extensionModel.SelectedFunctionTool = codesysModel;
                }
            }, DispatcherPriority.SystemIdle);
        }

        /// <summary>
        /// Selects the extension whose ToolGuid matches; with no match the current selection stays
        /// unchanged.
        /// </summary>
        private async Task NavigateToExtension(Guid toolGuid)
        {
            var extensionModel = _systemInstances.BackstageViewModel.BackstageItems.OfType<RepositoryMultiItemViewModel>()
                              .FirstOrDefault()?.SubItems.OfType<FunctionToolStatusViewModel>()?.FirstOrDefault();

            await _uiContext.Dispatcher.InvokeAsync(() =>
            {
                var selectedModel = extensionModel.FunctionTools?.FirstOrDefault(ft => ft.ToolGuid == toolGuid);
                if (selectedModel != null)
                {
                    extensionModel.SelectedFunctionTool = selectedModel;
                }
            }, DispatcherPriority.SystemIdle);
        }
    }
}
