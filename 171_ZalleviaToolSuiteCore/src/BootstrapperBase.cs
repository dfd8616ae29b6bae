/*
 * Builds and tears down the suite's core services. The static constructor maps each remoted
 * contract interface to a wrapper factory. The instance constructor then does several things in
 * order: it raises the thread-pool minimums and sets cultures, registers services in
 * SystemInstances, opens or recreates the SQLite datastore, and sets up the cloud handlers and
 * telemetry. Run is called after construction to start the function tools, add catalog providers,
 * register the update manager, wait for CodeSys startup and remove conflicting hosting libraries.
 * A locked list of per-tool stopwatches is shared by tool creation, tool start and the
 * CodesysManager InitCompleted handler, and these report startup times to telemetry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using CredentialManagement;
using Zallevia.Common.Commandline;
using Zallevia.Common.Contract;
using Zallevia.ComponentData.Contract;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.CoDeSys.Contract;
using Zallevia.CoDeSys.Contract.Command;
using Zallevia.CoDeSys.Contract.View;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.DeviceConnection;
using Zallevia.Connection.Contract.Scan;
using Zallevia.Documents.Contract.ToolService;
using Zallevia.DialogService;
using Zallevia.LicenseLibrary;
using Zallevia.MyProjects.Datastore;
using Zallevia.MyProjects.Datastore.Entities;
using Zallevia.MyProjects.Datastore.Migration;
using Zallevia.MyProjects.Datastore.Repositories;
using Zallevia.MyProjects.Facade;
using Zallevia.MyProjects.Facade.Interfaces;
using Zallevia.Notifications.PlugInSide;
using Zallevia.ParameterObserver.Contract;
using Zallevia.Plugin.Contract.Metadata;
using Zallevia.Plugin.Hosting.Portable.Logging;
using Zallevia.Shortcuts.Contract.ActionService;
using Zallevia.SuiteUI.Contract.ToolView;
using Zallevia.SuiteUI.WPF.Contract;
using Zallevia.Tool.Contract;
using Zallevia.ToolData.Contract;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.Core.Constants;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Managers;
using Zallevia.ToolSuite.Core.Managers.AppRepository;
using Zallevia.ToolSuite.Core.Managers.Catalog;
using Zallevia.ToolSuite.Core.Managers.CodeSys;
using Zallevia.ToolSuite.Core.Managers.Component;
using Zallevia.ToolSuite.Core.Managers.Configuration;
using Zallevia.ToolSuite.Core.Managers.DeviceRepository;
using Zallevia.ToolSuite.Core.Managers.DeviceServices;
using Zallevia.ToolSuite.Core.Managers.FirmwareRepository;
using Zallevia.ToolSuite.Core.Managers.Notification;
using Zallevia.ToolSuite.Core.Managers.Reports;
using Zallevia.ToolSuite.Core.Managers.Settings;
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.ToolSuite.Core.Managers.Updating;
using Zallevia.ToolSuite.Core.ProjectManagement;
using Zallevia.ToolSuite.Core.ProjectManagement.DataAccess;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.Core.Remoting;
using Zallevia.ToolSuite.Core.Remoting.CodeSys;
using Zallevia.ToolSuite.Core.Services;
using Zallevia.ToolSuite.Core.Utils.DiskSpace;
using Zallevia.ToolSuite.Core.Utils.DummyServices;
using Zallevia.ToolSuite.Core.Utils.FluentProcess;
using Zallevia.ToolSuite.Core.Utils.Registry;
using Zallevia.ToolSuite.Manifest;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Busy;
using Zallevia.ToolSuite.SDK.Messenger;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.WebBrowser.Contract.Interfaces;
using log4net;
using Newtonsoft.Json;
using ICoDeSysControl = Zallevia.CoDeSys.Contract.ICoDeSysControl;
using ICoDeSysControl1 = Zallevia.CoDeSys.Contract.ICoDeSysControl1;
using WebBrowserServiceWrapper = Zallevia.ToolSuite.Core.Remoting.WebBrowserServiceWrapper;

namespace Zallevia.ToolSuite.Core
{
    /// <summary>
    /// Base bootstrapper whose virtual hooks let subclasses surface events to the user. The hooks
    /// are ShowNoInstalledCodeSys, OnFunctionToolInitError, OnProjectPreviewLoadedAsync,
    /// CreateCatalogManager and the Inform methods. In this class they only log, do nothing, or
    /// return a completed task.
    /// </summary>
    public class BootstrapperBase : IDisposable
    {
        /// <summary>
        /// Static so that the static GetConflictFiles can log through it as well as the instance
        /// methods.
        /// </summary>
        private static readonly Log _logger = new Log(typeof(BootstrapperBase));

        /// <summary>
        /// Holds (tool guid, manifest id, stopwatch) entries for function tools whose startup is
        /// still being timed. Every access goes through the locked helpers below, because creation
        /// runs concurrently for all tools and the stop and report steps run in task continuations
        /// and in an event handler. An entry is removed in three cases: when a non-CodeSys tool has
        /// started, when the CodeSys InitCompleted handler reports it, or when creation fails with
        /// a general exception.
        /// </summary>
        private readonly List<(Guid, string, Stopwatch)> _functionToolWatches = new List<(Guid, string, Stopwatch)>();

        /// <summary>
        /// Runs once before the type is first used. For each interface it registers a delegate that
        /// builds the matching wrapper from a source object and a context. Each versioned interface
        /// is registered on its own with its own wrapper type, for example IPage through IPage5.
        /// </summary>
        static BootstrapperBase()
        {
            RemotingHelper.RegisterWrapperCreator<IContextView>((source, context) => new ContextViewWrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<IContextView2>((source, context) => new ContextView2Wrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<IContextView3>((source, context) => new ContextView3Wrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<IDeviceConnectionService>((source, context) => new DeviceConnectionServiceWrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<IDeviceConnectionService2>((source, context) => new DeviceConnectionServiceWrapper2(source, context));
            RemotingHelper.RegisterWrapperCreator<IDeviceConnectionService3>((source, context) => new DeviceConnectionServiceWrapper3(source, context));
            RemotingHelper.RegisterWrapperCreator<IDeviceConnectionService4>((source, context) => new DeviceConnectionServiceWrapper4(source, context));
            RemotingHelper.RegisterWrapperCreator<IToolViewService>((source, context) => new ToolViewServiceWrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<IToolViewService2>((source, context) => new ToolViewService2Wrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<IStandardWorkspace>((source, context) => new StandardWorkspaceWrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<IStandardWorkspace2>((source, context) => new StandardWorkspaceWrapper2(source, context));
            RemotingHelper.RegisterWrapperCreator<ICustomWorkspace>((source, context) => new CustomWorkspaceWrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<IWebWorkspace>((source, context) => new WebWorkspaceWrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<IPage>((source, context) => new PageWrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<IPage2>((source, context) => new Page2Wrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<IPage3>((source, context) => new Page3Wrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<IPage4>((source, context) => new Page4Wrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<IPage5>((source, context) => new Page5Wrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<IPageNavigation>((source, context) => new PageNavigationWrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<ISidebar>((source, context) => new SidebarWrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<ISidebar2>((source, context) => new Sidebar2Wrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<IPageLink>((source, context) => new PageLinkWrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<IActionService>((source, context) => new ActionServiceWrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<IActionService2>((source, context) => new ActionService2Wrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<IAction>((source, context) => new ActionWrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<IToolDataService>((source, context) => new ToolDataServiceWrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<IToolDataService1>((source, context) => new ToolDataService1Wrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<IToolDataService2>((source, context) => new ToolDataService2Wrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<IParameterObserverService>((source, context) => new ParameterObserverServiceWrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<IItemDetailService>((source, context) => new ItemDetailServiceWrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<IItemDetailService2>((source, context) => new ItemDetailService2Wrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<IItemDetailService3>((source, context) => new ItemDetailService3Wrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<IItemDetailService4>((source, context) => new ItemDetailService4Wrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<IBaseContentEntry>((source, context) => new BaseContentEntryWrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<IDefaultContentEntry>((source, context) => new DefaultContentEntryWrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<IToggleButtonContentEntry>((source, context) => new ToggleButtonContentEntryWrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<IActionContentEntry>((source, context) => new ActionContentEntryWrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<ICoDeSys>((source, context) => new CoDeSysWrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<ICdsFrame>((source, context) => new CdsFrameWrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<ICdsFrame2>((source, context) => new CdsFrame2Wrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<ICdsFrame3>((source, context) => new CdsFrame3Wrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<ICdsMainForm>((source, context) => new CdsMainFormWrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<ICdsMainForm1>((source, context) => new CdsMainForm1Wrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<ICdsCommandManagerEvents>((source, context) => new CdsCommandManagerEventsWrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<IGenericCoDeSys>((source, context) => new GenericCoDeSysWrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<ICoDeSysControl>((source, context) => new CoDeSysControlWrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<ICoDeSysControl1>((source, context) => new CoDeSysControl1Wrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<IDeviceScanService>((source, context) => new DeviceScanServiceWrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<IDevice>((source, context) => new DeviceWrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<IDevice2>((source, context) => new Device2Wrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<IDeviceFunction>((source, context) => new DeviceFunctionWrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<IWebBrowserService>((source, context) => new WebBrowserServiceWrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<IViewActivationService>((source, context) => new ViewActivationServiceWrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<IViewActivationService2>((source, context) => new ViewActivationService2Wrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<IDeviceRepositoryService>((source, context) => new DeviceRepositoryServiceWrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<IDeviceRepository>((source, context) => new DeviceRepositoryWrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<IDeviceRepository2>((source, context) => new DeviceRepository2Wrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<IDeviceRepository3>((source, context) => new DeviceRepository3Wrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<IDeviceDescriptionNodeList>((source, context) => new DeviceDescriptionNodeListWrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<IDeviceDescriptionNode>((source, context) => new DeviceDescriptionNodeWrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<IDeviceDescriptionNode2>((source, context) => new DeviceDescriptionNode2Wrapper(source, context));
            // Generic contracts are registered per closed type: here with DeviceProgress, and
            // below for two separate IEventSource argument pairs.
            RemotingHelper.RegisterWrapperCreator<IAsyncAction<DeviceProgress>>((source, context) => new AsyncActionWrapper<DeviceProgress>(source, context));
            RemotingHelper.RegisterWrapperCreator<IAsyncProgress<DeviceProgress>>((source, context) => new AsyncProgressWrapper<DeviceProgress>(source, context));
            RemotingHelper.RegisterWrapperCreator<IDeviceRepositoryEventHost>((source, context) => new DeviceRepositoryEventHostWrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<IEventSource<Guid, ItemListEventArgs<IDeviceDescriptionNode>>>((source, context) => new EventSourceWrapper<Guid, ItemListEventArgs<IDeviceDescriptionNode>>(source, context));
            RemotingHelper.RegisterWrapperCreator<IEventSource<Guid, string>>((source, context) => new EventSourceWrapper<Guid, string>(source, context));
            RemotingHelper.RegisterWrapperCreator<IDeviceFactoryService>((source, context) => new DeviceFactoryServiceWrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<IDeviceToolFactory>((source, context) => new DeviceToolFactoryWrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<IContextHandlerProvider>((source, context) => new ContextHandlerProviderWrapper(source, context));
            RemotingHelper.RegisterWrapperCreator<IContextHandler>((source, context) => new ContextHandlerWrapper(source, context));
        }

        /// <summary>
        /// The call order below matters. TryUpgradeDatastore sets Datastore, which
        /// ConfigurateDatastore passes to HandlerFactory. ConfigurateDatastore registers the
        /// IAppHandler factory and TelemetryManager, which
        /// RegisterSystemInstancesDependingOnDatastore resolves and Initialize is then called on.
        /// Backups are pruned only after the live datastore has been opened.
        /// </summary>
        public BootstrapperBase(SystemInstancesBase systemInstances, IsolationType isolationType, bool devDeploy)
        {
            _logger.Debug("BootstrapperBase(SystemInstancesBase, IsolationType, bool, int, bool, bool) - Entered constructor.");

            // Raises both minimums to at least 12 and never lowers a larger value. If both start
            // at 4 they become 12, and a value of 16 stays 16. The pool can then create that many
            // threads on demand without waiting, which suits the many tool creations that run in
            // parallel in Run.
            ThreadPool.GetMinThreads(out var minWorkerThreads, out var minPortThreads);
            minWorkerThreads = Math.Max(minWorkerThreads, 12);
            minPortThreads = Math.Max(minPortThreads, 12);
            _logger.Info(() => $"Init min worker threads to {minWorkerThreads}");
            _logger.Info(() => $"Init min port threads to {minPortThreads}");
            ThreadPool.SetMinThreads(minWorkerThreads, minPortThreads);

            // Sets both the default culture for new threads and the culture of the current thread.
            // The current thread already has its own culture, so changing only the default would
            // not affect it.
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture.GetNonConflictingCultureInfoInNumberFormatInfo();
            Thread.CurrentThread.CurrentCulture = CultureInfo.CurrentCulture.GetNonConflictingCultureInfoInNumberFormatInfo();

            // Switches the UI culture only when the two-letter language codes differ. For example,
            // a current en-US with a configured en-GB keeps en-US, while a current de-DE with a
            // configured en-GB switches to the configured language.
            if (!Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.Equals(SettingsManager.Language.TwoLetterISOLanguageName))
            {
                CultureInfo.DefaultThreadCurrentUICulture = SettingsManager.Language;
                Thread.CurrentThread.CurrentUICulture = SettingsManager.Language;
            }

            SystemInstances = systemInstances;
            _isolationType = isolationType;
            _devDeploy = devDeploy;

            RegisterSystemInstances();

            TryUpgradeDatastore();

            ConfigurateDatastore();

            RegisterSystemInstancesDependingOnDatastore();

            RemoveOutdatedDatastoreBackups();

            SystemInstances.TelemetryManager.Initialize();

            // Installs a RestCodesysInstallationSelector only if CodesysProductCode was set to a
            // non-empty value before construction. With Guid.Empty the manager keeps whatever
            // selector it already had.
            if (CodesysProductCode != Guid.Empty)
            {
                SystemInstances.CodesysManager.InstallationSelector = new RestCodesysInstallationSelector(
                                      systemInstances.ToolOptionManager,
                                      systemInstances.CodesysManager,
                                      CodesysProductCode.ToString());
            }

            // Finishes the startup timing for the CodeSys tool, which StartFunctionToolsAsync
            // leaves running. If no entry matches, the returned tuple is the default and watch is
            // null, so the handler returns. This also covers a later InitCompleted after the entry
            // has been removed.
            SystemInstances.CodesysManager.InitCompleted += (sender, args) =>
            {
                var (guid, typeName, watch) = GetFunctionToolWatch(w => w.Item1 == ToolSuiteConstants.ToolGuid.CodeSys);
                if (watch == null)
                {
                    return;
                }

                watch.Stop();
                var properties = new Dictionary<string, string>
                {
                    { "TypeName", typeName },
                };

                // The entry is removed before the metric is sent, so a repeated InitCompleted
                // finds nothing and returns early.
                RemoveFunctionToolWatch((guid, typeName, watch));

                // Reports elapsed seconds as a double; for example, 2350 ms is sent as 2.35.
                SystemInstances.TelemetryManager.TrackMetric(
                    TelemetryNames.FunctionToolStartup,
                    watch.ElapsedMilliseconds / 1000.0,
                    properties);
            };

            _logger.Debug("BootstrapperBase(SystemInstancesBase, IsolationType, bool, int, bool, bool) - Leaving constructor.");
        }

        /// <summary>
        /// Must run after ConfigurateDatastore, because IAppHandler is created from the factory
        /// registered there and the license wrapper takes TelemetryManager. UpdateManager is passed
        /// as a lambda because Run registers it only later. The AppRepositoryManager is also kept
        /// in a field so that Dispose can release it.
        /// </summary>
        private void RegisterSystemInstancesDependingOnDatastore()
        {
            SystemInstances.Register<ILicenseServiceWrapper>(new LicenseServiceWrapper(SystemInstances.Mediator, SystemInstances.Get<ILicenseService>(), SystemInstances.TelemetryManager));

            _appRepositoryManager = new AppRepositoryManager(
                PathManager.ApplicationDataPath,
                SystemInstances.Get<IFileAccess>(),
                SystemInstances.Get<IAppAdapterManager>(),
                new RepositoryFileWatcher(SystemInstances.Get<IFileAccess>()),
                SystemInstances.Create<IAppHandler>(),
                SystemInstances.Get<ISettingsManager>(),
                () => SystemInstances.UpdateManager);
            SystemInstances.Register<IAppRepositoryManager>(_appRepositoryManager);

        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Guarded by _disposed, so repeated calls do nothing. The steps run in a fixed order: wait
        /// for the last CodeSys task, save settings, destroy component tools if a project is open,
        /// stop every function tool, then dispose the tool manager, datastore, blob storages and
        /// app repository. An exception that escapes a step ends the outer block at that point, yet
        /// _disposed is still set.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (_disposed)
            {
                return;
            }

            try
            {
                // Wait for pending CodeSys task to avoid: "System.Runtime.InteropServices.COMException (0x80010105): The server threw an exception"
                SystemInstances.CodesysManager.TaskRunner.LastScheduledTask.WaitEx();
            }
            catch
            {
                // Catch any error
            }

            try
            {
                // Read once here; this same reference is stopped against and then disposed at the
                // end of the block.
                var toolManager = SystemInstances.ToolManager;
                SettingsManager.Save();
                // Component tools are destroyed only while a project is open. A failure for one
                // component is logged and the loop goes on to the next.
                if (SystemInstances.ProjectManager.CurrentToolSuiteProject != null)
                {
                    foreach (var component in SystemInstances.ComponentManager.Components)
                    {
                        try
                        {
                            SystemInstances.ComponentManager.DestroyComponentTool(component);
                        }
                        catch (AggregateException e)
                        {
                            _logger.Error($"Unable to destroy component {component.Name} - {e.InnerException?.Message}");
                        }
                        catch (Exception e)
                        {
                            _logger.Error($"Unable to destroy component {component.Name} - {e.Message}");
                        }
                    }
                }

                // ToArray takes a fixed copy, so the loop does not enumerate the live collection
                // while tools are being stopped.
                foreach (var toolMonitor in toolManager.FunctionToolMonitors.ToArray())
                {
                    try
                    {
                        // Each tool is stopped and disposed one at a time, waiting synchronously.
                        // For an AggregateException the inner message is logged, and the loop
                        // continues with the next tool.
                        toolManager
                            .StopAndDisposeToolAsync(toolMonitor.Instance)
                            .WaitEx();
                    }
                    catch (AggregateException e)
                    {
                        _logger.Error($"Unable to Stop/Dispose tool {toolMonitor.Token.Manifest.Id} - {e.InnerException?.Message}");
                    }
                    catch (Exception e)
                    {
                        _logger.Error($"Unable to Stop/Dispose tool {toolMonitor.Token.Manifest.Id} - {e.Message}");
                    }
                }

                // Shared resources are released only after every function tool has been handled.
                // The null-conditional calls cover fields that were never set because datastore
                // setup threw.
                toolManager.Dispose();
                Datastore?.Dispose();
                _documentBlobStorage?.Dispose();
                _firmwareBlobStorage?.Dispose();
                _appRepositoryManager?.Dispose();
            }
            catch (Exception)
            {
                // ignored
            }

            _disposed = true;
        }

        /// <summary>
        /// Service registry filled by the constructor and by Run, and handed to most of the
        /// managers created here.
        /// </summary>
        public SystemInstancesBase SystemInstances { get; }

        /// <summary>
        /// Static access to the process-wide settings singleton, so it is usable before an instance
        /// exists; the constructor already reads the UI language from it.
        /// </summary>
        public static ISettingsManager SettingsManager => Managers.Settings.SettingsManager.Instance;

        /// <summary>
        /// Read only in the constructor, so it must be set before a bootstrapper is created to take
        /// effect.
        /// </summary>
        public static Guid CodesysProductCode { get; set; }

        /// <summary>
        /// Joined with hyphens by ApiToken. The joined value is given to HandlerFactory and to
        /// HostIntelligentDeploymentOptionsService.
        /// </summary>
        protected static readonly string[] AtParts = { "XXXXXXXX", "XXXX", "XXXX", "XXXX", "XXXXXXXXXXXX" };

        /// <summary>
        /// These three paths are relative. They are combined with the common application data
        /// folder in CreateHostServices and TryUpgradeDatastore.
        /// </summary>
        protected const string DeviceRepositoryDirectory = @"Zallevia\Zallevia Automation Suite\Devices";
        protected const string FirmwareRepositoryDirectory = @"Zallevia\Zallevia Automation Suite\Datastore\Firmware";
        protected const string DocumentRepositoryDirectory = @"Zallevia\Zallevia Automation Suite\Datastore\Documents";

        /// <summary>
        /// Passed unchanged to HostIntelligentDeploymentOptionsService for every hosted tool.
        /// </summary>
        protected const int IntelligentDeploymentTimeoutInSeconds = 120;

        protected static string ApiToken => string.Join("-", AtParts);

        /// <summary>
        /// Read twice in ConfigurateDatastore: once for the beta key check, and once as the
        /// installation id given to TelemetryManager.
        /// </summary>
        private const string KeyNameInstallationInstance = @"HKEY_LOCAL_MACHINE\SOFTWARE\Zallevia\Zallevia Automation Suite";
        private const string ValueNameInstallationInstance = "InstallationInstance";
        /// <summary>
        /// A storage efficiency below this ratio makes startup call OptimizeSize. For example, 0.75
        /// triggers it, while 0.8 or more does not.
        /// </summary>
        private const double DatabaseEfficiencyOptimizationThreshold = 0.8d;

        private readonly IsolationType _isolationType;
        private readonly bool _devDeploy; // Indication of if the system is running in development mode. 
        /// <summary>
        /// Compared with the registry InstallationInstance value; a match sets
        /// SystemInstancesBase.BetaKeyFeatureString.
        /// </summary>
        private readonly string _betaKey = "<BETA-KEY>";
        /// <summary>
        /// Created in RegisterSystemInstances and initialized in Run. It is the same instance
        /// registered as IToolManager.
        /// </summary>
        protected ToolManager _toolManager;
        private bool _disposed;
        /// <summary>
        /// Win32 error code raised when the user declines the elevation prompt.
        /// RemoveHostingLibraries uses it to tell a cancelled prompt apart from other start
        /// failures.
        /// </summary>
        private const int UACCanceled = 1223;

        /// <summary>
        /// Set in TryUpgradeDatastore after a configuration is obtained. It stays null if building
        /// the Datastore itself throws, because that error is only logged there.
        /// </summary>
        protected Datastore Datastore { get; private set; }

        /// <summary>
        /// Both storages are created in TryUpgradeDatastore, handed to Datastore, and also disposed
        /// directly in Dispose.
        /// </summary>
        private IBlobStorage _documentBlobStorage;
        private IBlobStorage _firmwareBlobStorage;
        private IAppRepositoryManager _appRepositoryManager;

        /// <summary>
        /// Used cloud system URL.
        /// </summary>
        protected string CloudSystemUrl { get; private set; }

        /// <summary>
        /// Used Zallevia Install System URL.
        /// </summary>
        protected string InstallSystemUrl { get; private set; }

        /// <summary>
        /// Called once after construction. It initializes the tool manager, starts a catalog
        /// refresh without waiting, then creates and starts all function tools synchronously and
        /// adds catalog providers. Next it initializes and registers the update manager and waits
        /// for CodeSys startup when CodeSys is available. If conflicting hosting libraries remain
        /// afterwards, the process ends with exit code -1.
        /// </summary>
        public virtual void Run()
        {
            // The process snapshot is taken on the calling thread. Reading command lines and
            // logging happen on the pool, so they do not hold up startup.
            var processes = Process.GetProcesses();

            Task.Run(() =>
            {
                foreach (var pluginProcess in processes.Where(p => p.ProcessName.Contains("PluginProcess")))
                {
                    var id = pluginProcess.Id; // to be used inside linq expr.
                    _logger.Info(() => $"Running Plugin '{pluginProcess.ProcessName}': Args = '{pluginProcess.GetCommandLine()}', Id: '{id}'");
                }

                foreach (var pluginProcess in processes.Where(p => p.ProcessName.Contains("AutomationSuite")))
                {
                    var id = pluginProcess.Id; // to be used inside linq expr.
                    _logger.Info(() => $"Running Suite '{pluginProcess.ProcessName}': Args = '{pluginProcess.GetCommandLine()}', Id: '{id}'");
                }
            });

            // Passes three things: CreateHostServices as the per-tool host service factory,
            // InitializationErrorCallback for initialization errors, and a callback that
            // initializes ToolOptionManager.
            _toolManager.Initialize(
                new PluginHostingLogger(),
                SystemInstances.ServiceLocator,
                CreateHostServices,
                InitializationErrorCallback,
                () => 
                {
                    SystemInstances.ToolOptionManager.Initialize();
                });

            // Not awaited; the catalog refresh proceeds while the function tools are created and
            // started.
            SystemInstances.CatalogManager.RefreshCatalogAsync(true);

            // Warning: ".Wait()" should be called here. Otherwise StartFunctionTool may be executed asynchronously, which is unforeseeable and may have side effects
            StartFunctionToolsAsync().WaitEx();

            // Must follow tool start, because it asks each running tool for its
            // IDeviceRepositoryService.
            AddCatalogItemProviders().WaitEx();

            // InitSystemInfoAsync is waited on before registration, so consumers of IUpdateManager
            // get an initialized instance. OnSavingOrArchivingAsync reads
            // SystemInstances.UpdateManager and relies on this registration.
            var updateManager = new UpdateManager(SystemInstances, _devDeploy, new DummyWinFormWrapper(), null);
            updateManager.InitSystemInfoAsync().Wait();
            SystemInstances.Register<IUpdateManager>(updateManager);
            SystemInstances.Register(new ProductInstallationHelper(SystemInstances));

            var codesysManager = SystemInstances.CodesysManager;
            // When CodeSys is excluded, the || short-circuits and GetCoDeSysControl is never
            // called.
            if (codesysManager.IsCodesysExcluded || codesysManager.GetCoDeSysControl() == null)
            {
                _logger.Warn(() => "Init without CodeSys");
            }
            else
            {
                // Turns the two outcomes into one task: the InitCompleted event sets true and the
                // error callback sets false.
                var codesysManagerIniTaskCompletionSource = new TaskCompletionSource<bool>();
                EventHandler initFinishedHandler = (sender, e) => codesysManagerIniTaskCompletionSource.SetResult(true);
                codesysManager.InitCompleted += initFinishedHandler;
                codesysManager.InitCoDeSysAsync(
                    new DummyWinFormWrapper(),
                    e => codesysManagerIniTaskCompletionSource.SetResult(false),
                    true);

                // Wait till CoDeSysControl is properly initialized to make sure, remoting context is set.
                codesysManager.ComponentManagerInitTask.WaitEx();
                // Result blocks until one of the callbacks has fired. The handler is then detached
                // so that later InitCompleted events do not reach this completion source.
                var initSucceeded = codesysManagerIniTaskCompletionSource.Task.Result;
                codesysManager.InitCompleted -= initFinishedHandler;
            }

            // Runs last in startup; if conflicting files cannot be removed, the process exits
            // rather than continuing.
            if (!RemoveHostingLibraries())
            {
                Environment.Exit(-1);
            }
        }

        /// <summary>
        /// Handed to ToolManager.Initialize and answers true for every exception it receives.
        /// </summary>
        private bool InitializationErrorCallback(Exception arg)
        {
            return true;
        }

        /// <summary>
        /// All three helpers lock on the list itself, because tool creation, start continuations
        /// and the InitCompleted handler call them from different threads.
        /// </summary>
        private void AddFunctionToolWatch((Guid, string, Stopwatch) item)
        {
            lock (_functionToolWatches)
            {
                _functionToolWatches.Add(item);
            }
        }

        /// <summary>
        /// Removal uses value-tuple equality, so the caller must pass the same guid, id and the
        /// same Stopwatch reference that was added.
        /// </summary>
        private void RemoveFunctionToolWatch((Guid, string, Stopwatch) item)
        {
            lock (_functionToolWatches)
            {
                _functionToolWatches.Remove(item);
            }
        }

        /// <summary>
        /// When nothing matches, this returns the default tuple, whose Guid is empty and whose
        /// string and Stopwatch are null; callers test for that.
        /// </summary>
        private (Guid, string, Stopwatch) GetFunctionToolWatch(Func<(Guid, string, Stopwatch), bool> predicate)
        {
            lock (_functionToolWatches)
            {
                return _functionToolWatches.FirstOrDefault(predicate);
            }
        }

        /// <summary>
        /// Also passed to CodesysManager as a callback, so it can run later with a chosen token
        /// set. With null it takes every function tool that is not excluded. All tools are first
        /// created and initialized in parallel, and only then started. A monitor is started here
        /// only if a stopwatch entry with its guid exists, so a tool whose general creation failure
        /// removed its entry is skipped.
        /// </summary>
        protected async Task StartFunctionToolsAsync(IEnumerable<IToolToken> toolTokens = null)
        {
            // Times the whole batch for the final log line; per-tool times are kept in the watch
            // list.
            var stopwatch = Stopwatch.StartNew();
            var toolManager = SystemInstances.ToolManager;

            // ??= replaces only null, so an explicit empty token list creates and starts nothing.
            toolTokens ??= toolManager.FunctionToolTokens.Where(t => !toolManager.IsFunctionToolExcluded(t.Manifest.ToolGuid));

            // create tools in parallel
            await Task.WhenAll(toolTokens.Select(token => CreateAndInitFunctionToolAsync(token, toolManager)).ToList());

            // Start tools
            var startAsyncTasks = new List<Task>();

            foreach (var toolMonitor in toolManager.FunctionToolMonitors)
            {
                // The result is a value tuple, so comparing it with default detects that no entry
                // matched.
                var toolWatch = GetFunctionToolWatch(w => w.Item1 == toolMonitor.Token.Manifest.ToolGuid);

                if (toolWatch != default)
                {
                    var watch = toolWatch.Item3;
                    // The continuation runs whether or not StartAsync faults, so telemetry is
                    // recorded for failed starts too. The CodeSys tool is excluded here because
                    // its timing ends in the InitCompleted handler set in the constructor.
                    var startAsyncTask = toolMonitor.Instance.StartAsync().ContinueWith(task =>
                    {
                        if (task.IsFaulted)
                        {
                            // task.Exception is an AggregateException, so the inner exception is
                            // logged and handed on when present.
                            _logger.Error($"Error when starting '{toolMonitor.Token.Manifest.Id}': {task.Exception.InnerException?.Message}", task.Exception);
                            OnFunctionToolInitError(toolMonitor.Token, task.Exception.InnerException ?? task.Exception);
                        }

                        if (toolMonitor.Token.Manifest.ToolGuid != ToolSuiteConstants.ToolGuid.CodeSys)
                        {
                            watch.Stop();
                            RemoveFunctionToolWatch(toolWatch);

                            var properties = new Dictionary<string, string>
                            {
                                { "TypeName", toolMonitor.Token.Manifest.Id },
                            };

                            SystemInstances.TelemetryManager.TrackMetric(
                                TelemetryNames.FunctionToolStartup,
                                watch.ElapsedMilliseconds / 1000.0,
                                properties);
                        }
                    });
                    startAsyncTasks.Add(startAsyncTask);
                }
            }

            // Waits on the continuations, not the raw start tasks. A faulted StartAsync has
            // already been logged and reported, and it does not fault this wait.
            await Task.WhenAll(startAsyncTasks);

            _logger.Info($"=============================================================================== Function tools started in {stopwatch.ElapsedMilliseconds}ms");
        }

        /// <summary>
        /// The stopwatch entry is added before CreateToolAsync, so the reported time covers
        /// creation, initialization and start. The option service leads the initialization
        /// arguments only when ToolOptionManager has one for the tool's guid. In both cases the
        /// extension component data service and HostInfoService are passed, followed by a null.
        /// </summary>
        private async Task CreateAndInitFunctionToolAsync(IToolToken token, IToolManager toolManager)
        {
            await TaskContext.ToThreadPool();

            var stopwatch = Stopwatch.StartNew();

            var watchItem = (token.Manifest.ToolGuid, token.Manifest.Id, stopwatch);
            AddFunctionToolWatch(watchItem);

            ITool functionTool = null;

            try
            {
                functionTool = await toolManager.CreateToolAsync(token.Manifest.ToolGuid);

                if (SystemInstances.ToolOptionManager.TryGetToolOptionService(token.Manifest.ToolGuid, out var toolOptionService))
                {
                    var optionService = new ToolOptionToolService(toolOptionService);

                    await toolManager.InitializeToolAsync(
                        functionTool, 
                        new object[] {
                            optionService,
                            SystemInstances.Get<IExtensionComponentDataService>(),
                            HostInfoService.Instance },
                        null);
                }
                else
                {
                    await toolManager.InitializeToolAsync(
                        functionTool,
                        new object[] {
                            SystemInstances.Get<IExtensionComponentDataService>(),
                            HostInfoService.Instance },
                        null);
                }
            }
            catch (ToolCompatibilityException ex)
            {
                _logger.Warn($"Compatibility error when creating/initializing '{token.Manifest.Id}': {ex.Message}", ex);
                OnFunctionToolInitError(token, ex);
            }
            catch (Exception ex)
            {
                _logger.Error($"Error when creating/initializing '{token.Manifest.Id}': {ex.Message}", ex);

                // functionTool is still null if CreateToolAsync itself threw, so only a tool that
                // was actually created is destroyed.
                if (functionTool != null)
                {
                    await toolManager.DestroyToolAsync(functionTool);
                }

                // With its entry gone, StartFunctionToolsAsync neither starts nor times this tool.
                RemoveFunctionToolWatch(watchItem);

                OnFunctionToolInitError(token, ex);
            }
        }

        /// <summary>
        /// Tools are queried one after another. A tool that returns no IDeviceRepositoryService is
        /// skipped, and each repository of a tool gets its own DeviceRepoCatalogItemProvider.
        /// </summary>
        protected async Task AddCatalogItemProviders()
        {
            var toolManager = SystemInstances.ToolManager;
            var catalogManager = SystemInstances.CatalogManager;

            foreach (var toolMonitor in toolManager.FunctionToolMonitors)
            {
                var toolInstance = toolMonitor.Instance;

                var deviceRepositoryService = await toolInstance.GetServiceAsync<IDeviceRepositoryService>();

                if (deviceRepositoryService != null)
                {
                    foreach (var deviceRepository in deviceRepositoryService.DeviceRepositories)
                    {
                        catalogManager.AddCatalogItemProvider(new DeviceRepoCatalogItemProvider(SystemInstances, deviceRepository));
                    }
                }
            }
        }

        /// <summary>
        /// Called on both creation and start failures, with the token and the most specific
        /// exception available. It may run in task continuations, so an override should not assume
        /// any particular thread.
        /// </summary>
        protected virtual void OnFunctionToolInitError(IToolToken token, Exception ex)
        {
        }

        /// <summary>
        /// First registration pass, done before the datastore exists. The recent-list paths are set
        /// and saved before the RecentProjectsProvider instances are built from them. The one
        /// ToolManager created here is shared by the service locator, option, catalog, component,
        /// project and notification managers. Services that need the datastore or the cloud
        /// handlers are registered later.
        /// </summary>
        private void RegisterSystemInstances()
        {
            SystemInstances.Register<ISettingsManager>(SettingsManager);
            SystemInstances.Register<IPathManager>(new PathManager(SystemInstances));

            // Both recent lists are stored as JSON files under the user data folder, for example
            // UserDataPath\LocalProjects.json.
            SettingsManager.RecentProjectsListPath = Path.Combine(PathManager.UserDataPath, "LocalProjects.json");
            SettingsManager.RecentArchivesListPath = Path.Combine(PathManager.UserDataPath, "LocalArchives.json");
            SettingsManager.Save();

            var suiteManifest = new SuiteManifest();
            SystemInstances.Register<ISuiteManifest>(suiteManifest);

            _toolManager = new ToolManager(_isolationType);
            var toolServiceLocator = new ToolServiceLocator(_toolManager);

            var sourceHandlerRepository = new SourceHandlerRepository();
            var windowsFileAccess = new WindowsFileAccess();

            // Two project source types are supported: folders using the configured project
            // extension, and zip archives with the fsz extension.
            sourceHandlerRepository.RegisterProjectSourceHandler(
                new FolderBasedProjectSourceHandler(windowsFileAccess, SettingsManager.ProjectFileExtension, true));
            sourceHandlerRepository.RegisterProjectSourceHandler(
                new ArchiveProjectSourceHandler(windowsFileAccess, new ZipArchive(windowsFileAccess), "fsz"));

            var recentProjectProvider = new RecentProjectsProvider(
                new Uri(SettingsManager.RecentProjectsListPath),
                new WindowsFileAccess(),
                sourceHandlerRepository);

            // Archives get their own provider over the same handler repository. Only the projects
            // provider is registered, while both go to ProjectManager.
            var recentArchivesProvider = new RecentProjectsProvider(
                new Uri(SettingsManager.RecentArchivesListPath),
                new WindowsFileAccess(),
                sourceHandlerRepository);

            var toolOptionManager = new ToolOptionManager(new OptionsToolManager(_toolManager), SettingsManager);
            var catalogManager = CreateCatalogManager(_toolManager);
            var componentManager = new ComponentManager(_toolManager, toolOptionManager, SystemInstances.DataModelRunner, catalogManager, SettingsManager);

            SystemInstances.Register<ICatalogManager>(catalogManager);
            SystemInstances.Register<ISourceHandlerRepository>(sourceHandlerRepository);
            SystemInstances.Register<IRecentProjectsProvider>(recentProjectProvider);
            SystemInstances.Register<IToolManager>(_toolManager);
            SystemInstances.Register<IToolServiceLocator>(toolServiceLocator);
            SystemInstances.Register<IToolOptionManager>(toolOptionManager);
            SystemInstances.Register<IComponentManager>(componentManager);

            var projectManager = new ProjectManager(sourceHandlerRepository, recentProjectProvider, recentArchivesProvider, SystemInstances.DataModelRunner, _toolManager);
            // One handler serves save, save-as and archive, so version metadata is written in each
            // case.
            projectManager.ProjectSaving.AddHandler(OnSavingOrArchivingAsync);
            projectManager.ProjectSavingAs.AddHandler(OnSavingOrArchivingAsync);
            projectManager.ProjectArchiving.AddHandler(OnSavingOrArchivingAsync);
            projectManager.PreviewLoaded.AddHandler(OnProjectPreviewLoadedAsync);
            // Keeps ComponentManager and ToolServiceLocator in step with the current project and
            // its disabled tools.
            projectManager.PropertyChanged += ProjectManagerOnPropertyChanged;
            SystemInstances.Register<IProjectManager>(projectManager);
            SystemInstances.Register<IMediator>(new Mediator());
            SystemInstances.Register<Jobs.IJobStore>(new Jobs.JobStore());

            SystemInstances.Register<IInternalNotificationManager>(new NotificationManager(_toolManager));

            SystemInstances.Register<ISuiteNotificationService>(new SuiteNotificationService(SystemInstances));

            // CodesysManager receives ShowNoInstalledCodeSys and StartFunctionToolsAsync as
            // callbacks, so subclass overrides and later tool starts reach it.
            SystemInstances.Register<ICodesysManager>(new CodesysManager(SystemInstances, ShowNoInstalledCodeSys, _devDeploy, StartFunctionToolsAsync));

            SystemInstances.Register<IFirmwareRepositoryManager>(new FirmwareRepositoryManager(SystemInstances));

            SystemInstances.Register<IExtensionComponentDataService>(new ExtensionComponentDataService(componentManager));

            SystemInstances.Register<ICodesysScanManager>(new CodesysScanManager(SystemInstances));

            SystemInstances.Register<IDeviceServicesManager>(new DeviceServicesManager(SystemInstances));

            SystemInstances.Register<IDeviceRepositoriesManager>(new DeviceRepositoriesManager(SystemInstances));

            SystemInstances.Register<IBusyService>(new BusyService());

            SystemInstances.Register<IReportManager>(new ReportManager(SystemInstances));

            SystemInstances.Register<IAppAdapterManager>(new AppAdapterManager());

            // These three services are registered through delegates rather than as ready-made
            // instances.
            SystemInstances.Register<IDiskSpaceWrapper>(() => new DiskSpaceWrapper());

            SystemInstances.Register<IFluentProcessFactory>(() => new FluentProcessFactory());

            SystemInstances.Register<IRegistryValueReader>(() => new RegistryValueReader());

            SystemInstances.Register<IFileAccess>(new WindowsFileAccess());

            // IArchive is built on the IFileAccess registered just above, so that registration
            // must come first.
            SystemInstances.Register<IArchive>(new ZipArchive(SystemInstances.Get<IFileAccess>()));
            SystemInstances.Register<ILicenseService>(new LicenseService());

            // The CodeSys catalog provider is added here; device repository providers are added
            // only in AddCatalogItemProviders after tools have started.
            catalogManager.AddCatalogItemProvider(new CoDeSysCatalogItemProvider(SystemInstances));
        }

        /// <summary>
        /// Callback given to CodesysManager; the base version completes immediately without showing
        /// anything.
        /// </summary>
        public virtual Task ShowNoInstalledCodeSys(string installationLinkUrl)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Only two property names are acted on; other changes are ignored. The DisabledTools case
        /// casts sender to ProjectManager, so the event must come from that class.
        /// </summary>
        private void ProjectManagerOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(Core.ProjectManagement.ProjectManager.CurrentToolSuiteProject):
                {
                    SystemInstances.ComponentManager.SetCurrentProject(SystemInstances.ProjectManager.CurrentToolSuiteProject);
                    break;
                }
                case nameof(Core.ProjectManagement.ProjectManager.DisabledTools):
                {
                    SystemInstances.ToolServiceLocator.SetDisabledTools(((ProjectManager)sender).DisabledTools);
                    break;
                }
            }
        }

        /// <summary>
        /// Override point for a derived catalog manager. It is called once from
        /// RegisterSystemInstances, and its result is registered as ICatalogManager.
        /// </summary>
        protected virtual CatalogManager CreateCatalogManager(IToolManager toolManager)
        {
            return new CatalogManager(toolManager);
        }

        /// <summary>
        /// Called by ToolManager for each hosted tool. The dialog, navigation and documents
        /// services are dummy versions that take the logger, and the others wrap managers already
        /// registered. Creating the install URI needs InstallSystemUrl, which ConfigurateDatastore
        /// sets during construction.
        /// </summary>
        private IList<object> CreateHostServices(Host host, ITool tool)
        {
            return new List<object>
            {
                new DummyHostDialogService(_logger),
                new DummyHostNavigationService(_logger),
                new DummyHostDocumentsService(_logger),
                new HostCatalogService(SystemInstances.CatalogManager),
                new HostDeviceRepositoryRootService(
                    new DirectoryInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), DeviceRepositoryDirectory))),
                new HostIntelligentDeploymentOptionsService(
                    ApiToken,
                    IntelligentDeploymentTimeoutInSeconds,
                    new Uri(InstallSystemUrl).CutLastSegment()),
                new HostTelemetryService(SystemInstances.TelemetryManager, SystemInstances.ToolManager, tool),
                new InstallationStatusService(
                    SystemInstances.ToolManager, 
                    SystemInstances.CodesysManager, 
                    SystemInstances.ProjectManager)
            };
        }

        /// <summary>
        /// Loops until MigrationHelper yields a configuration. After a DatastoreMigrationException
        /// the database file is deleted and the loop retries once with a fresh one. The loop stops
        /// with an exception if deletion fails, if the fresh one fails too, or if the cause was a
        /// missing DLL (the file is then kept), since recreating would not help in that case. Any
        /// other exception is rethrown immediately.
        /// </summary>
        private void TryUpgradeDatastore()
        {
            // The database file sits in the application data folder. The migrations folder lies
            // under the entry assembly's directory and stays null when that directory cannot be
            // determined.
            var databasePath = Path.Combine(PathManager.ApplicationDataPath, "datastore.sqlite3");
            var migrationsFolder = (string)null;
            var executingFolder = GetExecutingFolder();

            if (!string.IsNullOrWhiteSpace(executingFolder))
            {
                migrationsFolder = Path.Combine(executingFolder, SettingsManager.DatastoreMigrationsFolder);
            }

            // datastoreDeleted allows only one recreation; a second migration failure after
            // deletion is rethrown.
            var success = false;
            var datastoreDeleted = false;
            while (!success)
            {
                NHibernate.Cfg.Configuration configuration = null;

                try
                {
                    // get typed version of executing assembly
                    var version = Assembly.GetExecutingAssembly().GetName().Version;

                    // Receives the database path, the migrations folder and the executing
                    // assembly's version.
                    configuration = MigrationHelper.ConfigDatastore(databasePath, migrationsFolder, version);
                    success = true;
                }
                catch (DatastoreMigrationException datastoreMigrationException)
                {
                    _logger.Warn($"BootstrapperBase() - Unable to migrate/create database [{databasePath}].", datastoreMigrationException);
                    if (datastoreMigrationException.InnerException is DllNotFoundException notFoundException)
                    {
                        _logger.Fatal("Dll not found", notFoundException);
                        throw notFoundException;
                    }

                    if (datastoreDeleted)
                    {
                        _logger.Fatal($"BootstrapperBase() - Unable to create database [{databasePath}].", datastoreMigrationException);
                        throw;
                    }

                    _logger.Info("BootstrapperBase() - Deleting existing datastore...");

                    try
                    {
                        File.Delete(databasePath);
                        datastoreDeleted = true;
                    }
                    catch (Exception ex)
                    {
                        _logger.Fatal($"BootstrapperBase() - Unable to recreate database [{databasePath}].", ex);
                        throw;
                    }
                }
                catch (Exception ex)
                {
                    _logger.Fatal($"BootstrapperBase() - Serious problem with database [{databasePath}].", ex);
                    throw;
                }

                // Reached only after the file was deleted, which sends the loop back for a second
                // attempt with a fresh database.
                if (!success)
                {
                    continue;
                }

                // Errors in this block are only logged. success is already true, so the loop ends
                // even if Datastore was not created.
                try
                {
                    // Blob storages go under the common application data folder, apart from the
                    // database file in the application data path.
                    var commonAppDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                    var documentRepositoryDirectory = Path.Combine(commonAppDataFolder, DocumentRepositoryDirectory);
                    var firmwareRepositoryDirectory = Path.Combine(commonAppDataFolder, FirmwareRepositoryDirectory);
                    _documentBlobStorage = new FileSystemBlobStorage(documentRepositoryDirectory);
                    _firmwareBlobStorage = new FileSystemBlobStorage(firmwareRepositoryDirectory);
                    // Datastore receives both blob storages; the fields keep them as well so that
                    // Dispose can release them.
                    Datastore = new Datastore(configuration, _documentBlobStorage, _firmwareBlobStorage);
                    var documentRepository = Datastore.DocumentRepository;
                    var statistics = documentRepository.GetStatistics();
                    if (statistics.StorageEfficiency < DatabaseEfficiencyOptimizationThreshold)
                    {
                        _logger.Info($"BootstrapperBase() - Optimizing size of datastore, because number of unused bytes is {statistics.UnusedBytes} (total {statistics.TotalBytes}, efficiency {statistics.StorageEfficiency})...");
                        documentRepository.OptimizeSize();
                    }
                }
                catch (Exception ex)
                {
                    _logger.Warn($"BootstrapperBase() - Unable to check/optimize database [{databasePath}].", ex);
                }
            }
        }

        /// <summary>
        /// Deletes backup files in the application data folder that are more than 60 days old. A
        /// file qualifies only if its name starts with datastore-sqlite3- or ends with .bak, is
        /// exactly 40 characters long, and characters 18 to 35 parse with the given format. The
        /// expected shape is the 18-character prefix, then an 18-character timestamp, then .bak,
        /// which gives 18 + 18 + 4 = 40; any other length is kept.
        /// </summary>
        private void RemoveOutdatedDatastoreBackups()
        {
            var userDataPath = PathManager.ApplicationDataPath;

            if (Directory.Exists(userDataPath))
            {
                foreach (var filePath in Directory.GetFiles(userDataPath))
                {
                    var fileName = Path.GetFileName(filePath);

                    if (fileName.StartsWith("datastore-sqlite3-") || fileName.EndsWith(".bak"))
                    {
                        // The parsed time carries no kind and is compared by ticks with UtcNow
                        // minus 60 days, so the stamp is treated as UTC.
                        if (fileName.Length == 40 && DateTime.TryParseExact(fileName.Substring(18, 18), "yyyyMMddZHHmmssfff", CultureInfo.CurrentCulture, DateTimeStyles.None, out var parsedDateTime))
                        {
                            const int outdatedInDays = 60;
                            var outdatedPoint = DateTime.UtcNow.AddDays(-outdatedInDays);

                            if (parsedDateTime < outdatedPoint)
                            {
                                try
                                {
                                    _logger.Info($"Removing backup database ({fileName}) because it is older than {outdatedPoint.ToLongDateString()}");
                                    // A failed deletion is logged, and the scan continues with the
                                    // next file.
                                    File.Delete(filePath);
                                }
                                catch (Exception ex)
                                {
                                    _logger.Error($"Could not delete file {filePath}:{ex.Message}", ex);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the cloud and install URLs, the beta flag and the proxy settings, then registers
        /// the handler factories and TelemetryManager. The URLs start as fixed values and can be
        /// replaced by the extended debug parser. Index 0 sets CloudString, 1 sets the cloud URL
        /// and 2 sets the install URL; further entries are only logged. Each later index is used
        /// only if the earlier ones were.
        /// </summary>
        private void ConfigurateDatastore()
        {
            CloudSystemUrl = "https://cloud-api.example/api/v1";
            InstallSystemUrl = "https://cloud-api.example/api/v1/";

            try
            {
                // A failed registry read is logged and ignored, and the beta flag stays unset.
                var instanceId = Microsoft.Win32.Registry.GetValue(KeyNameInstallationInstance, ValueNameInstallationInstance, null);
                if (instanceId != null && instanceId.ToString().Equals(_betaKey))
                {
                    SystemInstancesBase.BetaKeyFeatureString = "BetaKey feature active";
                    _logger.Info("Beta key feature activated");
                }
            }
            catch (Exception ex)
            {
                if (_logger.IsErrorEnabled)
                {
                    _logger.Error("Unable to get registry key for instance id...", ex);
                }
            }

            var parseResult = ParseCommandLine(Environment.GetCommandLineArgs());
            if (parseResult != null && parseResult.Length > 0)
            {
                if (parseResult[0] != null)
                {
                    SystemInstancesBase.CloudString = parseResult[0];
                    // For example, a result of three non-blank strings sets CloudString and both
                    // URLs. If the second string is blank, CloudString is still set but neither
                    // URL changes.
                    if (parseResult.Length > 1 && !string.IsNullOrWhiteSpace(parseResult[1]))
                    {
                        CloudSystemUrl = parseResult[1];
                        _logger.Info($"Extended debug parser returned cloud url: {CloudSystemUrl}");
                        if (parseResult.Length > 2 && !string.IsNullOrWhiteSpace(parseResult[2]))
                        {
                            InstallSystemUrl = parseResult[2];
                            _logger.Info($"Extended debug parser returned install url: {InstallSystemUrl}");
                            if (parseResult.Length > 3)
                            {
                                for (int i = 3; i < parseResult.Length; i++)
                                {
                                    _logger.Info($"Additional debug parser info: {parseResult[i]}");
                                }
                            }
                        }
                    }
                }
            }

            // The defaults are an empty user name and an empty SecureString. They are used unless
            // a user-defined proxy has a stored credential that loads.
            var secureProxyPass = new SecureString();
            var proxyUserName = string.Empty;
            Uri uri = null;

            // check if we have valid user data
            if (SettingsManager.Proxy == ProxyModes.UserDefined)
            {
                // An invalid or blank user-defined proxy URI switches the mode to NoProxy, and the
                // factory below is built with that mode.
                if (Uri.IsWellFormedUriString(SettingsManager.UserDefinedProxyUri, UriKind.RelativeOrAbsolute) && !string.IsNullOrWhiteSpace(SettingsManager.UserDefinedProxyUri))
                {
                    uri = new Uri(SettingsManager.UserDefinedProxyUri, UriKind.RelativeOrAbsolute);

                    // Looks up the stored credential with the target AutomationSuiteProxy. If it
                    // is missing or fails to load, the defaults are kept.
                    var credential = new Credential
                    {
                        Target = "AutomationSuiteProxy"
                    };

                    if (credential.Exists())
                    {
                        if (credential.Load())
                        {
                            proxyUserName = credential.Username;
                            secureProxyPass = credential.SecurePassword;
                        }
                    }
                }
                else
                {
                    SettingsManager.Proxy = ProxyModes.NoProxy;
                }
            }

            // A slash is appended to the cloud URL so that relative request paths resolve below
            // its last segment, while InstallSystemUrl is used as given. Datastore is passed as it
            // is, which may be null.
            var factory = new HandlerFactory(new Uri(InstallSystemUrl), new Uri(CloudSystemUrl + "/"),
                SettingsManager.Proxy, proxyUserName, secureProxyPass, SettingsManager.UserDefinedProxyDomain,
                 uri, ApiToken, Datastore);

            // Every handler is registered as a lambda over the single shared factory.
            // IContentHandler and IBlobHandler both resolve to ContentHandler.
            SystemInstances.Register<IAvailabilityHandler>(() => factory.AvailabilityHandler);
            SystemInstances.Register<IUpdateHandler>(() => factory.UpdateHandler);
            SystemInstances.Register<IFirmwareHandler>(() => factory.FirmwareHandler);
            SystemInstances.Register<IProductHandler>(() => factory.ProductSearchHandler);
            SystemInstances.Register<IContentHandler>(() => factory.ContentHandler);
            SystemInstances.Register<IBlobHandler>(() => factory.ContentHandler);
            SystemInstances.Register<IInfoApiHandler>(() => factory.InfoApiHandler);
            SystemInstances.Register<ILicenseHandler>(() => factory.LicenseHandler);
            SystemInstances.Register<ITelemetryHandler>(() => factory.TelemetryHandler);
            SystemInstances.Register<ISystemApiHandler>(() => factory.SystemApiHandler);
            SystemInstances.Register<IProjectHandler>(() => factory.ProjectHandler);
            SystemInstances.Register<IAppHandler>(() => factory.AppHandler);

            // The installation id is null when the registry value is absent.
            var telemetry = new TelemetryManager(SystemInstances,
               Microsoft.Win32.Registry.GetValue(KeyNameInstallationInstance, ValueNameInstallationInstance, null)?.ToString(),
               Assembly.GetExecutingAssembly().GetName().Version.ToString());
            SystemInstances.Register<ITelemetryManager>(telemetry);
        }

        /// <summary>
        /// Parses the arguments with CommandLineParser and passes the unknown ones to an optional
        /// debug parser loaded in a separate AppDomain. If the assembly or its Parse member cannot
        /// be used, the inner catch logs it and the result stays null. DebugEnable is set once the
        /// instance exists, but DebugEffective only after Parse returns, so a failing Parse leaves
        /// only DebugEnable set.
        /// </summary>
        private string[] ParseCommandLine(string[] commandLine)
        {
            CommandLineParser commandLineParser = new CommandLineParser();
            commandLineParser.Parse(commandLine);
            if (commandLineParser.UnknownCommandLineArguments.Length > 0)
            {
                _logger.Info("Unknown commandline arguments: " + string.Join(" ", commandLineParser.UnknownCommandLineArguments));
            }

            string[] parseResult = null;

            try
            {
                // A separate AppDomain allows the loaded debug assembly to be unloaded once
                // parsing is done.
                var domain = AppDomain.CreateDomain("Parser");
                try
                {
                    var obj = domain.CreateInstanceFromAndUnwrap(Path.Combine(GetExecutingFolder(), "ZalleviaDebug.ToolSuite.Core.dll"), "ZalleviaDebug.ToolSuite.Core.Parser");
                    Managers.Settings.SettingsManager.Instance.DebugEnable = true;
                    // Parse is invoked through reflection with the unknown arguments as its single
                    // string-array argument, and its result is cast to string[].
                    parseResult = (string[])obj.GetType().InvokeMember("Parse", BindingFlags.InvokeMethod, null, obj, new[] { commandLineParser.UnknownCommandLineArguments });
                    Managers.Settings.SettingsManager.Instance.DebugEffective = true;
                }
                catch (Exception ex)
                {
                    _logger.Info("No extended debug parser loaded: " + ex.InnerException?.Message);
                }
                // Unload runs whether or not the parser loaded; an exception from creating or
                // unloading the domain is the one logged as an error.
                AppDomain.Unload(domain);
            }
            catch (Exception ex)
            {
                _logger.Error("Error while unloading extended debug parser domain: ", ex);
            }

            return parseResult;
        }

        /// <summary>
        /// Uses the entry assembly's CodeBase, falling back to the executing assembly when there is
        /// no entry assembly. CodeBase is a file URI, so its path is unescaped before the directory
        /// is taken; for example, %20 becomes a space.
        /// </summary>
        private string GetExecutingFolder()
        {
            var assemblyPath = Assembly.GetExecutingAssembly().CodeBase;
            if (Assembly.GetEntryAssembly() != null)
            {
                assemblyPath = Assembly.GetEntryAssembly().CodeBase;
            }

            var uri = new Uri(assemblyPath);

            return Path.GetDirectoryName(Uri.UnescapeDataString(uri.AbsolutePath));
        }

        /// <summary>
        /// Adapts the event signature to the virtual hook; project becomes null when sender is not
        /// an IProject.
        /// </summary>
        private Task OnProjectPreviewLoadedAsync(object sender, ProjectPreviewEventArgs e)
        {
            var project = sender as IProject;
            return OnProjectPreviewLoadedAsync(project, e);
        }

        protected virtual Task OnProjectPreviewLoadedAsync(IProject project, ProjectPreviewEventArgs e)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// The work runs through DataModelRunner.Run. SystemVersions is always written from
        /// UpdateManager, so it relies on Run having registered one. CodeSys metadata is added only
        /// when GetCoDeSys returns an instance and CodeSys is not disabled for the project, and
        /// InitTask is awaited first.
        /// </summary>
        private Task OnSavingOrArchivingAsync(object sender, Uri location)
        {
            return SystemInstances.DataModelRunner.Run(RunDataModelSynchronizedAsync);

            async Task RunDataModelSynchronizedAsync()
            {
                var projectManager = SystemInstances.ProjectManager;
                projectManager.SaveVersionMetadata("SystemVersions", JsonConvert.SerializeObject(SystemInstances.UpdateManager.GetVersions()));

                var codesysManager = SystemInstances.CodesysManager;
                if (codesysManager?.GetCoDeSys() != null && !SystemInstances.ProjectManager.CodesysIsDisabled)
                {
                    await codesysManager.InitTask;

                    var packageEngine = codesysManager.GetGenericCoDeSys().GetInstance<ICdsPackageEngine>();
                    if (packageEngine != null)
                    {
                        // If GetInstalledPackages returns null, the list stays null; it is logged
                        // and still saved, as the JSON text null.
                        var cdsPackages = packageEngine
                            .GetInstalledPackages()?
                            .Select(i => new { Name = i.Name.Value, Version = i.Version.ToString() })
                            ?.ToList();

                        if (cdsPackages == null)
                        {
                            _logger.Warn($"ICdsPackageEngine.GetInstalledPackages(): cdsPackages == null");
                        }

                        projectManager.SaveVersionMetadata(
                            "InstalledCodesysPackages",
                            JsonConvert.SerializeObject(cdsPackages));
                    }
                    else
                    {
                        _logger.Warn($"UpdateCodesysPackageMetadataVersion(): PackageEngine == null");
                    }

                    // The CodeSys version text is written only when an installation has been
                    // selected.
                    var installInfoCodesys = codesysManager.SelectedInstallInfo;
                    if (installInfoCodesys != null)
                    {
                        // For example, a 64-bit suite installation is stored as the display
                        // version followed by (x64; Suite Version). A non-suite installation
                        // records whether the suite supports it.
                        string bitness = installInfoCodesys.Is64Bit ? "x64" : "x86";
                        if (installInfoCodesys.IsSuiteInstallation)
                        {
                            projectManager.SaveVersionMetadata(
                                "CodesysVersion", 
                                $"{installInfoCodesys.DisplayVersion} ({bitness}; Suite Version)");
                        }
                        else
                        {
                            var codesysSupport = installInfoCodesys.IsSupportedBySuite ? "supported by Suite" : "not supported by Suite";
                            projectManager.SaveVersionMetadata(
                                "CodesysVersion",
                                $"{installInfoCodesys.DisplayVersion} ({bitness}; Original Version - {codesysSupport})");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Informs about outdated files.
        /// </summary>
        protected virtual void InformAboutOutdatedFiles()
        {
            _logger.Warn(Resources.SuiteCore_OutDatedFilesMessage);
        }

        /// <summary>
        /// Like the other Inform hooks, the base version only writes resource messages to the log;
        /// subclasses can show them to the user.
        /// </summary>
        protected virtual void InformAboutAccessDenied()
        {
            _logger.Error(Resources.SuiteCore_UserDeniedElevatedPrivilegues);
        }

        protected virtual void InformAboutConflictFiles(List<string> list)
        {
            _logger.Error(Resources.SuiteCore_ConflictingFilesMessage);
            foreach (var file in list)
            {
                _logger.Error(file);
            }
        }

        /// <summary>
        /// Finds whitelisted contract files under the Tools folder; if none are found, it returns
        /// true at once. Otherwise it runs a hidden, elevated cmd del /q over the paths, then
        /// checks the disk again and returns true only if nothing remains. A declined elevation
        /// prompt is reported through InformAboutAccessDenied and then falls through to the
        /// recheck. Other start failures are rethrown.
        /// </summary>
        protected bool RemoveHostingLibraries()
        {
            var folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Tools");
            var conflictFiles = GetConflictFiles(folder);

            if (conflictFiles is null || conflictFiles.Count <= 0)
            {
                return true;
            }

            InformAboutOutdatedFiles();

            // using var disposes the process builder when the method returns.
            using var packager = Zallevia.Common.Commandline.FluentProcess.Create()
                .WithFileName("cmd.exe")
                .WithArgument("/c")
                .WithArgument("del")
                .WithArgument("/q")
                .HideConsole()
                .AsAdministrator();

            // Paths containing % or a double quote are not passed to cmd, where % triggers
            // variable expansion and a quote ends the quoted argument. Such files remain and are
            // caught by the recheck.
            foreach (var f in conflictFiles.Where(f => f.IndexOfAny(new[] { '%', '"' }) < 0))
            {
                packager.WithArgument("\"" + f + "\"");
            }

            // Priority is lowered only for the wait, and the finally block restores it even when
            // starting the process throws.
            var priority = Process.GetCurrentProcess().PriorityClass;
            Process.GetCurrentProcess().PriorityClass = ProcessPriorityClass.BelowNormal;

            try
            {
                // The catch below expects the Win32Exception from a declined prompt to arrive
                // wrapped in an AggregateException.
                Task.Run(() => packager.Start()).WaitEx();
            }
            catch (AggregateException ae)
            {
                // The as-cast yields null for any other inner exception type, so those are
                // rethrown.
                if ((ae.InnerException as Win32Exception)?.NativeErrorCode == UACCanceled)
                {
                    InformAboutAccessDenied();
                }
                else
                {
                    throw;
                }
            }
            finally
            {
                Process.GetCurrentProcess().PriorityClass = priority;
            }

            // Success is judged by rechecking the disk, not by the outcome of the delete command.
            conflictFiles = GetConflictFiles(folder);

            if (conflictFiles is null || conflictFiles.Count <= 0)
            {
                return true;
            }

            InformAboutConflictFiles(conflictFiles);
            return false;
        }

        /// <summary>
        /// Loaded on the first call and kept for the life of the process. If the whitelist file is
        /// missing, the cached list stays empty, so later calls return an empty result without
        /// scanning.
        /// </summary>
        private static List<string> _whitelistFiles;

        /// <summary>
        /// Returns every file under folder, searched recursively, whose name matches a whitelist
        /// entry, ignoring case. ContractWhitelist.txt lives next to the executing assembly and
        /// lists one name per line; blank lines are skipped. Errors such as a missing folder are
        /// logged, and the list built so far is returned, so the result is never null.
        /// </summary>
        private static List<string> GetConflictFiles(string folder)
        {
            List<string> filelist = null;
            try
            {
                filelist = new List<string>();

                if (_whitelistFiles == null)
                {
                    _whitelistFiles = new List<string>();
                    // Resolved from the executing assembly, not from the entry assembly that
                    // GetExecutingFolder prefers.
                    var executingFolder = Path.GetDirectoryName(Uri.UnescapeDataString(new Uri(Assembly.GetExecutingAssembly().CodeBase).AbsolutePath));
                    var whitelistFile = Path.Combine(executingFolder, "ContractWhitelist.txt");

                    if (File.Exists(whitelistFile))
                    {
                        using (StreamReader sr = new StreamReader(new FileStream(whitelistFile, FileMode.Open, FileAccess.Read)))
                        {
                            while (!sr.EndOfStream)
                            {
                                var line = sr.ReadLine();
                                if (!string.IsNullOrWhiteSpace(line))
                                {
                                    _whitelistFiles.Add(line);
                                }
                            }
                        }
                    }
                    else
                    {
                        return filelist;
                    }
                }

                if (_whitelistFiles.Count > 0)
                {
                    var files = Directory.GetFiles(folder, "*.*", SearchOption.AllDirectories);
                    // Matches on file name only, so the same name in any subfolder counts. For
                    // example, Tools\A\X.dll and Tools\B\x.DLL both match an entry X.dll.
                    filelist.AddRange(files.Where(file => _whitelistFiles.Contains(Path.GetFileName(file), StringComparer.InvariantCultureIgnoreCase)));
                }
            }
            catch (Exception ex)
            {
                _logger.Error("GetConflictFiles: unable to determine if conflict files are present", ex);
            }

            return filelist;
        }
    }
}
