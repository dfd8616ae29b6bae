/*
 * Backs the application's main window. The constructor subscribes to operation-mode, project and
 * backstage events, builds the child view models, picks and starts a startup action, checks tool
 * compatibility, starts the feedback-link lookup and, if an earlier sign-in succeeded, signs in
 * again. Operation-mode changes arrive through OnOperationModeChanged, which rebuilds the tabs on
 * the UI thread and then shows or hides the start page and navigates. Methods marked as mediator
 * message sinks let other components close or open backstage items, show notifications, close the
 * window or request a login. LoginAsync and LogoutAsync share a busy flag, an OIDC client and the
 * token properties, and each publishes the current refresh delegate (or null) under
 * "TokenHandlerChanged".
 */
using Zallevia.CoDeSys.Contract.View;
using Zallevia.CustomWindow.BackstageViewModels;
using Zallevia.Cloud.Interfaces;
using Zallevia.DialogService;
using Zallevia.MyProjects.Datastore.Model;
using Zallevia.MyProjects.Facade.Interfaces;
using Zallevia.Plugin.Contract.Metadata;
using Zallevia.ToolManagement;
using Zallevia.Tool.Contract.Exceptions;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Exceptions;
using Zallevia.ToolSuite.Core.Extensions;
using Zallevia.ToolSuite.Core.Managers.OperationMode;
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.ToolSuite.Core.Managers.Timer;
using Zallevia.ToolSuite.Core.ProjectManagement;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.Managers;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Messenger;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.SDK.Workflows;
using Zallevia.ToolSuite.ViewModels.Backstage;
using Zallevia.ToolSuite.ViewModels.StartPage;
using Zallevia.ToolSuite.Tools;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.Views;
using Zallevia.ToolSuite.Views.WebForms;
using log4net;
using Zallevia.Theme.Infrastructure;
using Microsoft.Web.WebView2.Wpf;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using Zallevia.ToolSuite.Core.Exceptions.Extensions;
using Zallevia.ToolSuite.Plugins.Templates;
using IdentityModel.OidcClient;
using System.Security.Authentication;
using System.Security.Claims;
using System.Net.Http;
using System.Net;
using Zallevia.ToolSuite.DeviceServices;
using Zallevia.Tool.Contract.Components;
using System.Runtime.InteropServices;
using Zallevia.Tool.Contract.Falcon;
using IdentityModel.OidcClient.Browser;
using IdentityModel.OidcClient.Results;
using Zallevia.Sampling;
using Application = System.Windows.Application;
using IdentityModel;
using WindowState = System.Windows.WindowState;

namespace Zallevia.ToolSuite.ViewModels;

/// <summary>
/// Window geometry is read and written straight through the settings manager, and the title is
/// rebuilt whenever the current project's name or dirty state changes.
/// </summary>
public class MainWindowViewModel : BindableBase, IDisposable
{
    private readonly Log _log = new(typeof(MainWindowViewModel));
    /// <summary>
    /// Captures the constructing thread's dispatcher. Every method here that checks CheckAccess
    /// re-enters on this thread, so the object has to be created on the UI thread.
    /// </summary>
    private readonly UIContext _uiContext = UIContext.FromCurrentThread();
    /// <summary>
    /// Non-null only while a sign-in has completed. LoginAsync treats an existing client as
    /// "already signed in" and just opens the user panel. Logout and failed logins set it back to
    /// null.
    /// </summary>
    private OidcClient? _authClient;
    /// <summary>
    /// A plain boolean set for the whole of LoginAsync or LogoutAsync. Another call that starts
    /// while it is set returns at once, so overlapping button clicks or mediator messages do not
    /// start a second browser flow.
    /// </summary>
    private bool _loginMultiInvocationLock;
    /// <summary>
    /// The arguments are the suite title, the project name and the dirty marker. For example, a
    /// project "Line1" with unsaved changes gives "&lt;title&gt; - Line1*".
    /// </summary>
    private const string WindowTitleFormat = "{0} - {1}{2}";
    private const string IsDirtyFlag = "*";
    /// <summary>
    /// Comes from the constructor. It forces the Codesys startup mode in some cases, and it chooses
    /// the telemetry type recorded when that main window opens.
    /// </summary>
    private readonly bool _openCodesys;
    /// <summary>
    /// Used only as a reachability probe: login stops early when this URL's host does not resolve.
    /// </summary>
    private readonly string _installSystemUrl;
    private readonly SystemInstances _systemInstances;
    private readonly ToolSuite.Core.Managers.Settings.ISettingsManager _settingsManager;
    private string? _windowTitle;
    public string FeedbackString { get; set; } = Resources.Suite_Feedback;

