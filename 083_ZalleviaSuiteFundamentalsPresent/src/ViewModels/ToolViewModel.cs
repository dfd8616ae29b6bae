/*
 * Backs a tool's main view. It wraps the tool's view service, builds one ContextViewModel per
 * context the service reports, and keeps that list in the service's order as contexts come and go.
 * InitializeAsync must run after construction: it registers a real-time values host view with the
 * suite view provider, initializes the service, loads the first context in line and the rest in
 * the background, then selects the first context. The selected context drives telemetry, menu and
 * toolbar visibility, and a forced reselect when it finishes initializing. Dispose unhooks the
 * service event and disposes the context and real-time values view models.
 */
using Zallevia.Connection.Contract;
using Zallevia.DialogService;
using Zallevia.SuiteFundamentals.Presentation.ConnectionDashboard.ViewModels;
using Zallevia.SuiteFundamentals.Presentation.Helpers;
using Zallevia.SuiteFundamentals.Presentation.Properties;
using Zallevia.SuiteFundamentals.Presentation.Sidebar.ViewModels;
using Zallevia.SuiteFundamentals.Presentation.Sidebar.Views;
using Zallevia.SuiteFundamentals.Presentation.ViewProvider;
using Zallevia.SuiteUI.Contract;
using Zallevia.SuiteUI.Contract.Navigation;
using Zallevia.SuiteUI.Contract.ToolView;
using Zallevia.Telemetry.Contract;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Managers;
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.ToolSuite.Graph;
using Zallevia.ToolSuite.SDK.Threading;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using Zallevia.ToolSuite.SDK;
using log4net;
using Zallevia.Tool.Contract;
using Zallevia.Theme;
using Zallevia.Theme.Infrastructure;

namespace Zallevia.SuiteFundamentals.Presentation.ViewModels
{
    public class ToolViewModel : BindableBase, IDisposable
    {
        #region Private Members

        private readonly ToolObjects _toolObjects;

        private readonly SystemInstancesBase _systemInstances;

        /// <summary>
        /// Code inside the class uses this field directly, while outside readers go through the
        /// property, which demands the UI thread.
        /// </summary>
        private ObservableCollection<ContextViewModel> _contextPresenterViewModels = new ObservableCollection<ContextViewModel>();

        private ContextViewModel _selectedContextViewModel;

        private RealTimeValuesViewModel _realTimeValuesViewModel;

        private bool _isOverlayVisible;
        private FrameworkElement _overlayContent;

        /// <summary>
        /// Captured from the constructing thread, so instances must be created on the UI thread;
        /// every dispatcher check and marshal in this class targets that thread.
        /// </summary>
        private readonly UIContext _uiContext = UIContext.FromCurrentThread();

        private readonly IDialogService _dialogService;
        private bool _isMenuBarVisible;
        /// <summary>
        /// One state object is handed to every ContextViewModel this class creates, both in
        /// InitializeAsync and when contexts are added later; it starts in the Idle connection
        /// state.
        /// </summary>
        private readonly ConnectionDashboardViewModel.SharedState _sharedState = new ConnectionDashboardViewModel.SharedState() { PreviousState = Connection.Contract.DeviceConnection.ConnectionState.Idle };

        /// <summary>
        /// Lets only one caller at a time run the real-time values initialization in
        /// CreateInstanceRealTimeValues, so a second caller finds the view model already
        /// initialized.
        /// </summary>
        private readonly SemaphoreSlim _createRealTimeValuesSemaphore;

        private static readonly ILog _logger = LogManager.GetLogger(typeof(ToolViewModel));

        #endregion

        /// <summary>
        /// Raised at the start of Dispose(true); exceptions thrown by its handlers are swallowed.
        /// </summary>
        public EventHandler Disposing { get; set; }

        public ToolViewModel(ToolObjects toolObjects, SystemInstancesBase systemInstances)
        {
            _dialogService = systemInstances.Get<IDialogService>();
            _toolObjects = toolObjects;
            _systemInstances = systemInstances;

            _createRealTimeValuesSemaphore = new SemaphoreSlim(1, 1);

            // The service is fetched synchronously. When the tool provides none, an error dialog
            // is shown and waited on, and the property stays null.
            ToolViewService = _toolObjects.Tool.GetServiceAsync<IToolViewService>().ResultEx();
            if (ToolViewService == null)
            {
                _dialogService.ShowMessageDialogAsync(string.Empty, Resource.SuiteFundamentals_CannotInitView, DialogIcon.Error,
                    new DialogButton("OK")).WaitEx();
            }
        }

        /// <summary>
        /// The finalizer does no cleanup, because Dispose(false) returns at once; cleanup only
        /// happens through Dispose().
        /// </summary>
        ~ToolViewModel()
        {
            Dispose(false);
        }

