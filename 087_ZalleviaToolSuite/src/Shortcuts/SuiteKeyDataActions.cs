/*
 * Connects suite-wide keyboard shortcuts to actions and keeps the action-service registry in step
 * with tools that come and go. The constructor installs a keyboard hook that forwards every key
 * down and key up to the shared KeyAggregator, then fills a SimpleActionService and registers it
 * under Guid.Empty. The four lifecycle handlers register each tool's own IActionService when the
 * tool appears and unregister it under the same id when it goes. The private handlers taking
 * KeyData read the active context, then either change view models directly or post a Mediator
 * message. Dispose detaches everything the constructor attached.
 */
using Zallevia.CustomWindow.BackstageViewModels;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Managers.OperationMode;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.TopologyEditor.ViewModels;
using JetBrains.Annotations;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Zallevia.ToolSuite.FocusManager;
using Zallevia.ToolSuite.ViewModels;
using Zallevia.ToolSuite.ViewModels.SuiteWorkspace;
using Zallevia.ToolSuite.Managers.Selection;
using Zallevia.Notifications.PlugInSide;
using Zallevia.Notifications.Contract;
using Zallevia.Plugin.Hosting.Hook;
using Zallevia.Shortcuts.Contract;
using Zallevia.Shortcuts.Contract.ActionService;
using Zallevia.Shortcuts.PlugInSide.ActionService;
using Zallevia.SuiteFundamentals.Presentation.ViewModels;
using Zallevia.ToolSuite.Shortcuts;
using KeyData = Zallevia.Shortcuts.Contract.KeyData;

namespace Zallevia.ToolSuite.Shortcuts
{
    public partial class SuiteKeyDataActions : IDisposable, ISuiteKeyDataActions
    {
        /// <summary>
        /// Fixed action identifiers; as static readonly fields each is parsed once per type and is
        /// the same for every instance, and Guid.Parse accepts both the plain and the braced form
        /// used below.
        /// </summary>
        public static readonly Guid TestActionId = Guid.Parse("F768B94E-4656-4159-8714-BF552A5903C0");
        public static readonly Guid TestOpenComponentActionId = Guid.Parse("{B42ED4BC-9FAD-4995-BFDD-CBD149637E95}");
        public static readonly Guid TestHalfOpenAndConnectSelectedComponentActionId = Guid.Parse("{BEBA19B5-5286-4703-BD32-E378E86F7C12}");
        public static readonly Guid CurrentFocusActionId = Guid.Parse("8C8995BE-4CB6-41FF-9BBB-0882BC64F4FD");
        public static readonly Guid HelpActionId = Guid.Parse("1CC67E84-C44C-4C4B-9B71-5D7BDC6237D0");

        /// <summary>
        /// Static, so ToggleMenuAction calls from every instance of this class share one lock,
        /// unlike the per-instance _contextSwitchLock.
        /// </summary>
        private static readonly object _toggleMenuLock = new object();

        private readonly SystemInstances _systemInstances;
        private readonly SimpleActionService _suiteActionService;
        /// <summary>
        /// Captured by the field initializer on the thread that constructs the object, before the
        /// constructor body runs, so InitSuiteKeyboardHook and SaveProject can compare against it.
        /// </summary>
        private readonly UIContext _uiContext = UIContext.FromCurrentThread();
        private readonly object _contextSwitchLock = new object();
        /// <summary>
        /// Stays null only if hook creation throws; Dispose checks it before detaching.
        /// </summary>
        [CanBeNull]
        private KeyboardHook _suiteKeyboardHook;
        private readonly IOperationModeManager _operationModeManager;

        public SuiteKeyDataActions(SystemInstances systemInstances)
        {
            _systemInstances = systemInstances;
            // Cached here because CreateSimpleAction's wrappers read the current mode from it on
            // every key press.
            _operationModeManager = _systemInstances.Get<IOperationModeManager>();
            InitSuiteKeyboardHook();
            // Must exist before RegisterSuiteActionService runs, since that method hands this
            // instance to the manager.
            _suiteActionService = new SimpleActionService();
            RegisterSuiteActions();
            RegisterSuiteActionService();
            // Each subscription here is undone in Dispose; a new subscription added here needs a
            // matching removal there.
            _systemInstances.ComponentManager.ComponentToolCreated += OnComponentToolCreated;
            _systemInstances.ComponentManager.ComponentToolDestroying += OnComponentToolDestroying;
            _systemInstances.ToolManager.FunctionToolInitialized += OnToolInitialized;
            _systemInstances.ToolManager.FunctionToolRemoving += OnFunctionToolRemoving;
        }