    /// <summary>
    /// The order of these steps matters. MainTabViewModel must exist before it is registered as
    /// IMainNavigator and before Reset or the startup action runs, and the geometry check runs
    /// before the window binds to these values.
    /// </summary>
    public MainWindowViewModel(SystemInstances systemInstances, bool openCodesys, string installSystemUrl)
    {
        _installSystemUrl = installSystemUrl;
        _openCodesys = openCodesys;
        _systemInstances = systemInstances;
        _systemInstances.Mediator.Register(this);
        _settingsManager = _systemInstances.SettingsManager;

        _systemInstances.OperationModeManager.OperationModeChanging += OnOperationModeChanging;
        _systemInstances.OperationModeManager.OperationModeChanged += OnOperationModeChanged;
        // Reacts only to Name changes. CurrentProject is dereferenced without a check, so it must
        // be non-null whenever this event fires.
        _systemInstances.ProjectManager.MetadataChanged += (s, e) =>
        {
            if (e.PropertyName == nameof(IProjectMetadata.Name))
            {
                UpdateWindowTitle(_systemInstances.ProjectManager.CurrentProject!.IsDirty);
            }
        };
        _systemInstances.ProjectManager.ProjectIsDirtyChanged += (_, args) => UpdateWindowTitle(args.IsDirty);
        
        // Sets the initial title without the dirty marker. With no project loaded it is just the
        // suite title.
        UpdateWindowTitle(isDirty: false);

        CheckScreenDimensions();

        MainTabViewModel = new MainTabViewModel(_systemInstances);
        // Registers the tab view model under the IMainNavigator service so that later lookups of
        // that service from this instance container get it.
        _systemInstances.Register<IMainNavigator>(MainTabViewModel);

        // The handler returns the dispatcher operation's task, so anyone awaiting ProjectLoaded
        // handlers waits until the tabs have been reset on the UI thread.
        _systemInstances.ProjectManager.ProjectLoaded.AddHandler(
            (_, _) => _uiContext.Dispatcher.InvokeAsync(() =>
            {
                Reset();
                return true;
            }).Task);
        RegisterShortCuts();

        StatusBarViewModel = new StatusBarViewModel(_systemInstances);
        StartPageViewModel = _systemInstances.Create<StartPageViewModel>();
        StartPageViewModel.IsScanAvailable = IsScanExtensionAvailable();
        NotificationCenterViewModel = new NotificationCenterViewModel(_systemInstances);

        // Picks the startup mode by precedence: an external project to open, then an external
        // project to import, then the stored mode. A stored Scan mode falls back to NewProject
        // when device scan is unavailable.
        var startupMode = _settingsManager.StartupMode;
        _log.Info($"Original Startup mode: {startupMode}");

        if (!string.IsNullOrWhiteSpace(_systemInstances.ExternalProjectPathToOpen))
        {
            startupMode = StartupMode.ExternalProject;
        }
        else if (!string.IsNullOrWhiteSpace(_systemInstances.ExternalProjectPathToImport))
        {
            startupMode = StartupMode.ExternalImport;
        }
        else if (startupMode == StartupMode.Scan && !IsScanExtensionAvailable())
        {
            startupMode = StartupMode.NewProject;
        }

        // The command-line Codesys flag overrides the mode unless it is Undefined, already
        // Codesys, or one of the two external modes. For example, a stored NewProject with
        // openCodesys true becomes Codesys, while a stored Undefined stays Undefined.
        if (openCodesys && (startupMode is not StartupMode.Undefined and not StartupMode.Codesys and not StartupMode.ExternalProject and not StartupMode.ExternalImport))
        {
            startupMode = StartupMode.Codesys;
        }

        _log.Info($"Used Startup mode: {startupMode}");

        // Starts the action without awaiting it. The constructor keeps going, and failures go to
        // the shared exception handler.
        StartPageViewModel.ExecuteStartupActionAsync(startupMode).ApplyExceptionHandler();

        _log.Info($"Operation mode: {_systemInstances.OperationModeManager.OperationMode}");

        // Resets the tabs once on the constructing thread. Later resets come from the
        // ProjectLoaded handler.
        Reset();

        CheckCompatibility(systemInstances);

        // From now on, every service lookup through the tool service locator first gives
        // BeforeGetService a chance to activate the owning component.
        _systemInstances.Get<IToolServiceLocator>().RegisterBeforeGetServiceCallback(BeforeGetService);

        LoginCommand = new RelayCommand(ExecuteLogin);
        LogoutCommand = new RelayCommand(ExecuteLogout);

        _systemInstances.CodesysManager.MainWindowVisibleChanged += CodesysManager_MainWindowVisibleChanged;
        _systemInstances.BackstageViewModel.OnClosed += OnBackstageViewModelClosed;

        // Starts the lookup immediately. Consumers await FeedbackUrlTask, and it yields null when
        // no URL was obtained.
        FeedbackUrlTask = InitFeedbackLinkAsync();
        // Attempts a sign-in only when the settings record an earlier successful login.
        Login();
    }

    /// <summary>
    /// The flag comes from persisted user settings. LoginAsync clears it after a failed browser
    /// login and sets it after a successful one. The returned task is not awaited here.
    /// </summary>
    private void Login()
    {
        if (Properties.Settings.Default.HasSuccessfulLogin)
        {
            LoginAsync();
        }
    }

    /// <summary>
    /// Makes at most two attempts. retries goes 2→1 on the first check and 1→0 on the second, and
    /// the third check (0 &gt; 0) ends the loop. Empty or null results count as failures, and
    /// exceptions from the telemetry call end the task faulted.
    /// </summary>
    private async Task<string?> InitFeedbackLinkAsync()
    {
        int retries = 2;

        while (retries-- > 0)
        {
            var url = await _systemInstances.TelemetryManager.GetFeedbackUrlAsync();

            if (!string.IsNullOrEmpty(url))
            {
                return url;
            }
        }

        return null;
    }

    public Task<string?> FeedbackUrlTask { get; }

    /// <summary>
    /// The command argument is ignored. It routes through the Login(bool) message sink, so a button
    /// click and a mediator "Login" message take the same path.
    /// </summary>
    private void ExecuteLogin(object arg)
    {
        _systemInstances.TelemetryManager.TrackEvent(TelemetryNames.WorkspaceLogin, null, null);
        Login(true);
    }

