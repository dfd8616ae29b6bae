/*
 * Starts the suite application and keeps it running until the main window closes. The constructor
 * fills SystemInstances with managers, view models and factories, and hooks the tool-death,
 * remote-link, component-exception and unobserved-task events. Run then initializes the tool
 * manager, starts the function tools, builds the view models, waits for the catalog refresh and
 * shows the main window. The error handlers move to the UI dispatcher, pass through one shared
 * mutex and wait for UIReady, which fires once the main window has loaded. After that a
 * continuation chain shows any install log, offers crash-report upload and completes
 * _runFinishedTcs. Closing the window runs OnClosingAsync, which can cancel the close or go on to
 * update installation and disposal.
 */
namespace Zallevia.ToolSuite
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Web;
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Media;

    using Zallevia.Cloud.Interfaces;
    using Zallevia.CoDeSys.Contract;
    using Zallevia.CoDeSys.Contract.Busy;
    using Zallevia.CoDeSys.Contract.Enum.Control;
    using Zallevia.CoDeSys.Contract.View;
    using Zallevia.Connection.Contract.View;
    using Zallevia.CustomWindow;
    using Zallevia.DialogService;
    using Zallevia.MyProjects.Datastore;
    using Zallevia.MyProjects.Facade;
    using Zallevia.MyProjects.Facade.Interfaces;
    using Zallevia.Plugin.Contract.Metadata;
    using Zallevia.Plugin.Hosting.Portable;
    using Zallevia.ProductImages.Interfaces;
    using Zallevia.ProductImages.Interfaces.Exceptions;
    using Zallevia.Suite.Design;
    using Zallevia.SuiteFundamentals.Presentation;
    using Zallevia.SuiteFundamentals.Presentation.DialogService;
    using Zallevia.SuiteFundamentals.Presentation.ViewModels;
    using Zallevia.SuiteFundamentals.Presentation.ViewProvider;
    using Zallevia.SuiteUI.Contract.Navigation;
    using Zallevia.SuiteUI.WPF.Contract;
    using Zallevia.Theme.Infrastructure;
    using Zallevia.Theme.Properties;
    using Zallevia.Tool.Contract;
    using Zallevia.ToolManagement;
    using Zallevia.ToolSuite.Core;
    using Zallevia.ToolSuite.Core.Constants;
    using Zallevia.ToolSuite.Core.Data;
    using Zallevia.ToolSuite.Core.ErrorHandling;
    using Zallevia.ToolSuite.Core.Files;
    using Zallevia.ToolSuite.Core.Managers.Catalog;
    using Zallevia.ToolSuite.Core.Managers.CodeSys;
    using Zallevia.ToolSuite.Core.Managers.File;
    using Zallevia.ToolSuite.Core.Managers.OperationMode;
    using Zallevia.ToolSuite.Core.Managers.Settings;
    using Zallevia.ToolSuite.Core.Managers.Telemetry;
    using Zallevia.ToolSuite.Core.Managers.Updating;
    using Zallevia.ToolSuite.Core.ProjectManagement;
    using Zallevia.ToolSuite.Core.Remoting;
    using Zallevia.ToolSuite.Core.Services;
    using Zallevia.ToolSuite.FocusManager;
    using Zallevia.ToolSuite.Graph;
    using Zallevia.ToolSuite.Managers;
    using Zallevia.ToolSuite.Managers.File;
    using Zallevia.ToolSuite.Managers.FunctionTool;
    using Zallevia.ToolSuite.Properties;
    using Zallevia.ToolSuite.SDK;
    using Zallevia.ToolSuite.SDK.Busy;
    using static Zallevia.ProjectModel.Core.Extensions;
    using Zallevia.ToolSuite.SDK.Clipboard;
    using Zallevia.ToolSuite.SDK.Enumerable;
    using Zallevia.ToolSuite.SDK.Threading;
    using Zallevia.ToolSuite.SDK.Workflows;
    using Zallevia.ToolSuite.Shortcuts;
    using Zallevia.ToolSuite.Tool.SuiteWPFViewProviderService;
    using Zallevia.ToolSuite.ViewModels;
    using Zallevia.ToolSuite.ViewModels.Backstage;
    using Zallevia.ToolSuite.ViewModels.Backstage.Options;
    using Zallevia.ToolSuite.ViewModels.StartPage;
    using Zallevia.ToolSuite.ViewModels.SuiteWorkspace;
    using Zallevia.ToolSuite.Views;
    using Zallevia.ToolSuite.Views.ErrorHandling;
    using Zallevia.ToolSuite.Workflows;

    using log4net;
    using log4net.Repository.Hierarchy;

    using Newtonsoft.Json;

    using IsolationType = Zallevia.ToolManagement.IsolationType;
    using MutexSlim = Zallevia.ToolSuite.SDK.Threading.MutexSlim;
    using Workflow = Zallevia.ToolSuite.SDK.Workflows.Workflow;
    using DialogButton = Zallevia.DialogService.DialogButton;
    using DialogButtons = Zallevia.Suite.Design.DialogButtons;
    using Resources = Zallevia.ToolSuite.Properties.Resources;
    using CoreResources = Zallevia.ToolSuite.Core.Properties.Resources;
    using DesignResources = Zallevia.Suite.Design.Properties.Resources;
    using HttpRequestException = System.Net.Http.HttpRequestException;
    using OptionsViewModel = Zallevia.ToolSuite.ViewModels.Backstage.Options.OptionsViewModel;
    using Thread = System.Threading.Thread;
    using ICommand = System.Windows.Input.ICommand;
    using ICdsWinFormWrapper = Zallevia.CoDeSys.Contract.View.ICdsWinFormWrapper;
    using ICdsMainForm = Zallevia.CoDeSys.Contract.View.ICdsMainForm;
    using WindowState = System.Windows.WindowState;

    public class Bootstrapper : BootstrapperBase
    {
        #region Fields
        /// <summary>
        /// Fixed file name inside the user's temp folder. DeleteInstallLog reads and deletes this
        /// file and also the same path with "2" appended.
        /// </summary>
        private const string InstallLogFileName = "D7B0091849914F6C97B979BB9B0C6C2D.log";

        /// <summary>
        /// Set once in the constructor to a "Crash Reports" folder under PathManager.UserDataPath.
        /// Run checks it for zipped reports, and the "details" choice in HandleErrorReportsAsync
        /// opens it in the shell.
        /// </summary>
        private readonly string CrashReportPath;

        /// <summary>
        /// Captured from the thread that runs the constructor, and used from then on as the UI
        /// thread. Every error handler, UIReady accessor and navigator setup hops onto its
        /// Dispatcher.
        /// </summary>
        private readonly SDK.Threading.UIContext _uiContext;

        /// <summary>
        /// Set only by OnExit. Once it is true, OnUnhandledException logs the exception and returns
        /// without building a crash report.
        /// </summary>
        private bool ExitInProgress = false;

        /// <summary>
        /// Set by OnToolDied just before it closes the window. While true, the error handlers show
        /// no dialogs, and OnClosingAsync skips the Codesys visibility check, the busy checks, the
        /// abort on a failed project close and update installation.
        /// </summary>
        private bool _forceClosing = false;

        /// <summary>
        /// Backing field of the DialogService property. CreateMessageHandler, CreateProgressHandler
        /// and ShowNoInstalledCodeSys read this field directly, so they rely on the constructor
        /// having assigned it.
        /// </summary>
        private IDialogService _dialogService;

        /// <summary>
        /// Starts out wrapping whatever Application.Current.MainWindow is at construction.
        /// ShowMainWindow repoints it at the real main window. The same instance goes to
        /// UpdateManager and InitCoDeSysAsync, so both see that change.
        /// </summary>
        private readonly WinFormWrapper _mainWindowWrapper;

        private readonly Splash _splash;

        /// <summary>
        /// Read in ShowMainWindow to decide whether to try the Codesys main form before falling
        /// back to the suite window.
        /// </summary>
        private readonly bool _openCodesys;

        /// <summary>
        /// Stays null until OnFunctionToolInitError adds its first message. The Loaded handler
        /// shows every collected message in one dialog.
        /// </summary>
        private List<string> _functionToolInitErrors;

        private MainWindowViewModel _mainWindowViewModel;

        /// <summary>
        /// Subscribers that arrived before the main window loaded. It is invoked once on Loaded and
        /// then set to null. It is only read or written inside dispatcher callbacks.
        /// </summary>
        private EventHandler _uiReady;

        /// <summary>
        /// The four deferred error handlers run their bodies through RunAsync on this single
        /// MutexSlim instance.
        /// </summary>
        private readonly MutexSlim _exceptionSync = new MutexSlim();

        /// <summary>
        /// Completed with true at the end of Run's post-UI chain (install log, crash reports). Its
        /// Task is handed to every HostDialogService created in CreateHostServices.
        /// </summary>
        private readonly TaskCompletionSource<bool> _runFinishedTcs = new TaskCompletionSource<bool>();

        /// <summary>
        /// Completed by the UIReady subscriber added in ShowMainWindow. Run chains the install-log
        /// dialog onto its Task.
        /// </summary>
        private readonly TaskCompletionSource<bool> _uiReadyTcs = new TaskCompletionSource<bool>();

        private readonly Version _codesysThresholdVersion = new Version("3.5.17");

        #endregion

        #region Properties

        public bool IsMultiWindowApplication { get; set; } = true;

        #endregion

        #region Initialization

        /// <summary>
        /// Registration order matters: later steps read services registered earlier.
        /// ViewModelInitializer is used to build tool view models, UpdateManager feeds telemetry,
        /// and DialogService goes into the installation selector.
        /// </summary>
        public Bootstrapper(Splash splash, IsolationType isolationType, bool devDeploy, bool openCodesys, string externalProjectPathToOpen, string externalProjectPathToImport, SystemInstances systemInstances)
            : base(systemInstances, isolationType, devDeploy)
        {
            this._uiContext = SDK.Threading.UIContext.FromCurrentThread();
            // Whenever an IWpfViewProviderService crosses the remoting layer, it is wrapped in a
            // WpfViewProviderServiceWrapper bound to the UI context captured above.
            RemotingHelper.RegisterWrapperCreator<IWpfViewProviderService>((source, context) => new WpfViewProviderServiceWrapper(source, context, this._uiContext));
            this._splash = splash;
            this._openCodesys = openCodesys;
            _logger.Debug("Bootstrapper(IsolationType,bool,int,bool,bool) - Entered constructor.");
            this.CrashReportPath = Path.Combine(Zallevia.ToolSuite.Core.Managers.Settings.PathManager.UserDataPath, "Crash Reports");
            var dialogService = new ZalleviaDialogService();
            this.DialogService = dialogService;
            // The deactivated-dialog set is stored in settings as JSON mapping Guid to string. The
            // change handler below serializes the whole dictionary back on every change.
            Dictionary<Guid, string> deactivatedDialogs = JsonConvert.DeserializeObject<Dictionary<Guid, string>>(SettingsManager.DeactivatedDialogs);
            dialogService.DeactivatedDialogsChanged += (sender, args) => { SettingsManager.DeactivatedDialogs = JsonConvert.SerializeObject(dialogService.DeactivatedDialogs); };
            dialogService.InitializeDeactivatedDialogs(deactivatedDialogs);

            // The splash window's DataContext is read on the splash's own dispatcher. The call is
            // queued, not awaited. Nothing happens if the DataContext is not a
            // SplashScreenViewModel.
            this._splash.Dispatcher.InvokeAsync(() =>
            {
                if (this._splash.Window.DataContext is SplashScreenViewModel vm)
                {
                    vm.DialogService = this.DialogService;
                }
            });

            this.IsMultiWindowApplication = true;

            // Null, empty or whitespace paths are ignored, so whatever SystemInstances already
            // holds for them stays in place.
            if (!string.IsNullOrWhiteSpace(externalProjectPathToOpen))
            {
                this.SystemInstances.ExternalProjectPathToOpen = externalProjectPathToOpen;
            }
            if (!string.IsNullOrWhiteSpace(externalProjectPathToImport))
            {
                this.SystemInstances.ExternalProjectPathToImport = externalProjectPathToImport;
            }

            this.SystemInstances.Register<IOperationModeManager>(new OperationModeManager());

            this.SystemInstances.Register<IFileManager>(new FileManager(this.SystemInstances));

            this.SystemInstances.Register<IViewModelInitializer>(new ViewModelInitializer(this.SystemInstances));

            this.SystemInstances.Register(this.DialogService);

            // The message is built and logged on the thread that raised the event, from the
            // resource after Regex.Unescape, the instance count, and the manifest id and version.
            // Only the dialog part, OnToolDied, is queued to the UI dispatcher.
            ToolHelper.ToolDied += (sender, args) =>
            {
                IToolToken updateToken = args.Token;
                string message = string.Format(Regex.Unescape(Resources.Suite_ToolDiedUnexpectedly), args.Instances.Length, updateToken.Manifest.Id, updateToken.Manifest.Version);
                _logger.Error(() => $"Fatal error '{message}'");
                this._uiContext.Dispatcher.InvokeAsync(() => this.OnToolDied(message, args));
            };

            // The sender is cast to RemotingWrapper because OnRemoteLinkLost later reads its
            // Context to find the plugin manifest.
            RemotingWrapper.RemoteLinkLost += (sender, exception) =>
            {
                var remotingWrapper = (RemotingWrapper)sender;
                this._uiContext.Dispatcher.InvokeAsync(() => this.OnRemoteLinkLost(remotingWrapper, exception));
            };

            // Exceptions reported by the tool service locator are only logged; no dialog follows.
            this.SystemInstances.ToolServiceLocator.ExceptionOccurred += (sender, args) =>
            {
                _logger.Error(() => args.Message, args.Exception);
            };

            // The event argument is a tuple of the failing component and its ErrorReport. The
            // message combines the exception message and the stack trace; it is logged here and
            // copied to the clipboard later.
            this.SystemInstances.ComponentManager.UnhandledException += (sender, args) =>
            {
                string message = $"UnhandledException: '{args.error.Exception.Message}'\n{args.error.StackTrace}";
                _logger.Error(message, args.error.Exception);

                this._uiContext.Dispatcher.InvokeAsync(() => this.OnComponentUnhandledException(message, args));
            };

            // SetObserved is called first, so the task runtime treats the exception as handled.
            // Flatten().InnerException takes the first exception from the flattened aggregate.
            TaskScheduler.UnobservedTaskException += (sender, args) =>
            {
                args.SetObserved();

                Exception ex = args.Exception.Flatten()
                    .InnerException;
                string msg = $"UnobservedTaskException: '{ex}'\n{ex.StackTrace}";
                _logger.Error(msg, ex);

                // When RemotingHelper.DefaultExceptionHandler claims the exception, it is only
                // logged and no dialog is queued.
                if (RemotingHelper.DefaultExceptionHandler(args.Exception))
                {
                    return;
                }

                this._uiContext.Dispatcher.InvokeAsync(() => this.OnUnobservedTaskException(msg, ex));
            };

            this._mainWindowWrapper = new WinFormWrapper { Window = Application.Current.MainWindow };

            // The high-order word of RenderCapability.Tier holds the WPF rendering tier. It goes
            // to UpdateManager as a string.
            string gpuLevel = (RenderCapability.Tier >> 16).ToString();
            this.SystemInstances.Register<IUpdateManager>(new Core.Managers.Updating.UpdateManager(this.SystemInstances, devDeploy, this._mainWindowWrapper, gpuLevel));
            // UpdateManager has to be registered on the previous line before this reads it through
            // SystemInstances.UpdateManager.
            this.SystemInstances.TelemetryManager.ApplicationConfigurationForStartupEventTask = this.SystemInstances.UpdateManager.GetConfigurationForTelemetryStartupEvent();

            this.SystemInstances.Register(new ProductInstallationHelper(this.SystemInstances));
            var fnp = new FunctionToolManager(this.SystemInstances);
            // Registered as a factory that always returns the same FunctionToolManager created
            // above.
            this.SystemInstances.Register(() => fnp);

            this.SystemInstances.Register<IActionServiceManager>(new ActionServiceManager(this.SystemInstances));
            this.SystemInstances.Register<ISuiteKeyDataActions>(new SuiteKeyDataActions(this.SystemInstances));
            // GlobalDebugTimerManager may be absent; the null-conditional then skips shortcut
            // setup.
            this.SystemInstances.GlobalDebugTimerManager?.InitShortCuts();
            this.SystemInstances.Register<IInternalSuiteContext>(new SuiteContext(this.SystemInstances));

            this.SystemInstances.ProjectConverterManager = new ProjectConverterManager(this.SystemInstances);
            var project = new Uri(this.SystemInstances.PathManager.ProjectDefaultPath);
            // The filter has the form "name|*extension". For example, with ApplicationName "A" and
            // ProjectFileExtension ".x" it becomes "A|*.x". CreateViewModels builds the same
            // string again for the backstage view model.
            string projectExtFilter = SettingsManager.ApplicationName + "|*" + SettingsManager.ProjectFileExtension;
            var startPage = new StartPageViewModel(this.SystemInstances, project, projectExtFilter);
            this.SystemInstances.Register(() => startPage);
            this.SystemInstances.Register<WorkSpaceViewModel>(this.CreateWorkSpaceView);
            // Tool view models are produced per SuiteComponent by the ViewModelInitializer
            // registered earlier.
            this.SystemInstances.Register<SuiteComponent, ToolViewModel>(this.SystemInstances.ViewModelInitializer.CreateToolViewModel);

            this.SystemInstances.ComponentManager.ComponentToolDestroying += this.ComponentManager_ComponentToolDestroying;

            // This only applies when the component manager is the core ComponentManager type. Its
            // view provider services are then always created on the UI thread through a blocking
            // Dispatcher.Invoke, whatever thread asks for them.
            if (systemInstances.ComponentManager is Core.Managers.Component.ComponentManager cc)
            {
                cc.CreateSuiteViewProviderService = (c) =>
                {
                    return this._uiContext.Dispatcher.Invoke(() => new SuiteWPFViewProviderService(systemInstances, c));
                };
            }

            // These are static hooks on Workflow. Every workflow created afterwards gets its
            // progress and message handlers from this instance.
            SDK.Workflows.Workflow.CreateProgressHandler = this.CreateProgressHandler;
            SDK.Workflows.Workflow.CreateMessageHandler = this.CreateMessageHandler;

            // The last argument is true only when debug is enabled in settings and the deployment
            // is a dev deploy.
            this.SystemInstances.CodesysManager.InstallationSelector = new CodesysInstallationSelector(this.SystemInstances.DialogService,
                this.SystemInstances.ToolOptionManager,
                this.SystemInstances.CodesysManager,
                this.SystemInstances.SettingsManager.DebugEnable && devDeploy);
            _logger.Debug("Bootstrapper(IsolationType,bool,int,bool,bool) - Leaving constructor.");
        }

        /// <summary>
        /// Uses the _dialogService field, so every workflow message shares the one dialog service
        /// set in the constructor.
        /// </summary>
        private IMessageHandler CreateMessageHandler(Workflow w)
        {
            return new MessageUiHandler(this._dialogService, w);
        }

        /// <summary>
        /// A component progress handler is used only when the workflow exposes components and
        /// KeepUIResponsiveOnComponentInit is on. Otherwise progress goes through a
        /// ProgressUiHandler on the shared dialog service.
        /// </summary>
        private IProgressHandler CreateProgressHandler(Workflow w)
        {
            if (w is Core.Workflows.IHaveComponents haveComponents && this.SystemInstances.SettingsManager.KeepUIResponsiveOnComponentInit)
            {
                return new Core.Workflows.ComponentProgressHandler(haveComponents.GetComponents()
                                                                                 .Safe());
            }

            return new ProgressUiHandler(this._dialogService);
        }

        /// <summary>
        /// Same pattern as the other three deferred handlers. The body runs under _exceptionSync.
        /// Before the UI is ready it re-subscribes itself to UIReady and returns, and it runs again
        /// after Loaded, when IsUIReady is true.
        /// </summary>
        private void OnUnobservedTaskException(string message, System.Exception exception)
        {
            this._exceptionSync.RunAsync(async () =>
            {
                if (!this.IsUIReady)
                {
                    this.UIReady += (sender, args) => this.OnUnobservedTaskException(message, exception);
                    return;
                }

                _logger.Error("Unobserved task exception occurred: " + message);
                _logger.Error(exception.Message, exception);

                // While a forced close is running, the exception is logged but neither the
                // clipboard nor a dialog is used.
                if (this._forceClosing)
                {
                    return;
                }

                // The full message goes to the clipboard with up to 10 tries, sleeping 10 ms after
                // each failed try. Only a COM error with this one code is retried; any other COM
                // error is rethrown out of the body. After 10 failures the dialog is shown anyway.
                for (int i = 0; i < 10; i++)
                {
                    try
                    {
                        Clipboard.SetDataObject(message);
                        break;
                    }
                    catch (COMException ex)
                    {
                        if (ex.ErrorCode != unchecked((int)0x800401D4))
                        {
                            throw;
                        }
                    }

                    Thread.Sleep(10);
                }
                // The dialog shows only exception.Message; the longer text with the stack trace is
                // only on the clipboard and in the log.
                await this.SystemInstances.DialogService.ShowMessageDialogAsync(exception.Message, Resources.Suite_UnobservedTaskExceptionOccurred, DialogIcon.Exclamation, DialogButtons.Ok);
            });
        }

        /// <summary>
        /// Deferred like OnUnobservedTaskException. The dialog names the component; the clipboard
        /// gets the message with the stack trace built in the constructor's handler.
        /// </summary>
        private void OnComponentUnhandledException(string message, (SuiteComponent component, ErrorReport exception) args)
        {
            this._exceptionSync.RunAsync(async () =>
            {
                if (!this.IsUIReady)
                {
                    this.UIReady += (sender, e) => this.OnComponentUnhandledException(message, args);
                    return;
                }

                _logger.Error("Component unhandled exception occurred");
                _logger.Error(args.exception.Message, args.exception.Exception);

                if (this._forceClosing)
                {
                    return;
                }

                for (int i = 0; i < 10; i++)
                {
                    try
                    {
                        Clipboard.SetDataObject(message);
                        break;
                    }
                    catch (COMException ex)
                    {
                        if (ex.ErrorCode != unchecked((int)0x800401D4))
                        {
                            throw;
                        }
                    }

                    Thread.Sleep(10);
                }
                // Regex.Unescape runs on the already formatted text, so escape sequences inside
                // the exception message or component name are converted as well as those in the
                // resource.
                await this.SystemInstances.DialogService.ShowMessageDialogAsync(Regex.Unescape(string.Format(Resources.Suite_ExceptionOccurredStacktrace, args.exception.Message, args.component.Name)), Resources.Suite_Exception, DialogIcon.Exclamation, DialogButtons.Ok);
            });
        }

        /// <summary>
        /// Logs the plugin's manifest id and version from the wrapper's ToolWrapperContext. It
        /// copies a report with both stack traces to the clipboard, then shows a dialog naming the
        /// plugin id.
        /// </summary>
        private void OnRemoteLinkLost(RemotingWrapper remotingWrapper, Exception exception)
        {
            this._exceptionSync.RunAsync(async () =>
            {
                if (!this.IsUIReady)
                {
                    this.UIReady += (sender, args) => this.OnRemoteLinkLost(remotingWrapper, exception);
                    return;
                }

                ToolManifest pluginManifest = ((ToolWrapperContext)remotingWrapper.Context).Manifest;
                _logger.Error("Remote link lost");
                _logger.Error($"Plugin: '{pluginManifest.Id}', Version '{pluginManifest.Version}': {exception.Message}", exception);

                if (this._forceClosing)
                {
                    return;
                }

                // Environment.StackTrace is read inside the deferred body, so the "Suite
                // stacktrace" part shows the stack of this handler, not the stack at the moment
                // the link was lost.
                string message = $"Plugin: '{pluginManifest.Id}', Version '{pluginManifest.Version}'" +
                                 $"\n\nException message:{exception.Message}" +
                                 $"\n\nPlugin stacktrace:\n{exception.StackTrace}" +
                                 $"\n\nSuite stacktrace:\n{Environment.StackTrace}";

                for (int i = 0; i < 10; i++)
                {
                    try
                    {
                        Clipboard.SetDataObject(message);
                        break;
                    }
                    catch (COMException ex)
                    {
                        if (ex.ErrorCode != unchecked((int)0x800401D4))
                        {
                            throw;
                        }
                    }

                    Thread.Sleep(10);
                }
                await this.SystemInstances.DialogService.ShowMessageDialogAsync(Regex.Unescape(string.Format(Resources.Suite_ExceptionOccurredStacktrace, exception.Message, pluginManifest.Id)), Resources.Suite_Exception, DialogIcon.Exclamation, DialogButtons.Ok);
            }).ApplyExceptionHandler(null);
        }

        /// <summary>
        /// Handles a crashed tool by shutting the suite down. The order is: notify colleagues, wait
        /// for the user to dismiss the fatal-error dialog, save the project, set _forceClosing,
        /// then close.
        /// </summary>
        private void OnToolDied(string message, ToolDiedEventArgs args)
        {
            this._exceptionSync.RunAsync(async () =>
            {
                if (!this.IsUIReady)
                {
                    this.UIReady += (sender, e) => this.OnToolDied(message, args);
                    return;
                }

                if (this._forceClosing)
                {
                    return;
                }

                this.SystemInstances.Mediator.NotifyColleagues("ToolDied", args);

                await this.SystemInstances.DialogService.ShowMessageDialogAsync(message, Resources.Suite_FatalError, DialogIcon.Exclamation, DialogButtons.Ok);

                this.SystemInstances.ProjectManager.SaveProjectOnCrash();

                // _forceClosing must be set before Close, so the Closing handler skips the busy
                // prompts, the cancel on a failed project close and update installation.
                this._forceClosing = true;
                this.MainWindow?.Close();
            });
        }

        protected override CatalogManager CreateCatalogManager(IToolManager toolManager)
        {
            return new WpfCatalogManager(toolManager);
        }

        /// <summary>
        /// The finalizer goes through the same Dispose(bool) override as explicit disposal.
        /// </summary>
        ~Bootstrapper()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// Startup sequence; the order matters. Install logs are read, global handlers hooked,
        /// plugin hosting prepared and tools started. The catalog refresh runs alongside tool
        /// startup and view-model creation and is awaited just before the window shows. Post-UI
        /// dialogs are chained onto UI readiness.
        /// </summary>
        public override void Run()
        {
            // Retrieve the install log so we can display it later if needed:
            string installLog = this.SystemInstances.UpdateManager.DecodeInstallLogs(DeleteInstallLog(), DeleteInstallLog(true));

            AppDomain.CurrentDomain.UnhandledException += this.OnUnhandledException;
            Application.Current.Exit += this.OnExit;

            // The process list is taken now on this thread. The slow command-line lookups and
            // logging run later on the dedicated single-threaded scheduler, so they do not hold up
            // startup.
            var ownProcess = Process.GetCurrentProcess();
            var processes = Process.GetProcesses();
            var processLogRunner = new SingleThreadedTaskScheduler("ProcessLog");
            processLogRunner.Run(() =>
            {
                _logger.Info(() => $"Own process '{ownProcess.ProcessName}': Args = '{ownProcess.GetCommandLine()}', Id: '{ownProcess.Id}'");

                // Process names are matched with a case-sensitive Contains, so any name containing
                // "PluginProcess" counts.
                foreach(var pluginProcess in processes.Where(p => p.ProcessName.Contains("PluginProcess")))
                {
                    _logger.Info(() => $"Running Plugin '{pluginProcess.ProcessName}': Args = '{pluginProcess.GetCommandLine()}', Id: '{pluginProcess.Id}'");
                }

                foreach(var pluginProcess in processes.Where(p => p.ProcessName.Contains("AutomationSuite")))
                {
                    _logger.Info(() => $"Running Suite '{pluginProcess.ProcessName}': Args = '{pluginProcess.GetCommandLine()}', Id: '{pluginProcess.Id}'");
                }
            });

            // When the hosting libraries cannot be removed, the process exits at once with code -1
            // and nothing below runs.
            if (!this.RemoveHostingLibraries())
            {
                Environment.Exit(-1);
            }

            // The tool manager gets the plugin logger, the service locator, the per-tool
            // host-service factory, the init-error callback, and a last callback that initializes
            // the tool option manager.
            this._toolManager.Initialize(
                new PluginHostingLogger(),
                this.SystemInstances.ServiceLocator,
                this.CreateHostServices,
                this.InitializationErrorCallback,
                () => this.SystemInstances.ToolOptionManager.Initialize());

            // Started here but only awaited after CreateViewModels. The tuple result is discarded
            // in Run.
            Task<(bool success, IEnumerable<SuiteCatalogItem> materialItems, Core.Managers.Catalog.Catalog materialCatalog)> refreshTask = this.SystemInstances.CatalogManager.RefreshCatalogAsync(true);

            // Blocks until the function tools have started, their navigators are set and Codesys
            // init has been kicked off.
            this.CreateAndInitializeTools();

            // init function tool. Must be done after tool initialization in order to wait for activation of the function tools.
            this.SystemInstances.Mediator.NotifyColleagues("CheckFunctionToolManager", true);

            // A second plugin-process scan after tool startup, logged without process ids. The
            // scheduler is disposed once this last job finishes.
            processLogRunner.Run(() =>
            {
                foreach(var pluginProcess in Process.GetProcesses().Where(p => p.ProcessName.Contains("PluginProcess")))
                {
                    _logger.Info(() => "Running Plugin '" + pluginProcess.ProcessName + "': Args = '" + pluginProcess.GetCommandLine() + "'");
                }
            }).ContinueWith(t => processLogRunner.Dispose());


            this.CreateViewModels();
            this.SystemInstances.Register(new PreviewImageManager(this.SystemInstances));
            // The catalog refresh must finish before the main window is shown; WaitEx blocks this
            // thread until it does.
            refreshTask.WaitEx();
            this.ShowMainWindow();

            // Display Usage Analysis Dialog
            if (SettingsManager.ShowUsageAnalysisDialog)
            {
                // Shown after the main window and awaited synchronously, so Run does not go on
                // until the usage-analysis dialog closes.
                this.SystemInstances.Get<OptionsViewModel>().ShowUsageAnalysisDialogAsync().WaitEx();
            }

            // Wait for the GUI to load, and then display additional dialogs:
            var runTask = this._uiReadyTcs.Task.ContinueWith(_ => this.DisplayInstallLogAsync(installLog))
                              .Unwrap();

            // Crash reports are offered only if at least one zip with "Exception" in its path
            // exists. FetchRecentCrashReports then trims the whole folder to the 10 newest files
            // and returns them.
            if (HasErrorReports(this.CrashReportPath))
            {
                IList<FileInfo> crashReports = FetchRecentCrashReports(this.CrashReportPath, 10);
                var sb = new StringBuilder();
                foreach (var file in crashReports)
                {
                    sb.AppendLine(file.Name);
                }

                runTask = runTask.ContinueWith(_ => this.HandleErrorReportsAsync(crashReports))
                        .Unwrap();
            }

            // ContinueWith without options runs on any outcome, so _runFinishedTcs completes even
            // if an earlier dialog step faulted. It is set exactly once.
            runTask.ContinueWith(_ => this._runFinishedTcs.SetResult(true));

            // CheckSuiteVersion also upgrades and saves the user settings, so that runs on every
            // start, not only when the stored version differs.
            System.Version suiteVersion = CheckSuiteVersion();
            _logger.Info(() => $"====================== AutomationSuite Started (Version: {suiteVersion}) ======================");
            _logger.Info(() => $"====================== {DateTime.Now}                                    ======================");

            // Asks the JetBrains profiler API to save the data collected so far.
            JetBrains.Profiler.Api.MeasureProfiler.SaveData();
        }


        /// <summary>
        /// One logger shared by every Bootstrapper instance and by the static helpers below.
        /// </summary>
        private static readonly Core.Log _logger = new Core.Log(typeof(Bootstrapper));
        /// <summary>
        /// Must run before ShowMainWindow, which builds the window from _mainWindowViewModel.
        /// WindowManager is registered before MainWindowViewModel is created.
        /// </summary>
        private void CreateViewModels()
        {
            Stopwatch sw = Stopwatch.StartNew();
            var project = new Uri(this.SystemInstances.PathManager.ProjectDefaultPath);
            string projectExtFilter = SettingsManager.ApplicationName + "|*" + SettingsManager.ProjectFileExtension;

            this.SystemInstances.Register<IVirtualAssistant>(new VirtualAssistant(this.SystemInstances.SettingsManager));
            // Virtual assistant initialization is not awaited; a failure only produces a log
            // entry.
            this.SystemInstances.VirtualAssistant.InitializeAsync(null, null)
                .ApplyExceptionHandler(e => _logger.Error("Could not initialize virtual assistant", e));
            this.SystemInstances.BackstageViewModel = new ProjectBackstageViewModel(this.SystemInstances, project, projectExtFilter, true);
            this.SystemInstances.Register<IWindowManager>(new WindowManager(this.SystemInstances));
            this._mainWindowViewModel = new MainWindowViewModel(this.SystemInstances, this._openCodesys, base.InstallSystemUrl);

            this.SystemInstances.Register(this._mainWindowViewModel);
            _logger.Info($"=============================================================================== View models created in {sw.ElapsedMilliseconds}ms");
        }


        /// <summary>
        /// Shows the dialog for a missing Codesys installation. From another thread it re-enters
        /// itself through Dispatcher.Invoke and awaits the Task that the inner call returns.
        /// </summary>
        public override async Task ShowNoInstalledCodeSys(string installationLinkUrl)
        {
            if (!this._uiContext.Dispatcher.CheckAccess())
            {
                await this._uiContext.Dispatcher.Invoke(() => this.ShowNoInstalledCodeSys(installationLinkUrl));
                return;
            }

            // With OnExplicitShutdown, closing this dialog cannot end the application even if it
            // is the only open window. The finally block restores the previous mode after the
            // dialog closes or throws.
            ShutdownMode oldValue = Application.Current.ShutdownMode;
            Application.Current.ShutdownMode = ShutdownMode.OnExplicitShutdown;

            try
            {
                string suppVers = GetSupportedCodeSysVersions();
                var customDialog = new NoInstalledCodeSysDialogViewModel(suppVers)
                {
                    Caption = Resources.Suite_CodeSysNotFound,
                    Icon = DialogIcon.Critical,
                    IsCloseButtonVisible = false,
                    CodeSysLink = installationLinkUrl,
                    CodeSysLinkText = Resources.Suite_ZalleviaWebSite,
                    Content = new NoInstalledCodeSysDialogView(this.SystemInstances.SettingsManager.CodesysInstallationSelectorEnabled)
                };

                // Captured by both local functions. It is set only when the dialog being opened is
                // this customDialog, since DialogOpening fires for every dialog the service opens.
                Window dialogWindow = null;

                // On load the dialog is activated and focused, then Topmost is dropped. It appears
                // above other windows once and then behaves like a normal window.
                void DialogWindowOnLoaded(object o, RoutedEventArgs eventArgs)
                {
                    dialogWindow.Activate();
                    dialogWindow.Focus();
                    dialogWindow.Topmost = false;
                }

                void OnDialogOpening(object sender, EventArgs e)
                {
                    var args = (DialogEventArgs) e;

                    if (ReferenceEquals(args.CustomDialog, customDialog))
                    {
                        dialogWindow = args.DialogWindow;
                        dialogWindow.Topmost = true;
                        dialogWindow.Loaded += DialogWindowOnLoaded;
                    }
                }

                this._dialogService.DialogOpening += OnDialogOpening;

                try
                {
                    // Awaits the dialog with a fixed Guid and the name
                    // "NoCodeSysInstallation_DontShowAgain" as its identity for the dialog
                    // service.
                    await this._dialogService.ShowCustomDialogAsync(
                        customDialog,
                        new Guid("{3094FE0E-CF29-4121-94BC-95CD63541C0A}"),
                        () => "NoCodeSysInstallation_DontShowAgain");
                }
                finally
                {
                    // Handlers are removed in the finally block even if the dialog throws. Loaded
                    // is unhooked only if the window was ever captured.
                    this._dialogService.DialogOpening -= OnDialogOpening;
                    if (dialogWindow != null)
                    {
                        dialogWindow.Loaded -= DialogWindowOnLoaded;
                    }
                }
            }
            finally
            {
                // reset the shutdown mode
                Application.Current.ShutdownMode = oldValue;
            }
        }

        /// <summary>
        /// Returns null when no Codesys function tool token exists, and an empty string when the
        /// manifest lacks a non-blank "CodesysAltProfiles" entry. Otherwise the semicolon-separated
        /// profiles become lines; for example "a;b;c" gives "a\nb\nc".
        /// </summary>
        private string GetSupportedCodeSysVersions()
        {
            var sb = new StringBuilder(15);
            IToolToken ctok = this.SystemInstances.ToolManager.FunctionToolTokens.FirstOrDefault(
                x => x.Manifest.ToolGuid == ToolSuiteConstants.ToolGuid.CodeSys);

            if (ctok is null)
            {
                return null;
            }

            if (ctok.Manifest.Metadata.TryGetValue("CodesysAltProfiles", out string altProfiles) &&
                !string.IsNullOrWhiteSpace(altProfiles))
            {
                string[] apArr = altProfiles.Split(';');

                foreach (string s in apArr)
                {
                    sb.Append(s);

                    // do not insert a new line after the last profile
                    if (apArr.Last() != s)
                    {
                        sb.Append('\n');
                    }
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Returns true only for a PluginLoadException whose reason is PluginImplementationMissing
        /// or InvalidStructure, after a blocking error box naming the plugin's directory. Every
        /// other exception returns false with no message.
        /// </summary>
        private bool InitializationErrorCallback(Exception arg)
        {
            if (arg is PluginLoadException pluginLoadException)
            {
                if (pluginLoadException.FailingReason == PluginErrorState.PluginImplementationMissing ||
                    pluginLoadException.FailingReason == PluginErrorState.InvalidStructure)
                {
                    if (this._splash != null)
                    {
                        // When a splash exists, the box is shown on the splash dispatcher and
                        // owned by the splash window, so it stays in front of it.
                        this._splash.Dispatcher.Invoke(() => MessageBox.Show(this._splash.Window,
                                                           string.Format(Resources.Suite_InitializePluginErrorMessage,
                                                               Path.GetDirectoryName(pluginLoadException.PluginPath)),
                                                           Resources.Suite_InitializePluginErrorCaption, MessageBoxButton.OK,
                                                           MessageBoxImage.Error));
                    }
                    else
                    {
                        MessageBox.Show(string.Format(Resources.Suite_InitializePluginErrorMessage,
                            Path.GetDirectoryName(pluginLoadException.PluginPath)), Resources.Suite_InitializePluginErrorCaption,
                            MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                    return true;
                }

                return false;
            }

            return false;
        }

        /// <summary>
        /// Keeps ProjectAutostartUrl in settings pointing at the current project. The absolute URI
        /// is written and settings saved after each load, save and save-as. The load handler skips
        /// projects without a location; the save handlers read CurrentProject.Location directly.
        /// </summary>
        public void ProjectAutostart()
        {
            IProjectManager pa = this.SystemInstances.ProjectManager;
            ISettingsManager sm = this.SystemInstances.SettingsManager;
            pa.ProjectLoaded.AddHandler((sender, args) =>
            {
                if (pa.CurrentProject?.Location != null)
                {
                    sm.ProjectAutostartUrl = pa.CurrentProject.Location.AbsoluteUri;
                    sm.Save();
                }

                return Task.CompletedTask;
            });

            pa.ProjectSaved.AddHandler((sender, args) =>
            {
                sm.ProjectAutostartUrl = pa.CurrentProject.Location.AbsoluteUri;
                sm.Save();
                return Task.CompletedTask;
            });

            pa.ProjectSavedAs.AddHandler((sender, args) =>
            {
                sm.ProjectAutostartUrl = pa.CurrentProject.Location.AbsoluteUri;
                sm.Save();
                return Task.CompletedTask;
            });
        }

        /// <summary>
        /// Owned by the splash window when one exists. Without a splash, DefaultDesktopOnly puts
        /// the box on the active desktop with no owner.
        /// </summary>
        protected override void InformAboutOutdatedFiles()
        {
            if (this._splash != null)
            {
                this._splash.Dispatcher.Invoke(() => MessageBox.Show(this._splash.Window,
                                                   CoreResources.SuiteCore_OutDatedFilesMessage,
                                                   CoreResources.SuiteCore_OutDatedFilesCaption, MessageBoxButton.OK,
                                                   MessageBoxImage.Information));
                return;
            }

            MessageBox.Show(CoreResources.SuiteCore_OutDatedFilesMessage, CoreResources.SuiteCore_OutDatedFilesCaption,
                MessageBoxButton.OK, MessageBoxImage.Information, MessageBoxResult.OK, MessageBoxOptions.DefaultDesktopOnly);
        }

        /// <summary>
        /// Same splash-or-desktop choice as InformAboutOutdatedFiles, with an error icon and a
        /// fixed "Access Denied" caption.
        /// </summary>
        protected override void InformAboutAccessDenied()
        {
            if (this._splash != null)
            {
                this._splash.Dispatcher.Invoke(() => MessageBox.Show(this._splash.Window,
                                                   CoreResources.SuiteCore_UserDeniedElevatedPrivilegues,
                                                   "Access Denied", MessageBoxButton.OK,
                                                   MessageBoxImage.Error));
                return;
            }

            MessageBox.Show(CoreResources.SuiteCore_UserDeniedElevatedPrivilegues, "Access Denied",
                MessageBoxButton.OK, MessageBoxImage.Error, MessageBoxResult.OK, MessageBoxOptions.DefaultDesktopOnly);
        }

        /// <summary>
        /// The base handling runs first. The box then lists the intro text and each conflicting
        /// file on its own line, under the outdated-files caption.
        /// </summary>
        protected override void InformAboutConflictFiles(List<string> list)
        {
            base.InformAboutConflictFiles(list);

            var sb = new StringBuilder();
            sb.AppendLine(CoreResources.SuiteCore_ConflictingFilesMessage);
            foreach (string file in list)
            {
                sb.AppendLine(file);
            }

            if (this._splash != null)
            {
                this._splash.Dispatcher.Invoke(() => MessageBox.Show(this._splash.Window,
                                                   sb.ToString(),
                                                   CoreResources.SuiteCore_OutDatedFilesCaption, MessageBoxButton.OK,
                                                   MessageBoxImage.Error));
                return;
            }

            MessageBox.Show(sb.ToString(), CoreResources.SuiteCore_OutDatedFilesCaption,
                MessageBoxButton.OK, MessageBoxImage.Error, MessageBoxResult.OK, MessageBoxOptions.DefaultDesktopOnly);
        }

        /// <summary>
        /// Null until ShowMainWindow assigns it; OnToolDied uses a null-conditional call on it.
        /// </summary>
        private Window MainWindow
        {
            get;
            set;
        }

        private IDialogService DialogService
        {
            // Lazily creates a ZalleviaDialogService if read before a value is set. ShowMainWindow
            // casts it back to ZalleviaDialogService.
            get => this._dialogService ??= new ZalleviaDialogService();
            set => this._dialogService = value;
        }

        /// <summary>
        /// Replaces the base property with the concrete SystemInstances type through a cast, so the
        /// suite-specific members are reachable.
        /// </summary>
        private SystemInstances SystemInstances => (SystemInstances)base.SystemInstances;

        /// <summary>
        /// Tries to upload the provided crash reports (up to 1)
        /// </summary>
        /// <param name="dialogResult">The result retrieved from the UI.</param>
        /// <param name="crashReports">Holds a collection of crashReports which shall be uploaded.</param>
        /// <returns>true, if the crash file could be successfully uploaded. False, if there did occur any error.</returns>
        private async Task<CompletedRequestInfo> TryUploadCrashReports(DialogResult dialogResult, IList<FileInfo> crashReports)
        {
            _logger.Debug("TryUploadCrashReports(DialogResult, IList<FileInfo>): bool - Entered method.");
            var result = new CompletedRequestInfo();
            if (crashReports == null || crashReports.Count == 0)
            {
                result.IsSuccess = false;
                result.Reason = Resources.Suite_ErrorReportsUploadFileNotFound;
                return result;
            }

            switch (dialogResult)
            {
                case DialogResult.Yes:
                    CompletedRequestInfo crinResult = await this.DoSendReportsAsync(crashReports);
                    result = crinResult;
                    if (result.IsSuccess)
                    {
                        CleanCrashReportFiles(crashReports);
                        _logger.Info("TryUploadCrashReports(DialogResult, IList<FileInfo>): bool - Crash report(s) were sent and local artifacts cleaned!");
                    }
                    else
                    {
                        _logger.Error(() => "TryUploadCrashReports(DialogResult, IList<FileInfo>): bool - The uploading of crash reports has failed for the following reason: " + result.Reason);

                        if (result.Exception != null)
                        {
                            _logger.Error(() => $"TryUploadCrashReports(DialogResult, IList<FileInfo>): bool -                                                          Exception: {result.Exception}");
                        }
                    }
                    break;

                case DialogResult.No:
                    result.IsSuccess = true;

                    result.Reason = Resources.Suite_CrashReportsUploadCancelled;
                    result.SupportToken = null;

                    _logger.Info("TryUploadCrashReports(DialogResult, IList<FileInfo>): bool - The uploading of crash report(s) was canceled by the user.");

                    CleanCrashReportFiles(crashReports);
                    break;
            }

            _logger.Debug("TryUploadCrashReports(string): bool - Leaving method.");
            return result;
        }

        /// <summary>
        /// Loops on the send dialog. Ok means "show details": it opens the crash folder in the
        /// shell and asks again, and its result is overwritten on the next pass. Any other choice
        /// makes one upload attempt, reports a failure or shows the support token, and leaves the
        /// loop.
        /// </summary>
        private async Task HandleErrorReportsAsync(IList<FileInfo> crashReports)
        {
            var result = new CompletedRequestInfo();
            for (;;)
            {
                var dialogResult = (DialogResult)await this._dialogService.ShowMessageDialogAsync(Resources.Suite_SendFiles + "\n" + Resources.Suite_SendFiles2, Resources.Suite_TitleSendCrashReport, DialogIcon.Question, DialogButtons.SendDontSendErrorReportDialogButtons);

                if (dialogResult == DialogResult.Ok)
                {
                    _logger.Info("HandleErrorReports(IList<FileInfo>) - Show crash report details.");
                    try
                    {
                        if (Directory.Exists(this.CrashReportPath))
                        {
                            Process.Start(this.CrashReportPath);
                            result.IsSuccess = true;
                            result.SupportToken = null;
                        }
                        else
                        {
                            result.IsSuccess = false;
                            result.Reason = Resources.Suite_CrashreportDirectoryDoesNotExist;
                        }
                    }
                    catch (Exception ex)
                    {
                        result.IsSuccess = false;
                        result.Reason = Resources.Suite_CouldNotOpenCrashreportsdirectory;
                        _logger.Error("HandleErrorReports(IList<FileInfo>) - Showing details folder failed.", ex);
                    }

                    continue;
                }

                result = await this.TryUploadCrashReports(dialogResult, crashReports);
                if (!result.IsSuccess)
                {
                    // An HttpRequestException gets the no-internet dialog; any other failure shows
                    // the reason text from the upload result.
                    if (result.Exception is HttpRequestException)
                    {
                        await this.DialogService.ShowMessageDialogAsync(Resources.Suite_ReportCrashUploadUnabled, Resources.Suite_NoInternetConnection, DialogIcon.Critical, Zallevia.DialogService.DialogButtons.Ok);
                    }
                    else
                    {
                        await this.DialogService.ShowMessageDialogAsync(Resources.Suite_UploadCrashReportsFailed + " " + Resources.Suite_Reason + ": " + result.Reason, Resources.Suite_TitleSendCrashReport, DialogIcon.Exclamation, Zallevia.DialogService.DialogButtons.Ok);
                    }
                }
                else if (!string.IsNullOrWhiteSpace(result.SupportToken))
                {
                    await this.ShowSupportTokenDialog(result.SupportToken);
                }
                break;
            }
        }

        private async Task ShowSupportTokenDialog(string supportToken)
        {
            // Called from a background continuation, this hops to the UI dispatcher. The outer
            // await gets the Task of the inner async lambda from the dispatcher operation, and the
            // second await waits for that Task to finish.
            if (!this._uiContext.Dispatcher.CheckAccess())
            {
                await await this._uiContext.Dispatcher.InvokeAsync(async () =>
                {
                    await this.ShowSupportTokenDialog(supportToken);
                });
                return;
            }

            // The token-copy button is the default, so pressing Enter copies the token.
            var buttons = new[]
            {
                new DialogButton(DesignResources.Suite_Design_Ok, (int)DialogResult.Ok),
                new DialogButton(Zallevia.ToolSuite.Properties.Resources.Suite_CopySupportToken, (int)DialogResult.TokenCopy, isDefault: true)
            };
            // Copying re-opens the same dialog, so the user can copy repeatedly. Any result other
            // than TokenCopy ends the loop.
            while (await this.DialogService.ShowMessageDialogAsync(string.Format(Resources.Suite_UploadCrashReportSuccess, supportToken), Resources.Suite_TitleSendCrashReport, DialogIcon.Critical, buttons) == (int)DialogResult.TokenCopy)
            {
                new ClipboardManager().CopyToClipboard(supportToken);
            }
        }

        /// <summary>
        /// Called by the tool manager once per tool. Each tool gets its own new list of host
        /// services. Its HostDialogService waits on _runFinishedTcs.Task and owns a
        /// SuiteViewProvider for that tool.
        /// </summary>
        private IList<object> CreateHostServices(Host host, ITool tool)
        {
            var hostDialogService = new HostDialogService(
                this.SystemInstances.ComponentManager,
                this.SystemInstances.ToolManager,
                this.SystemInstances.SettingsManager,
                this.DialogService,
                this._runFinishedTcs.Task,
                this._uiContext,
                tool)
            {
                ToolViewProvider = new SuiteViewProvider(tool, this.SystemInstances)
            };

            return new List<object>
            {
                hostDialogService,
                new HostNavigationService(),
                new HostDocumentsService(this.SystemInstances),
                new HostNotificationService(this.SystemInstances, host),
                new HostCatalogService(this.SystemInstances.CatalogManager),
                new HostDeviceRepositoryRootService(
                    new DirectoryInfo(
                   Path.Combine(
                   Environment.GetFolderPath(
                   Environment.SpecialFolder.CommonApplicationData),
                   @"Zallevia\WelmeTor\Devices"))),
                new HostIntelligentDeploymentOptionsService(
                    BootstrapperBase.ApiToken,
                    120,
                    new Uri(base.InstallSystemUrl).CutLastSegment()),
                new HostTelemetryService(this.SystemInstances.TelemetryManager, this.SystemInstances.ToolManager, tool),
                new InstallationStatusService(this.SystemInstances.ToolManager, this.SystemInstances.CodesysManager, this.SystemInstances.ProjectManager)
            };
        }

        /// <summary>
        /// Ignores objManager and args; the view only gets the source as its DataContext.
        /// </summary>
        private object CreateWorkSpaceView(
            object source,
            ObjectManager objManager,
            params object[] args)
        {
            return new SuiteWorkSpaceView { DataContext = source };
        }

        private void ComponentManager_ComponentToolDestroying(object sender, SuiteComponent e)
        {
        }

        /// <summary>
        /// Builds the main window, wires its events and readiness, stores it in every place that
        /// needs an owner window, and then shows either the Codesys main form or the suite window.
        /// </summary>
        private void ShowMainWindow()
        {
            Window mainWindow = new Views.MainWindow(this._mainWindowViewModel);

            ((ZalleviaDialogService) this.DialogService).MainWindow = mainWindow;

            // Add status listener to capture the "Ready" state of the UI
            UIReady += (sender, args) => this._uiReadyTcs.SetResult(true);

            void OnMainWindowActivated(object sender, EventArgs args)
            {
                _logger.Debug("Bootstrapper: Window Activated");
            }
            mainWindow.Activated += OnMainWindowActivated;

            // Each time the main window loses activation, the suite context is asked to check for
            // a newly owned window.
            mainWindow.Deactivated += (sender, args) =>
            {
                _logger.Debug("Bootstrapper: Window Deactivated");
                this.SystemInstances.SuiteContext.CheckNewOwnedWindow();
            };

            void OnMainWindowGotFocus(object sender, RoutedEventArgs args)
            {
                _logger.Debug("Bootstrapper: Window GotFocus");
            }
            void OnMainWindowLostFocus(object sender, RoutedEventArgs args)
            {
                _logger.Debug("Bootstrapper: Window LostFocus");
            }
            mainWindow.GotFocus += OnMainWindowGotFocus;
            mainWindow.LostFocus += OnMainWindowLostFocus;

            mainWindow.Loaded += (sender, args) =>
            {
                // When the splash refuses to close, notifications are turned off and hiding and
                // closing the main window are queued. The queued work runs later, so the rest of
                // this handler still marks the UI ready first.
                if (!this._splash.Close())
                {
                    //Closing while the splash is showing will result in the app closing:
                    this.SystemInstances.NotificationManager.IsEnabled = false;
                    this.MainWindow.Dispatcher.InvokeAsync(() =>
                    {
                        this.MainWindow.Hide();
                        this.MainWindow.Close();
                        return;
                    });
                }

                // Display function tool errors if some occurred
                if (this._functionToolInitErrors is not null && this._functionToolInitErrors.Count > 0)
                {
                    this.SystemInstances.DialogService.ShowMessageDialogAsync(
                        string.Join("\n\n", this._functionToolInitErrors),
                        Resources.Suite_ErrorWhenCreatingOrInitializingExtensions,
                        DialogIcon.Exclamation,
                        DialogButtons.Ok);
                }

                _logger.Info("Loaded");
                this.SystemInstances.SuiteContext.InitHostKeyboardFocus();
                // IsUIReady is set before the queued subscribers run, so any handler added from
                // then on is invoked right away by the add accessor. Clearing _uiReady makes each
                // early subscriber run only once.
                this.IsUIReady = true;
                this._uiReady?.Invoke(this, EventArgs.Empty);
                this._uiReady = null;
            };

            mainWindow.Closing += (sender, args) =>
            {
                // Session time is tracked at the start of every close attempt, including attempts
                // that OnClosingAsync later cancels.
                this.TrackSessionDurationMetric();

                _logger.Debug("Entering OnClosing in MainWindowViewModel");
                // Blocking on OnClosingAsync lets it set e.Cancel before this handler returns,
                // which is when WPF reads the flag.
                this.OnClosingAsync(args).WaitEx();
                _logger.Debug("Leaving OnClosing in MainWindowViewModel");
            };

            // The window is stored in the bootstrapper, the shared wrapper, the WindowManager and
            // the application. All of them need it before it is shown.
            this.MainWindow = mainWindow;
            this._mainWindowWrapper.Window = mainWindow;
            this.SystemInstances.WindowManager.MainWindow = mainWindow;
            /*Need to set the mainwindow to be able to create modal dialogs.
             * The owner window determines the monitor where to open the form.
             * If no owner window is set it will be set to the monitor that
             * has the top left corner of the whole desktop area.
             */
            Application.Current.MainWindow = mainWindow;

            ICodesysManager codesysManager = this.SystemInstances.CodesysManager;

            // Codesys is tried only when asked for on the command line and not excluded. If any
            // Codesys step fails, startSuite falls back to true.
            bool startCodesys = this._openCodesys && !codesysManager.IsCodesysExcluded;
            bool startSuite = !startCodesys;
            if (startCodesys)
            {
                // The suite window is shown minimized and hidden from the taskbar while the
                // Codesys path is tried, so it exists without being visible.
                mainWindow.ShowInTaskbar = false;
                mainWindow.WindowState = WindowState.Minimized;
                mainWindow.Show();

                // Each failure shows a blocking warning and then falls back to the normal suite
                // window.
                if (!codesysManager.IsCodesysExtensionInstalled)
                {
                    this.SystemInstances.DialogService.ShowMessageDialogAsync(
                        CoreResources.SuiteCore_FASMainWindowShownInstead,
                        CoreResources.SuiteCore_CODESYSExtensionIsNotInstalled,
                        DialogIcon.Exclamation,
                        DialogButtons.Ok).WaitEx();
                    startSuite = true;
                }
                else if (codesysManager.GetCoDeSysControl() is null)
                {
                    this.SystemInstances.DialogService.ShowMessageDialogAsync(
                        "",
                        CoreResources.SuiteCore_CODESYSExtensionIsInstalledButCannotBeInitialized,
                        DialogIcon.Exclamation,
                        DialogButtons.Ok).WaitEx();
                    startSuite = true;
                }
                else
                {
                    mainWindow.Hide();
                    // Blocks until showing the Codesys main form reports success or failure.
                    if (!WindowManager.ShowCodesysMainFormAsync(null, codesysManager, this.SystemInstances.DialogService).ResultEx())
                    {
                        this.SystemInstances.DialogService.ShowMessageDialogAsync(
                            "",
                            CoreResources.SuiteCore_UnableToShowCODESYSMainWindow,
                            DialogIcon.Exclamation,
                            DialogButtons.Ok).WaitEx();
                        startSuite = true;
                    }
                }
            }
            // Normal show: the window state comes from settings, and a brief Topmost switch brings
            // the window in front before it is activated and focused.
            if (startSuite)
                {
                mainWindow.ShowInTaskbar = true;
                mainWindow.WindowState = SettingsManager.WindowState;
                mainWindow.Topmost = true;
                mainWindow.Show();
                mainWindow.Activate();
                mainWindow.Focus();
                mainWindow.Topmost = false;
            }
        }

        /// <summary>
        /// The ApplicationRuntime timer is stopped and its duration sent as the session-duration
        /// metric. Nothing is tracked when Stop returns no value.
        /// </summary>
        private void TrackSessionDurationMetric()
        {
            //Track Session duration
            TimeSpan? stopDuration = this.SystemInstances.TimerManager.Stop(Core.Managers.Timer.TimerEnum.ApplicationRuntime);
            if (!stopDuration.HasValue)
            {
                return;
            }

            this.SystemInstances.TelemetryManager.TrackMetric(TelemetryNames.SessionDurationMinutes,
                this.SystemInstances.TimerManager.GetTotalMinutesWithSeconds(stopDuration.Value));
        }

        /// <summary>
        /// Builds "V{Major}.{Minor} SP{Build}". For example, 3.5.17 gives "V3.5 SP17". A version
        /// with only two parts has Build -1 and gives "V3.5 SP-1".
        /// </summary>
        internal static string FormatCodesysVersion(Version version)
        {
            return string.Format("V{0}.{1} SP{2}", version.Major, version.Minor, version.Build);
        }

        private int CompareCodesysVersions(Version first, Version second)
        {
            first  = new Version(first.Major, first.Minor, first.Build);
            second = new Version(second.Major, second.Minor, second.Build);
            return first.CompareTo(second);
        }

        /// <summary>
        /// Runs the base handling first. Only when the project lists the Codesys tool among its
        /// missing function tools, it checks whether any program-file import matches a supported
        /// Codesys version by Major and Minor alone. If none matches, it shows a warning.
        /// </summary>
        protected override async Task OnProjectPreviewLoadedAsync(IProject project, ProjectPreviewEventArgs e)
        {
            await base.OnProjectPreviewLoadedAsync(project, e);

            bool isCodeSysTool = e.MissingFunctionTools?.Any(
                                     t => t.Guid == ToolSuiteConstants.ToolGuid.CodeSys)
                                 ?? false;

            if (isCodeSysTool)
            {
                IUpdateManager updateManager = this.SystemInstances.UpdateManager;
                List<ProgramFileImport> relevantImports = e.ProgramFileImports.Where(
                    cs => updateManager.CodesysVersions.FirstOrDefault(
                              cs2 => cs.VersionNumber.Major == cs2.Major &&
                                     cs.VersionNumber.Minor == cs2.Minor) is not null)
                    .ToList();

                if (!relevantImports.Any())
                {
                    // The imports are reduced by VersionNumber through DistinctAND and sorted. For
                    // example, imports 3.4.2, 3.4.2 and 3.3.1 give the lines for V3.3 SP1 and V3.4
                    // SP2.
                    List<ProgramFileImport> reducedImports = e.ProgramFileImports.DistinctAND(
                            cs => new
                                  {
                                      cs.VersionNumber
                                  })
                                                              .OrderBy(t => t.VersionNumber)
                                                              .ToList();

                    string versions = string.Join("\n", reducedImports.Select(import =>
                    {
                        var version = import.VersionNumber;
                        return string.Format(Resources.Suite_InstalledCODESYSVersion, Bootstrapper.FormatCodesysVersion(version));
                    }));
                    // The installed Codesys version from CodesysManager is appended as a last
                    // line.
                    versions += $"\n{this.SystemInstances.CodesysManager.GetVersion()}";

                    // The lowest supported version is the first in ascending order. It is null
                    // when UpdateManager lists no Codesys versions.
                    string lowestRequiredVersion = updateManager.CodesysVersions.OrderBy(t => t)
                                                                .Select(Bootstrapper.FormatCodesysVersion)
                                                                .FirstOrDefault();

                    string msg = string.Format(Resources.Suite_BadCODESYSVersionOnProjectLoad,
                        project.Name,
                        versions,
                        lowestRequiredVersion);
                    await this.DialogService.ShowMessageDialogAsync(msg,
                        Resources.Suite_BadCODESYSVersionCaption,
                        DialogIcon.Exclamation,
                        DialogButtons.Ok);
                }
            }
        }

        /// <summary>
        /// Decides whether the window may close. It can cancel the close to hand over to a visible
        /// Codesys form, for busy work, for running jobs or when closing the project fails.
        /// Otherwise it flushes telemetry, saves the datastore version, shows progress, installs
        /// any update and disposes. An exception after the visibility check is logged and does not
        /// cancel the close.
        /// </summary>
        private async Task OnClosingAsync(CancelEventArgs e)
        {
            IProgressDialog progress = null;

            ICdsMainForm cdsMainForm = this.SystemInstances.CodesysManager.MainForm;
            bool restartOnly = this.SystemInstances.UpdateManager.RestartOnlyRequested;
            bool visible = false;
            // The Codesys form's visibility is checked only on a normal close, not a forced or
            // restart-only one. If the check throws, the form is treated as not visible.
            if (!this._forceClosing && !restartOnly && cdsMainForm is not null)
            {
                try
                {
                    visible = cdsMainForm.Visible;
                }
                catch (Exception ex)
                {
                    _logger.Error($"{nameof(this.OnClosingAsync)}: Failed to check CODESYS main form visibility. {ex}");
                }
            }
            if (visible)
            {
                // A visible Codesys form takes over: the close is cancelled, the suite window is
                // hidden and the Codesys form is shown, brought to front and activated.
                e.Cancel = true;

                async Task Ask()
                {
                    this.SystemInstances.WindowManager.HideMainWindow();
                    await cdsMainForm.ShowAsync();
                    await cdsMainForm.BringToFrontAsync();
                    await cdsMainForm.ActivateAsync();
                }

                await Ask();
                return;
            }

            try
            {
                // A busy component always stops a normal close; a forced close ignores it.
                if (this.SystemInstances.ComponentManager.Busy && !this._forceClosing)
                {
                    await this.SystemInstances.DialogService.ShowMessageDialogAsync("At least one component/connection is busy.", Resources.Suite_ShutdownNotPossible, DialogIcon.Critical, DialogButtons.Ok);
                    e.Cancel = true;
                    return;
                }

                BusyReason[] reasons = this.SystemInstances.BusyService.GetReasons();
                if (reasons.Length > 0 && !this._forceClosing)
                {
                    // Only reasons whose combined constraints include NoClose block the close.
                    // Pending update data is cleared first, so no update is installed for this
                    // attempt.
                    AppConstraints constraints = reasons.GetAppConstraints();
                    if (constraints.HasFlag(AppConstraints.NoClose))
                    {
                        this.SystemInstances.UpdateManager.ClearUpdateData();

                        // More than one reason gets the generic text; a single reason is named in
                        // the message.
                        string message = reasons.Length > 1 ? Resources.Suite_JobsCannotBeCancelled : string.Format(Resources.Suite_JobIsStillRunning, reasons[0].Name);
                        await this.SystemInstances.DialogService.ShowMessageDialogAsync(message, Resources.Suite_ShutdownNotPossible, DialogIcon.Critical, DialogButtons.Ok);

                        e.Cancel = true;
                        return;
                    }
                }

                bool success = await this._mainWindowViewModel.BackstageViewModel.CloseProjectProcedure();

                if (!success && !this._forceClosing)
                {
                    // abort shut down if the backstage has not been closed
                    this.SystemInstances.UpdateManager.ClearUpdateData();
                    e.Cancel = true;

                    // When Codesys triggered the close, control goes back to the Codesys form in
                    // the same way as the visibility branch above.
                    if (this.SystemInstances.WindowManager.CloseTriggeredByCodesys)
                    {
                        async Task Ask()
                        {
                            this.SystemInstances.WindowManager.HideMainWindow();
                            await cdsMainForm.ShowAsync();
                            await cdsMainForm.BringToFrontAsync();
                            await cdsMainForm.ActivateAsync();
                        }

                        await Ask();
                    }

                    return;
                }

                this.SystemInstances.TelemetryManager.Flush();

                // The datastore version is written before the progress dialog and update
                // installation. It is written only when the close was not cancelled above; a
                // failed write is logged and the close goes on.
                try
                {
                    // Task.Run moves the datastore write to the thread pool while the Closing
                    // handler waits for it.
                    await Task.Run(PersistDatastoreVersion);
                }
                catch (Exception ex)
                {
                    _logger.Error(ex);
                }

                // From here on a progress dialog is shown. It is always completed in the finally
                // block, whether or not the remaining steps throw.
                progress = await ThemeHelper.ShowProgressAsync(this.SystemInstances.DialogService, Resources.Suite_ClosingSuite, null);

                this.SystemInstances.CodesysManager.IsSuiteClosing = true;
                // Codesys progress messages appear in the dialog with a "CODESYS: " prefix; an
                // empty or null message clears the text.
                this.SystemInstances.CodesysManager.InitProgress +=
                    (sender, message) => progress.Message = string.IsNullOrEmpty(message) ? string.Empty : "CODESYS: " + message;

                this._mainWindowViewModel.Dispose();

                // Update Suite
                if (!this._forceClosing)
                {
                    // Updates are installed only on a normal close. restartOnly is passed on with
                    // the executable name.
                    await this.SystemInstances.UpdateManager.InstallAvailableUpdateAsync("WelmeTor.exe", restartOnly);
                }

                _logger.Debug("Invoking BeforeClosed");
                base.Dispose();
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            finally
            {
                progress?.FireCompleted();
            }

        }

        /// <summary>
        /// Stores the executing assembly's version as SuiteVersion and copies the current
        /// DatastoreVersion unchanged from VersionProvider.Get().
        /// </summary>
        private static void PersistDatastoreVersion()
        {
            VersionProvider.SaveOrUpdate(new Zallevia.MyProjects.Datastore.Entities.VersionEntity
            {
                SuiteVersion = Assembly.GetExecutingAssembly().GetName().Version,
                DatastoreVersion = VersionProvider.Get().DatastoreVersion
            });
        }

        #endregion

        #region Events

        /// <summary>
        /// Becomes true only in the main window's Loaded handler and is never reset.
        /// </summary>
        public bool IsUIReady { get; private set; }

        /// <summary>
        /// Both accessors queue their work on the UI dispatcher at the same priority, so adds and
        /// removes take effect in call order but never synchronously. Adding after the UI is ready
        /// invokes the handler at once instead of storing it.
        /// </summary>
        public event EventHandler UIReady
        {
            add
            {
                this._uiContext.Dispatcher.InvokeAsync(() =>
                {
                    if (this.IsUIReady)
                    {
                        value?.Invoke(this, EventArgs.Empty);
                    }
                    else
                    {
                        this._uiReady += value;
                    }
                });
            }
            remove
            {
                this._uiContext.Dispatcher.InvokeAsync(() => this._uiReady -= value);
            }
        }

        #endregion
        #region Tool initialization

        /// <summary>
        /// Gives a function tool its help, backstage, suite and HTML navigators. It forces itself
        /// onto the UI thread with a blocking Invoke. It returns quietly when no monitor holds this
        /// instance or the tool's host lacks a HostNavigationService.
        /// </summary>
        private void AddFunctionToolNavigators(ITool functionTool)
        {
            if(!this._uiContext.Dispatcher.CheckAccess())
            {
                this._uiContext.Dispatcher.Invoke(() => this.AddFunctionToolNavigators(functionTool));
                return;
            }

            IToolToken functionToolToken = this.SystemInstances.ToolManager.FunctionToolMonitors.FirstOrDefault(tool => tool.Instance == functionTool)?.Token;
            if (functionToolToken == null)
            {
                return;
            }

            Host host = this.SystemInstances.ToolManager.GetToolHost(functionTool);
            if (!(host?.GetHostService<INavigationService>() is HostNavigationService navigationService))
            {
                return;
            }

            navigationService.HelpNavigator = new Zallevia.ToolSuite.Help.ChmHelpNavigator(functionToolToken);
            navigationService.BackstageNavigator = new BackstageNavigator(this.SystemInstances, functionToolToken);
            navigationService.SuiteNavigator = new SuiteNavigator(this.SystemInstances);
            navigationService.HtmlNavigator = new Zallevia.ToolSuite.Help.HtmlNavigator(functionToolToken);
        }

        /// <summary>
        /// Waits for UIReady the same way as the other deferred handlers. It unwraps one level of
        /// AggregateException and posts a notification with the error message.
        /// </summary>
        private void NotifyCodesysInitError(Exception ex)
        {
            if(!this.IsUIReady)
            {
                this.UIReady += (sender, args) => this.NotifyCodesysInitError(ex);
                return;
            }

            if (ex is AggregateException aggregateException && aggregateException.InnerException != null)
            {
                ex = aggregateException.InnerException;
            }
            this.SystemInstances.NotificationService.AddNotification(new Zallevia.Notifications.PlugInSide.SimpleNotification(Resources.Suite_ErrorDuringCoDeSysInitialization, ex.Message));
        }

        /// <summary>
        /// Starts all function tools and blocks until done, then adds catalog item providers and
        /// navigators for each started tool. CodesysManager gets AddFunctionToolNavigators for
        /// tools it adds later. Codesys init and system-info init are started but not awaited;
        /// Codesys init errors are logged and turned into a notification.
        /// </summary>
        private void CreateAndInitializeTools()
        {
            IToolManager toolManager = this.SystemInstances.ToolManager;

            this.StartFunctionToolsAsync().WaitEx();

            this.AddCatalogItemProviders();

            foreach (IToolMonitor toolInstance in toolManager.FunctionToolMonitors)
            {
                this.AddFunctionToolNavigators(toolInstance.Instance);
            }

            ICodesysManager cdsManager = this.SystemInstances.CodesysManager;
            cdsManager.AddToolNavigators = this.AddFunctionToolNavigators;
            cdsManager.InitCoDeSysAsync(this._mainWindowWrapper, ex =>
            {
                _logger.Error(() => $"CODESYS Init: {ex}");
                this.NotifyCodesysInitError(ex);
            });

            this.SystemInstances.UpdateManager.InitSystemInfoAsync();

            _logger.Info("Functiontools initialized!");
        }

        /// <summary>
        /// Unwraps one AggregateException and then one PluginActivationException before recording
        /// the message. For example, an aggregate around an activation error around an inner error
        /// with message "x" is stored as "[id] : x".
        /// </summary>
        protected override void OnFunctionToolInitError(IToolToken token, Exception ex)
        {
            base.OnFunctionToolInitError(token, ex);
            this._functionToolInitErrors ??= new List<string>();
            if (ex is AggregateException aggregateException && aggregateException.InnerException != null)
            {
                ex = aggregateException.InnerException;
            }
            if (ex is PluginActivationException pae && pae.InnerException != null)
            {
                ex = pae.InnerException;
            }
            this._functionToolInitErrors.Add($"[{token.Manifest.Id}] : {ex.Message}");
            _logger.Warn($"Init error in token: {token.Manifest.Id}\n\nMessage:\n{ex.Message}\n\nStacktrace:{ex.StackTrace}");

            if (ex.InnerException != null)
            {
                _logger.Warn($"Inner exception:\nMessage:\n{ex.InnerException.Message}\n\nStacktrace:{ex.InnerException.StackTrace}");
            }

            _logger.Error($"Exception Occurred [{token.Manifest.Id}]", ex);
        }

        #endregion
        #region Implementation

        /// <summary>
        /// Disposes the three action and view-model services, then waits for any Codesys init task,
        /// discarding any exception from the wait, before the base disposal. The disposing flag
        /// only reaches the base call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            this.SystemInstances.SuiteKeyDataActions?.Dispose();
            this.SystemInstances.ActionServiceManager?.Dispose();
            this.SystemInstances.ViewModelInitializer?.Dispose();

            try
            {
                Task<ControlResult> initTask = this.SystemInstances.CodesysManager.InitTask;
                // A null init task is not waited for.
                if(initTask is not null)
                {
                    initTask.WaitEx();
                }
            }
            catch
            {
                // ignored
            }

            base.Dispose(disposing);
        }
        #endregion
        #region Events
        private void OnExit(object sender, ExitEventArgs e)
        {
            _logger.Debug("OnExit(object, ExitEventArgs): void - Entered method.");
            this.ExitInProgress = true;
            _logger.Debug("OnExit(object, ExitEventArgs): void - Leaving method.");
        }

        /// <summary>
        /// Logs the exception and any inner one, then returns if the application is exiting.
        /// Otherwise it logs the running plugin processes and, on the UI thread with a blocking
        /// Invoke, builds the crash report view and handler. It disposes this bootstrapper before
        /// the handler processes the exception.
        /// </summary>
        private void OnUnhandledException(object sender, UnhandledExceptionEventArgs args)
        {
            _logger.Debug("OnUnhandledException(object, UnhandledExceptionEventArgs): void - Entered method.");
            if (args.ExceptionObject is Exception ex)
            {
                _logger.Error(@"Exception", ex);
                if (ex.InnerException != null)
                {
                    _logger.Error(@"InnerException", ex.InnerException);
                }
            }
            // Ignore unhandled exceptions when exiting, because sometimes an access violation is thrown if
            // the backend components get terminated.
            if (this.ExitInProgress)
            {
                _logger.Warn("OnUnhandledException(object, UnhandledExceptionEventArgs): void - Exit in progress; ignoring exception.");
                return;
            }

            foreach(var pluginProcess in Process.GetProcesses().Where(p => p.ProcessName.Contains("PluginProcess")))
            {
                _logger.Info(() => "Running Plugin '" + pluginProcess.ProcessName + "': Args = '" + pluginProcess.GetCommandLine() + "'");
            }

            this._uiContext.Dispatcher.Invoke(() =>
            {
                var crashView = new CrashReportView(Properties.Resources.Suite_WelmeTorHadAProblemAndCrashed, SettingsManager.EnableErrorReport);
                var exceptionHandler = new CrashReportHandler(new CrashReportService(Core.Managers.Settings.PathManager.UserDataPath, Core.Managers.Settings.PathManager.ApplicationDataPath), DefaultNBugSettings.DefaultUi, new CrashReportExceptionFactory(), crashView);

                // Disposal, including the wait for Codesys init, finishes before the crash report
                // is handled.
                this.Dispose();
                exceptionHandler.ProcessUnhandledException(sender, args);
            });
            _logger.Debug("OnUnhandledException(object, UnhandledExceptionEventArgs): void - Leaving method.");
        }
        #endregion


        /// <summary>
        /// A null log, meaning no install log files were found at startup, completes at once
        /// without a dialog.
        /// </summary>
        private Task DisplayInstallLogAsync(string log)
        {
            if (log == null)
            {
                return Task.CompletedTask;
            }
            return this.DialogService.ShowMessageDialogAsync(string.Format(Resources.Suite_InstallationFailed, log), Resources.Suite_InstallationError, DialogIcon.Exclamation, Zallevia.DialogService.DialogButtons.Ok);
        }

        /// <summary>
        /// Sorts all files in the folder oldest first by creation time and deletes the oldest ones
        /// beyond numberToRetain, ignoring deletion errors. It returns the newest ones, still
        /// oldest first. For example, 13 files with 10 retained delete 3 and return 10. A missing
        /// folder gives an empty list.
        /// </summary>
        private static IList<FileInfo> FetchRecentCrashReports(string crashReportPath, int numberToRetain)
        {
            IList<FileInfo> crashFiles = new List<FileInfo>();
            if (Directory.Exists(crashReportPath))
            {
                var fileNames = Directory.GetFiles(crashReportPath);
                crashFiles = fileNames.Select(f => new FileInfo(f)).OrderBy(fi => fi.CreationTime).ToList();

                for (int i = 0; i < crashFiles.Count - numberToRetain; i++)
                {
                    try
                    {
                        File.Delete(crashFiles[i].FullName);
                    }
                    catch { }
                }
            }
            return crashFiles.Skip(Math.Max(0, crashFiles.Count - numberToRetain)).ToList();
        }

        /// <summary>
        /// If there is a copy of the install log, read it, and delete it:
        /// </summary>
        private static string DeleteInstallLog(bool useSecondaryLog = false)
        {
            // The "2" is appended after the extension, so the secondary log is the same name
            // ending in ".log2".
            string path = Path.Combine(Path.GetTempPath(), InstallLogFileName) + (useSecondaryLog ? "2" : "");

            string log = null;
            if (File.Exists(path))
            {
                // The reader is closed before File.Delete runs, so the file is no longer open when
                // it is deleted. Read or delete errors propagate to Run.
                using (var stream = new StreamReader(path))
                {
                    log = stream.ReadToEnd();
                }
                File.Delete(path);
            }
            return log;
        }

        private static bool HasErrorReports(string storagePath)
        {
            if (Directory.Exists(storagePath))
            {
                // Checks full file paths for "Exception" with a case-sensitive match and a ".zip"
                // ending.
                return Directory.GetFiles(storagePath).ToList().Where(@file => @file.Contains("Exception") && @file.EndsWith(".zip")).ToList().Count > 0;
            }
            return false;
        }

        /// <summary>
        /// Upgrades the user settings and stores the executing assembly's version as AppVersion on
        /// every call. It returns that version on success. If the upgrade throws, it returns the
        /// parsed stored version; that value is null when TryParse failed, because TryParse sets
        /// its output to null on failure.
        /// </summary>
        private static Version CheckSuiteVersion()
        {
            string suiteVersion = SettingsManager.AppVersion;

            var newSuiteVersion = new Version(0, 0, 0, 0);

            try
            {
                if (!Version.TryParse(suiteVersion, out newSuiteVersion))
                {
                    _logger.Warn("BootstrapperBase() - Suite version information may be corrupted. Using default.");
                }

                var asmName = Assembly.GetExecutingAssembly().GetName();
                System.Version currentVersion = asmName.Version;
                _logger.Info("BootstrapperBase() - Upgrading settings.");
                SettingsManager.Upgrade();
                SettingsManager.AppVersion = currentVersion.ToString();
                SettingsManager.Save();

                newSuiteVersion = currentVersion;
            }
            catch (Exception e)
            {
                _logger.Error("BootstrapperBase() - User settings could not be upgraded:", e);
            }
            return newSuiteVersion;
        }

        /// <summary>
        /// Uploads at most the first report in the list. From FetchRecentCrashReports that is the
        /// oldest one retained. It first posts metadata to get an upload URL, checks the URL, then
        /// puts the file. Any exception is caught into the result instead of thrown.
        /// </summary>
        private async Task<CompletedRequestInfo> DoSendReportsAsync(IList<FileInfo> crashReports)
        {
            var completedInfo = new CompletedRequestInfo
                                {
                                    Exception = null,
                                    IsSuccess = false,
                                    Reason = string.Empty
                                };
            CancellationTokenSource cancelToken = new CancellationTokenSource();
            ProgressDialogViewModel progressDialog = null;

            Progress<int> prog;

            try
            {
                progressDialog = new ProgressDialogViewModel
                                 {
                                     Caption = Resources.Suite_UploadCrashReportsCaption,
                                     Message = string.Format(Resources.Suite_UploadCrashReports),
                                     CancelCommand = new RelayCommand(_ => cancelToken?.Cancel())
                                 };

                await this.DialogService.ShowProgressDialogAsync(progressDialog);

                prog = new Progress<int>();

                prog.ProgressChanged += (sender, i) =>
                {
                    //Only one file is uploaded, so don't need any more details here.
                    progressDialog.IsProgressVisible = true;
                    progressDialog.ProgressPercent = i;
                };

                foreach (FileInfo file in crashReports.Take(1))
                {
                    AssemblyName asm = Assembly.GetExecutingAssembly().GetName();
                    var errorModel = new PostErrorReportInfo
                                     {
                                         Timestamp = DateTime.UtcNow,
                                         Label = asm.Name + " [Version " + asm.Version?.ToString() + "]",
                                         Hashcode = GetVersionHashcode()
                                     };

                    var factory = new HandlerFactory(new Uri(base.InstallSystemUrl),
                                                     new Uri(base.CloudSystemUrl + "/"),
                                                     SettingsManager.Proxy,
                                                     null, null, null, null, apiToken: BootstrapperBase.ApiToken,
                                                     datastore: this.Datastore);

                    PostReportResult result = await factory.SystemApiHandler.PostReportAsync(errorModel, prog, cancelToken.Token);

                    if (result.Conclusion == PostReportResult.PostReportConclusion.Success)
                    {
                        Uri uploadUrl = result.Uri;
                        _logger.Info(() => $"doSendReportsAsync(IList<FileInfo>, EventHandler<bool>): void -  Received this resource URL: {uploadUrl}.");

                        if (result.Uri == null)
                        {
                            _logger.Error(@"doSendReportsAsync(IList<FileInfo>, EventHandler<bool>): void -  The received URL was null.");
                            completedInfo.Reason = Resources.Suite_InvalidErrorReportPostUrl;
                            // break leaves the single-item loop with IsSuccess still false and the
                            // reason set.
                            break;
                        }

                        if (!CheckUploadUrlForSasKey(uploadUrl))
                        {
                            _logger.Error(@"doSendReportsAsync(IList<FileInfo>, EventHandler<bool>): void -  The received URL does not contain a (valid) SAS key.");
                            completedInfo.Reason = Resources.Suite_InvalidSasKey;
                            break;
                        }

                        PutContentResult putResult = await factory.ContentHandler.PutContentAsync(file, uploadUrl, prog, cancelToken.Token);

                        // Once the PUT call returns, IsSuccess is set and the PUT's conclusion,
                        // inner exception and support token are copied into the result.
                        completedInfo.IsSuccess = true;
                        completedInfo.Reason = putResult.Conclusion.ToString();
                        completedInfo.Exception = putResult.InnerException;
                        completedInfo.SupportToken = putResult.SupportToken;
                    }
                    else
                    {
                        completedInfo.Reason = result.Conclusion.ToString();
                        completedInfo.Exception = result.InnerException;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Warn(() => "Unable to send crash report because of " + ex.Message);
                completedInfo.Reason = ex.Message;
                completedInfo.Exception = ex;
            }
            finally
            {
                progressDialog?.FireCompleted();
                cancelToken.Dispose();
                cancelToken = null;
            }

            return completedInfo;
        }

        /// <summary>
        /// Deletes each report separately and ignores failures, so one locked file does not stop
        /// the others.
        /// </summary>
        private static void CleanCrashReportFiles(IList<FileInfo> crashReports)
        {
            foreach (FileInfo file in crashReports)
            {
                try
                {
                    file.Delete();
                }
                catch { }
            }
        }

        private static bool CheckUploadUrlForSasKey(Uri uploadUrl)
        {
            // if valid, uploadURI query string should contain a SAS key ("sv" = the storage version)
            if (uploadUrl.OriginalString.ToLower().Contains("?sv="))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads the "VCS Revision" assembly metadata. When it is missing, empty or marks a local
        /// build, it uses a random value: the absolute hash of a new Guid as 12 uppercase hex
        /// digits, so 255 gives "0000000000FF".
        /// </summary>
        private static string GetVersionHashcode()
        {
            string revision = (Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyMetadataAttribute)) as AssemblyMetadataAttribute[])?.FirstOrDefault(att => att.Key == "VCS Revision")?.Value;
            if (string.IsNullOrEmpty(revision) || revision.ToLower().Contains("$localbuild$"))
            {
                revision = Math.Abs(Guid.NewGuid().GetHashCode()).ToString("X12");
            }

            // Revisions containing "rev" in any case keep only the text after the first space;
            // "rev abc123" gives "abc123". With no space, IndexOf returns -1 and Substring(0)
            // keeps the whole string.
            if (revision.ToLower().Contains("rev"))
            {
                int shaIndex = revision.IndexOf(' ');
                revision = revision.Substring(shaIndex + 1);
            }

            return revision;
        }
    }
}