        /// <summary>
        /// Wraps an action so it runs only in the listed operation modes, with Full always added:
        /// no modes gives {Full}, one mode M gives {M, Full}, and a list already holding Full is
        /// kept as is.
        /// </summary>
        public SimpleAction CreateSimpleAction(Guid id, string description, Action<KeyData> action, params OperationMode[] executeModes)
        {
            if (executeModes == null || executeModes.Length == 0)
            {
                executeModes = new[] { OperationMode.Full };
            }
            else
            {
                if (!executeModes.Contains(OperationMode.Full))
                {
                    executeModes = executeModes.Concat(new[] { OperationMode.Full }).ToArray();
                }
            }
            // The mode is checked when the key fires, not when the action is created, so a later
            // mode change takes effect; in a mode not listed, the key press is ignored without any
            // error.
            Action<KeyData> wrappedAction = kd =>
            {
                if (executeModes.Contains(_operationModeManager.OperationMode))
                {
                    action(kd);
                }
            };
            return new SimpleAction(id, description, wrappedAction);
        }

        /// <summary>
        /// Registers the tool's action service under the component's Id, the same key
        /// OnComponentToolDestroying later removes; a missing tool or service leaves nothing
        /// registered.
        /// </summary>
        private void OnComponentToolCreated(object sender, SuiteComponent component)
        {
            Zallevia.Tool.Contract.ITool tool = _systemInstances.ComponentManager.GetComponentTool(component);
            // The null-conditional skips the service lookup when the component has no tool, so
            // actionService stays null.
            IActionService actionService = tool?.GetServiceAsync<IActionService>().ResultEx();
            if (actionService != null)
            {
                _systemInstances.ActionServiceManager.RegisterActionService(actionService, component.Id);
            }
        }

        private void OnComponentToolDestroying(object sender, SuiteComponent component)
        {
            _systemInstances.ActionServiceManager.UnregisterActionService(component.Id);
        }

        /// <summary>
        /// Function tools are keyed by their instance Guid instead, matching
        /// OnFunctionToolRemoving.
        /// </summary>
        private void OnToolInitialized(object sender, Zallevia.ToolManagement.ToolEventArgs toolEventArgs)
        {
            IActionService actionService = toolEventArgs.Tool.GetServiceAsync<IActionService>().ResultEx();
            if (actionService != null)
            {
                _systemInstances.ActionServiceManager.RegisterActionService(actionService, toolEventArgs.InstanceGuid);
            }
        }

        private void OnFunctionToolRemoving(object sender, Zallevia.ToolManagement.ToolEventArgs toolEventArgs)
        {
            _systemInstances.ActionServiceManager.UnregisterActionService(toolEventArgs.InstanceGuid);
        }

        /// <summary>
        /// If called off the dispatcher thread, runs itself again through Dispatcher.Invoke, which
        /// blocks until done, so the hook is in place before the constructor goes on.
        /// </summary>
        private void InitSuiteKeyboardHook()
        {
            if (!_uiContext.Dispatcher.CheckAccess())
            {
                _uiContext.Dispatcher.Invoke(InitSuiteKeyboardHook);
                return;
            }

            _suiteKeyboardHook = new KeyboardHook();
            _suiteKeyboardHook.KeyDown += SuiteHookOnKeyDown;
            _suiteKeyboardHook.KeyUp += SuiteHookOnKeyUp;
        }

        /// <summary>
        /// Both hook handlers pass on only the key and modifier state from the hook event to the
        /// KeyAggregator singleton.
        /// </summary>
        private void SuiteHookOnKeyUp(object sender, KeyboardHookEventArgs keyboardHookEventArgs)
        {
            Zallevia.Plugin.Hosting.KeyAggregator.Instance.RaiseKeyUp(keyboardHookEventArgs.KeyData.Key, keyboardHookEventArgs.KeyData.ModifierKeys);
        }

        private void SuiteHookOnKeyDown(object sender, KeyboardHookEventArgs keyboardHookEventArgs)
        {
            Zallevia.Plugin.Hosting.KeyAggregator.Instance.RaiseKeyDown(keyboardHookEventArgs.KeyData.Key, keyboardHookEventArgs.KeyData.ModifierKeys);
        }