    /// <summary>
    /// Fire-and-forget. LogoutAsync shows its own dialogs and always clears the session state in
    /// its finally block.
    /// </summary>
    private void ExecuteLogout(object arg)
    {
        _systemInstances.TelemetryManager.TrackEvent(TelemetryNames.WorkspaceLogout, null, null);
        LogoutAsync().ApplyExceptionHandler();
    }

    /// <summary>
    /// When the backstage closes and the project has Codesys disabled, a still-visible main form is
    /// hidden. HideAsync is started but not awaited.
    /// </summary>
    private void OnBackstageViewModelClosed()
    {
        ICdsMainForm? mainForm = _systemInstances.CodesysManager.MainForm;

        if (mainForm is not null
            && _systemInstances.ProjectManager.CodesysIsDisabled
            && mainForm.Visible)
        {
            mainForm.HideAsync();
        }
    }

    /// <summary>
    /// Each visibility change pairs with a timer. Showing starts the CodesysSession timer and
    /// hiding stops it and reports the duration.
    /// </summary>
    private void CodesysManager_MainWindowVisibleChanged(object? sender, bool visible)
    {
        if (visible)
        {
            TrackCodesysOpen(_openCodesys);
        }
        else
        {
            TrackCodesysClose();
        }
    }


    /// <summary>
    /// The type records how the session was opened: CommandLine when the suite was started with the
    /// open flag, otherwise ContextMenu.
    /// </summary>
    private void TrackCodesysOpen(bool openCodesys)
    {
        string type = openCodesys ? TelemetryNames.CommandLine : TelemetryNames.ContextMenu;

        _systemInstances.TimerManager.Start(TimerEnum.CodesysSession);

        _systemInstances.TelemetryManager.TrackEvent(TelemetryNames.CodesysOpen,
            new Dictionary<string, string>
            {
                { TelemetryNames.Type, type },
            }, null);
    }

    /// <summary>
    /// Stop can return null, and the session metric is sent only when a duration comes back. The
    /// close event is tracked either way.
    /// </summary>
    private void TrackCodesysClose()
    {
        _systemInstances.TelemetryManager.TrackEvent(TelemetryNames.CodesysClose, null, null);

        TimeSpan? timeSpan = _systemInstances.TimerManager.Stop(TimerEnum.CodesysSession, true);

        if (timeSpan != null)
        {
            _systemInstances.TelemetryManager.TrackMetric(TelemetryNames.CodesysSession,
                _systemInstances.TimerManager.GetTotalMinutesWithSeconds(timeSpan.Value), null);
        }
    }

    public IProjectBackstageViewModel BackstageViewModel => _systemInstances.BackstageViewModel;
    public StartPageViewModel StartPageViewModel { get; }
    public MainTabViewModel MainTabViewModel { get; }
    public NotificationCenterViewModel NotificationCenterViewModel { get; }
    public StatusBarViewModel StatusBarViewModel { get; }
    public IWindowManager WindowManager => _systemInstances.WindowManager;

    /// <summary>
    /// OpenBackstageItem reads this and ignores requests while the window is not active.
    /// </summary>
    public bool IsActive
    {
        get => _isActive;
        set => SetProperty(ref _isActive, value);
    }

    /// <summary>
    /// Height, Width, Left and Top write straight into the settings manager and raise no change
    /// notification. The stored values are what CheckScreenDimensions validates.
    /// </summary>
    public double Height
    {
        get => _settingsManager.WindowHeight;
        set => _settingsManager.WindowHeight = value;
    }

    public double Width
    {
        get => _settingsManager.WindowWidth;
        set => _settingsManager.WindowWidth = value;
    }

    public double Left
    {
        get => _settingsManager.WindowLeft;
        set => _settingsManager.WindowLeft = value;
    }

    public double Top
    {
        get => _settingsManager.WindowTop;
        set => _settingsManager.WindowTop = value;
    }


    /// <summary>
    /// Both values are read from static members of SystemInstances on every access.
    /// </summary>
    public string? CloudString => SystemInstances.CloudString;
    public string? BetaKeyString => SystemInstances.BetaKeyFeatureString;

    public string AppVersion => $"V{Assembly.GetExecutingAssembly().GetName().Version}";


    public string? WindowTitle
    {
        get => _windowTitle;
        set => SetProperty(ref _windowTitle, value);
    }

    public void Dispose()
    {
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The disposing argument is not checked, so the child view models are disposed on every call.
    /// MainTabViewModel has no null check because the constructor always assigns it.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        NotificationCenterViewModel?.Dispose();
        StatusBarViewModel?.Dispose();
        MainTabViewModel.Dispose();
    }

    internal void StartSessionDurationTimer()
    {
        _systemInstances.TimerManager.Start(TimerEnum.Session);
    }

    internal void TrackSuiteStartupEvent()
    {
        TrackStartupEventAsync().ApplyExceptionHandler();
    }

    /// <summary>
    /// Stops the SuiteStartup timer. The duration in seconds is attached as a metric only when Stop
    /// returns a value. The startup event then waits for the application configuration task, so it
    /// is sent only once that configuration is available.
    /// </summary>
    private async Task TrackStartupEventAsync()
    {
        var startupDuration = _systemInstances.TimerManager.Stop(TimerEnum.SuiteStartup, false);

        Dictionary<string, double>? operationTimer = null;
        if (startupDuration != null)
        {
            operationTimer = new Dictionary<string, double>
        {
            {
                "StartupDurationSeconds", _systemInstances.TimerManager.GetTotalSecondsWithMilliseconds(startupDuration.Value)
            }
        };
        }

        _systemInstances.TelemetryManager.TrackEvent(TelemetryNames.Startup,
            MapProperties(await _systemInstances.TelemetryManager.ApplicationConfigurationForStartupEventTask), operationTimer,
            _systemInstances.TimerManager.ApplicationStartTimeStamp);
    }

