/*
 * Starts a standalone tool application: the constructor configures log4net, hooks the three
 * unhandled-exception sources, checks its arguments and builds the project controller, backstage
 * view model, tool manager and tool service locator into a shared SuiteObjects. Run then creates
 * the function tools and the first device tool, and when ShowMainWindow is true it builds the main
 * window view model from those objects and shows the window. The constructor reads
 * System.Windows.Application.Current, so a WPF Application must exist before construction, and Run
 * must follow it. Dispose releases the backstage and main window view models.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using log4net;
using log4net.Config;
using Zallevia.CustomWindow;
using Zallevia.DialogService;
using Zallevia.Plugin.Hosting.Portable;
using Zallevia.Plugin.Hosting.Portable.Logging;
using Zallevia.ProjectModel.Core;
using Zallevia.ToolManagement;
using Zallevia.ProjectModel.Windows;
using Zallevia.ProjectModelView.ViewModels;
using Zallevia.SuiteFundamentals.Logic;
using Zallevia.SuiteFundamentals.Application.ErrorHandling;
using Zallevia.SuiteFundamentals.Logic.NavigationService;
using Zallevia.SuiteFundamentals.Presentation.DialogService;
using Zallevia.Tool.Contract;
using Zallevia.Tool.ServiceLocatorChanging;
using Zallevia.Tool.ServiceLocatorChanging.DescriptionServices.ScanService;
using Zallevia.Tool.Contract.VariableService;

namespace Zallevia.SuiteFundamentals.Application.StandaloneTool
{
    public sealed class StandaloneToolBootstrapper : IDisposable
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(StandaloneToolBootstrapper));

        private readonly string _applicationName;

        /// <summary>
        /// Null when a debugger is attached, so every use sits in the non-debug branch or behind a
        /// null check.
        /// </summary>
        private readonly ICrashReporter _crashReporter;
        private readonly SuiteObjects _suiteObjects; 
        private readonly ZalleviaDialogService _dialogService;

        /// <summary>
        /// Filled by CreateAndInitializeToolsAsync with the first device tool and its host, then
        /// passed by Run to the main window view model.
        /// </summary>
        private ToolObjects _mainToolObjects;
        private ProjectBackstageViewModel _backstageViewModel;
        private ViewModels.StandaloneMainWindowViewModel _mainViewModel;

        /// <summary>
        /// Read by Run only after the tools exist; set it to false before Run to create the tools
        /// without building the main window, in which case _mainViewModel stays null.
        /// </summary>
        public bool ShowMainWindow { get; set; } = true;

        public StandaloneToolBootstrapper(string applicationName, string projectFileExtension,
            string projectFileFilter)
        {
            // The config file name is relative, so it is resolved against the process's current
            // directory.
            XmlConfigurator.Configure(new FileInfo("Zallevia.StandaloneTool.log4net"));

            // Under a debugger the handlers only write Fatal log entries; otherwise the
            // CrashReporter receives all three events. Both kinds are hooked before the argument
            // checks below, so they are already active if the constructor throws.
            if (Debugger.IsAttached)
            {
                _logger.Info("Application starts with crash report disabled.");

                AppDomain.CurrentDomain.UnhandledException += CurrentAppDomain_UnhandledException;
                System.Windows.Application.Current.DispatcherUnhandledException += CurrentApplication_DispatcherUnhandledException;
                System.Threading.Tasks.TaskScheduler.UnobservedTaskException += TaskScheduler_UnobservedTaskException;
            }
            else
            {
                _logger.Info("Application starts with crash report enabled.");

                // The file list is passed as a callback, so the full paths of the log4net config
                // and the log file are worked out against the current directory each time the
                // reporter invokes it.
                _crashReporter = new CrashReporter(() => new[] {
                    new FileInfo("Zallevia.StandaloneTool.log4net").FullName,
                    new FileInfo("Zallevia.StandaloneTool.log").FullName },
                    true, null);
                AppDomain.CurrentDomain.UnhandledException += _crashReporter.UnhandledException;
                System.Windows.Application.Current.DispatcherUnhandledException += _crashReporter.DispatcherUnhandledException;
                System.Threading.Tasks.TaskScheduler.UnobservedTaskException += _crashReporter.UnobservedTaskException;
            }

            // Whitespace-only values are rejected like null, with ArgumentNullException in each of
            // the three checks.
            if (string.IsNullOrWhiteSpace(applicationName))
            {
                throw new ArgumentNullException(nameof(applicationName));
            }

            if (string.IsNullOrWhiteSpace(projectFileExtension))
            {
                throw new ArgumentNullException(nameof(projectFileExtension));
            }

            if (string.IsNullOrWhiteSpace(projectFileFilter))
            {
                throw new ArgumentNullException(nameof(projectFileFilter));
            }

            this._applicationName = applicationName;

            _suiteObjects = new SuiteObjects();
            _dialogService = new ZalleviaDialogService();

            const string recentProjectFileName = "LocalProjects.json";
            // Example: with applicationName "MyTool" this becomes <roaming
            // AppData>\MyTool\Recent\LocalProjects.json.
            string recentProjectPath = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), applicationName, "Recent",
                recentProjectFileName);
            //
            // This is the main of the ProjectManagement, which adds all needed 
            // extensions to the manager to use them wider on
            //
            var projectSourceHandlerRepository = new Zallevia.ProjectModel.Core.DataAccess.SourceHandlerRepository();

            var fileAccess = new WindowsFileAccess();

            var tarArchive = new ProjectModel.Core.DataAccess.TarArchive(fileAccess);

            // The archive handler is the only project source handler registered here; it is backed
            // by the TarArchive and tied to projectFileExtension.
            projectSourceHandlerRepository.RegisterProjectSourceHandler(
                new ProjectModel.Core.DataAccess.ArchiveProjectSourceHandler(fileAccess, tarArchive,
                    projectFileExtension));
            var recentProjectProvider = new ProjectModel.Core.DataAccess.RecentProjectsProvider(new Uri(recentProjectPath), new WindowsFileAccess());

            _suiteObjects.ProjectController = new ProjectController(projectSourceHandlerRepository, recentProjectProvider, null, Environment.UserName, "New Project");
            // A project is created right away so the controller has a CurrentProject; the main
            // window view model reads its Name and IsDirty whenever it sets the title.
            _suiteObjects.ProjectController.CreateNewProject();

            // Default folder handed to the backstage, e.g. <Documents>\MyTool\Projects, built from
            // the Personal special folder.
            var defaultProjectLocation = new Uri(
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), _applicationName,
                    "Projects"));

            _backstageViewModel = new ProjectBackstageViewModel(_suiteObjects.ProjectController, this._dialogService, defaultProjectLocation, projectFileFilter, false);

            // The tool manager is initialized before the service locator is built on it;
            // CreateAndInitializeToolsAsync relies on both being ready.
            _suiteObjects.ToolManager = new ProjectControllingToolManager(_suiteObjects.ProjectController);
            _suiteObjects.ToolManager.Initialize(new PluginHostingLogger());
            _suiteObjects.ToolServiceLocator = new ToolServiceLocator(_suiteObjects.ToolManager);
        }

        /// <summary>
        /// Dispose(false) does nothing here, because all the work in Dispose(bool) is inside the
        /// disposing branch.
        /// </summary>
        ~StandaloneToolBootstrapper()
        {
            Dispose(false);
        }

        /// <summary>
        /// Being async void, Run returns to its caller at the first incomplete await and cannot be
        /// awaited. When it is called on the UI thread, a rethrown tool-creation failure surfaces
        /// on the dispatcher, where the handler or crash reporter hooked in the constructor
        /// receives it.
        /// </summary>
        public async void Run()
        {
            await CreateAndInitializeToolsAsync();
            if (ShowMainWindow)
            {
                var mainWindow = new Views.StandaloneMainWindow();
                _mainViewModel = new ViewModels.StandaloneMainWindowViewModel(_dialogService);
                // The awaited CreateAndInitializeToolsAsync has already set _mainToolObjects.
                // InitializeAsync reads its Tool and Host, so this order must be kept.
                await _mainViewModel.InitializeAsync(_suiteObjects, _applicationName, _mainToolObjects, _backstageViewModel);
                // Assigning ViewModel also sets the window's DataContext. MainWindow is set before
                // Show so that the window's OnClosed can tell itself apart from the other windows
                // it closes.
                mainWindow.ViewModel = _mainViewModel;
                System.Windows.Application.Current.MainWindow = mainWindow;
                System.Windows.Application.Current.MainWindow.Show();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private static bool IsPortAvailable(int port)
        {
            try
            {
                var listener = new TcpListener(System.Net.IPAddress.Loopback, port);
                listener.Start();
                listener.Stop();

                return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        private async Task CreateAndInitializeToolsAsync()
        {
            try
            {
                // The tool manager invokes this factory for the function tools. Each call builds a
                // fresh Host with its own HostDialogService and HostNavigationService registered.
                await _suiteObjects.ToolManager.CreateInitializedFunctionToolsAsync(() =>
                {
                    var host = new Host(_suiteObjects.ToolServiceLocator);
                    var dialogService = new HostDialogService(_dialogService);
                    dialogService.ToolObjects = _mainToolObjects;
                    host.RegisterHostService(dialogService);

                    var navigationService = new HostNavigationService();
                    host.RegisterHostService(navigationService);
                    return host;
                });

                ITool mainTool;
                PluginMonitor<ITool, DeviceToolManifest> mainToolMonitor;

                var mainToolHost = new Host(_suiteObjects.ToolServiceLocator);

                // Only the first device tool token is used. With none, FindPluginsException is
                // thrown, then logged and rethrown by the catch below.
                var toolToken = _suiteObjects.ToolManager.DeviceToolTokens.FirstOrDefault();
                if (toolToken == null)
                {
                    throw new FindPluginsException("None tool found.");
                }

                // The main tool is created in-process on mainToolHost, using the GUID from that
                // token's metadata.
                mainTool = await _suiteObjects.ToolManager.CreateInitializedToolByGuidAsync(mainToolHost, toolToken.PluginMetadata.ToolGuid, IsolationType.InProcess);
                // The monitor is the Value of the first DeviceToolMonitors entry. A null monitor
                // only produces a warning, and the tool is then used without exception forwarding.
                mainToolMonitor = _suiteObjects.ToolManager.DeviceToolMonitors.FirstOrDefault().Value;
                if (mainToolMonitor != null)
                {
                    // Tool exceptions are always logged here, and they also go to the crash
                    // reporter when one exists, which is only when no debugger was attached.
                    mainToolMonitor.UnhandledException += ToolMonitor_UnhandledException;
                    if (_crashReporter != null)
                    {
                        mainToolMonitor.UnhandledException += _crashReporter.UnhandledToolException;
                    }
                }
                else
                {
                    _logger.Warn($"Cannot register to {nameof(PluginMonitor<ITool, DeviceToolManifest>.UnhandledException)} event because " +
                                 $"the tool monitor of tool (ID: {toolToken.PluginMetadata.ToolGuid}) was null.");
                }

                // Stored for Run, which hands it to the main window view model.
                _mainToolObjects = new ToolObjects
                {
                    Host = mainToolHost,
                    Tool = mainTool
                };
            }
            catch (Exception ex)
            {
                // The error is logged and rethrown unchanged, so the failure still propagates out
                // of Run.
                _logger.Error("Unable to create main tool. See inner exception for further details.", ex);
                throw;
            }
        }

        private void TaskScheduler_UnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs e)
        {
            // Flatten merges nested AggregateExceptions so that every inner exception appears at
            // one level in the log entry.
            _logger.Fatal($"{nameof(TaskScheduler_UnobservedTaskException)} was raised by an unhandled exception " +
                          $"(sender: {sender}).", e.Exception.Flatten());
        }

        /// <summary>
        /// This event will be raised by UI thread if an not handled exception occured.
        /// </summary>
        private void CurrentApplication_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            // The Exception can have an inner exception which is the cause for the outer exception.
            // This information will be lost if logged directly to the LogViewer.
            _logger.Fatal($"{nameof(CurrentApplication_DispatcherUnhandledException)} was raised by an " +
                          $"unhandled exception (sender: {sender}).", e.Exception);
        }

        /// <summary>
        /// This event will be raised by ALL UI and non-UI threads if an not handled exception occured.
        /// </summary>
        private void CurrentAppDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject need not be an Exception; in that case the as-cast passes null and
            // only the message text carries the information.
            _logger.Fatal($"{nameof(CurrentAppDomain_UnhandledException)} was raised by an " +
                          $"unhandled exception (sender: {sender}).", e.ExceptionObject as Exception);
        }

        private void ToolMonitor_UnhandledException(object sender, IErrorReport e)
        {
            // Logged at Error, not Fatal, with the report's message and stack trace combined into
            // one entry.
            _logger.Error($"Unhandeled exception from tool (sender: {sender}). {e.Message}{Environment.NewLine}{e.StackTrace}");
        }

        /// <summary>
        /// Each view model is set to null after disposal, so a second Dispose call skips it through
        /// the null-conditional operator.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                _backstageViewModel?.Dispose();
                _backstageViewModel = null;

                _mainViewModel?.Dispose();
                _mainViewModel = null;
            }
        }
    }
}