        public IToolViewService ToolViewService { get; private set; }

        public ObservableCollection<ContextViewModel> ContextPresenterViewModels
        {
            get
            {
                // Throws when read from any thread other than the one captured in _uiContext.
                _uiContext.Dispatcher.VerifyAccess();
                return _contextPresenterViewModels;
            }
        }

        public ContextViewModel SelectedContextViewModel
        {
            get => _selectedContextViewModel;
            set
            {
                // Equal values return early, so reassigning the same context fires neither
                // telemetry nor PropertyChanged; ContextViewModel_PropertyChanged gets around this
                // by passing through null.
                if (Equals(value, _selectedContextViewModel))
                {
                    return;
                }
                _selectedContextViewModel = value;
                TrackContextTab();
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Sends one event per selection of a known context tab. The name is lower-cased and
        /// matched against an English and a German spelling; null or unknown names send nothing.
        /// </summary>
        private void TrackContextTab()
        {
            if (SelectedContextViewModel?.Name != null)
            {
                bool isKnownContextName;
                var telemetry = _toolObjects.Host.GetHostService<ITelemetry>();
                switch (SelectedContextViewModel.Name.ToLower())
                {
                    case "parameterization":
                    case "parametrieren":
                        isKnownContextName = true;
                        telemetry?.TrackEvent(TelemetryNames.ContextTabParametrization);
                        break;
                    case "programmieren":
                    case "programming":
                        isKnownContextName = true;
                        telemetry?.TrackEvent(TelemetryNames.ContextTabProgramming);
                        break;
                    case "diagnosis":
                    case "diagnose":
                        isKnownContextName = true;
                        telemetry?.TrackEvent(TelemetryNames.ContextTabDiagnosis);
                        break;
                    case "control":
                    case "steuern":
                        isKnownContextName = true;
                        telemetry?.TrackEvent(TelemetryNames.ContextTabControl);
                        break;
                    default:
                        isKnownContextName = false;
                        break;
                }

                // Known tabs with a standard workspace also report the current page. The event
                // name is TelemetryNames.Page followed by the selected link's page name, so a page
                // named Setup gives TelemetryNames.Page + "Setup".
                if (isKnownContextName)
                {
                    if (SelectedContextViewModel.WorkspaceView?.DataContext is StandardWorkspaceViewModel
                        standardWorkspaceViewModel)
                    {
                        var navigationTreeLevel = standardWorkspaceViewModel.PageNavigation?.SelectedLink?.PageViewModel?.Name;
                        if (navigationTreeLevel != null && telemetry != null)
                        {
                            telemetry.TrackEvent(TelemetryNames.Page + navigationTreeLevel);
                        }
                    }
                }
            }
        }

        public FrameworkElement OverlayContent
        {
            get => _overlayContent;
            set
            {
                if (Equals(value, _overlayContent))
                {
                    return;
                }
                _overlayContent = value;
                OnPropertyChanged();
            }
        }

        public bool IsOverlayVisible
        {
            get => _isOverlayVisible;
            set
            {
                if (value == _isOverlayVisible)
                {
                    return;
                }
                _isOverlayVisible = value;
                OnPropertyChanged();
            }
        }

        public bool IsMenuBarVisible
        {
            get => _isMenuBarVisible;

            set
            {
                // There is no equality check, so every assignment pushes the value to the selected
                // context and raises PropertyChanged; the one flag drives both the context's menu
                // bar and its toolbar.
                _isMenuBarVisible = value;

                if (SelectedContextViewModel != null)
                {
                    SelectedContextViewModel.IsMenuBarVisible = value;
                    SelectedContextViewModel.IsToolbarVisible = value;
                }

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// A failure in any of these steps is logged and shown in an error dialog that includes the
        /// exception text, and the method then returns normally.
        /// </summary>
        public async Task InitializeAsync()
        {
            try
            {
                // Host views are handed to the suite view provider before the view service
                // initializes; without a provider this step is skipped.
                if (_toolObjects.SuiteViewProvider != null)
                {
                    Dictionary<ViewReference, FrameworkElementContainer> hostViews = GetHostFrameworkElements();
                    foreach (var hostView in hostViews)
                    {
                        _toolObjects.SuiteViewProvider.AddHostFrameworkElement(hostView.Key, hostView.Value);
                    }
                }

                await ToolViewService.InitializeAsync();


                // The Select is lazy, so each ContextViewModel is built only when the loop reaches
                // it.
                var viewModels = ToolViewService.Contexts.Select(
                        contextView => new ContextViewModel(contextView, _toolObjects, _systemInstances, _sharedState));

                // Only the first context is awaited, so the first tab is ready before selection.
                // Later contexts start on the thread pool without being awaited and are added to
                // the list right away while they are still initializing.
                var asyncLoad = true;
                foreach (var contextViewModel in viewModels)
                {
                    if (_logger.IsInfoEnabled)
                    {
                        _logger.Info("Time: Begin contextViewModel.InitializeAsync: " + contextViewModel.Name);
                    }
                    // Subscribed before initialization starts, so the IsInitialized change of a
                    // background-loaded context is not missed.
                    contextViewModel.PropertyChanged += ContextViewModel_PropertyChanged;
                    if (asyncLoad)
                    {
                        await contextViewModel.InitializeAsync().ConfigureAwait(true);
                        asyncLoad = false;
                        if (_logger.IsInfoEnabled)
                        {
                            _logger.Info("Time: End contextViewModel.InitializeAsync: " + contextViewModel.Name);
                        }
                    }
                    else
                    {
                        Task.Run(async () =>
                        {
                            await contextViewModel.InitializeAsync().ConfigureAwait(true);
                            if (_logger.IsInfoEnabled)
                            {
                                _logger.Info("Time: End contextViewModel.InitializeAsync: " + contextViewModel.Name);
                            }
                        });
                    }

                    _contextPresenterViewModels.Add(contextViewModel);
                    // Every context gets a command that toggles the shared menu bar flag on this
                    // view model.
                    contextViewModel.ToggleToolbarVisibility = new RelayCommand(ToggleMenuBarVisibility);
                }

                // Subscribed only after the initial list is built, so the reconciliation handler
                // starts from a filled list.
                ToolViewService.ContextCollectionChanged += ToolViewServiceOnContextCollectionChanged;

                // Selection must be set before IsMenuBarVisible, because that setter pushes the
                // flag only to the context selected at that moment; with no contexts the selection
                // is null.
                SelectedContextViewModel = ContextPresenterViewModels.FirstOrDefault();
                IsMenuBarVisible = true;
            }
            catch (Exception e)
            {
                _logger.Error($"(ToolViewModel.cs) Exception occurred (187)", e);
                await _dialogService.ShowMessageDialogAsync($"{e}", Resource.SuiteFundamentals_CannotInitView, DialogIcon.Error,
                    new DialogButton("OK"));
            }
        }

        private void ContextViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Reacts only when the selected context reports IsInitialized. Background
            // initialization may raise this off the UI thread, hence the synchronous dispatcher
            // call. Clearing and then restoring the selection gets past the setter's equality
            // check, so bindings and TrackContextTab see the now-initialized context.
            if (e.PropertyName == "IsInitialized" && ((SelectedContextViewModel == (sender as ContextViewModel))))
            {
                _uiContext.Dispatcher.Invoke(() =>
                {
                    SelectedContextViewModel = null;
                    SelectedContextViewModel = (ContextViewModel)sender;
                });
            }
        }

        private void ToggleMenuBarVisibility(object o)
        {
            IsMenuBarVisible = !IsMenuBarVisible;
        }

        /// <summary>
        /// Reconciles the list with the service's current contexts, matched by NavigationKey, on
        /// the UI thread. overallIdx is the slot the next service context must occupy: a missing
        /// context is created and placed there, one found further down is moved up, and whatever
        /// remains past the last slot is removed. Example: with list [A, B, C] and service [B, D],
        /// B moves from 1 to 0 giving [B, A, C], D is inserted at 1 giving [B, D, A, C], then A and
        /// C are removed, leaving [B, D].
        /// </summary>
        private void ToolViewServiceOnContextCollectionChanged(object sender, EventArgs eventArgs)
        {
            _uiContext.Dispatcher.InvokeAsyncIfRequired(async () =>
            {
                var overallIdx = 0;

                foreach (var contextView in ToolViewService.Contexts)
                {
                    // The key list is rebuilt for each service context, because the inserts and
                    // moves below change positions.
                    var currentIdx = ContextPresenterViewModels.Select(item => item.Model.NavigationKey).ToList()
                        .IndexOf(contextView.NavigationKey);
                    if (currentIdx == -1)
                    {
                        var vm = new ContextViewModel(contextView, _toolObjects, _systemInstances, _sharedState);
                        vm.PropertyChanged += ContextViewModel_PropertyChanged;
                        vm.ToggleToolbarVisibility = new RelayCommand(ToggleMenuBarVisibility);

                        // Appends when overallIdx has reached the end of the list, otherwise
                        // inserts at that slot.
                        if ((ContextPresenterViewModels.Count - 1) < overallIdx)
                        {
                            ContextPresenterViewModels.Add(vm);
                        }
                        else
                        {
                            ContextPresenterViewModels.Insert(overallIdx, vm);
                        }

                        // Awaited one tab at a time, so the next context is not placed until this
                        // tab is loaded.
                        await vm.InitializeAsync();
                    }
                    else if (currentIdx > overallIdx)
                    {
                        ContextPresenterViewModels.Move(currentIdx, overallIdx);
                    }

                    overallIdx++;
                }

                //Remove now not existing ContextViewTabs
                while (overallIdx < ContextPresenterViewModels.Count)
                {
                    ContextPresenterViewModels.RemoveAt(overallIdx);
                }
            });
        }

        /// <summary>
        /// Resolves the host's navigation service on each call and passes it the URI without
        /// waiting for the navigation.
        /// </summary>
        public void NavigateToAsync(Uri uri)
        {
            INavigationService navigationService = _toolObjects.Host.GetHostService<INavigationService>();
            navigationService.NavigateToAsync(uri);
        }

        #region IDisposable

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the disposing path does work. Disposing handlers run first, while the contexts and
        /// the view service are still in place.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
            {
                return;
            }
            try
            {
                Disposing?.Invoke(this, EventArgs.Empty);
            }
            catch
            {
                // WFT-8793
                // NOOP Exception occurred, while closing a DialogTab. 
                // The dialog provider (underlying framework) tries to remove an already closed JSON-Dialog Tab.
                // Do NOP, because this crash is already caught
            }
 
            // Each context is unsubscribed before it is disposed, so a late IsInitialized change
            // cannot reach this instance.
            if (_contextPresenterViewModels != null)
            {
                foreach (var contextPresenterViewModel in _contextPresenterViewModels)
                {
                    contextPresenterViewModel.PropertyChanged -= ContextViewModel_PropertyChanged;
                    contextPresenterViewModel.Dispose();
                }
                _contextPresenterViewModels.Clear();
            }
 
            // Setting the property to null makes a second Dispose skip this block.
            if (ToolViewService != null)
            {
                ToolViewService.ContextCollectionChanged -= ToolViewServiceOnContextCollectionChanged;
                ToolViewService = null;
            }

            _realTimeValuesViewModel?.Dispose();
            _realTimeValuesViewModel = null;

            _selectedContextViewModel?.Dispose();
            _selectedContextViewModel = null;
        }

        #endregion

        /// <summary>
        /// Runs on the UI thread, calling itself through a synchronous dispatcher Invoke when
        /// called from elsewhere. It creates the single real-time values view model, kept in a
        /// field so Dispose can release it, and gives the container CreateInstanceRealTimeValues as
        /// its CreateInstance delegate.
        /// </summary>
        private Dictionary<ViewReference, FrameworkElementContainer> GetHostFrameworkElements()
        {
            if (!_uiContext.Dispatcher.CheckAccess())
            {
                return _uiContext.Dispatcher.Invoke(() => GetHostFrameworkElements());
            }

            // Create new host view
            var result = new Dictionary<ViewReference, FrameworkElementContainer>();

            // Real Time Values
            var realTimeValuesContainer = new FrameworkElementContainer();
            _realTimeValuesViewModel = new RealTimeValuesViewModel();
            realTimeValuesContainer.DataContext = _realTimeValuesViewModel;
            realTimeValuesContainer.CreateInstance = CreateInstanceRealTimeValues;
            result.Add(ViewReferences.RealTimeValuesView, realTimeValuesContainer);

            return result;
        }
        /// <summary>
        /// Switches to the UI thread, initializes the passed view model under the semaphore if it
        /// is not yet initialized, and returns a new RealTimeValuesView bound to it. Repeated calls
        /// each return a new view but skip the initialization.
        /// </summary>
        private async Task<FrameworkElement> CreateInstanceRealTimeValues(IAsyncViewModel vm,
            SystemInstancesBase systemInstancesBase, ToolObjects t)
        {
            await _uiContext.SwitchToAsync(System.Windows.Threading.DispatcherPriority.Normal);

            try
            {
                await _createRealTimeValuesSemaphore.WaitAsync();

                if (!vm.IsInitialized)
                {
                    await vm.InitializeAsync(t, _systemInstances);
                }
            }
            finally
            {
                _createRealTimeValuesSemaphore.Release();
            }

            return new RealTimeValuesView { DataContext = vm };
        }

        /// <summary>
        /// Reports a plug-in tab event tagged with the tool's manifest Id; nothing is sent when no
        /// manifest or Id is found.
        /// </summary>
        internal void TrackTabEvent()
        {
            var manifest = _systemInstances.ToolManager.GetManifest(_toolObjects?.Tool);
            if (manifest?.Id != null)
            {
                _systemInstances.TelemetryManager.TrackEvent(TelemetryNames.TabPlugIn,
                    new Dictionary<string, string> { { "Plug-in", manifest.Id } });
            }
        }

    }
}