    /// <summary>
    /// Flattens the configuration list into telemetry properties by position. First throws
    /// InvalidOperationException when there is no Language or AutomationSuiteApplication entry. The
    /// language is the first value of its entry and the render tier is the second value of the
    /// application entry. Dictionary.Add throws on a duplicate key, for example two tools reporting
    /// the same name.
    /// </summary>
    private Dictionary<string, string> MapProperties(List<Configuration> configurationList)
    {
        var mappedDictionary = new Dictionary<string, string>();

        var languageConfig = configurationList.First(w => w.Type == ConfigurationType.Language).Configurations[0];
        mappedDictionary.Add("ApplicationLanguage", languageConfig!.Value!);

        var renderTierConfig = configurationList.First(w => w.Type == ConfigurationType.AutomationSuiteApplication).Configurations[1];
        mappedDictionary.Add("RenderTier", renderTierConfig!.Value!);

        var osConfiguration = configurationList.Where(w => w.Type == ConfigurationType.SystemInformation);
        foreach (var configuration in osConfiguration)
        {
            // Each system-information entry is classified by the value of its "Index" key, and the
            // payload is always its third item. Indexes not listed are skipped, and an entry
            // without an "Index" key makes First throw.
            switch (configuration.Configurations.First(f => f.Key == "Index").Value)
            {
                case "1":   //OperatingSystemName
                    mappedDictionary.Add("OperatingSystemName", configuration.Configurations[2].Value!);
                    break;
                case "2":   //OperatingSystemVersion
                    mappedDictionary.Add("OperatingSystemVersion", configuration.Configurations[2].Value!);
                    break;
                case "13":  //SystemType
                    mappedDictionary.Add("SystemType", configuration.Configurations[2].Value!);
                    break;
                case "19":  //SystemLocale
                    // Keeps only the text before the first semicolon, so a value "a;b" is stored
                    // as "a".
                    mappedDictionary.Add("SystemLocale", configuration.Configurations[2].Value!.Split(';')[0]);
                    break;
            }
        }

        var autoIdentifier = "_Version";
        var versionsConfiguration = configurationList.Where(w => w.Type == ConfigurationType.AutomationSuiteEngineeringTool);
        foreach (var configuration in versionsConfiguration)
        {
            // The first value is the tool name and the second its version. For example, values
            // "Editor" and "2.1" give the key "Editor_Version" with value "2.1".
            mappedDictionary.Add($"{configuration.Configurations[0].Value}{autoIdentifier}", configuration.Configurations[1].Value!);
        }

        var pluginVersionsConfiguration = configurationList.Where(w => w.Type == ConfigurationType.AutomationSuiteFunctionTool);
        foreach (var configuration in pluginVersionsConfiguration)
        {
            mappedDictionary.Add($"{configuration.Configurations[0].Value}{autoIdentifier}", configuration.Configurations[1].Value!);
        }

        return mappedDictionary;
    }

    /// <summary>
    /// Runs before a service is handed out. A known component whose tool has not been created yet
    /// is activated on the UI thread with skipUI set, so no tab is added. Unwrap returns the inner
    /// activation task, so the caller waits until activation finishes rather than only until it is
    /// dispatched.
    /// </summary>
    private Task BeforeGetService(Type serviceType, Guid componentId)
    {
        var component = _systemInstances.ComponentManager.GetComponent(componentId);
        if (component != null && !_systemInstances.ComponentManager.IsComponentToolCreated(component))
        {
            return _uiContext.Dispatcher.InvokeAsync(() => ActivateComponentsAsync(new[] { component }, true)).Task.Unwrap();
        }

        return Task.CompletedTask;
    }

    /// <summary>
    /// Builds a strip 10 pixels high along the stored top edge of the window, with the int casts
    /// truncating the stored doubles. If no screen's bounds intersect it, the window goes back to
    /// Normal state at 1200×800 at (10,10). For example, a stored Left of -5000 with a single
    /// screen at 0..1920 resets the geometry.
    /// </summary>
    private void CheckScreenDimensions()
    {
        var dimension = new Rectangle((int)Left, (int)Top, (int)Width, 10);

        // validate windows location. None of the 10 top pixels are visible on any screen, set to default
        var hasVisibleScreen = System.Windows.Forms.Screen.AllScreens.ToArray().Any(screen => screen.Bounds.IntersectsWith(dimension));

        if (!hasVisibleScreen)
        {
            WindowManager.WindowState = WindowState.Normal;
            Width = 1200;
            Height = 800;
            Left = 10;
            Top = 10;
        }
    }

    /// <summary>
    /// Setting Handled vetoes the switch to Scan mode while device scan is unavailable. Every other
    /// mode change goes through.
    /// </summary>
    private void OnOperationModeChanging(OperationModeChangingEventArgs eventArgs)
    {
        if (eventArgs.NewMode == OperationMode.Scan && !IsScanExtensionAvailable())
        {
            eventArgs.Handled = true;
        }
    }

