/*
 * Wraps one context for binding and builds its workspace, toolbar and optional connection
 * dashboard. InitializeAsync runs on the UI thread captured at construction and builds in a fixed
 * order: dashboard first, then the workspace view and view model for the context's workspace type,
 * then the toolbar. After that it subscribes to the context's changes. Changes from the context
 * and from page navigation are passed on as a full refresh, which is a PropertyChanged with an
 * empty property name. NavigateTo only acts on a standard workspace. Dispose removes the handlers
 * that were attached and disposes the dashboard, the workspace objects and the workspace view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Zallevia.SuiteFundamentals.Presentation.ConnectionDashboard;
using Zallevia.SuiteFundamentals.Presentation.ConnectionDashboard.ViewModels;
using Zallevia.SuiteFundamentals.Presentation.Views;
using Zallevia.SuiteUI.Contract.ToolView;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.SuiteFundamentals.Presentation.ViewModels
{
    public class ContextViewModel : BindableBase, IDisposable
    {
        private readonly IContextView _contextView;
        private readonly ToolObjects _toolObjects;
        private readonly SystemInstancesBase _systemInstances;
        private readonly ConnectionDashboardViewModel.SharedState _sharedState;
        /// <summary>
        /// InitializeAsync and the change handlers marshal to this context, so it is whichever
        /// thread ran the constructor.
        /// </summary>
        private readonly UIContext _uiContext = UIContext.FromCurrentThread();
        private StandardWorkspaceViewModel _standardWorkspaceViewModel;
        private ICustomWorkspace _customWorkspace;
        private WebWorkspaceViewModel _webWorkspaceViewModel;
        private FrameworkElement _workspaceView;
        private bool _isToolbarVisible;
        private bool _isMenuBarVisible = true;
        private ICommand _toggleToolbarVisibility;
        private FrameworkElement _toolbar;
        /// <summary>
        /// CreateConnectionDashboard relays each PropertyChanged of the dashboard through this
        /// field. The field is read at the moment of each event, so a handler assigned after
        /// initialization still receives later events.
        /// </summary>
        public PropertyChangedEventHandler ConnectionDashBoardPropertyChangedEventHandler = null;

        /// <summary>
        /// Only systemInstances and contextView are null-checked. sharedState is used only by the
        /// ConnectionDashboardViewModel variant.
        /// </summary>
        public ContextViewModel(IContextView contextView, ToolObjects toolObjects, SystemInstancesBase systemInstances, ConnectionDashboardViewModel.SharedState sharedState)
        {
            _sharedState = sharedState;
            _systemInstances = systemInstances ?? throw new ArgumentNullException(nameof(systemInstances));
            _contextView = contextView ?? throw new ArgumentNullException(nameof(contextView));
            _toolObjects = toolObjects;
            ToggleToolbarVisibility = new RelayCommand(ToggleToolbarVisibilityAction);
        }

        void ToggleToolbarVisibilityAction(object o)
        {
            IsToolbarVisible = !IsToolbarVisible;
        }
        /// <summary>
        /// Dispose(false) returns at once, so the finalizer releases nothing.
        /// </summary>
        ~ContextViewModel()
        {
            Dispose(false);
        }

        public FrameworkElement WorkspaceView
        {
            get => _workspaceView;
            set
            {
                if (object.Equals(value, _workspaceView)) return;
                _workspaceView = value;
                OnPropertyChanged();
            }
        }

        public IConnectionDashboard ConnectionDashboardViewModel { get; set; }

        public bool ShowConnectionDashboard => _contextView.ShowConnectionDashboard;

        public IContextView Model => _contextView;

        public string Name => _contextView.Name;

        /// <summary>
        /// A count of 3 gives "3", while a count of 0 gives null instead of "0".
        /// </summary>
        public string NotificationBadge =>
            _contextView.IssueCount == 0 ? null : _contextView.IssueCount.ToString();

        public FrameworkElement Toolbar
        {
            get => _toolbar;
            set
            {
                if (value == _toolbar)
                {
                    return;
                }
                _toolbar = value;
                OnPropertyChanged();
            }
        }

       
        private bool _isInitialized;

        public bool IsMenuBarVisible
        {
            get => _isMenuBarVisible;

            set
            {
                if (_isMenuBarVisible == value) return;
                _isMenuBarVisible = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// A request for true is kept only when the context has a toolbar view (non-empty ViewGuid)
        /// or shows the connection dashboard; otherwise the value is forced to false.
        /// PropertyChanged is raised even when this forcing leaves the stored value as it was.
        /// </summary>
        public bool IsToolbarVisible
        {
            get => _isToolbarVisible;

            set
            {
                if (_isToolbarVisible == value) return;
                if (value == true)
                {
                    if (_contextView.Toolbar.ViewGuid != Guid.Empty || _contextView.ShowConnectionDashboard)
                    {
                        _isToolbarVisible = true;
                    }
                    else
                    {
                        _isToolbarVisible = false;
                    }
                }
                else
                    _isToolbarVisible = false;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Unlike the other setters, this one has no equality check, so every assignment raises
        /// PropertyChanged.
        /// </summary>
        public ICommand ToggleToolbarVisibility
        {
            get => _toggleToolbarVisibility;
            set
            {
                _toggleToolbarVisibility = value;
                OnPropertyChanged();
            }
        }

        private bool _isSeparatorVisible;
        public bool IsSeparatorVisible
        {
            get =>  _isSeparatorVisible;
            set 
            {
                if(value == _isSeparatorVisible)
                {
                    return;
                }
                _isSeparatorVisible = value;
                OnPropertyChanged();
            }
        }

        public bool IsInitialized
        {
            get => _isInitialized;
            private set
            {
                if (value != _isInitialized)
                {
                    _isInitialized = value;
                    OnPropertyChanged();
                }
            }
        }

        public Task InitializeAsync()
        {
            // The whole setup runs on the captured UI dispatcher, because it creates views and
            // assigns DataContext.
            return _uiContext.Dispatcher.InvokeAsyncIfRequired(async () =>
            {
                if (_contextView.ShowConnectionDashboard)
                {
                    ConnectionDashboardViewModel = CreateConnectionDashboard();
                }
            
                // Workspace types are compared by exact Type equality. A WorkspaceType that
                // matches none of the three leaves WorkspaceView null and creates no workspace
                // view model.
                if (_contextView.WorkspaceType == typeof(IStandardWorkspace))
                {
                    var standardWorkspace = _contextView.TryGetWorkspace<IStandardWorkspace>();
                    WorkspaceView = new StandardWorkspaceView();
                    _standardWorkspaceViewModel = new StandardWorkspaceViewModel(standardWorkspace, _toolObjects);
                    await _standardWorkspaceViewModel.InitializeAsync();
                    // DataContext is assigned only after the view model's own InitializeAsync has
                    // completed.
                    WorkspaceView.DataContext = _standardWorkspaceViewModel;
                    // PageNavigation can be null, in which case no handlers are attached. Dispose
                    // tests the same condition before detaching them.
                    if (_standardWorkspaceViewModel.PageNavigation != null)
                    {
                        _standardWorkspaceViewModel.PageNavigation.NotificationCountChanged += PageNavigation_NotificationCountChanged;
                        _standardWorkspaceViewModel.PageNavigation.PropertyChanged += PageNavigation_PropertyChanged;
                    }

                }
                else if (_contextView.WorkspaceType == typeof(ICustomWorkspace))
                {
                    _customWorkspace = _contextView.TryGetWorkspace<ICustomWorkspace>();
                    // Subscribing before the first view is fetched lets later content changes swap
                    // the view through CustomWorkspaceOnContentChanged.
                    _customWorkspace.ContentChanged += CustomWorkspaceOnContentChanged;
                    WorkspaceView = await _toolObjects.SuiteViewProvider.GetViewAsync(_customWorkspace.Content);
                }
                else if (_contextView.WorkspaceType == typeof(IWebWorkspace))
                {
                    var webWorkspace = _contextView.TryGetWorkspace<IWebWorkspace>();

                    // This dispatcher call is awaited, so the view exists before DataContext is
                    // assigned below.
                    await _uiContext.Dispatcher.InvokeAsync(() => WorkspaceView = new WebWorkspaceView());

                    // Passes the ShowConnectionDashboard value as it is at this moment; a later
                    // change to it is not pushed to this view model.
                    _webWorkspaceViewModel = new WebWorkspaceViewModel(webWorkspace, _toolObjects, ShowConnectionDashboard);
                    await _webWorkspaceViewModel.InitializeAsync();

                    WorkspaceView.DataContext = _webWorkspaceViewModel;
                }
                if (_contextView.Toolbar.ViewGuid != Guid.Empty)
                {
                    Toolbar = await _toolObjects.SuiteViewProvider.GetViewAsync(_contextView.Toolbar);
                    // The separator is shown only when a toolbar view and the connection dashboard
                    // are both present.
                    IsSeparatorVisible = _contextView.ShowConnectionDashboard;
                }

                // Uses the same condition the IsToolbarVisible setter checks, so this assignment
                // is never forced to false.
                IsToolbarVisible =( _contextView.Toolbar.ViewGuid != Guid.Empty || _contextView.ShowConnectionDashboard);
                // Subscribing only after setup means context changes raised during initialization
                // trigger no refresh.
                _contextView.PropertyChanged += OnContextViewPropertyChanged;
                IsInitialized = true;
                // The empty property name asks bindings to re-read every property, including Name,
                // NotificationBadge and ShowConnectionDashboard.
                OnPropertyChanged(string.Empty);
            });
        }
        /// <summary>
        /// When the selected page changes, has a name, and the lower-cased context name is one of
        /// the listed names, a telemetry event is tracked. For a page named "Overview" the event is
        /// "Page_Overview". If the host provides no telemetry service, the null-conditional call
        /// skips tracking.
        /// </summary>
        private void PageNavigation_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "SelectedLink")
            {
                if (_standardWorkspaceViewModel?.PageNavigation?.SelectedLink?.PageViewModel?.Name != null)
                {
                    string functionName = _contextView?.Name.ToLower();
                    if(functionName == "parameterization" || functionName == "parametrieren" || functionName == "diagnosis" || functionName == "diagnose" || functionName == "control" || functionName == "steuern") 
                    {
                        _toolObjects.Host.GetHostService<Telemetry.Contract.ITelemetry>()?.TrackEvent("Page_" + _standardWorkspaceViewModel.PageNavigation.SelectedLink.PageViewModel.Name, null, null);
                    }
                }
            }
        }

        /// <summary>
        /// Picks the dashboard implementation from the connection adapter's contract type. If it
        /// does not implement IDeviceConnectionService3, ConnectionDashboardViewModel is built with
        /// the shared state. Otherwise ConnectionDashboard2ViewModel is built without it. The
        /// context is passed as IContextView3, which is null if it does not implement that
        /// interface.
        /// </summary>
        private IConnectionDashboard CreateConnectionDashboard()
        {
            IConnectionDashboard connectionDashboard = null;
            if (!typeof(Connection.Contract.DeviceConnection.IDeviceConnectionService3).IsAssignableFrom(_toolObjects.Component.ConnectionServiceAdapter.ContractType))
            {
                connectionDashboard = new ConnectionDashboardViewModel(_toolObjects, _systemInstances, _sharedState, _contextView as IContextView3);
            }
            else
            {
                connectionDashboard = new ConnectionDashboard2ViewModel(_toolObjects, _systemInstances, _contextView as IContextView3);
            }
            connectionDashboard.PropertyChanged += (sender, args) =>
            {
                ConnectionDashBoardPropertyChangedEventHandler?.Invoke(sender, args);
            };
            return connectionDashboard;
        }
        /// <summary>
        /// A notification count change is turned into a full refresh, so NotificationBadge and the
        /// other bindings are re-read.
        /// </summary>
        private void PageNavigation_NotificationCountChanged(object sender, EventArgs e)
        {
            OnPropertyChanged(string.Empty);
        }

        public override string ToString()
        {
            return Name;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void NavigateTo(string path)
        {
            // Does nothing when the context has no standard workspace. PageNavigation itself is
            // not null-checked here.
            _standardWorkspaceViewModel?.PageNavigation.SetSelectedPageLink(path);
        }

        public void NavigateTo(string path, Dictionary<string,string> keyValuePairs)
        {
            // The attributes are applied only when the page's ToolPage implements IPage3;
            // otherwise the dictionary is ignored and only the navigation happens.
            var ipage3 = _standardWorkspaceViewModel?.PageNavigation.GetPageLink(path).PageViewModel.ToolPage as IPage3;
            if (ipage3 != null)
            {
                SetNavigationState(ipage3, keyValuePairs);
            }

            // Navigation follows attribute setting, so the page already holds the values when it
            // is selected.
            NavigateTo(path);
        }

        private void SetNavigationState(IPage3 page, Dictionary<string, string> keyValuePairs)
        {
            foreach (var item in keyValuePairs)
            {
                page.SetAttribute(item.Key, item.Value);
            }
        }
        protected virtual void Dispose(bool disposing)
        {
            // All cleanup touches managed objects and event subscriptions, so it runs only from
            // Dispose().
            if (!disposing) return;

            _contextView.PropertyChanged -= OnContextViewPropertyChanged;
            ConnectionDashboardViewModel?.Dispose();
            if (_standardWorkspaceViewModel != null && _standardWorkspaceViewModel.PageNavigation != null)
            {
                _standardWorkspaceViewModel.PageNavigation.PropertyChanged -= PageNavigation_PropertyChanged;
                _standardWorkspaceViewModel.PageNavigation.NotificationCountChanged -= PageNavigation_NotificationCountChanged;
            }
            _standardWorkspaceViewModel?.Dispose();
            _standardWorkspaceViewModel = null;
            // A RemotingException from disposing the view is swallowed so the remaining cleanup
            // still runs.
            try
            {
                (WorkspaceView as IDisposable)?.Dispose();
            }
            catch(System.Runtime.Remoting.RemotingException)
            {
            }
            if (_customWorkspace != null)
            {
                _customWorkspace.ContentChanged -= CustomWorkspaceOnContentChanged;
                // The local copy lets the field be cleared right away while the background task
                // still disposes the old workspace. That task is not awaited.
                var customWs = _customWorkspace;
                Task.Run(() =>
                {
                    customWs.Dispose();
                });
                _customWorkspace = null;
            }

            _webWorkspaceViewModel?.Dispose();
        }

        private void OnContextViewPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // The refresh is marshalled to the UI thread, while the separator update below runs on
            // the thread that raised the event.
            _uiContext.Dispatcher.InvokeAsyncIfRequired(() => OnPropertyChanged(String.Empty));
            if ("ShowConnectionDashboard".Equals(args.PropertyName))
            {
                IsSeparatorVisible = _contextView.ShowConnectionDashboard;
            }

        }

        private void CustomWorkspaceOnContentChanged(object sender, EventArgs eventArgs)
        {
            // The field is read inside the dispatched callback, so a workspace cleared by Dispose
            // before the callback runs is skipped.
            _uiContext.Dispatcher.InvokeAsyncIfRequired(async () =>
            {
                var customWorkspace = _customWorkspace;
                if (customWorkspace == null) return;
                WorkspaceView = await _toolObjects.SuiteViewProvider.GetViewAsync(customWorkspace.Content);
            }); 
        }
    }
}