        /// <summary>
        /// Each of these three add methods registers the suite service again after changing it, so
        /// the manager is told of every new action or key binding.
        /// </summary>
        public void AddAction(SimpleAction action)
        {
            _suiteActionService.AddAction(action);
            RegisterSuiteActionService();
        }

        public void AddKeyDataForAction(KeyDataForAction keyDataForAction)
        {
            _suiteActionService.AddKeyDataForAction(keyDataForAction);
            RegisterSuiteActionService();
        }

        public void AddGlobalActionWithKeyData(SimpleAction action, Key key, ModifierKeys modifierKeys)
        {
            // The final true is passed to AddActionWithKeyData for every action added through this
            // method.
            _suiteActionService.AddActionWithKeyData(action, new KeyData(key, modifierKeys), true);
            RegisterSuiteActionService();
        }

        /// <summary>
        /// The suite's own service uses Guid.Empty as its key, separate from the component ids and
        /// tool instance guids used by the lifecycle handlers.
        /// </summary>
        private void RegisterSuiteActionService()
        {
            _systemInstances.ActionServiceManager.RegisterActionService(_suiteActionService, Guid.Empty);
        }

        /// <summary>
        /// Shows the grey overlay, waits 5000 ms without blocking the calling thread, then hides it
        /// again.
        /// </summary>
        private async Task ShowGreyOverlayActionAsync()
        {
            _systemInstances.DialogService.ShowGrayScreenOverlay();
            await Task.Delay(5000);
            _systemInstances.DialogService.HideGrayScreenOverlay();
        }

        private void HideGreyOverlayAction(KeyData keyData)
        {
            _systemInstances.DialogService.HideGrayScreenOverlay();
        }

        /// <summary>
        /// Does nothing unless exactly one topology component is selected; otherwise shows the main
        /// component's icon markup followed by each engineering component's markup, one per line.
        /// </summary>
        private void ShowEngineeringData(KeyData obj)
        {
            if (!SelectionManager.Instance.TryGetSingleSelectedItem(out TopologyComponentViewModel viewModel))
            {
                return;
            }

            // A null main markup stays null, and string concatenation treats it as empty, so the
            // message then begins with a newline.
            string message = TruncateMarkup(viewModel.Component.MainEngineeringComponent?.IconMarkup);
            foreach (var engineeringData in viewModel.Component.EngineeringComponents.Select(c => c.IconMarkup))
            {
                message += ("\n" + TruncateMarkup(engineeringData));
            }

            MessageBox.Show(message);
        }

        /// <summary>
        /// Keeps at most the first 300 characters: 1000 characters become 300, 50 stay 50, null
        /// stays null.
        /// </summary>
        private static string TruncateMarkup(string markup)
        {
            return markup?.Substring(0, Math.Min(300, markup.Length));
        }