    private bool IsScanExtensionAvailable()
    {
        return _systemInstances.DeviceServicesManager.IsDeviceScanAvailable;
    }

    /// <summary>
    /// When raised on another thread, it re-invokes itself synchronously on the UI thread and
    /// returns. The tabs are rebuilt before navigation so that the tab being navigated to exists.
    /// </summary>
    private void OnOperationModeChanged(OperationModeChangedEventArgs eventArgs)
    {
        if (!_uiContext.Dispatcher.CheckAccess())
        {
            _uiContext.Dispatcher.Invoke(OnOperationModeChanged, eventArgs);
            return;
        }

        MainTabViewModel.SetupTabs();
        Navigate(eventArgs);
    }

    /// <summary>
    /// Unsubscribing first means that after any mode change SetStartPageOnBackstageClose no longer
    /// runs when the backstage closes. Removing a handler that was never added has no effect.
    /// </summary>
    private void Navigate(OperationModeChangedEventArgs eventArgs)
    {
        if (BackstageViewModel is ProjectBackstageViewModel projectBackstageViewModel)
        {
            projectBackstageViewModel.OnClosed -= SetStartPageOnBackstageClose;
        }

        switch (eventArgs.NewMode)
        {
            case OperationMode.StartPage:
                ShowStartPage();
                return;
            case OperationMode.Project:
                HideStartPage();
                // Entering Project mode from the start page opens the topology designer and coming
                // from Scan opens the scan list. Other previous modes keep the current tab.
                if (eventArgs.OldMode == OperationMode.StartPage)
                {
                    _systemInstances.MainNavigator.NavigateToTopologyDesigner();
                }
                else if (eventArgs.OldMode == OperationMode.Scan)
                {
                    _systemInstances.MainNavigator.NavigateToTab("Scanlist");
                }

                break;
            case OperationMode.Full:
                HideStartPage();
                _systemInstances.MainNavigator.NavigateToTab("WorkSpace");
                break;
            case OperationMode.Scan:
                HideStartPage();
                _systemInstances.MainNavigator.NavigateToTab("Scanlist");
                break;
            case OperationMode.PluginInstallation:
                // WaitEx blocks until the backstage navigation completes, and only then is the
                // start page hidden. The Import case follows the same order.
                _systemInstances.MainNavigator.NavigateToBackstageAsync(BackstageNavigator.PluginsUri).WaitEx();
                HideStartPage();
                break;
            case OperationMode.Import:
                _systemInstances.MainNavigator.NavigateToBackstageAsync(BackstageNavigator.ImportUri).WaitEx();
                HideStartPage();
                break;
            // Codesys mode leaves the start page as it is and does not navigate.
            case OperationMode.Codesys:
                break;
            default:
                HideStartPage();
                break;
        }
    }

    /// <summary>
    /// Unsubscribes itself before switching to StartPage, so one backstage close causes one switch.
    /// </summary>
    private void SetStartPageOnBackstageClose()
    {
        if (BackstageViewModel is ProjectBackstageViewModel projectBackstageViewModel)
        {
            projectBackstageViewModel.OnClosed -= SetStartPageOnBackstageClose;
        }
        _systemInstances.OperationModeManager.SetOperationMode(OperationMode.StartPage);
    }

    private void RegisterShortCuts()
    {
    }

    /// <summary>
    /// Collects the manifest IDs of device tools and then function tools that have an
    /// incompatibility note, and builds a readable list. Three entries A, B, C give "A, " from
    /// Take(1), then "B and ", then "C", making "A, B and C". Two give "A and B" and one gives "A".
    /// The dialog runs on a thread-pool task that is not awaited. Any answer other than Cancel
    /// opens the repositories page: "plugins" when a device tool is affected, otherwise
    /// "extensions".
    /// </summary>
    private static void CheckCompatibility(SystemInstances systemInstances)
    {
        var incompatiblePlugins = systemInstances.ToolManager.DeviceToolTokens
            .Where(token => ToolHelper.GetIncompatibilityNote(token) is not null)
            .Select(token => token.Manifest.Id).ToList();
        var isPluginIncompatible = incompatiblePlugins.Count > 0;

        var incompatibleFunctions = systemInstances.ToolManager.FunctionToolTokens
            .Where(token => ToolHelper.GetIncompatibilityNote(token) is not null)
            .Select(token => token.Manifest.Id).ToList();

        if (isPluginIncompatible || incompatibleFunctions.Count > 0)
        {
            var list = new StringBuilder();
            var incompatibleEntries = incompatiblePlugins.Concat(incompatibleFunctions).ToList();

            if (incompatibleEntries.Count > 2)
            {
                foreach (var incompatibility in incompatibleEntries.Take(incompatibleEntries.Count - 2))
                {
                    list.Append(incompatibility);
                    list.Append(", ");
                }
            }

            if (incompatibleEntries.Count > 1)
            {
                list.Append(incompatibleEntries[incompatibleEntries.Count - 2]);
                list.Append(" and ");
            }

            list.Append(incompatibleEntries.Last());

            Task.Run(async () =>
            {
                var decision = await systemInstances.DialogService.ShowMessageDialogAsync(
                    string.Format(Resources.Suite_PluginsExtensionsRequireUpdate, list),
                    Resources.Suite_UpdateRequired,
                    DialogIcon.Information,
                    DialogButtons.OkCancel);
                if (decision != (int)DialogResult.Cancel)
                {
                    await systemInstances.MainNavigator.NavigateToBackstageAsync(new Uri($"backstage:repositories/{(isPluginIncompatible ? "plugins" : "extensions")}"));
                }
            });
        }
    }

