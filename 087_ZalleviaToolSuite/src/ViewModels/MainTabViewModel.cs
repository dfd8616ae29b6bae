/*
 * Builds and manages the main window's tab strip, which has two groups. The fixed tabs are the
 * workspace, the scan list (when device scanning is available), help, and one tab per function
 * tool that has both a main view and a WPF view. The component tabs are added for suite components
 * through AddTabAsync. The constructor registers with the mediator, hands the three tab
 * collections to the suite context and starts InitTabsAsync; that method creates the fixed tabs,
 * collects the function tool tabs on the thread pool and then lets SetupTabs reconcile
 * FixedTabsViewModels. Every selection goes through the SelectedTab setter into
 * SetSelectedTabAsync, which runs on the captured UI context, may refuse a busy component tab
 * while one is being added, and then moves keyboard focus. Navigation by position, key or
 * next/previous, and the mediator sinks, first marshal to the UI dispatcher.
 */
namespace Zallevia.ToolSuite.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Documents;
    using System.Windows.Input;
    using System.Windows.Threading;
    using FocusManager;
    using log4net;
    using Zallevia.CustomWindow.TabViewModels;
    using Zallevia.DeviceServices.Model;
    using Zallevia.DeviceServices.View.ViewModels;
    using Zallevia.DeviceServices.View.ViewModels.DataGridScan;
    using Zallevia.Shortcuts.Contract;
    using Zallevia.Suite.Design.Extensions;
    using Zallevia.Theme.Icons;
    using Zallevia.Theme.Infrastructure;
    using Zallevia.Tool.Contract;
    using Zallevia.ToolManagement;
    using Zallevia.ToolSuite.AutomationIds;
    using Zallevia.ToolSuite.Core;
    using Zallevia.ToolSuite.Core.Data;
    using Zallevia.ToolSuite.Core.Managers;
    using Zallevia.ToolSuite.Core.Managers.OperationMode;
    using Zallevia.ToolSuite.Core.ProjectManagement;
    using Zallevia.ToolSuite.Core.Shortcuts;
    using Zallevia.ToolSuite.FocusManager;
    using Zallevia.ToolSuite.Managers;
    using Zallevia.ToolSuite.Properties;
    using Zallevia.ToolSuite.SDK;
    using Zallevia.ToolSuite.SDK.Collections;
    using Zallevia.ToolSuite.SDK.Messenger;
    using Zallevia.ToolSuite.SDK.Threading;
    using Zallevia.ToolSuite.SDK.Workflows;
    using Zallevia.ToolSuite.ViewModels.Help;
    using Zallevia.ToolSuite.ViewModels.SuiteWorkspace;
    using Zallevia.ToolSuite.Workflows;
    using Zallevia.SuiteFundamentals.Presentation;
    using Zallevia.SuiteFundamentals.Presentation.ViewModels;
    using Zallevia.SuiteFundamentals.Presentation.Views;
    using Zallevia.SuiteUI.Contract;
    using Zallevia.SuiteUI.Contract.MainView;
    using Zallevia.SuiteUI.Contract.ToolView;
    using Zallevia.SuiteUI.WPF.Contract;
    using SDK;
    using ToolEventArgs = Zallevia.ToolManagement.ToolEventArgs;

    public partial class MainTabViewModel : BindableBase, IMainNavigator, IDisposable
    {
        /// <summary>
        /// Captured on the constructing thread. Async steps switch back to this context before
        /// touching the collections or WPF elements, and every CheckAccess/Invoke pair uses its
        /// Dispatcher.
        /// </summary>
        private readonly UIContext _uiContext = UIContext.FromCurrentThread();
        private readonly SystemInstances _systemInstances;
        private readonly BackstageNavigator _backstageNavigator;
        /// <summary>
        /// Holds each component's tab from its creation until DestroyComponentTab. The close
        /// commands, CloseCurrentToolTab and ToolDied only take a tab out of ToolTabViewModels, so
        /// AddTabAsync finds it here and shows the same instance again.
        /// </summary>
        private readonly Dictionary<SuiteComponent, ComponentTabViewModel> _componentTabViewModels = new Dictionary<SuiteComponent, ComponentTabViewModel>();
        private readonly Log _log = new Log(typeof(MainTabViewModel));
        private ScanTreeViewModel _scanViewModel;
        private ITabViewModel _selectedTab;
        /// <summary>
        /// Set only while the redraw action runs on the dispatcher; an action that finds it set
        /// returns without redrawing.
        /// </summary>
        private bool _redrawRunning;
        private bool _showProjectTitle;
        /// <summary>
        /// Stays null until GetFunctionToolTabsAsync has returned its list. Until then
        /// ToolManagerOnFunctionToolInitializedAsync returns without adding anything.
        /// </summary>
        private List<(string, TabViewModel)> _functionToolTabs;
        private bool _isSaveRequired;
        /// <summary>
        /// True only around the ToolTabViewModels.Add in AddTabAsync. A selection requested through
        /// the SelectedTab setter during that Add carries the flag into SetSelectedTabAsync.
        /// </summary>
        private bool _addingTab;
        /// <summary>
        /// The collections are created before InitViewModels receives them, and InitTabsTask is
        /// started last. Any exception from the asynchronous setup goes to the handler that logs it
        /// instead of reaching the caller.
        /// </summary>
        public MainTabViewModel(SystemInstances systemInstances)
        {
            _systemInstances = systemInstances;

            FixedTabsViewModels = new ObservableCollection<ITabViewModel>();
            ToolTabViewModels = new ObservableCollection<ITabViewModel>();
            LocalToolTabSource = new ObservableCollection<ITabViewModel>();

            _backstageNavigator = new BackstageNavigator(_systemInstances, null);

            SuiteContext = _systemInstances.SuiteContext.ActiveContext;

            _systemInstances.Mediator.Register(this);

            // Passes the three collections created above, so they must exist before this call.
            _systemInstances.SuiteContextInternal.InitViewModels(FixedTabsViewModels, ToolTabViewModels, LocalToolTabSource);

            // Renaming the project raises ProjectTitle so its binding reads the new name.
            _systemInstances.ProjectManager.MetadataChanged += (s, e) =>
            {
                if (e.PropertyName == nameof(IProjectMetadata.Name))
                {
                    OnPropertyChanged(nameof(ProjectTitle));
                }
            };
            // Mirrors the project's dirty flag into IsSaveRequired on every change notification.
            _systemInstances.ProjectManager.ProjectIsDirtyChanged += (sender, args) =>
            {
                IsSaveRequired = args.IsDirty;
            };
            // On a rename, re-raises IsSaveRequired without changing its value.
            _systemInstances.ProjectManager.MetadataChanged += (s, e) =>
            {
                if (e.PropertyName == nameof(IProjectMetadata.Name))
                {
                    OnPropertyChanged(nameof(IsSaveRequired));
                }
            };
            // Kept so that AddTabAsync can wait for the fixed tabs to be set up before it adds a
            // component tab.
            InitTabsTask = InitTabsAsync().ApplyExceptionHandler(ex => _log.Error("Init of MainTabViewModel failed", ex));
        }

        /// <summary>
        /// The three fixed tab view models are built synchronously before the first await, so
        /// WorkSpaceTab, HelpTab and, when available, ScanListTab exist by the time GetAllTabs runs
        /// inside SetupTabs.
        /// </summary>
        private async Task InitTabsAsync()
        {
            CreateWorkspaceTab();
            CreateScanTab();
            CreateHelpTab();

            _functionToolTabs = await GetFunctionToolTabsAsync();

            SetupTabs();

            // The events are obtained for the UI context. When a component's tool is destroyed,
            // its tab is removed, disposed and forgotten.
            _systemInstances.ComponentManager.GetEvents(_uiContext).ComponentToolDestroying += (sender, component) =>
            {
                DestroyComponentTab(component);
            };

            RegisterShortcuts();
        }

        /// <summary>
        /// Runs on the thread pool. The initialisation handler is attached before the token list is
        /// read. Tokens of excluded tools are dropped, and the rest are ordered by tool GUID, so
        /// the function tool tabs always appear in the same order. The tabs are built one after
        /// another, and a tool that yields no tab is skipped.
        /// </summary>
        private async Task<List<(string, TabViewModel)>> GetFunctionToolTabsAsync()
        {
            await TaskContext.ToThreadPool();

            _systemInstances.ToolManager.FunctionToolInitialized += ToolManagerOnFunctionToolInitialized;

            var functionToolTabs = new List<(string, TabViewModel)>();
            foreach (var tokenWithGuid in _systemInstances.ToolManager.FunctionToolTokens.Where(t => !_systemInstances.ToolManager.IsFunctionToolExcluded(t.Manifest.ToolGuid)).OrderBy(t => t.Manifest.ToolGuid).ToArray())
            {
                var guid = tokenWithGuid.Manifest.ToolGuid;
                // A failure while building one tool's tab is logged with its message by the
                // handler.
                var functionToolTab = await GetFunctionToolTabAsync(guid).ApplyExceptionHandler(ex => _log.Error(ex.Message, ex));
                if (functionToolTab.Item2 != null)
                {
                    functionToolTabs.Add(functionToolTab);
                }
            }
            return functionToolTabs;
        }

        /// <summary>
        /// Returns default, which is (null, null), when the tool is unknown or lacks either the
        /// main view service or the WPF view provider; callers check Item2. The tab's title and
        /// tooltip are the main view's name. The view element is wrapped in a
        /// HostedContentViewModel, and the navigation key comes from the main view.
        /// </summary>
        private async Task<(string, TabViewModel)> GetFunctionToolTabAsync(Guid toolGuid)
        {
            var tool = _systemInstances.ToolManager.GetFunctionTool(toolGuid);
            if (tool == null)
            {
                return default;
            }

            var mainView = await tool.GetServiceAsync<IMainViewService>();
            var viewService = await tool.GetServiceAsync<IWpfViewProviderService>();
            if (mainView != null && viewService != null)
            {
                var frameworkElement = await viewService.GetViewAsync(mainView.View.ViewGuid, 0);
                var iconKey = mainView.IconKey;
                var tabViewModel = new TabViewModel
                {
                    Title = mainView.Name,
                    ToolTip = mainView.Name,
                    Icon = ControlIcons.GetIcon(string.IsNullOrWhiteSpace(iconKey) ? "blockdiag" : iconKey),
                    Content = new HostedContentViewModel { Content = frameworkElement }
                };

                return (mainView.NavigationKey, tabViewModel);
            }
            return default;
        }

        /// <summary>
        /// The event handler is synchronous. It starts the asynchronous work without waiting for it
        /// and leaves its errors to ApplyExceptionHandler.
        /// </summary>
        private void ToolManagerOnFunctionToolInitialized(object sender, ToolEventArgs e)
        {
            ToolManagerOnFunctionToolInitializedAsync(e).ApplyExceptionHandler();
        }

        /// <summary>
        /// Builds the new tool's tab on the thread pool and only then switches to the UI context,
        /// because the list and the fixed tab collection must only be changed there. SetupTabs then
        /// inserts the tab into FixedTabsViewModels.
        /// </summary>
        private async Task ToolManagerOnFunctionToolInitializedAsync(ToolEventArgs e)
        {
            await TaskContext.ToThreadPool();
            var monitor = _systemInstances.ToolManager.GetToolMonitor(e.Tool);

            var functionToolTab = await GetFunctionToolTabAsync(monitor.Token.Manifest.ToolGuid);
            // Also stops when the initial collection has not finished, since _functionToolTabs is
            // still null then.
            if (functionToolTab.Item2 == null || _functionToolTabs == null)
            {
                return;
            }

            await _uiContext.SwitchToAsync(DispatcherPriority.Normal);

            _functionToolTabs.Add(functionToolTab);
            SetupTabs();
        }

        /// <summary>
        /// Closing a tab by shortcut does nothing while the backstage is shown. Otherwise it closes
        /// only a component tab, and only when the main window is active.
        /// </summary>
        private void CloseCurrentToolTabAction(KeyData keyData)
        {
            if (_systemInstances.BackstageViewModel.IsBackstageVisible)
            {
                return; //Close Tab in Backstage not allowed
            }
            CloseCurrentToolTab(true);
        }
        /// <summary>
        /// The numbered shortcuts pass 1-based positions counted across the fixed tabs first and
        /// then the component tabs; NavigateToTab(int) resolves them.
        /// </summary>
        private void NavigateToFirstTabAction(KeyData keyData)
        {
            NavigateToTab(1);
        }

        private void NavigateToSecoundTabAction(KeyData keyData)
        {
            NavigateToTab(2);
        }

        private void NavigateToThirdTabAction(KeyData keyData)
        {
            NavigateToTab(3);
        }

        private void NavigateToFourthTabAction(KeyData keyData)
        {
            NavigateToTab(4);
        }

        private void NavigateToFifthTabAction(KeyData keyData)
        {
            NavigateToTab(5);
        }

        private void NavigateToSixthTabAction(KeyData keyData)
        {
            NavigateToTab(6);
        }

        private void NavigateToSeventhTabAction(KeyData keyData)
        {
            NavigateToTab(7);
        }

        private void NavigateToEighthTabAction(KeyData keyData)
        {
            NavigateToTab(8);
        }

        private void NavigateToNinthTabAction(KeyData keyData)
        {
            NavigateToTab(9);
        }
        /// <summary>
        /// These keys are the ones GetAllTabs registers for the scan and help tabs, so they resolve
        /// only after SetupFixedTabsVisibility has added those tabs.
        /// </summary>
        private void NavigateToScanTabAction(KeyData keyData)
        {
            NavigateToTab("Scanlist");
        }
        private void NavigateToHelpTabAction(KeyData keyData)
        {
            NavigateToTab("Help");
        }
        /// <summary>
        /// Both directions share NavigateToNextTab, which wraps from the last tab to the first and
        /// back.
        /// </summary>
        private void NavigateToNextTabAction(KeyData keyData)
        {
            NavigateToNextTab(true);
        }
        private void NavigateToPreviousTabAction(KeyData keyData)
        {
            NavigateToNextTab(false);
        }
        public bool ShowProjectTitle
        {
            get => _showProjectTitle;
            set => SetProperty(ref _showProjectTitle, value);
        }
        public bool IsSaveRequired
        {
            get => _isSaveRequired;
            set => SetProperty(ref _isSaveRequired, value);
        }
        /// <summary>
        /// Null when no project is open, because the cast of a null CurrentProject stays null and
        /// ?. stops there.
        /// </summary>
        public string ProjectTitle => ((IProjectMetadata)_systemInstances.ProjectManager.CurrentProject)?.Name;

        /// <summary>
        /// Starts a scan only when the active suite context's navigation URL contains the
        /// "Scanlist" key, and only if the scan view model offers a command.
        /// </summary>
        private void RescanAction(KeyData keyData)
        {
            if (IsCurrentContextScanTab())
            {
                _scanViewModel.ScanCommand?.Execute(null);
            }
        }
        public Task InitTabsTask { get; }
        public event EventHandler OnTabSelected;

        public TabViewModel WorkSpaceTab { get; private set; }

        public WorkSpaceViewModel WorkSpaceViewModel { get; private set; }

        public TabViewModel ScanListTab { get; private set; }

        public TabViewModel HelpTab { get; private set; }
        public ObservableCollection<ITabViewModel> FixedTabsViewModels { get; }
        public ObservableCollection<ITabViewModel> ToolTabViewModels { get; }
        public ObservableCollection<ITabViewModel> LocalToolTabSource { get; }

        /// <summary>
        /// The setter does not assign the field itself. It starts SetSelectedTabAsync without
        /// awaiting it and passes the _addingTab value of that moment. The getter therefore shows
        /// the new tab only after that method has passed its switch to the UI context and its busy
        /// checks.
        /// </summary>
        public ITabViewModel SelectedTab
        {
            get => _selectedTab;
            set => SetSelectedTabAsync(value, _addingTab);
        }
        /// <summary>
        /// Selecting the tab that is already selected does nothing. When a component tab is being
        /// added and the keep-responsive setting is on, the busy checks below may leave the current
        /// tab in place. Otherwise the field is set, SelectedTab and OnTabSelected are raised, and
        /// focus is moved according to the content type.
        /// </summary>
        private async Task SetSelectedTabAsync(ITabViewModel value, bool addingTab)
        {
            await _uiContext.SwitchToAsync(DispatcherPriority.Normal);
            if (Equals(value, _selectedTab))
            {
                return;
            }
            
            // Do not switch to component tab whilst initialisation is in progress
            if (addingTab && _systemInstances.SettingsManager.KeepUIResponsiveOnComponentInit)
            {
                if (value is ComponentTabViewModel componentTabViewModel)
                {
                    // For example, a component that has been busy for 6 seconds is not selected.
                    // One busy for 2 seconds is selected, unless the check below finds another
                    // component busy.
                    if (componentTabViewModel.Component.BusyService.BusyTime > TimeSpan.FromSeconds(5)) // don't wait longer than 5 seconds.
                    {
                        return;
                    }
                    // if another component is busy, stay on the current tab.
                    if (_systemInstances.ComponentManager.Components.Any(c => !ReferenceEquals(c, componentTabViewModel.Component) && c.IsBusy))
                    {
                        return;
                    }
                }
            }

            _selectedTab = value;

            OnPropertyChanged(nameof(SelectedTab));

            OnTabSelected?.Invoke(this, EventArgs.Empty);

            // A ToolViewModel's workspace view gets the focus and a redraw is scheduled. A
            // FrameworkElement gets the focus directly. The help and scan view models only receive
            // a flag that their views act on.
            if (_selectedTab?.Content is ToolViewModel toolViewModel)
            {
                FocusElementOrChildElement(toolViewModel.SelectedContextViewModel?.WorkspaceView);
                ForceMainWindowRedraw();
            }
            else if (_selectedTab?.Content is FrameworkElement frameworkElement)
            {
                FocusElementOrChildElement(frameworkElement);
            }
            else if (_selectedTab?.Content is HelpViewModel helpViewModel)
            {
                helpViewModel.SetFocus = true;
            }
            else if (_selectedTab?.Content is ScanTreeViewModel scanTreeViewModel)
            {
                scanTreeViewModel.SetFocused = true;
            }
        }

        /// <summary>
        /// The redraw is queued at Render priority rather than run inline, so it happens after the
        /// pending selection changes have been processed. It invalidates the visual and the measure
        /// and then forces a layout pass; nothing happens when there is no main window.
        /// </summary>
        private void ForceMainWindowRedraw()
        {
            System.Action d = () =>
            {
                if (_redrawRunning)
                {
                    return;
                }
                _log.Info("ForceMainWindowRedraw entered");
                _redrawRunning = true;
                var mainWindow = Application.Current.MainWindow;
                mainWindow?.InvalidateVisual();
                mainWindow?.InvalidateMeasure();
                mainWindow?.UpdateLayout();
                _redrawRunning = false;
                _log.Info("ForceMainWindowRedraw finished");
            };
            _uiContext.Dispatcher.InvokeAsync(d, DispatcherPriority.Render);
        }

        /// <summary>
        /// An element that is not loaded yet cannot take focus, so focusing is deferred to its
        /// Loaded event. A loaded element gives the focus to the element returned by
        /// FindFocusableVisibleElement. When there is none, the element is made focusable and
        /// focused itself.
        /// </summary>
        private void FocusElementOrChildElement(FrameworkElement element)
        {
            if (element == null)
            {
                return;
            }

            if (!element.IsLoaded)
            {
                element.Loaded += WorkspaceViewOnLoaded;
                return;
            }

            var keyboardFocusElement = element.FindFocusableVisibleElement<FrameworkElement>();
            if (keyboardFocusElement != null)
            {
                Keyboard.Focus(keyboardFocusElement);
            }
            else
            {
                element.Focusable = true;
                Keyboard.Focus(element);
            }
        }

        /// <summary>
        /// Detaches itself first, so each deferral triggers one focus attempt, and then retries
        /// with the now-loaded element.
        /// </summary>
        private void WorkspaceViewOnLoaded(object sender1, RoutedEventArgs routedEventArgs)
        {
            if (sender1 is FrameworkElement element)
            {
                element.Loaded -= WorkspaceViewOnLoaded;
                FocusElementOrChildElement(element);
            }
        }

        #region GUI Equipment

        /// <summary>
        /// Rebuilds the fixed tabs from GetAllTabs in every operation mode except BasicTools and
        /// Undefined, which leave FixedTabsViewModels as it is. OfficeHMI first asks to navigate to
        /// the workspace key.
        /// </summary>
        public void SetupTabs()
        {
            ShowProjectTitle = true;
            switch (_systemInstances.OperationModeManager.OperationMode)
            {
                case OperationMode.Diag:
                    SetupFixedTabsVisibility(GetAllTabs());
                    break;
                case OperationMode.OfficeHMI:
                    NavigateToTab("WorkSpace");
                    SetupFixedTabsVisibility(GetAllTabs());
                    break;
                case OperationMode.DeviceScan:
                    SetupFixedTabsVisibility(GetAllTabs());
                    break;
                case OperationMode.PluginInstallation:
                    SetupFixedTabsVisibility(GetAllTabs());
                    break;
                case OperationMode.FunctionTool:
                    SetupFixedTabsVisibility(GetAllTabs());
                    break;
                case OperationMode.BasicTools:
                    break;
                case OperationMode.Undefined:
                    break;
                default: //suite
                    SetupFixedTabsVisibility(GetAllTabs());
                    break;
            }

            // Raised in every mode, including those that skip the rebuild.
            OnPropertyChanged(nameof(ProjectTitle));
        }

        /// <summary>
        /// Reconciles FixedTabsViewModels with the wanted list and keeps the suite context's
        /// registrations in step. It marshals with a blocking Invoke when called off the UI thread.
        /// Unwanted tabs are removed from the collection and unregistered. The wanted tabs are then
        /// walked in order: a different tab at a position is inserted there, and past the end tabs
        /// are appended. Registration with their navigation key happens only for those tabs.
        /// Example: current [W, H] and wanted [W, S, H] give W equal at 0, S inserted at 1, then H
        /// equal at 2, so [W, S, H].
        /// </summary>
        private void SetupFixedTabsVisibility(List<(string, TabViewModel)> fixedTabs)
        {
            if (!Application.Current.CheckAccess())
            {
                _uiContext.Dispatcher.Invoke(() => SetupFixedTabsVisibility(fixedTabs));
                return;
            }

            // Drops the null scan entry that GetAllTabs yields when the scan tab was never
            // created.
            fixedTabs.Remove(t => t.Item2 == null);
            if (!_systemInstances.DeviceServicesManager.IsDeviceScanAvailable)
            {
                fixedTabs.Remove(t => t.Item2 == ScanListTab);
            }

            // ToArray takes a snapshot so the collection can be changed while these tabs are
            // unregistered.
            var tabsToRemove = FixedTabsViewModels.Where(t => !fixedTabs.Select(vt => vt.Item2).Contains(t)).ToArray();
            FixedTabsViewModels.Remove(t => tabsToRemove.Contains(t));
            foreach (var tabViewModel in tabsToRemove)
            {
                _systemInstances.SuiteContext.RemoveViewModel(tabViewModel);
            }

            for (var i = 0; i < fixedTabs.Count; i++)
            {
                var fixedTab = fixedTabs[i].Item2;
                var navigationKey = fixedTabs[i].Item1;
                if (FixedTabsViewModels.Count > i)
                {
                    if (!ReferenceEquals(FixedTabsViewModels[i], fixedTab))
                    {
                        FixedTabsViewModels.Insert(i, fixedTab);
                        _systemInstances.SuiteContext.AddViewModel(fixedTab, navigationKey);
                    }
                }
                else
                {
                    FixedTabsViewModels.Add(fixedTab);
                    _systemInstances.SuiteContext.AddViewModel(fixedTab, navigationKey);
                }
            }

            // When nothing is selected yet, the first fixed tab becomes the selection.
            if (SelectedTab == null && FixedTabsViewModels.Count > 0)
            {
                SelectedTab = FixedTabsViewModels[0];
            }
        }

        /// <summary>
        /// The view model is also kept in WorkSpaceViewModel, because the mediator sinks, Reset and
        /// Dispose call it directly.
        /// </summary>
        private void CreateWorkspaceTab()
        {
            var icon = ControlIcons.GetIcon(@"home5");
            WorkSpaceViewModel = new WorkSpaceViewModel(_systemInstances);
            WorkSpaceTab = new TabViewModel
            {
                Icon = icon,
                Title = WindowAutomationIds.DesignerTabId,
                Content = WorkSpaceViewModel,
                ToolTip = Zallevia.ToolSuite.Properties.Resources.Suite_DesignerTabToolTip
            };
        }

        /// <summary>
        /// Built only when a service locator exists and device scanning is available. Otherwise
        /// ScanListTab and _scanViewModel stay null, and the tab never reaches FixedTabsViewModels.
        /// </summary>
        private void CreateScanTab()
        {
            if (_systemInstances.ServiceLocator != null &&
                _systemInstances.DeviceServicesManager.IsDeviceScanAvailable)
            {
                var icon = ControlIcons.GetIcon(@"search");
                // The factory builds a new ImportDeviceUIWorkflow for each import and hands it
                // this view model's UI context.
                _scanViewModel = new ScanTreeViewModel(
                    _systemInstances,
                    (devices, isPositionSetIntentionally, importPoint, rescanDeviceHandler, isTopologyImportEnabled) => new ImportDeviceUIWorkflow(
                        _systemInstances, devices, isPositionSetIntentionally, importPoint, rescanDeviceHandler, isTopologyImportEnabled, _uiContext),
                    new PeriodicItemDeviceViewModelUpdateService());
                _scanViewModel.AddingDevicesToProject.AddHandler(OnAddingScannedDevicesToProjectAsync, false);

                ScanListTab = new TabViewModel
                {
                    Title = WindowAutomationIds.ScanTabId,
                    Icon = icon,
                    Content = _scanViewModel,
                    ToolTip = Resources.Suite_ScanTabTooltip
                };

                // The scan view model is entered and left as the tab's IsSelected changes; Dispose
                // detaches this handler.
                ScanListTab.PropertyChanged += ScanListTabOnPropertyChanged;
            }
        }

        /// <summary>
        /// When scanned devices are being added and the keep-responsive setting is on, selects the
        /// workspace tab on the UI thread.
        /// </summary>
        private async Task OnAddingScannedDevicesToProjectAsync(object sender, IEnumerable<Device> e)
        {
            await _uiContext.SwitchToAsync(DispatcherPriority.Normal);
            if (_systemInstances.SettingsManager.KeepUIResponsiveOnComponentInit)
            {
                SelectedTab = WorkSpaceTab;
            }
        }

        private void CreateHelpTab()
        {
            var icon = ControlIcons.GetIcon(@"question4");
            var helpViewModel = new HelpViewModel(_systemInstances);
            HelpTab = new TabViewModel
            {
                Icon = icon,
                Title = WindowAutomationIds.HelpTabId,
                Content = helpViewModel,
                ToolTip = Resources.Suite_HelpTabTooltip
            };
        }

        /// <summary>
        /// Closes selected component tab.
        /// </summary>
        private void CloseCurrentToolTab(bool mainWindow = true)
        {
            // Marshals with a blocking Invoke when called off the UI thread. It then acts only
            // when mainWindow is true and the main window exists and is active, and only on a
            // component tab.
            if (!_uiContext.Dispatcher.CheckAccess())
            {
                _uiContext.Dispatcher.Invoke(() => CloseCurrentToolTab(mainWindow));
                return;
            }

            if (!mainWindow || Application.Current.MainWindow == null || !Application.Current.MainWindow.IsActive)
            {
                return;
            }

            if (SelectedTab is ComponentTabViewModel)
            {
                // Only the visible collection loses the tab; _componentTabViewModels keeps it for
                // a later AddTabAsync.
                ToolTabViewModels.Remove(SelectedTab);
            }
        }

        /// <summary>
        /// Mediator sink that forwards sidebar tab cycling to the workspace view model.
        /// </summary>
        [MediatorMessageSink("ChangeTabInCurrentSidebar")]
        private void ChangeTabInCurrentSidebar(bool forward)
        {
            WorkSpaceViewModel.NavigateToNextTab(forward);
        }

        /// <summary>
		/// Select the previous or next tab
		/// </summary>
		/// <param name="forward"> Select previous or next Tab.</param>
		private void NavigateToNextTab(bool forward)
        {
            // Cycles through the fixed tabs and then the component tabs, using each tab's
            // IsSelected flag rather than _selectedTab. With fixed [W, S, H] and component [A, B]:
            // forward from H selects A, and forward from B wraps to W. Backward from W selects B,
            // and backward from A selects H. With no component tabs, forward from H and backward
            // from W both wrap within the fixed tabs. It does nothing while the main window is
            // inactive.
            if (!_uiContext.Dispatcher.CheckAccess())
            {
                _uiContext.Dispatcher.Invoke(() => NavigateToNextTab(forward));
                return;
            }

            if (Application.Current.MainWindow == null || !Application.Current.MainWindow.IsActive)
            {
                return;
            }

            // Navigation between fixed tabs
            var navigationActive = false;
            for (var index = 0; index < FixedTabsViewModels.Count; index++)
            {
                var tab = FixedTabsViewModels[index];
                // Once the selected tab has been passed going forward, the next tab visited is
                // chosen.
                if (navigationActive && forward)
                {
                    SelectedTab = tab;
                    return;
                }

                if (tab.IsSelected)
                {
                    if (forward)
                    {
                        navigationActive = true;
                    }
                    else
                    {
                        if (index > 0)
                        {
                            SelectedTab = FixedTabsViewModels[index - 1];
                        }
                        else
                        {
                            if (LocalToolTabSource != null && LocalToolTabSource.Count > 0)
                            {
                                SelectedTab = LocalToolTabSource[LocalToolTabSource.Count - 1];
                            }
                            else
                            {
                                SelectedTab = FixedTabsViewModels[FixedTabsViewModels.Count - 1];
                            }
                        }
                        return;
                    }
                }
            }

            // Navigation between component tabs
            for (var index = 0; index < LocalToolTabSource.Count; index++)
            {
                var tab = LocalToolTabSource[index];
                if (navigationActive && forward)
                {
                    SelectedTab = tab;
                    return;
                }

                if (tab.IsSelected)
                {
                    if (forward)
                    {
                        navigationActive = true;
                    }
                    else
                    {
                        if (index > 0)
                        {
                            SelectedTab = LocalToolTabSource[index - 1];
                        }
                        else
                        {
                            SelectedTab = FixedTabsViewModels[FixedTabsViewModels.Count - 1];
                        }
                    }
                }
            }
            // Reached when the last tab was selected and the direction is forward, so the
            // selection wraps to the first fixed tab.
            if (navigationActive && forward)
            {
                SelectedTab = FixedTabsViewModels[0];
            }
        }

        /// <summary>
        /// Navigate to tab with delegated navigation key.
        /// </summary>
        /// <param name="navigationKey">Available navigation keys => "WorkSpace", "Scanlist", "Help", Unknown component</param>
        public void NavigateToTab(string navigationKey)
        {
            // Resolves the key through the suite context, where SetupFixedTabsVisibility registers
            // the fixed tabs; a key that does not resolve to a tab leaves the selection unchanged.
            if (!_uiContext.Dispatcher.CheckAccess())
            {
                _uiContext.Dispatcher.Invoke(() => NavigateToTab(navigationKey));
                return;
            }

            if (_systemInstances.SuiteContext.GetViewModel(navigationKey) is ITabViewModel tabViewModel)
            {
                SelectedTab = tabViewModel;
            }
        }

        /// <summary>
        /// Uses 1-based positions, fixed tabs first. With 3 fixed and 2 component tabs, 2 selects
        /// the second fixed tab and 5 selects the second component tab; 6 matches neither branch
        /// and does nothing.
        /// </summary>
        private void NavigateToTab(int number)
        {
            if (!_uiContext.Dispatcher.CheckAccess())
            {
                _uiContext.Dispatcher.Invoke(() => NavigateToTab(number));
                return;
            }

            int numberOfTabs = FixedTabsViewModels.Count;
            if (number <= numberOfTabs)
            {
                SelectedTab = FixedTabsViewModels[number - 1];
            }
            else if (number - FixedTabsViewModels.Count <= LocalToolTabSource.Count)
            {
                SelectedTab = LocalToolTabSource[number - FixedTabsViewModels.Count - 1];
            }
        }

        /// <summary>
        /// For each dead tool instance, removes the first component tab whose component is linked
        /// to it. The tab stays in _componentTabViewModels.
        /// </summary>
        [MediatorMessageSink("ToolDied")]
        private void ToolDied(ToolDiedEventArgs args)
        {
            foreach (var toolInstance in args.Instances)
            {
                var componentTabViewModel = ToolTabViewModels.OfType<ComponentTabViewModel>().FirstOrDefault(c => c.Component.IsLinkedTo(toolInstance));
                if (componentTabViewModel != null)
                {
                    ToolTabViewModels.Remove(componentTabViewModel);
                }
            }
        }

        /// <summary>
        /// Mediator sink that moves focus between the areas of the workspace.
        /// </summary>
        [MediatorMessageSink("FocusNextArea")]
        private void FocusNextArea(bool forward)
        {
            WorkSpaceViewModel.FocusNextAreaOfWorkspace(forward);
        }
        /// <summary>
        /// Always passes true to the workspace, whatever parameter the message carries.
        /// </summary>
        [MediatorMessageSink("FocusRightSidebar")]
        private void FocusRightSidebar(bool parameter)
        {
            WorkSpaceViewModel.TryFocusRightSidebar(true);
        }
        #endregion
        #region Raised by Backstage or HelpView

        /// <summary>
        /// Acts only when the selected tab hosts a ToolViewModel. Its navigation is started without
        /// being awaited.
        /// </summary>
        private void NavigateToSubContext(Uri uri)
        {
            if (uri != null && SelectedTab != null && SelectedTab.Content is ToolViewModel viewModel)
            {
                viewModel.NavigateToAsync(uri);
            }
        }

        /// <summary>
        /// Call from Help view Navigation Requested.
        /// </summary>
        public void NavigateToToolSubContext(Uri uri)
        {
            NavigateToSubContext(uri);
        }
        public void NavigateToTopologyDesigner()
        {
            NavigateToTab("WorkSpace");
        }
        #endregion

        #region Backstage

        /// <summary>
        /// While the start page is visible, any repositories URI except the import URI first
        /// switches the operation mode to PluginInstallation; every URI is then handed to the
        /// backstage navigator.
        /// </summary>
        public Task NavigateToBackstageAsync(Uri uri)
        {
            if (_systemInstances.WindowManager.StartPageVisible && BackstageNavigator.RepositoriesUri.IsBaseOf(uri) && !uri.Equals(BackstageNavigator.ImportUri))
            {
                _systemInstances.OperationModeManager.SetOperationMode(OperationMode.PluginInstallation);
            }
            return _backstageNavigator.NavigateToAsync(uri);
        }

        /// <summary>
        /// The mediator sink is synchronous, so it blocks until the backstage navigation task
        /// completes.
        /// </summary>
        [MediatorMessageSink("NavigateBackstage")]
        private void NavigateBackstage(Uri uri)
        {
            NavigateToBackstageAsync(uri).WaitEx();
        }

        #endregion

        #region Events

        /// <summary>
        /// Reacts only to IsSelected changes of the scan tab, entering the scan view model on
        /// selection and leaving it on deselection.
        /// </summary>
        private void ScanListTabOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (propertyChangedEventArgs.PropertyName.Equals("IsSelected"))
            {
                if (ScanListTab.IsSelected)
                {
                    _scanViewModel.Enter();
                }
                else
                {
                    _scanViewModel.Leave();
                }
            }
        }

        #endregion Events        

        #region Methods


        /// <summary>
        /// Components without a tab are ignored. The tab leaves the visible collection before it is
        /// disposed, so the view never shows a disposed tab. After that the mapping is dropped, and
        /// the component's ToolObjects metadata, if present, is unlinked.
        /// </summary>
        private void DestroyComponentTab(SuiteComponent component)
        {
            if (!_componentTabViewModels.TryGetValue(component, out var componentTab))
            {
                return;
            }
            ToolTabViewModels.Remove(componentTab);
            componentTab.Dispose();
            _componentTabViewModels.Remove(component);
            component.MetaData.GetValueOrDefault<ToolObjects>()?.UnlinkOnDestroy();
        }

        #endregion Methods

        /// <summary>
        /// Add internal component tab.
        /// </summary>
        public async Task AddTabAsync(SuiteComponent component, IProgressUpdate progress)
        {
            // A component with an activation service is activated first, with progress relayed and
            // no cancellation, and gets no tab when it then offers no tool view service. A
            // component without an activation service goes straight on to the tab.
            var activationService = await component.GetServiceAsync<IToolActivationService>();
            if (activationService != null)
            {
                await activationService.ActivateAsync(new RelayProgress(progress), CancellationToken.None);
                var toolViewService = await component.GetServiceAsync<IToolViewService>();
                if (toolViewService == null)
                {
                    // Show no tabs
                    return;
                }
            }
            // The tab collections may only be touched on the UI context.
            await _uiContext.SwitchToAsync(DispatcherPriority.Normal);

            // When the component's tab is already shown, it is selected and activated instead of
            // being added again.
            var tabViewModel = ToolTabViewModels.OfType<ComponentTabViewModel>().FirstOrDefault(vm => vm.Component == component);
            if (tabViewModel != null)
            {
                SelectedTab = tabViewModel;
                tabViewModel.Activate();
            }
            else
            {
                // A tab that was closed earlier is taken from the mapping. Otherwise a
                // ToolViewModel is created for the component, and when none can be created no tab
                // appears.
                if (!_componentTabViewModels.TryGetValue(component, out tabViewModel))
                {
                    await progress.UpdateProgressAsync(string.Format(Zallevia.ToolSuite.Properties.Resources.Suite_InternalActivateComponentMessageOpeningComponent, component.Name), Zallevia.ToolSuite.Properties.Resources.Suite_StartingUserInterfaceForComponent);

                    var toolViewModel = _systemInstances.CreateOrDefault<ToolViewModel>(component);
                    if (toolViewModel == null)
                    {
                        return;
                    }
                    tabViewModel = CreateComponentTab(component, toolViewModel);
                }

                // Await our constructor first
                await InitTabsTask;

                // and add the tab without blocking the constructor
                _addingTab = true;
                // The finally block resets _addingTab even if the Add throws, so later selections
                // are not treated as part of adding a tab.
                try
                {
                    ToolTabViewModels.Add(tabViewModel);
                }
                finally
                {
                    _addingTab = false;
                }
            }
        }

        /// <summary>
        /// The tab shortcuts (next and previous tab of the sidebar) are registered with the suite's others in
        /// SuiteKeyDataActions; as the main window's, this registration has nothing of its own.
        /// </summary>
        private void RegisterShortcuts()
        {
        }

        /// <summary>
        /// Each close command only removes tabs from ToolTabViewModels, so closed tabs stay in the
        /// mapping. The mapping's Add throws on a component that already has an entry; the only
        /// caller checks TryGetValue first.
        /// </summary>
        private ComponentTabViewModel CreateComponentTab(SuiteComponent component, object content)
        {
            var componentTabViewModel = new ComponentTabViewModel(_systemInstances, component)
            {
                CloseItemCommand = new RelayCommand(o => ToolTabViewModels.Remove((ComponentTabViewModel)o)),
                CloseAllItemsCommand = new RelayCommand(o => ToolTabViewModels.Clear()),
                CloseAllButThisCommand =
                    new RelayCommand(
                        o => {
                            // ToList copies the tabs to remove first, because removing items from
                            // an ObservableCollection while enumerating it throws
                            // InvalidOperationException.
                            foreach (var t in ToolTabViewModels.Where(t => t != (ComponentTabViewModel)o).ToList())
                            {
                                ToolTabViewModels.Remove(t);
                            }
                        }),
                Content = content
            };
            _componentTabViewModels.Add(component, componentTabViewModel);
            return componentTabViewModel;
        }

        /// <summary>
        /// Check if Scan Navigation is currently active
        /// </summary>
        public bool IsCurrentContextScanTab()
        {
            // True when the active suite context's navigation URL contains the "Scanlist" key,
            // whichever tab the strip shows.
            if (ViewModelExtension.IsNavigationKeyInNavigationUrl(_systemInstances.SuiteContext.ActiveContext.NavigationUrl, "Scanlist"))
            {
                return true;
            }
            return false;
        }

        public Context SuiteContext { get; }

        /// <summary>
        /// Marshals with a blocking Invoke when called off the UI thread, then refreshes the
        /// project title and resets the workspace.
        /// </summary>
        public void Reset()
        {
            if (!_uiContext.Dispatcher.CheckAccess())
            {
                _uiContext.Dispatcher.Invoke(Reset);
                return;
            }

            OnPropertyChanged(nameof(ProjectTitle));

            WorkSpaceViewModel.Reset();
        }

        /// <summary>
        /// Method is called when project has been closed.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #region Dispose Pattern

        /// <summary>
        /// Every item in ToolTabViewModels is cast to IDisposable, so an item that does not
        /// implement it throws InvalidCastException. The scan tab's handler is detached before the
        /// scan view model and the tabs are disposed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            foreach (var vm in ToolTabViewModels)
            {
                ((IDisposable)vm).Dispose();
            }

            WorkSpaceViewModel.Dispose();
            if (ScanListTab != null)
            {
                ScanListTab.PropertyChanged -= ScanListTabOnPropertyChanged;
            }
            _scanViewModel?.Dispose();
            ((IDisposable)_selectedTab)?.Dispose();
            WorkSpaceTab?.Dispose();
            ScanListTab?.Dispose();
            HelpTab?.Dispose();
        }

        #endregion Dispose Pattern
        /// <summary>
        /// This method creates a list of all fixed tabs and the function tool tabs as tuples of each navigation key and its associated TabViewModel
        /// </summary>
        /// <returns> List of tuples of the tab navigation keys and their associated tab.</returns>
        private List<(string, TabViewModel)> GetAllTabs()
        {
            // Gives workspace, scan and help first, then the function tool tabs in their GUID
            // order; the scan entry holds null when no scan tab exists. A new list is returned
            // each time, so SetupFixedTabsVisibility can remove entries without changing
            // _functionToolTabs.
            var workspace = ("WorkSpace", WorkSpaceTab);
            var scan = ("Scanlist", ScanListTab);
            var help = ("Help", HelpTab);
            var tabs = new List<(string, TabViewModel)>() { workspace, scan, help };
            tabs.AddRange(_functionToolTabs.Safe());
            return tabs;
        }

        /// <summary>
        /// Helper class to forward progress updates from background worker threads to UI thread.
        /// </summary>
        private class RelayProgress : IProgress<(string title, string description)>
        {
            /// <summary>
            /// Report starts the update without awaiting it, so it returns before the progress
            /// display has changed; failures go to ApplyExceptionHandler.
            /// </summary>
            private readonly IProgressUpdate _progressUpdate;

            public RelayProgress(IProgressUpdate progressUpdate)
            {
                _progressUpdate = progressUpdate;
            }

            public void Report((string title, string description) value)
            {
                _progressUpdate.UpdateProgressAsync(value.title, value.description).ApplyExceptionHandler();
            }
        }

    }
}