        /// <summary>
        /// Moves the tool's selected context one step forward with no wrap: with 3 presenters and
        /// index 2 nothing changes.
        /// </summary>
        private void NextContextAction(KeyData keyData)
        {
            lock (_contextSwitchLock)
            {
                Context c = _systemInstances.SuiteContext.ActiveContext.Clone();
                if (c.Component != null && c.Component.MetaData.TryGetValue(out ToolViewModel tvm))
                {
                    // IndexOf returns -1 when the selection is not in the list; p + 1 is then 0,
                    // so a non-empty list selects its first presenter.
                    int p = tvm.ContextPresenterViewModels.IndexOf(tvm.SelectedContextViewModel);
                    if (tvm.ContextPresenterViewModels.Count > p + 1)
                    {
                        tvm.SelectedContextViewModel = tvm.ContextPresenterViewModels[p + 1];
                        // Focus is recalculated only when the selection actually changed.
                        _systemInstances.SuiteContext.RecalculateFocus(true);
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of NextContextAction; p &gt; 0 stops at the first presenter and also skips the -1
        /// case, so nothing is selected then.
        /// </summary>
        private void PreviousContextAction(KeyData keyData)
        {
            lock (_contextSwitchLock)
            {
                var c = _systemInstances.SuiteContext.ActiveContext.Clone();
                if (c.Component != null && c.Component.MetaData.TryGetValue(out ToolViewModel tvm))
                {
                    int p = tvm.ContextPresenterViewModels.IndexOf(tvm.SelectedContextViewModel);
                    if (p > 0)
                    {
                        tvm.SelectedContextViewModel = tvm.ContextPresenterViewModels[p - 1];
                        _systemInstances.SuiteContext.RecalculateFocus(true);
                    }
                }
            }
        }

        /// <summary>
        /// Both tab actions act only when the active navigation URL belongs to a workspace key; the
        /// bool tells the sidebar the direction, true here and false in the backwards variant.
        /// </summary>
        private void ChangeTabAction(KeyData keyData)
        {
            if (ViewModelExtension.IsNavigationKeyInNavigationUrls(_systemInstances.SuiteContext.ActiveContext.NavigationUrl, WorkSpaceViewModel.AllWorkspaceNavigationKeys))
            {
                _systemInstances.Mediator.NotifyColleagues("ChangeTabInCurrentSidebar", true);
            }
        }

        private void ChangeTabBackwardsAction(KeyData keyData)
        {
            if (ViewModelExtension.IsNavigationKeyInNavigationUrls(_systemInstances.SuiteContext.ActiveContext.NavigationUrl, WorkSpaceViewModel.AllWorkspaceNavigationKeys))
            {
                _systemInstances.Mediator.NotifyColleagues("ChangeTabInCurrentSidebar", false);
            }
        }

        /// <summary>
        /// Connect and Disconnect run only when the active component has a ToolViewModel with a
        /// selected context that has a connection dashboard; any missing link makes the key press
        /// do nothing.
        /// </summary>
        private void ConnectToDeviceAction(KeyData keyData)
        {
            Context c = _systemInstances.SuiteContext.ActiveContext.Clone();
            if (c.Component != null && c.Component.MetaData.TryGetValue(out ToolViewModel tvm)
                && tvm != null
                && tvm.SelectedContextViewModel != null
                && tvm.SelectedContextViewModel.ConnectionDashboardViewModel != null)
            {
                tvm.SelectedContextViewModel.ConnectionDashboardViewModel.Connect();
            }
        }

        private void DisconnectToDeviceAction(KeyData keyData)
        {
            Context c = _systemInstances.SuiteContext.ActiveContext.Clone();
            if (c.Component != null && c.Component.MetaData.TryGetValue(out ToolViewModel tvm)
                && tvm != null
                && tvm.SelectedContextViewModel != null
                && tvm.SelectedContextViewModel.ConnectionDashboardViewModel != null)
            {
                tvm.SelectedContextViewModel.ConnectionDashboardViewModel.Disconnect();
            }
        }

        /// <summary>
        /// Flips the menu bar of the active component's tool view model; without an active
        /// component nothing happens.
        /// </summary>
        private void ToggleMenuAction(KeyData keyData)
        {
            lock (_toggleMenuLock)
            {
                Context c = _systemInstances.SuiteContext.ActiveContext.Clone();
                if (c.Component != null && c.Component.MetaData.TryGetValue(out ToolViewModel tvm)
                    && tvm != null)
                {
                    tvm.IsMenuBarVisible = !tvm.IsMenuBarVisible;
                }
            }
        }


        /// <summary>
        /// Leaves the start page by switching to Full, the mode in which every action built by
        /// CreateSimpleAction runs.
        /// </summary>
        private void CloseStartPage(KeyData obj)
        {
            _operationModeManager.SetOperationMode(OperationMode.Full);
        }

        private void CloseBackstage(KeyData obj)
        {
            _systemInstances.Mediator.NotifyColleagues("CloseBackstage", true);
        }

        /// <summary>
        /// Inside a workspace the Mediator message lets the workspace move focus; elsewhere
        /// SuiteContext moves focus through the current standard workspace itself, forwards for
        /// true.
        /// </summary>
        private void ChangePanesAction(KeyData keyData)
        {
            if (ViewModelExtension.IsNavigationKeyInNavigationUrls(_systemInstances.SuiteContext.ActiveContext.NavigationUrl, 
                WorkSpaceViewModel.AllWorkspaceNavigationKeys))
            {
                _systemInstances.Mediator.NotifyColleagues("FocusNextArea", true);
            }
            else
            {
                _systemInstances.SuiteContext.FocusNextAreaofCurrentStandardWorkspace(true);
            }            
        }

        /// <summary>
        /// Same split as ChangePanesAction, with false as the direction.
        /// </summary>
        private void ChangePanesBackwardsAction(KeyData keyData)
        {
            if (ViewModelExtension.IsNavigationKeyInNavigationUrls(_systemInstances.SuiteContext.ActiveContext.NavigationUrl, 
                WorkSpaceViewModel.AllWorkspaceNavigationKeys))
            {
                _systemInstances.Mediator.NotifyColleagues("FocusNextArea", false);
            }
            else
            {
                _systemInstances.SuiteContext.FocusNextAreaofCurrentStandardWorkspace(false);
            }
        }

        /// <summary>
        /// Open, New and SaveAs are posted as backstage item names through the Mediator rather than
        /// being run here.
        /// </summary>
        private void OpenProjectAction(KeyData keyData)
        {
            _systemInstances.Mediator.NotifyColleagues("OpenBackstageItem", "Open");
        }

        private void NewProjectAction(KeyData keyData)
        {
            _systemInstances.Mediator.NotifyColleagues("OpenBackstageItem", "New");
        }

        private void SaveCurrentProjectAction(KeyData keyData)
        {
            SaveProject();
        }

        /// <summary>
        /// Marshals itself to the dispatcher thread synchronously, as InitSuiteKeyboardHook does,
        /// before touching project and backstage view models.
        /// </summary>
        private void SaveProject()
        {
            if (!_uiContext.Dispatcher.CheckAccess())
            {
                _uiContext.Dispatcher.Invoke(SaveProject);
                return;
            }

            // A saveable project runs the Save backstage item's command; if that view model is not
            // a BackstageItemViewModel nothing happens and SaveAs is not opened either.
            if (_systemInstances.ProjectManager.CurrentProject.CanSave)
            {
                (_systemInstances.SuiteContext.GetViewModel("Save") as BackstageItemViewModel)?.ClickCommand.Execute(null);
                return;
            }
            // Reached only when the project cannot be saved directly, so the SaveAs page is opened
            // instead.
            _systemInstances.Mediator.NotifyColleagues("OpenBackstageItem", "SaveAs");
        }

        private void SaveAsCurrentProjectAction(KeyData keyData)
        {
            _systemInstances.Mediator.NotifyColleagues("OpenBackstageItem", "SaveAs");
        }

        /// <summary>
        /// Help opens only when no component is active, and uses the navigation URL as the topic.
        /// </summary>
        private void ShowHelpAction(KeyData keyData)
        {
            var c = _systemInstances.SuiteContext.ActiveContext;
            if (c.Component == null)
            {
                HelpManager.ShowHelp(c.NavigationUrl);
            }
        }

        /// <summary>
        /// Shows a message box with the active context's state; null parts, such as a missing view,
        /// appear as empty text because concatenation treats null as empty.
        /// </summary>
        private void GetCurrentFocusAction(KeyData keyData)
        {
            SuiteComponent component = _systemInstances.SuiteContext.ActiveContext.Component;
            var svm = _systemInstances.SuiteContext.ActiveContext.SelectedContextViewModel;
            string nurl = _systemInstances.SuiteContext.ActiveContext.NavigationUrl;
            var v = _systemInstances.SuiteContext.ActiveContext.View;
            if (component != null)
            {
                MessageBox.Show("Device: " + component.Name + System.Environment.NewLine
                                 + "SelectedContextViewModel: " + svm + System.Environment.NewLine
                                 + "NavUrl: " + nurl + System.Environment.NewLine
                                 + "VR SourceGuid: " + v?.SourceGuid + System.Environment.NewLine
                                 + "VR ViewGuid: " + v?.ViewGuid);
            }
            else
            {
                MessageBox.Show("NavUrl: " + nurl);
            }
        }

        /// <summary>
        /// Posts a fixed sample notification with a single "Action" entry whose handler argument is
        /// null.
        /// </summary>
        private void SendNotification(KeyData keyData)
        {
            var notification = new SimpleNotification("Caption", "Message", new SimpleNotificationAction("Action", null));
            _systemInstances.NotificationService.AddNotification(notification);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Detaches the four manager events and both hook handlers before disposing the hook, so no
        /// handler can run on a disposed object.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            _systemInstances.ToolManager.FunctionToolInitialized -= OnToolInitialized;
            _systemInstances.ToolManager.FunctionToolRemoving -= OnFunctionToolRemoving;
            _systemInstances.ComponentManager.ComponentToolCreated -= OnComponentToolCreated;
            _systemInstances.ComponentManager.ComponentToolDestroying -= OnComponentToolDestroying;

            if (_suiteKeyboardHook != null)
            {
                _suiteKeyboardHook.KeyDown -= SuiteHookOnKeyDown;
                _suiteKeyboardHook.KeyUp -= SuiteHookOnKeyUp;
                _suiteKeyboardHook.Dispose();
            }
        }
    }
}