    /// <summary>
    /// Invoke is synchronous, so callers on any thread wait until the flag is set on the UI thread.
    /// ShowStartPage works the same way.
    /// </summary>
    private void HideStartPage()
    {
        _uiContext.Dispatcher.Invoke(() => WindowManager.StartPageVisible = false);
    }

    private void ShowStartPage()
    {
        _uiContext.Dispatcher.Invoke(() => WindowManager.StartPageVisible = true);
    }

    /// <summary>
    /// The argument is ignored, and the command runs only when the backstage is currently visible.
    /// </summary>
    [MediatorMessageSink("CloseBackstage")]
    private void CloseBackstage(bool obj)
    {
        if (BackstageViewModel != null && BackstageViewModel.IsBackstageVisible)
        {
            BackstageViewModel.HideBackstageCommand.Execute(null);
        }
    }

    /// <summary>
    /// Re-enters on the UI thread and does nothing while the window is inactive. The key must
    /// resolve to a BackstageItemViewModel. The listed keys select that item before the backstage
    /// opens, while a disabled "SaveAs" returns without opening it. Any other key that resolves
    /// still opens the backstage with its current selection.
    /// </summary>
    [MediatorMessageSink("OpenBackstageItem")]
    private void OpenBackstageItem(string backstageItemNavigationKey)
    {
        if (!_uiContext.Dispatcher.CheckAccess())
        {
            _uiContext.Dispatcher.Invoke(() => OpenBackstageItem(backstageItemNavigationKey));
            return;
        }

        if (!IsActive)
        {
            return;
        }

        if (_systemInstances.SuiteContext.GetViewModel(backstageItemNavigationKey) is BackstageItemViewModel viewModel)
        {
            switch (backstageItemNavigationKey)
            {
                case "New":
                    BackstageViewModel.SetSelectedItem(viewModel);
                    break;
                case "SaveAs" when !viewModel.IsEnabled:
                    return;
                case "SaveAs":
                    BackstageViewModel.SetSelectedItem(viewModel);
                    break;
                case "Open":
                    BackstageViewModel.SetSelectedItem(viewModel);
                    break;
                case "Information":
                    BackstageViewModel.SetSelectedItem(viewModel);
                    break;
                case "Optionen":
                    BackstageViewModel.SetSelectedItem(viewModel);
                    break;
                case "Repositories":
                    BackstageViewModel.SetSelectedItem(viewModel);
                    break;
            }

            BackstageViewModel.IsBackstageVisible = true;
        }
    }

    /// <summary>
    /// With skipUI true the per-component callback is a completed task, so components are activated
    /// without tabs being added.
    /// </summary>
    private Task ActivateComponentsAsync(IEnumerable<SuiteComponent> components, bool skipUI = false)
    {
        var workflow = new ActivateComponentsWorkflow(
            _systemInstances.ProductInstallationHelper,
            _systemInstances.ComponentManager,
            _systemInstances.TelemetryManager,
            components,
            (component, progress) => skipUI
                ? Task.CompletedTask
                : _systemInstances.MainNavigator.AddTabAsync(component, progress));

        return workflow.ExecuteAsync();
    }

    /// <summary>
    /// The same value sets both flags, so closing through this message also clears the
    /// "intentionally opened" mark.
    /// </summary>
    [MediatorMessageSink("ShowNotificationWindow")]
    private void ShowNotificationWindow(bool show)
    {
        NotificationCenterViewModel.WasIntentionallyOpened = show;
        NotificationCenterViewModel.IsPopUpOpen = show;
    }

    /// <summary>
    /// Re-enters on the UI thread, waits for the main form to hide and then closes the WPF main
    /// window. Both steps are skipped when their target is null.
    /// </summary>
    [MediatorMessageSink("CloseMainWindow")]
    private void CloseMainWindow(bool _)
    {
        if (!_uiContext.Dispatcher.CheckAccess())
        {
            _uiContext.Dispatcher.Invoke(() => CloseMainWindow(_));
            return;
        }

        var mainForm = _systemInstances.CodesysManager.MainForm;
        mainForm?.HideAsync().WaitEx();
        Application.Current.MainWindow?.Close();
    }

    /// <summary>
    /// With no current project the title is the plain suite title. Otherwise the format adds the
    /// project name and, when dirty, the "*" marker. The extra notification is raised even when the
    /// text is unchanged.
    /// </summary>
    private void UpdateWindowTitle(bool isDirty)
    {
        WindowTitle = _systemInstances.ProjectManager.CurrentProject == null
            ? Resources.Suite_WelmeTor
            : string.Format(WindowTitleFormat,
                Resources.Suite_WelmeTor,
                _systemInstances.ProjectManager.CurrentProject?.Name,
                isDirty ? IsDirtyFlag : string.Empty);

        OnPropertyChanged(nameof(WindowTitle));
    }

    /// <summary>
    /// Marshals synchronously to the UI thread before resetting the tabs, so ProjectLoaded handlers
    /// and the constructor can call it from any thread.
    /// </summary>
    private void Reset()
    {
        if (!_uiContext.Dispatcher.CheckAccess())
        {
            _uiContext.Dispatcher.Invoke(Reset);
            return;
        }

        MainTabViewModel.Reset();
    }

    /// <summary>
    /// The mediator requires a parameter, and its value is ignored. The call is fire-and-forget
    /// with the shared exception handler.
    /// </summary>
    [MediatorMessageSink("Login")]
    private void Login(bool dummy)
    {
        LoginAsync().ApplyExceptionHandler();
    }

