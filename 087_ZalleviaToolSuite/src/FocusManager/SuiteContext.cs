/*
 * Tracks which suite component, context view model, navigation URL and view hold keyboard focus,
 * and writes the result into ActiveContext. Focus signals come from several sources: preview
 * keyboard focus and mouse-up on the main window, activation of the main window and owned windows,
 * plugin focus events from FocusAggregator, and view-activation notices from function tools. Each
 * signal is marshalled to the UI thread and reaches ActiveContext.Set, in most cases through
 * SetFocus. Suite focus is resolved from backstage, start page, tab and owned-window state, while
 * plugin focus is resolved by asking each component's view provider about the focused element. For
 * custom workspaces the activated view Guids are reported to the owning tool's
 * IViewActivationService and remembered so they can be deactivated later. InitViewModels and
 * InitHostKeyboardFocus must run before suite focus is resolved, because that path reads the tab
 * collections and the main window.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using Zallevia.CustomControls;
using Zallevia.CustomWindow;
using Zallevia.CustomWindow.TabViewModels;
using Zallevia.DialogService;
using Zallevia.SuiteFundamentals.Presentation;
using Zallevia.SuiteFundamentals.Presentation.BackstageView.ViewModels;
using Zallevia.SuiteFundamentals.Presentation.Sidebar.ViewModels;
using Zallevia.SuiteFundamentals.Presentation.ViewModels;
using Zallevia.SuiteUI.Contract;
using Zallevia.SuiteUI.Contract.ToolView;
using Zallevia.SuiteUI.WPF.Contract;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Graph;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.ViewModels;
using Zallevia.ToolSuite.ViewModels.SuiteWorkspace;
using Zallevia.ToolSuite.Core;
using Zallevia.Plugin.Hosting.Focus;
using ToolEventArgs = Zallevia.ToolManagement.ToolEventArgs;

namespace Zallevia.ToolSuite.FocusManager
{
    public class SuiteContext : IInternalSuiteContext
    {
        /// <summary>
        /// Captured from the constructing thread. Every UI-touching path below checks this
        /// dispatcher and re-enters itself on it, so the thread that builds this object decides
        /// where focus resolution runs.
        /// </summary>
        private readonly UIContext _uiContext = UIContext.FromCurrentThread();

        private readonly SystemInstances _systemInstances;
        private Window _mainWindow;
        /// <summary>
        /// Keyed by view model instance and holding its navigation key.
        /// GetCurrentSuiteKeyboardFocus looks up the selected backstage item or fix tab here, so a
        /// tab that was never registered yields no URL.
        /// </summary>
        private readonly Dictionary<object, ViewModelExtension> _viewModelExtensionDictionary;
        /// <summary>
        /// Owned windows that already carry the focus, activation and close handlers. It keeps
        /// CheckNewOwnedWindow from attaching them twice, and it is the list scanned when the main
        /// window is not active.
        /// </summary>
        private readonly List<Window> _eventedOwnedWindows;

        private ObservableCollection<ITabViewModel> _fixTabs;
        private ObservableCollection<ITabViewModel> _componentTabs;
        private ObservableCollection<ITabViewModel> _localToolTabs;

        /// <summary>
        /// Keyed by the tool's InstanceGuid. ActivateViewsICustomWorkspace looks services up by the
        /// custom workspace content's SourceGuid, so activation only reaches a tool whose view
        /// source Guid equals its instance Guid.
        /// </summary>
        private readonly Dictionary<Guid, IViewActivationService> _functionToolViewActivationServices = new Dictionary<Guid, IViewActivationService>();
        /// <summary>
        /// The source Guid and view Guids last passed to ViewsActivated. The default tuple means
        /// nothing is active. DeactivateCustomWorkspace reports these Guids as deactivated and
        /// resets the tuple before another set is activated or a standard workspace gains focus.
        /// </summary>
        private (Guid sourceGuid, Guid[] viewGuids) _activeCustomWorkspace;


        /// <summary>
        /// Initializes a new instance of the <see cref="SuiteContext"/> class.
        /// </summary>
        /// <param name="systemInstances">A List of system instances.</param>
        public SuiteContext(SystemInstances systemInstances)
        {
            // The dictionary and window list are created before any handler is attached below,
            // because the tool and focus events may fire as soon as the subscriptions exist.
            _systemInstances = systemInstances;
            _viewModelExtensionDictionary = new Dictionary<object, ViewModelExtension>();
            _eventedOwnedWindows = new List<Window>();

            // Created once and never replaced. Later focus changes update it in place through Set.
            ActiveContext = new Context(systemInstances);

            // Tool lifecycle events keep _functionToolViewActivationServices in step with the
            // tools that currently exist.
            _systemInstances.ToolManager.FunctionToolInitialized += ToolManagerOnFunctionToolInitialized;
            _systemInstances.ToolManager.FunctionToolRemoving += ToolManagerOnFunctionToolRemoving;

            // Plugin focus changes arrive here from a process-wide singleton and are routed to
            // SetFocus with isSuite false.
            FocusAggregator.Instance.PluginKeyboardFocusChanged += PluginKeyboardFocusChanged;
        }

        private void ToolManagerOnFunctionToolRemoving(object o, ToolEventArgs toolEventArgs)
        {
            // A tool that never registered an activation service is ignored. The handler is
            // detached before the entry is dropped, so the removed service can no longer call back
            // into this object.
            if (_functionToolViewActivationServices.ContainsKey(toolEventArgs.InstanceGuid))
            {
                _functionToolViewActivationServices[toolEventArgs.InstanceGuid].ViewsActivatedExternaly -= this.ViewActivationServiceOnViewsActivatedExternaly;
                _functionToolViewActivationServices.Remove(toolEventArgs.InstanceGuid);
            }
        }

        private void ToolManagerOnFunctionToolInitialized(object o, ToolEventArgs toolEventArgs)
        {
            // The async service lookup is resolved synchronously with ResultEx. A tool that offers
            // no IViewActivationService is simply not tracked.
            var viewActivationService = toolEventArgs.Tool.GetServiceAsync<IViewActivationService>().ResultEx();
            if (viewActivationService != null)
            {
                // Dictionary.Add throws on a duplicate key, so each InstanceGuid must be
                // initialized once and removed before it can be initialized again.
                _functionToolViewActivationServices.Add(toolEventArgs.InstanceGuid, viewActivationService);
                viewActivationService.ViewsActivatedExternaly += this.ViewActivationServiceOnViewsActivatedExternaly;
            }
        }

        private void ViewActivationServiceOnViewsActivatedExternaly(object sender, object args)
        {
            // Unlike the synchronous Invoke calls used elsewhere, this one uses InvokeAsync: the
            // raising thread does not wait, and the same method runs again later on the UI thread.
            if (!_uiContext.Dispatcher.CheckAccess())
            {
                _uiContext.Dispatcher.InvokeAsync(() =>
                {
                    ViewActivationServiceOnViewsActivatedExternaly(sender, args);
                });
                return;
            }

            var iViewActivationService = sender as IViewActivationService;
            // Only services still registered are honoured, so a notice from a service whose tool
            // was already removed is dropped.
            if (iViewActivationService != null && _functionToolViewActivationServices.ContainsValue(iViewActivationService))
            {
                // The payload must be a non-empty List<Guid> of view Guids. Any other type, or an
                // empty list, leaves the focus state unchanged.
                if (args is List<Guid> views && views.Count > 0)
                {
                    // Needs InitViewModels to have run, because _componentTabs is null until then.
                    foreach (var componentTab in _componentTabs)
                    {
                        var cTvMp = componentTab as ComponentTabViewModel;
                        if (cTvMp?.Component != null)
                        {
                            // Each component keeps its ToolViewModel in its metadata. Tabs without
                            // one have no context presenters to match and are skipped.
                            var toolViewModel = ((SuiteComponentBase)cTvMp.Component).MetaData.GetValue<ToolViewModel>(null);
                            if (toolViewModel == null)
                            {
                                continue;
                            }
                            foreach (var contextViewModel in toolViewModel.ContextPresenterViewModels)
                            {
                                // Only custom workspaces take part. A match is made on the
                                // content's ViewGuid alone, without checking the source Guid.
                                if (contextViewModel.Model.WorkspaceType == typeof(ICustomWorkspace))
                                {
                                    var customWorkspace = contextViewModel.Model.TryGetWorkspace<ICustomWorkspace>();
                                    if (views.Contains(customWorkspace.Content.ViewGuid))
                                    {
                                        // The context is set with no context view model and an
                                        // empty URL, and only the content view is recorded. Both
                                        // focus elements are cleared, so GetCurrentKeyboardFocus
                                        // returns false until the next focus change.
                                        ActiveContext.Set(cTvMp.Component, null, string.Empty, customWorkspace.Content);
                                        _currentPluginViewFocusElement = null;
                                        _currentSuiteFocusedElement = null;
                                        // Only the content view is activated, because the toolbar
                                        // reference is null. Every matching workspace is activated
                                        // in turn and each activation first deactivates the
                                        // previous one, so with two matches the last one stays
                                        // active.
                                        ActivateViewsICustomWorkspace(customWorkspace, null, customWorkspace.Content);

                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shared result of focus resolution. It is read by FocusNextAreaofCurrentStandardWorkspace
        /// and compared against before reactivating custom workspaces.
        /// </summary>
        public Context ActiveContext { get; }

        public void InitHostKeyboardFocus()
        {
            // Suite focus resolution reads _mainWindow.IsActive, so this must run before any
            // RecalculateFocus(true) or suite focus event. CheckNewOwnedWindow does nothing while
            // the field is still null.
            _mainWindow = Application.Current.MainWindow;
            // A preview handler on the window sees every focus change inside it before the focused
            // element handles it.
            Keyboard.AddPreviewGotKeyboardFocusHandler(Application.Current.MainWindow, PreviewSuiteGotKeyboardFocus);
            // A mouse-up also resolves focus, so a click that does not move keyboard focus still
            // updates the context from the clicked element.
            _mainWindow.PreviewMouseUp += WindowOnPreviewMouseUp;
            // Reactivating the main window recomputes focus from whatever element WPF holds as
            // focused.
            _mainWindow.Activated += (sender, args) =>
            {
                RecalculateFocus(true);
            };
        }

        /// <summary>
        /// Meant to be called whenever owned windows may have appeared. It hooks each new owned
        /// window once. If a newly hooked window is already active, focus is resolved from the
        /// current keyboard focus element and the scan stops, leaving any other new windows for a
        /// later call.
        /// </summary>
        public void CheckNewOwnedWindow()
        {
            if (_mainWindow == null)
            {
                return;
            }
            var ownedWindows = _mainWindow.OwnedWindows;
            foreach (Window window in ownedWindows)
            {
                if (window != null && !_eventedOwnedWindows.Contains(window))
                {
                    Keyboard.AddPreviewGotKeyboardFocusHandler(window, PreviewSuiteGotKeyboardFocus);
                    window.Activated += this.WindowOnActivated;
                    window.Closed += this.OwnedWindowOnClosed;
                    _eventedOwnedWindows.Add(window);

                    if (window.IsActive)
                    {
                        this.SetFocus(true, Keyboard.FocusedElement as FrameworkElement);
                        return;
                    }
                }
            }
            // Runs whenever no newly hooked window was found active, including when the active
            // window is an owned window hooked on an earlier call. If the main window is inactive,
            // the context and both focus elements are cleared.
            if (!_mainWindow.IsActive)
            {
                ActiveContext.Set(null, null, string.Empty, null);
                _currentPluginViewFocusElement = null;
                _currentSuiteFocusedElement = null;
            }
        }

        private void WindowOnActivated(object o, EventArgs eventArgs)
        {
            RecalculateFocus(true);
        }

        /// <summary>
        /// Keeps references to the live collections rather than snapshots, so later changes to the
        /// tabs are seen by every focus resolution.
        /// </summary>
        public void InitViewModels(ObservableCollection<ITabViewModel> fixTabs, ObservableCollection<ITabViewModel> componentTabs, ObservableCollection<ITabViewModel> localToolTabs)
        {
            _fixTabs = fixTabs;
            _componentTabs = componentTabs;
            _localToolTabs = localToolTabs;
        }

        /// <summary>
        /// Dictionary.Add throws if the same view model instance is registered twice.
        /// </summary>
        public void AddViewModel(object viewModel, string navigationKey)
        {
            _viewModelExtensionDictionary.Add(viewModel, new ViewModelExtension(viewModel, navigationKey));
        }

        /// <summary>
        /// Removing a view model that was never added is a no-op.
        /// </summary>
        public void RemoveViewModel(object viewModel)
        {
            if (_viewModelExtensionDictionary.ContainsKey(viewModel))
            {
                _viewModelExtensionDictionary.Remove(viewModel);
            }
        }

        /// <summary>
        /// A linear scan over all registrations that returns null when no key matches. If several
        /// view models share a key, whichever the dictionary enumerates first wins.
        /// </summary>
        public object GetViewModel(string navigationKey)
        {
            foreach (var viewModelExtension in _viewModelExtensionDictionary.Values)
            {
                if (viewModelExtension.NavigationKey == navigationKey)
                {
                    return viewModelExtension.ViewModel;
                }
            }

            return null;
        }

        /// <summary>
        /// Detaches the focus and activation handlers and forgets the window, so a closed window is
        /// no longer considered during owned-window resolution.
        /// </summary>
        private void OwnedWindowOnClosed(object sender, EventArgs eventArgs)
        {
            var window = sender as Window;
            if (window != null && _eventedOwnedWindows.Contains(window))
            {
                Keyboard.RemovePreviewGotKeyboardFocusHandler(window, PreviewSuiteGotKeyboardFocus);
                window.Activated -= this.WindowOnActivated;
                _eventedOwnedWindows.Remove(window);
            }
        }


        private void PreviewSuiteGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs keyboardFocusChangedEventArgs)
        {
            // The async work is not awaited, so the WPF event returns at once.
            // ApplyExceptionHandler receives the task so that its failures are handled.
            PreviewSuiteGotKeyboardFocusAsync(keyboardFocusChangedEventArgs).ApplyExceptionHandler();
        }

        private async Task PreviewSuiteGotKeyboardFocusAsync(KeyboardFocusChangedEventArgs keyboardFocusChangedEventArgs)
        {
            // A ListViewItem whose Content is BindingOperations.DisconnectedSource is a container
            // whose data item has been detached from its binding.
            if ((keyboardFocusChangedEventArgs.NewFocus as ListViewItem)?.Content == BindingOperations.DisconnectedSource)
            {
                // Workaround to prevent automatic focus change on a new loaded ListView saved after a Suite restart
                keyboardFocusChangedEventArgs.Handled = true;
                await Task.Delay(3); // Wait for another focus to get another chance
                // Marking the event handled cancels the focus move during the preview phase. After
                // the short delay, focus is put back on the element that had it before.
                Keyboard.Focus(keyboardFocusChangedEventArgs.OldFocus);
                return;
            }

            await Task.Delay(3); // Wait for another focus to get another chance
            // The focused element comes from the event args captured before the delay. SetFocus
            // marshals to the UI thread itself if the continuation runs elsewhere.
            this.SetFocus(true, keyboardFocusChangedEventArgs.NewFocus as FrameworkElement);
        }

        private void WindowOnPreviewMouseUp(object sender, MouseButtonEventArgs mouseButtonEventArgs)
        {
            // A mouse source that is not a FrameworkElement becomes null. The suite branch of
            // SetFocus still resolves the context, because it does not use the element for that.
            this.SetFocus(true, mouseButtonEventArgs.Source as FrameworkElement);
        }

        /// <summary>
        /// Sets focused unit without focus check <see cref="RecalculateFocus(bool)"/>.
        /// </summary>
        /// <param name="isSuite">Plugin or suite.</param>
        public void RecalculateFocus(bool isSuite)
        {
            // Synchronous Invoke blocks the calling thread until the recalculation has finished on
            // the UI thread.
            if (!_uiContext.Dispatcher.CheckAccess())
            {
                _uiContext.Dispatcher.Invoke(() =>
                {
                    RecalculateFocus(isSuite);
                });
                return;
            }

            this.SetFocus(isSuite, Keyboard.FocusedElement as FrameworkElement);
        }

        /// <summary>
        /// Call inside the context and set the focus guard
        /// </summary>
        /// <param name="isSuite"></param>
        /// <param name="element"></param>
        private void SetFocus(bool isSuite, FrameworkElement element)
        {
            // The out-variable resolution below reads WPF state and must run on the UI thread, so
            // off-thread callers block until it completes there.
            if (!_uiContext.Dispatcher.CheckAccess())
            {
                _uiContext.Dispatcher.Invoke(() =>
                {
                    this.SetFocus(isSuite, element);
                });
                return;
            }
            SuiteComponent component;
            ContextViewModel selectedContextViewModel;
            string navigationUrl;
            ViewReference? viewReference;
            // Suite branch: the element is stored even when it is null, and the plugin element is
            // cleared. The element is not used to resolve suite state, which comes from window and
            // tab state. ActiveContext changes only when resolution succeeds; otherwise it keeps
            // its previous values.
            if (isSuite)
            {


                _currentPluginViewFocusElement = null;
                _currentSuiteFocusedElement = element;
                if (this.GetCurrentSuiteKeyboardFocus(out component, out selectedContextViewModel, out navigationUrl, out viewReference))
                {
                    ActiveContext.Set(component, selectedContextViewModel, navigationUrl, viewReference);
                }
            }

            // Plugin branch: a null element leaves every field and ActiveContext untouched. This
            // makes the two stored elements mutually exclusive, since each branch clears the
            // other.
            if (!isSuite && element != null)
            {
                _currentSuiteFocusedElement = null;
                _currentPluginViewFocusElement = element;
                if (this.GetCurrentPluginKeyboardFocus(_currentPluginViewFocusElement, out component, out selectedContextViewModel, out navigationUrl, out viewReference))
                {
                    ActiveContext.Set(component, selectedContextViewModel, navigationUrl, viewReference);
                }
            }
        }

        public bool GetCurrentKeyboardFocus(out SuiteComponent currentComponent, out ContextViewModel selectedContextViewModel, out string navigationUrl, out ViewReference? focusedView)
        {
            // A suite element being present selects suite resolution. Otherwise the stored plugin
            // element is used, and a null plugin element yields false.
            if (_currentSuiteFocusedElement != null)
            {
                return GetCurrentSuiteKeyboardFocus(out currentComponent, out selectedContextViewModel, out navigationUrl, out focusedView);
            }

            return GetCurrentPluginKeyboardFocus(_currentPluginViewFocusElement, out currentComponent, out selectedContextViewModel, out navigationUrl, out focusedView);
        }

        private bool GetCurrentSuiteKeyboardFocus(out SuiteComponent currentComponent, out ContextViewModel selectedContextViewModel, out string navigationUrl, out ViewReference? focusedView)
        {
            // The outputs are reset first, so every false return leaves null values and an empty
            // URL.
            currentComponent = null;
            selectedContextViewModel = null;
            navigationUrl = string.Empty;
            focusedView = null;

            // With the main window active, the checks run in this order: backstage, then start
            // page, then fix tabs, then local tool tabs. The first that applies decides the
            // result.
            if (_mainWindow.IsActive)
            {
                // An open backstage always counts as resolved, even when the selected item has no
                // registration and the URL stays empty.
                if (_systemInstances.BackstageViewModel.IsBackstageVisible)
                {
                    var backstageItemViewModel = _systemInstances.BackstageViewModel.SelectedItem;
                    if (backstageItemViewModel != null)
                    {
                        if (_viewModelExtensionDictionary.TryGetValue(backstageItemViewModel, out var viewModelExtension))
                        {
                            navigationUrl = viewModelExtension.GetNavigationUrl();
                        }
                    }
                    else
                    {
                        navigationUrl = string.Empty;
                    }


                    return true;
                }

                if (_systemInstances.WindowManager.StartPageVisible)
                {
                    // The start page has no view model lookup; it always maps to this fixed URL.
                    navigationUrl = "local:" + "Startpage/" + "Startpage";
                    return true;
                }

                // Check fix tabs
                foreach (var fixTab in _fixTabs)
                {
                    // A selected fix tab without a registered extension is passed over, and the
                    // search moves on to the next fix tab and then to the local tool tabs.
                    if (fixTab.IsSelected)
                    {
                        if (_viewModelExtensionDictionary.TryGetValue(fixTab, out var viewModelExtension))
                        {
                            if (fixTab.Content is WorkSpaceViewModel workSpaceViewModel)
                            {
                                string navigationKey = workSpaceViewModel.GetCurrentNavigationKey(); ;
                                if (!string.IsNullOrEmpty(navigationKey))
                                {
                                    // The workspace's current navigation key replaces the key that
                                    // was registered with the tab, so the URL follows navigation
                                    // inside the workspace.
                                    navigationUrl = viewModelExtension.GetNavigationUrlWithoutNavigationKey() + navigationKey;
                                    return true;
                                }
                            }
                            // Used when the tab content is not a WorkSpaceViewModel, or when that
                            // workspace reports no current key.
                            navigationUrl = viewModelExtension.GetNavigationUrl();
                            return true;
                        }
                    }
                }

                // Check local tabs
                foreach (var localTool in _localToolTabs)
                {
                    // The first selected local tab decides the outcome. If it is not a component
                    // tab, or has no component, the method returns false without looking at the
                    // remaining tabs.
                    if (localTool.IsSelected)
                    {
                        var loctool = localTool as ComponentTabViewModel;
                        if (loctool != null)
                        {
                            currentComponent = loctool.Component;
                        }
                        if (currentComponent != null)
                        {
                            // The helper's outputs carry the result, and this branch returns true
                            // once a component is known. focusedView stays null for all suite
                            // resolutions.
                            this.GetCurrentSuiteKeyboardFocusForComponents(currentComponent, out selectedContextViewModel, out navigationUrl);
                            return true;
                        }

                        return false;
                    }
                }
            }
            else
            {
                // Owned window
                foreach (var window in _eventedOwnedWindows)
                {
                    // Only the first active owned window is examined. A window that shows a tab
                    // bar resolves through its selected tool tab in the same way as the main
                    // window's local tabs.
                    if (window.IsActive)
                    {
                        var zalleviaTabBar = window.Content as ZalleviaTabBar;
                        if (zalleviaTabBar != null)
                        {
                            foreach (var localTool in zalleviaTabBar.ToolTabSource)
                            {
                                if (localTool.IsSelected)
                                {
                                    var loctool = localTool as ComponentTabViewModel;
                                    if (loctool != null)
                                    {
                                        currentComponent = loctool.Component;
                                    }
                                    if (currentComponent != null)
                                    {
                                        this.GetCurrentSuiteKeyboardFocusForComponents(currentComponent, out selectedContextViewModel, out navigationUrl);
                                        return true;
                                    }
                                }
                            }
                            // A tab bar with no selected tab that has a component gives false, and
                            // no further windows are checked.
                            return false;
                        }
                        if (window.DataContext is PageViewModel)
                        {
                            var pageViewModel = window.DataContext as PageViewModel;
                            // The page content is handed to the plugin path, which makes it the
                            // plugin focus element and clears the suite element.
                            // GetCurrentKeyboardFocus then takes the plugin route, so
                            // ActiveContext is set once here and again by the outer SetFocus with
                            // the same result.
                            this.SetFocus(false, pageViewModel.Content);
                            return this.GetCurrentKeyboardFocus(out currentComponent, out selectedContextViewModel, out navigationUrl, out focusedView);
                        }
                    }
                }
            }

            return false;
        }

        private void GetCurrentSuiteKeyboardFocusForComponents(SuiteComponent currentComponent, out ContextViewModel selectedContextViewModel, out string navigationUrl)
        {
            selectedContextViewModel = null;
            // Every component URL starts with this prefix. For example, context key "Files" and
            // selected page link "Recent" give "local:Files/Recent".
            navigationUrl = "local:";
            if (currentComponent == null)
            {
                return;
            }
            var toolViewModel = ((SuiteComponentBase)currentComponent).MetaData.GetValue<ToolViewModel>(null);
            if ((toolViewModel != null) && (toolViewModel.SelectedContextViewModel != null) && (toolViewModel.SelectedContextViewModel.Model != null))
            {
                navigationUrl += toolViewModel.SelectedContextViewModel.Model.NavigationKey;
                selectedContextViewModel = toolViewModel.SelectedContextViewModel;
                // A standard workspace taking focus ends any custom workspace activation before
                // the page link is appended.
                if (toolViewModel.SelectedContextViewModel.Model.WorkspaceType == typeof(IStandardWorkspace))
                {
                    DeactivateCustomWorkspace();
                    var standardWorkspace = toolViewModel.SelectedContextViewModel.Model.TryGetWorkspace<IStandardWorkspace>();
                    if ((standardWorkspace != null) && (standardWorkspace.PageNavigation != null) && (standardWorkspace.PageNavigation.SelectedLink != null))
                    {
                        var navUrl = "/" + standardWorkspace.PageNavigation.SelectedLink.NavigationKey;
                        if (!string.IsNullOrEmpty(navUrl))
                        {
                            navigationUrl += navUrl;
                        }
                    }
                }
                else if (toolViewModel.SelectedContextViewModel.Model.WorkspaceType == typeof(ICustomWorkspace))
                {
                    var customWorkspace = toolViewModel.SelectedContextViewModel.Model.TryGetWorkspace<ICustomWorkspace>();
                    var to = ((SuiteComponentBase)currentComponent).MetaData.GetValueOrDefault<ToolObjects>(null);
                    ViewReference? toolbar = null;
                    if (toolViewModel.SelectedContextViewModel.Toolbar != null)
                    {
                        toolbar = to.SuiteViewProvider.GetViewReferenceFromView(toolViewModel.SelectedContextViewModel.Toolbar);
                    }
                    ViewReference? workspaceView = null;
                    if (toolViewModel.SelectedContextViewModel.WorkspaceView != null)
                    {
                        workspaceView = to.SuiteViewProvider.GetViewReferenceFromView(toolViewModel.SelectedContextViewModel.WorkspaceView);
                    }
                    // ActiveContext still holds the previous focus here, because SetFocus updates
                    // it only after this returns. Views are therefore reported only when focus
                    // moves to a different component or context, not again on every focus event
                    // inside the same workspace.
                    if (this.ActiveContext.Component != currentComponent || this.ActiveContext.SelectedContextViewModel != selectedContextViewModel)
                    {
                        ActivateViewsICustomWorkspace(customWorkspace, toolbar, workspaceView);
                    }
                }
            }
        }

        private bool GetFrameworkElementWithContextViewModel(ref SuiteComponent component, ref string navigationUrl, FrameworkElement element)
        {
            var parent = VisualTreeHelper.GetParent(element);
            if (parent != null)
            {
                if (parent is FrameworkElement frameworkElement &&
                    frameworkElement.DataContext is ContextViewModel &&
                    this.CurrentSuiteKeyboardFocusFromContextViewModel(ref component, ref navigationUrl, (parent as FrameworkElement).DataContext as ContextViewModel))
                {
                    return true;
                }
                // Try next
                return GetFrameworkElementWithContextViewModel(ref component, ref navigationUrl, parent as FrameworkElement);
            }

            return false;
        }

        private bool CurrentSuiteKeyboardFocusFromContextViewModel(ref SuiteComponent currentComponent, ref string navigationUrl, ContextViewModel contextViewModel)
        {
            navigationUrl = navigationUrl + contextViewModel.Model.NavigationKey;

            foreach (var component in _systemInstances.ComponentManager.Components)
            {
                var toolViewModel = ((SuiteComponentBase)component).MetaData.GetValue<ToolViewModel>(null);
                if (toolViewModel != null &&
                    toolViewModel.SelectedContextViewModel == contextViewModel)
                {
                    currentComponent = component;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Walks the link tree depth first and returns the URL of the first link whose page has the
        /// given id. It returns the input URL unchanged when nothing matches, which the recursion
        /// uses to detect a miss.
        /// </summary>
        private string GetPageNavigationUrlForPageLink(Guid pageId, string pageNavigationUrl, IEnumerable<IPageLink> links)
        {
            foreach (var link in links)
            {
                if (link.Page.Id == pageId)
                {
                    return pageNavigationUrl + "/" + link.NavigationKey;
                }
                var result = GetPageNavigationUrlForPageLink(pageId, pageNavigationUrl, link.Children);

                if (result != pageNavigationUrl)
                {
                    return result;
                }
            }
            return pageNavigationUrl;
        }

        private bool GetCurrentPluginKeyboardFocus(FrameworkElement currentPluginFocusElement, out SuiteComponent currentComponent, out ContextViewModel selectedContextViewModel, out string navigationUrl, out ViewReference? viewReference)
        {
            currentComponent = null;
            selectedContextViewModel = null;
            navigationUrl = string.Empty;
            viewReference = null;
            if (currentPluginFocusElement == null)
            {
                return false;
            }

            // Every component's view provider is asked whether the focused element is one of its
            // views. The first component whose provider recognises the element and whose URL can
            // be built wins.
            foreach (var component in _systemInstances.ComponentManager.Components)
            {
                var toolObjects = ((SuiteComponentBase)component).MetaData.GetValueOrDefault<ToolObjects>(null);
                if (toolObjects != null)
                {
                    viewReference = toolObjects.SuiteViewProvider?.GetViewReferenceFromView(currentPluginFocusElement);

                    if (viewReference != null)
                    {
                        currentComponent = component;
                        var toolViewModel = ((SuiteComponentBase)component).MetaData.GetValue<ToolViewModel>(null);
                        // A component that owns the view but cannot build a URL for it does not
                        // stop the scan; later components are still asked.
                        if (GetNavigationUrlFromViewReference(currentComponent, toolObjects, toolViewModel, viewReference.Value, out selectedContextViewModel, out navigationUrl))
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Tries to find the selected context view model by the viewReference, so the complete Navigation URL could be built
        /// </summary>
        /// <param name="component"></param>
        /// <param name="to"></param>
        /// <param name="toolViewModel"></param>
        /// <param name="selectedContextViewModel"></param>
        /// <param name="navigationUrl"></param>
        /// <param name="viewReference"></param>
        /// <returns></returns>
        private bool GetNavigationUrlFromViewReference(SuiteComponent component, ToolObjects to, ToolViewModel toolViewModel, ViewReference viewReference, out ContextViewModel selectedContextViewModel, out string navigationUrl)
        {
            // Out parameters cannot be captured by a lambda, so the results are gathered in these
            // locals and copied out after the dispatcher call finishes.
            var selVm = default(ContextViewModel);
            var navUrl = string.Empty;

            // The search reads view models and may activate or deactivate views, so it runs on the
            // UI thread. ResultEx waits for its boolean result.
            var result = _uiContext.Dispatcher.InvokeAsyncIfRequired(() =>
                {
                    if (toolViewModel != null)
                    {
                        foreach (var contextViewModel in toolViewModel.ContextPresenterViewModels)
                        {
                            // The URL and selected view model are reset for each context
                            // presenter, so a match always reports the presenter it was found in.
                            navUrl = "local:" + contextViewModel.Model.NavigationKey;
                            selVm = contextViewModel;
                            if (contextViewModel.Model.WorkspaceType == typeof(IStandardWorkspace))
                            {
                                var standardWorkspace = contextViewModel.Model.TryGetWorkspace<IStandardWorkspace>();
                                if (standardWorkspace == null)
                                {
                                    continue;
                                }

                                // For a standard workspace, the right sidebars are checked, then
                                // the left sidebars, then the page link tree. A sidebar match
                                // keeps the currently selected page link in the URL.
                                if (standardWorkspace.RightSidebars != null)
                                {
                                    foreach (var rightSidebar in standardWorkspace.RightSidebars)
                                    {
                                        if (rightSidebar.Content.SourceGuid == viewReference.SourceGuid && rightSidebar.Content.ViewGuid == viewReference.ViewGuid)
                                        {
                                            DeactivateCustomWorkspace();
                                            navUrl += standardWorkspace.PageNavigation?.SelectedLink != null ? "/" + standardWorkspace.PageNavigation.SelectedLink.NavigationKey : string.Empty;
                                            return true;
                                        }
                                    }
                                }

                                if (standardWorkspace.LeftSidebars != null)
                                {
                                    foreach (var leftSidebar in standardWorkspace.LeftSidebars)
                                    {
                                        if (leftSidebar.Content.SourceGuid == viewReference.SourceGuid && leftSidebar.Content.ViewGuid == viewReference.ViewGuid)
                                        {
                                            DeactivateCustomWorkspace();
                                            navUrl += standardWorkspace.PageNavigation?.SelectedLink != null ? "/" + standardWorkspace.PageNavigation.SelectedLink.NavigationKey : string.Empty;
                                            return true;
                                        }
                                    }
                                }

                                if (standardWorkspace.PageNavigation == null)
                                {
                                    continue;
                                }

                                // The page search returns its input unchanged when no page shows
                                // the view, so an equal string means this workspace does not
                                // contain it.
                                var url = this.GetPageNavigationUrlForViewGuid(viewReference.ViewGuid, navUrl, standardWorkspace.PageNavigation.Links);
                                if (string.Equals(url, navUrl))
                                {
                                    continue;
                                }
                                DeactivateCustomWorkspace();
                                navUrl = url;
                                return true;
                            }

                            if (contextViewModel.Model.WorkspaceType == typeof(ICustomWorkspace))
                            {
                                var customWorkspace = contextViewModel.Model.TryGetWorkspace<ICustomWorkspace>();
                                ViewReference? toolbar = null;
                                if (contextViewModel.Toolbar != null)
                                {
                                    toolbar = to.SuiteViewProvider.GetViewReferenceFromView(contextViewModel.Toolbar);
                                }
                                ViewReference? workspaceView = null;
                                if (contextViewModel.WorkspaceView != null)
                                {
                                    workspaceView = to.SuiteViewProvider.GetViewReferenceFromView(contextViewModel.WorkspaceView);
                                }
                                // && binds tighter than ||, so this is true when either the
                                // toolbar or the workspace view has the focused ViewGuid. Only
                                // ViewGuid is compared, not SourceGuid.
                                if (toolbar.HasValue && toolbar.Value.ViewGuid == viewReference.ViewGuid || workspaceView.HasValue && workspaceView.Value.ViewGuid == viewReference.ViewGuid)
                                {
                                    // As in the suite path, activation is skipped when the
                                    // component and context already match ActiveContext. True is
                                    // returned either way.
                                    if (this.ActiveContext.Component != component || this.ActiveContext.SelectedContextViewModel != contextViewModel)
                                    {
                                        ActivateViewsICustomWorkspace(customWorkspace, toolbar, workspaceView);
                                    }
                                    return true;
                                }
                            }
                        }
                    }

                    // Nothing matched in any presenter, so the partial URL and view model from the
                    // last presenter tried are discarded.
                    navUrl = string.Empty;
                    selVm = null;
                    return false;
                }).ResultEx();

            selectedContextViewModel = selVm;
            navigationUrl = navUrl;
            return result;
        }

        private void ActivateViewsICustomWorkspace(ICustomWorkspace customWorkspace, ViewReference? toolbar, ViewReference? workspaceView)
        {
            var sourceGuid = customWorkspace.Content.SourceGuid;
            // If no service is registered under the workspace's source Guid, nothing happens, and
            // any previously active custom workspace stays active.
            if (_functionToolViewActivationServices.TryGetValue(sourceGuid, out var viewActivationService))
            {
                DeactivateCustomWorkspace();
                var newActiveViews = new List<Guid>();
                // Each missing reference is skipped, so the reported list holds zero, one or two
                // view Guids in the order toolbar, then workspace view.
                if (toolbar is ViewReference toolbarViewReference)
                    newActiveViews.Add(toolbarViewReference.ViewGuid);
                if (workspaceView is ViewReference workspaceViewReference)
                    newActiveViews.Add(workspaceViewReference.ViewGuid);
                // Recorded before notifying the tool, so a later DeactivateCustomWorkspace reports
                // exactly this set.
                _activeCustomWorkspace = (sourceGuid, newActiveViews.ToArray());
                viewActivationService.ViewsActivated(newActiveViews);
            }
        }

        private void DeactivateCustomWorkspace()
        {
            // The tuple counts as active when either part is set. The reset at the end runs even
            // when the tool's service is gone or does not implement IViewActivationService2, so
            // the state is never left pointing at a stale set.
            if (_activeCustomWorkspace.sourceGuid != default(Guid) || _activeCustomWorkspace.viewGuids != null)
            {
                if (_functionToolViewActivationServices.TryGetValue(_activeCustomWorkspace.sourceGuid, out var viewActivationService))
                {
                    if (viewActivationService is IViewActivationService2 viewActivationService2)
                    {
                        viewActivationService2.ViewsDeactivated(_activeCustomWorkspace.viewGuids);
                    }
                }
                _activeCustomWorkspace = (default(Guid), default(Guid[]));
            }
        }

        /// <summary>
        /// Walks the link tree depth first and matches either the page content or the page header
        /// view. A child match is appended to the base URL, not to its parent's key: with base
        /// "local:Files", parent "Recent" and matching child "Today", the result is
        /// "local:Files/Today". An unchanged return value means no page matched.
        /// </summary>
        private string GetPageNavigationUrlForViewGuid(Guid viewGuid, string pageNavigationUrl, IEnumerable<IPageLink> links)
        {
            foreach (var link in links)
            {
                if (link.Page.Content.ViewGuid == viewGuid || link.Page.ContentHeader.ViewGuid == viewGuid)
                {
                    return $"{pageNavigationUrl}/{link.NavigationKey}";
                }
                var result = GetPageNavigationUrlForViewGuid(viewGuid, pageNavigationUrl, link.Children);

                if (!result.Equals(pageNavigationUrl))
                {
                    return result;
                }
            }
            return pageNavigationUrl;
        }

        private readonly object _setFocusLock = new object();
        private void PluginKeyboardFocusChanged(object o, FrameworkElement frameworkElement)
        {
            if (!_uiContext.Dispatcher.CheckAccess())
            {
                _uiContext.Dispatcher.Invoke(() => { PluginKeyboardFocusChanged(o, frameworkElement); });
                return;
            }
            // Runs only after marshalling, so the lock is always taken on the UI thread around the
            // plugin-focus update.
            lock (_setFocusLock)
            {
                this.SetFocus(false, frameworkElement);
            }
        }

        /// <summary>
        /// Element last reported through the plugin path. It is cleared whenever suite focus is
        /// set, and with the other field it selects the branch used by GetCurrentKeyboardFocus.
        /// </summary>
        private FrameworkElement _currentPluginViewFocusElement;

        /// <summary>
        /// Element last reported through the suite path. Every assignment shown keeps at most one
        /// of the two fields non-null.
        /// </summary>
        private FrameworkElement _currentSuiteFocusedElement;

        /// <summary>
        /// Win32 SetFocus, used to move native focus onto a hosted window handle. It is an overload
        /// of the instance SetFocus and differs from it only by the HandleRef parameter.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
        public static extern IntPtr SetFocus(HandleRef hWnd);

        /// <summary>
        /// Moves the keyboard focus to the next focusable area of the current standard workspace.
        /// If no next or previous focusable area can be found, or no standard workspace is active,
        /// the event is not handled.
        /// </summary>
        /// <param name="leftToRight">true for navigation to right, false for navigation left.</param>
        public void FocusNextAreaofCurrentStandardWorkspace(bool leftToRight)
        {
            // Inspects WPF visual trees, so off-thread callers block until the UI thread has
            // finished.
            if (!_uiContext.Dispatcher.CheckAccess())
            {
                _uiContext.Dispatcher.Invoke(() => { FocusNextAreaofCurrentStandardWorkspace(leftToRight); });
                return;
            }

            // Reads the context exposed through _systemInstances.SuiteContext. It does nothing
            // unless a component, a context view model and a standard workspace are all present.
            if (_systemInstances.SuiteContext.ActiveContext.Component == null)
            {
                return;
            }

            if (_systemInstances.SuiteContext.ActiveContext.SelectedContextViewModel == null)
            {
                return;
            }

            if (_systemInstances.SuiteContext.ActiveContext.SelectedContextViewModel.Model.WorkspaceType !=
                typeof(IStandardWorkspace))
            {
                return;
            }

            Context context = this._systemInstances.SuiteContext.ActiveContext.Clone();

            var workspace =
                context.SelectedContextViewModel.Model
                    .TryGetWorkspace<IStandardWorkspace>();

            // The workspace control is looked up by name in the workspace view's name scope. If it
            // is missing or of another type, focus is left alone.
            FrameworkElement workspaceElement = context.SelectedContextViewModel.WorkspaceView.FindName("WorkspaceControl") as FrameworkElement;

            if (!(workspaceElement is WorkspaceControl workspaceControl))
            {
                return;
            }

            // Each sidebar view model is resolved to its visual element, and a hosted native
            // window inside it is searched for. A host counts as that sidebar holding focus when
            // the context view belongs to the sidebar, because WPF's IsKeyboardFocusWithin may not
            // report focus inside native content.
            FrameworkElement leftSideBarContent = GetSidebarContent(workspaceControl, workspaceControl.LeftSidebarContent);

            FrameworkElement leftSideBarVisualChild = this.FindVisualChildAddinHost(leftSideBarContent);

            FrameworkElement rightSideBarContent = GetSidebarContent(workspaceControl, workspaceControl.RightSidebarContent);

            FrameworkElement rightSideBarVisualChild = this.FindVisualChildAddinHost(rightSideBarContent);

            FrameworkElement workspaceContent = workspaceControl.Content as FrameworkElement;

            // The current area is decided in this order: left sidebar, then page content, then
            // right sidebar. Moving right cycles left sidebar, content, right sidebar, left
            // sidebar; moving left cycles left sidebar, right sidebar, content, left sidebar. A
            // collapsed target sidebar stops the move, except that content is used when the right
            // sidebar is missing.
            if ((leftSideBarContent != null && leftSideBarContent.IsKeyboardFocusWithin) ||
                leftSideBarVisualChild != null && context.View.HasValue && this.IsViewReferenceInSidebar(context.View.Value, workspace, false))
            {
                // focus on left sidebar
                if (leftToRight || rightSideBarContent == null)
                {
                    FocusContent(workspaceContent);
                }
                else
                {
                    if (!workspaceControl.RightSidebarIsExpanded)
                    {
                        return;
                    }
                    FocusContent(rightSideBarContent);
                }
            }
            else if (workspace.PageNavigation.SelectedLink.Page.Content == context.View)
            {
                // focus on workspace content
                if (leftToRight && rightSideBarContent != null && workspaceControl.RightSidebarIsExpanded)
                {
                    FocusContent(rightSideBarContent);
                }
                else
                {
                    if (!workspaceControl.LeftSidebarIsExpanded)
                    {
                        return;
                    }
                    FocusContent(leftSideBarContent);
                }
            }
            else if (rightSideBarContent != null && rightSideBarContent.IsKeyboardFocusWithin ||
                rightSideBarVisualChild != null && context.View.HasValue && this.IsViewReferenceInSidebar(context.View.Value, workspace, true))
            {
                // focus on right sidebar
                if (leftToRight && workspaceControl.LeftSidebarIsExpanded)
                {
                    FocusContent(leftSideBarContent);
                }
                else
                {
                    FocusContent(workspaceContent);
                }
            }
        }

        /// <summary>
        /// A sidebar matches only when both its source Guid and its view Guid equal the view's.
        /// Null sidebar lists count as no match.
        /// </summary>
        private bool IsViewReferenceInSidebar(ViewReference view, IStandardWorkspace workspace, bool rightSide)
        {
            if (rightSide)
            {
                if (workspace.RightSidebars != null && workspace.RightSidebars.Any())
                {
                    foreach (var rightSidebar in workspace.RightSidebars)
                    {
                        if (rightSidebar.Content.SourceGuid == view.SourceGuid && rightSidebar.Content.ViewGuid == view.ViewGuid)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            if (workspace.LeftSidebars != null && workspace.LeftSidebars.Any())
            {
                foreach (var leftSidebar in workspace.LeftSidebars)
                {
                    if (leftSidebar.Content.SourceGuid == view.SourceGuid && leftSidebar.Content.ViewGuid == view.ViewGuid)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Focusses the first focusable child element in the given sidebar content. It prefers AddInHosts over
        /// tab stops.
        /// </summary>
        /// <param name="sidebarContent">The sidebar content to place focus in.</param>
        private void FocusContent(FrameworkElement sidebarContent)
        {
            // A hosted native window takes precedence. Its handle receives focus through Win32,
            // and a WPF tab stop is used only when no host exists.
            var visualChildAddinHost = this.FindVisualChildAddinHost(sidebarContent);
            if (visualChildAddinHost != null)
            {
                if (visualChildAddinHost is HwndHost hwndHost)
                {
                    SetFocus(new HandleRef(hwndHost, hwndHost.Handle));
                }
            }
            else
            {
                var visualChild = this.FindFirstTabStopVisualChild(sidebarContent);
                if (visualChild != null)
                {
                    Keyboard.Focus(visualChild);
                }
            }
        }

        /// <summary>
        /// Searches the visual tree depth first in child order and returns the element itself when
        /// it is a focusable Control with IsTabStop set. A null element or a tree with no such
        /// control gives null.
        /// </summary>
        private FrameworkElement FindFirstTabStopVisualChild(FrameworkElement element)
        {
            if (element == null)
            {
                return null;
            }

            if (element.Focusable && element is Control ctrl && ctrl.IsTabStop)
            {
                return element;
            }

            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++)
            {
                var child = VisualTreeHelper.GetChild(element, i) as FrameworkElement;
                if (child != null && element.Focusable && element is Control control && control.IsTabStop)
                {
                    return child;
                }

                if (child != null)
                {
                    var result = FindFirstTabStopVisualChild(child);
                    if (result != null)
                    {
                        return result;
                    }
                }
            }

            return null;
        }

        private FrameworkElement GetSidebarContent(WorkspaceControl workspaceControl, object sidebarContent)
        {
            // Null inputs give null, so callers can pass a collapsed or missing sidebar straight
            // through.
            if (workspaceControl == null || sidebarContent == null)
            {
                return null;
            }

            // A sidebar view model either supplies its element directly, or the element is found
            // in the workspace control's visual tree through the presenter bound to it.
            if (sidebarContent is SidebarViewModel viewModel)
            {
                if (viewModel.SidebarContent is FrameworkElement viewModelElement)
                {
                    return viewModelElement;
                }

                return FindVisualChildContentPresenterWithDataContext(workspaceControl, viewModel);
            }

            if (sidebarContent is MultiSidebarViewModel multiSidebarViewModel)
            {
                // A multi-sidebar resolves through whichever sidebar is currently selected. A null
                // selection ends in null.
                return GetSidebarContent(workspaceControl, multiSidebarViewModel.SelectedSidebar);
            }

            if (sidebarContent is FrameworkElement frameworkElement)
            {
                return frameworkElement;
            }

            // Any other kind of sidebar content is rejected with an exception instead of a null
            // result.
            throw new ArgumentOutOfRangeException(nameof(sidebarContent), "A SidebarContent of Type SidebarViewModel or MultiSidebarViewModel is expected");
        }

        private FrameworkElement FindVisualChildAddinHost(FrameworkElement element)
        {
            // Elements that are not loaded, together with their subtrees, are skipped, so a
            // sidebar that is not loaded never reports a native host.
            if (element == null || !element.IsLoaded)
            {
                return null;
            }

            if (element is HwndHost)
            {
                return element;
            }

            // Depth first in child order; the first HwndHost found anywhere below the element is
            // returned.
            for (int childIndex = 0; childIndex < VisualTreeHelper.GetChildrenCount(element); childIndex++)
            {
                var child = VisualTreeHelper.GetChild(element, childIndex) as FrameworkElement;
                if (child != null && child.Focusable && child is HwndHost)
                {
                    return child;
                }

                if (child != null)
                {
                    var result = FindVisualChildAddinHost(child);
                    if (result != null)
                    {
                        return result;
                    }
                }
            }

            return null;
        }

        private FrameworkElement FindVisualChildContentPresenterWithDataContext(FrameworkElement element, SidebarViewModel dataContext)
        {
            if (element == null || !element.IsLoaded)
            {
                return null;
            }

            for (int childIndex = 0; childIndex < VisualTreeHelper.GetChildrenCount(element); childIndex++)
            {
                var child = VisualTreeHelper.GetChild(element, childIndex) as FrameworkElement;
                // Only a ContentPresenter bound to the sidebar view model counts. Its expected
                // shape is exactly one inner ContentPresenter, which in turn has exactly one
                // child; that grandchild is returned.
                if (child != null && child.DataContext == dataContext && child is ContentPresenter contentPresenter)
                {
                    if (VisualTreeHelper.GetChildrenCount(child) == 1)
                    {
                        var contentPresenterChild = VisualTreeHelper.GetChild(child, 0) as ContentPresenter;
                        if (contentPresenterChild != null && VisualTreeHelper.GetChildrenCount(contentPresenterChild) == 1)
                        {
                            return VisualTreeHelper.GetChild(contentPresenterChild, 0) as FrameworkElement;
                        }
                    }
                }
                else
                {
                    // Elements that are not the bound presenter are searched recursively. A
                    // presenter that matches but has another shape is not descended into, and the
                    // search continues with its siblings.
                    if (child != null)
                    {
                        var result = FindVisualChildContentPresenterWithDataContext(child, dataContext);
                        if (result != null)
                        {
                            return result;
                        }
                    }
                }
            }

            return null;
        }
    }
}