    /// <summary>
    /// Signs in with the OIDC browser flow. Each exit path releases _loginMultiInvocationLock: the
    /// early returns clear it themselves, and later steps clear it in finally. The first early
    /// return only opens the user panel, because an existing client means a session is already
    /// active.
    /// </summary>
    private async Task LoginAsync()
    {
        if (_loginMultiInvocationLock)
        {
            return;
        }

        if (_authClient != null)
        {
            UserPanelOpen = true;
            return;
        }

        _loginMultiInvocationLock = true;

        // Reachability is checked by DNS resolution of the install-system host. Both this failure
        // and the ones below show the same no-internet dialog.
        if (!IsHostReachable(_installSystemUrl))
        {
            await _systemInstances.DialogService.ShowMessageDialogAsync(
                string.Format(Resources.Suite_SignInNoInternet, ""),
                Resources.Suite_Login, DialogIcon.Error, DialogButtons.Ok);
            _loginMultiInvocationLock = false;

            return;
        }

        LoginDetails loginDetails;

        try
        {
            // An exception from fetching the login details, or an identity provider whose host
            // does not resolve, ends the attempt before any client is created.
            loginDetails = await _systemInstances.TelemetryManager.GetLoginDetailsAsync();

            if (!IsHostReachable(loginDetails.Provider) /*invalid identity server url or expired identity token*/)
            {
                await _systemInstances.DialogService.ShowMessageDialogAsync(
                    string.Format(Resources.Suite_SignInNoInternet, ""),
                    Resources.Suite_Login, DialogIcon.Error, DialogButtons.Ok);
                _loginMultiInvocationLock = false;

                return;
            }
        }
        catch
        {
            await _systemInstances.DialogService.ShowMessageDialogAsync(
                string.Format(Resources.Suite_SignInNoInternet, ""),
                Resources.Suite_Login, DialogIcon.Error, DialogButtons.Ok);
            _loginMultiInvocationLock = false;

            return;
        }

        try
        {
            
            // The backchannel is limited to TLS 1.2 and 1.3. When no resources are supplied, a
            // single empty resource string is sent. The policy does not require the access-token
            // hash and skips issuer-name validation during discovery. The embedded browser is
            // created with the configured UI language.
            _authClient = new OidcClient(
                new OidcClientOptions
                {
                    Authority = loginDetails.Provider,
                    ClientId = loginDetails.ClientId,
                    Scope = loginDetails.Scopes,
                    RedirectUri = loginDetails.Redirect,
                    Browser = new WpfEmbeddedBrowser(_settingsManager.Language),
                    BackchannelHandler = new HttpClientHandler
                    {
                        Proxy = new WebProxy(),
                        SslProtocols = SslProtocols.Tls12 | SslProtocols.Tls13
                    },
                    Resource = loginDetails.Resources ?? new[] { "" },
                    LoadProfile = loginDetails.LoadIdentityProfile,
                    Policy = new Policy { RequireAccessTokenHash = false, Discovery = { ValidateIssuerName = false } }
                });

            var loginResult = await _authClient.LoginAsync(new LoginRequest());

            // A cancelled browser flow (error "UserCancel") shows no dialog. Every login error
            // clears the persisted success flag, so the next start does not sign in automatically.
            if (loginResult.IsError)
            {
                if (loginResult.Error != "UserCancel")
                {
                    await _systemInstances.DialogService.ShowMessageDialogAsync(
                        string.Format(Resources.Suite_LoginFailedWithError, loginResult.Error),
                        Resources.Suite_Login, DialogIcon.Warning, DialogButtons.Ok);
                }

                Properties.Settings.Default.HasSuccessfulLogin = false;
                Properties.Settings.Default.Save();

                _authClient = null;
                Username = null;

                return;
            }

            //CCP and Device Services needs the IdentityToken as this one contains the OriginalIssuedAt claim, which the AccessToken does not provide.
            //Those backends need the OriginalIssuedAt claim for Bias time, since their identity tokens are valid for 12 months.
            UserEmail = loginResult.User.Claims.FirstOrDefault(claim => claim.Type == "upn")?.Value;
            // UseIdentityToken from the login details decides which token is stored in UserToken,
            // both here and on every refresh.
            UserToken = loginDetails.UseIdentityToken ? loginResult.IdentityToken : loginResult.AccessToken;
            RefreshToken = loginResult.RefreshToken;

            bool refreshStatus = false;
            // The success flag is persisted before the user-info call. An exception from that call
            // reaches the catch below, which does not clear this flag.
            Properties.Settings.Default.HasSuccessfulLogin = true;
            Properties.Settings.Default.Save();
            // Token source shared with other components through "TokenHandlerChanged". Passing
            // false returns the cached token; passing true exchanges the refresh token first. A
            // failed refresh keeps both tokens and returns the cached one, and it
            // sets refreshStatus so the name and email from the user-info call are used below.
            RefreshHandler = async refresh =>
            {
                if (refresh)
                {
                    var result = await _authClient.RefreshTokenAsync(RefreshToken!);
                    if (result.IsError)
                    {
                        refreshStatus = true;
                        return UserToken;
                    }

                    RefreshToken = result.RefreshToken;
                    UserToken = loginDetails.UseIdentityToken ? result.IdentityToken : result.AccessToken;
                }

                return UserToken;
            };

            var systemApi = _systemInstances.Create<ISystemApiHandler>();
            // The user-info call receives RefreshHandler, so it can ask for a refreshed token
            // itself.
            var userInfo = await systemApi.GetUserInfoAsync(RefreshHandler, System.Threading.CancellationToken.None);

            // If the email from user info differs from the "upn" claim, the claim is used as the
            // display name. For example, a claim of a@x and a user-info email of b@x makes
            // Username "a@x".
            Username = (userInfo.Email != UserEmail) ? UserEmail : userInfo.Name;
            if (refreshStatus) //if refreshed use the values from the refresh call (SCRUM-17731)
            {
                Username = userInfo.Name;
                UserEmail = userInfo.Email;
            }

            // Falls back to the display name when no email is known, so the panel always shows
            // something when a name exists.
            if (String.IsNullOrWhiteSpace(UserEmail))
            {
                UserEmail = Username;
            }

            // The handler is published only after the user details are set. The notification is
            // not awaited.
            _systemInstances.Mediator.NotifyColleaguesAsync("TokenHandlerChanged", RefreshHandler);
        }
        catch (Exception e)
        {
            // Any failure after the login details were fetched, including the user-info call,
            // clears the client, the tokens and the handler, and publishes null so other
            // components drop their token source.
            _log.Error("Failed to login. Exception message: " + e.Message);
            await _systemInstances.DialogService.ShowMessageDialogAsync(
                Resources.Suite_ServerIsNotAvailable,
                Resources.Suite_Login, DialogIcon.Warning, DialogButtons.Ok);

            //reset all logout parameters
            _authClient = null;
            UserToken = RefreshToken = null;
            RefreshHandler = null;
            _systemInstances.Mediator.NotifyColleaguesAsync("TokenHandlerChanged", RefreshHandler);
            Username = null;
        }
        finally
        {
            _loginMultiInvocationLock = false;
        }
    }

    /// <summary>
    /// Only resolves the host name through DNS and opens no connection. A null or relative URL, or
    /// a failed lookup, throws inside the try and yields false. The lookup is synchronous and
    /// blocks the calling thread.
    /// </summary>
    private bool IsHostReachable(string url)
    {
        try
        {
            var uri = new Uri(url);
            var _ = Dns.GetHostEntry(uri.Host);
            return true;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Skipped while a login or logout is in progress. The finally block clears the same session
    /// state as a failed login, whether or not the provider's logout succeeded.
    /// </summary>
    private async Task LogoutAsync()
    {
        if (_loginMultiInvocationLock)
        {
            return;
        }

        UserPanelOpen = false;

        try
        {
            _loginMultiInvocationLock = true;

            var request = new LogoutRequest
            {
                IdTokenHint = UserToken,
                BrowserDisplayMode = DisplayMode.Visible
            };
            await _authClient!.LogoutAsync(request);
        }
        catch (Exception ex)
        {
            // A connection failure is recognised by the exception message text and gets the
            // no-internet dialog. Any other exception is formatted into the login-failed dialog.
            if (ex.Message.Contains("Error connecting to https"))
            {
                await _systemInstances.DialogService.ShowMessageDialogAsync(
                    string.Format(Resources.Suite_SignInNoInternet, ""),
                    Resources.Suite_Login, DialogIcon.Warning, DialogButtons.Ok);
            }
            else
            {
                await _systemInstances.DialogService.ShowMessageDialogAsync(
                    string.Format(Resources.Suite_LoginFailedWithError, ex),
                    Resources.Suite_Login, DialogIcon.Warning, DialogButtons.Ok);
            }

        }
        finally
        {
            //reset all logout parameters
            _authClient = null;
            UserToken = RefreshToken = null;
            RefreshHandler = null;
            _systemInstances.Mediator.NotifyColleaguesAsync("TokenHandlerChanged", RefreshHandler);
            Username = null;
            _loginMultiInvocationLock = false;
        }
    }

    public bool UserPanelOpen
    {
        get => _userPanelOpen;
        set => SetProperty(ref _userPanelOpen, value);
    }

    /// <summary>
    /// LoginText is re-notified only when the name actually changes, because it depends on
    /// _username.
    /// </summary>
    public string? Username
    {
        get => _username;
        set
        {
            if (SetProperty(ref _username, value))
            {
                OnPropertyChanged(nameof(LoginText));
            }
        }
    }

    /// <summary>
    /// A non-empty username shows the account button text, otherwise the login text.
    /// </summary>
    public string LoginText
    {
        get
        {
            if (!string.IsNullOrEmpty(_username))
            {
                return Resources.Suite_MyZallevia_Btn;
            }

            return Resources.Suite_Login;
        }
    }

    public string? UserEmail { get => _userEmail; set => SetProperty(ref _userEmail, value); }
    /// <summary>
    /// The tokens and the refresh delegate are plain properties without change notification. They
    /// are written by LoginAsync, the refresh delegate and LogoutAsync.
    /// </summary>
    public string? UserToken { get; set; }
    public string? RefreshToken { get; set; }
    public Func<bool, Task<string?>>? RefreshHandler { get; set; }

    public ICommand LoginCommand { get => _loginCommand; set => SetProperty(ref _loginCommand, value); }
    public ICommand LogoutCommand { get => _logoutCommand; set => SetProperty(ref _logoutCommand, value); }

    private ICommand? _logoutCommand;
    private bool _isActive;
    private bool _userPanelOpen;
    private string? _username;
    private string? _userEmail;
    private ICommand? _loginCommand;
}
