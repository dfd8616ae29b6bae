/*
 * Acts as the composition root of an IO-Link plug-in: it creates, wires and initializes the
 * plug-in's managers and services, then hands them to the host on request. Nearly every
 * collaborator is a lazily created property, built under a double-checked lock on the plug-in
 * instance and then passed to ResolveNeeds. ResolveNeeds looks at the marker interfaces an object
 * implements and injects accessors that point back at other lazy properties, so the object graph
 * builds itself on first use. Host services are looked up through _host, so InitializeAsync must
 * set the host before anything that needs them is touched; it then forces Logic into existence,
 * builds a MEF container from the contract DLLs and raises Initialized. GetServiceAsync serves a
 * fixed set of interfaces from the lazy properties and falls back to that container, while
 * DisposeManaged disposes whatever was created and raises Unloaded.
 */
using System;
using System.Collections.Generic;
using System.Composition;
using System.Composition.Convention;
using System.Composition.Hosting;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.Messenger;
using Zallevia.Commissioning.Common.UI.WPF;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.NavigationService;
using Zallevia.Commissioning.DataModel;
using Zallevia.Commissioning.DataModel.DataIssues;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataIssueHandler;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Iodd;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfiguration;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.WatchList;
using Zallevia.Commissioning.DataModel.UI.WPF.Interfaces.ParameterWrapperHandling;
using Zallevia.Commissioning.Modules.Trace;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.SciChartImplementations;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.OverlayPages;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Services;
using Zallevia.Connection.Contract;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.DeviceConnection;
using Zallevia.ComponentData.Contract;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.Documents.Contract.ToolService;
using Zallevia.Notifications.Contract;
using Zallevia.Plugin.Contract.Annotations;
using Zallevia.Plugin.IOLink.Interfaces;
using Zallevia.Plugin.IOLink.Interfaces.BackupRestore;
using Zallevia.Plugin.IOLink.Interfaces.ComponentData;
using Zallevia.Plugin.IOLink.Interfaces.Diagnosis;
using Zallevia.Plugin.IOLink.Interfaces.Messenger;
using Zallevia.Plugin.IOLink.Interfaces.NeedyStuff;
using Zallevia.Plugin.IOLink.Interfaces.PluginOptions;
using Zallevia.Plugin.IOLink.Logic;
using Zallevia.Plugin.IOLink.Logic.Communication;
using Zallevia.Plugin.IOLink.Logic.Communication.Diagnosis;
using Zallevia.Plugin.IOLink.Logic.DeviceConnection;
using Zallevia.Plugin.IOLink.Logic.FileHandlers;
using Zallevia.Plugin.IOLink.Logic.LiveTrace;
using Zallevia.Plugin.IOLink.Logic.PluginOptions;
using Zallevia.Plugin.IOLink.Logic.ProcessData;
using Zallevia.Plugin.IOLink.Logic.StatusBar;
using Zallevia.Plugin.IOLink.Logic.Watchlist;
using Zallevia.Plugin.IOLink.UI;
using Zallevia.Plugin.IOLink.UI.DataModel;
using Zallevia.Plugin.IOLink.UI.ItemDetails;
using Zallevia.Plugin.IOLink.UI.Pages.ViewModels;
using Zallevia.Plugin.IOLink.UI.TraceConfigWizard;
using Zallevia.Shortcuts.Contract.ActionService;
using Zallevia.Smi.Contract;
using Zallevia.Smi.ContractAdapter;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.Contract.Navigation;
using Zallevia.SuiteUI.Contract.ToolView;
using Zallevia.SuiteUI.WPF.Contract;
using Zallevia.Tool.Contract;
using Zallevia.ToolData.Contract;
using Zallevia.ToolOptions.Contract.Interfaces;
using Zallevia.ToolSuite.SDK.Threading;
using log4net;
using log4net.Config;

namespace Zallevia.Plugin.IOLink
{
    /// <summary>
    /// Implements ITool, whose lifecycle here is constructor, InitializeAsync, then StartAsync and
    /// StopAsync, and finally disposal, each reported through StateChanged. The locks taken with
    /// lock(this) are Monitor locks, which the same thread may re-enter. That lets a getter call
    /// ResolveNeeds, which may in turn call other getters, without deadlocking. Each field is
    /// assigned before ResolveNeeds runs, so a nested call that comes back to the same getter gets
    /// the instance that is still being set up instead of creating a second one.
    /// </summary>
    public class IOLinkPlugin : DisposableBase, ITool, IDisposable
    {
        private IActionService _actionService;
        private ICatalogService _catalogService;
        private ComponentDataManager _componentDataManager;
        private IComponentDataService2 _componentDataService;
        private ConnectionDashboardDataManager _connectionDashboardDataManager;
        private IDialogManager _customDialogManager;
        private IDataIssueManagersManager _dataIssueManagersManager;
        private IDataModelManager _dataModelManager;
        private DeviceAddressManager _deviceAddressManager;
        private IOLinkDeviceConnectionService _deviceConnectionService;
        private DeviceDescriptionManager _deviceDescriptionManager;
        private DialogRequestManager _dialogRequestManager;
        private IHost _host;
        private IToolHostDialogService _hostDialogService;
        private IOLinkDeviceConnectionManager _ioLinkDeviceConnectionManager;
        private IOLinkMasterManager _ioLinkMasterManager;
        private IDeviceRepository _ioLinkRepository;
        private IPluginItemDetailService _itemDetailService;
        /// <summary>
        /// Created on the first read of Logic, which InitializeAsync forces. The
        /// IBackupRestoreAware and IIoDeviceCapabilitiesConsumer accessors in ResolveNeeds read
        /// this field directly, so they rely on Logic having been created before they are invoked.
        /// </summary>
        private Logic.Logic _logic;
        private BackupRestoreNotificationService _backupRestoreNotificationService;
        private LiveTraceDataSink _liveTraceDataSink;
        /// <summary>
        /// Assigned only as a side effect of creating LiveTraceDataSink. The sink and every
        /// INeedTraceRecordManager accessor share this one instance.
        /// </summary>
        private TraceRecordManager _traceRecordManager;
        private Messenger _messenger;
        private IToolNavigationService _navigationService;
        private OnlineStateDependentInstancesManager _onlineStateDependentInstanceManager;
        private IOverlayPageManager _overlayPageManager;
        private IParameterWrapperManager _parameterWrapperManager;
        private ProcessDataManager _processDataManager;
        private IWatchListManager _watchlistManager;
        private IPluginOptionsManager _pluginOptionsManager;
        private ITraceConfigurationManager _simpleTraceConfiguration;
        /// <summary>
        /// Stays null until InitializeAsync builds it, and stays null if building fails. In that
        /// case GetServiceSynchronous has no container to fall back on for unlisted service types.
        /// </summary>
        private CompositionHost _container;
        private SmiTcpServiceAdapter _smiTcpServiceAdapter;
        /// <summary>
        /// Cached by the ??= in SmiTcpServiceToken. A null lookup result is not cached, so the
        /// lookup is tried again on the next access.
        /// </summary>
        private IServiceToken<ISmiTcpService> _smiTcpServiceToken;
        private IOLinkStatusBarService _statusBarService;
        private INotificationService _suiteNotificationService;
        private IToolDataService _toolDataService;
        private IPluginToolViewService _toolViewService;
        private IWpfViewProviderService _wpfViewProviderService;
        private IDiagnosisManager _diagnosisManager;
        private ParameterComparisonService _parameterComparisonService;

        /// <summary>
        /// Each entry is a file search pattern applied to the directory of this assembly.
        /// InitializeAsync skips entries that start with "-". A new list is built on every read,
        /// and the single exact name here matches zero or one file.
        /// </summary>
        protected IEnumerable<string> ContractDllFilters => new List<string>
        {
            "Zallevia.Plugin.IOLink.RestUI.dll",
        };

        /// <summary>
        /// Runs once per AppDomain, before the first instance exists. It configures log4net from a
        /// file named after this assembly plus ".log4net", which lies next to the assembly.
        /// </summary>
        static IOLinkPlugin()
        {
            var assembly = Assembly.GetExecutingAssembly();
            var directoryName = Path.GetDirectoryName(new Uri(assembly.CodeBase).LocalPath);
            // When the directory can't be determined, log4net is not configured and PrivateLogger
            // stays null. The ExternalLogger that Messenger creates is then given null.
            if (directoryName != null)
            {
                var assemblyName = assembly.GetName().Name;

                // ReSharper disable once AssignNullToNotNullAttribute
                XmlConfigurator.Configure(new FileInfo(Path.Combine(directoryName, assemblyName + ".log4net")));
                // GetCurrentMethod here is the static constructor, so its declaring type is
                // IOLinkPlugin. The logger is therefore named after that class's full type name.
                PrivateLogger = LogManager.GetLogger(string.Format("{0}", MethodBase.GetCurrentMethod()?.DeclaringType));
            }

            NavigationServiceStatics.SetHtmlHelpProfile();
        }

        /// <summary>
        /// Only hooks process-wide diagnostics and culture. No service is created here, and no host
        /// is known until InitializeAsync.
        /// </summary>
        public IOLinkPlugin(Dispatcher dispatcher)
        {
            // These AppDomain handlers are removed again at the start of DisposeManaged; until
            // then they log exceptions from the whole process.
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            AppDomain.CurrentDomain.FirstChanceException += CurrentDomainOnFirstChanceException;
            // ApplicationDispatcher.Current is a static, so the dispatcher is shared process-wide,
            // and a later plug-in instance would overwrite it.
            ApplicationDispatcher.Current = dispatcher;
            FixCultureInfo();
        }

        /// <summary>
        /// True when any loaded assembly's full name starts with "nunit.framework", compared in
        /// lower case. For example, "NUnit.Framework, Version=..." matches. The property is
        /// virtual, so derived classes can override the result.
        /// </summary>
        protected virtual bool IsUnitTest
        {
            get
            {
                return AppDomain.CurrentDomain.GetAssemblies()
                    .Any(assembly => assembly.FullName.ToLowerInvariant().StartsWith("nunit.framework"));
            }
        }

        public static ILog PrivateLogger { get; }

        /// <summary>
        /// Double-checked lazy creation: the unlocked null test avoids locking once the instance
        /// exists, and the test inside the lock stops two threads from both creating one. The
        /// plug-in passes itself as the first argument. DisposeManaged clears the field, so a later
        /// read would build a fresh messenger.
        /// </summary>
        private Messenger Messenger
        {
            get
            {
                if (_messenger == null)
                {
                    lock (this)
                    {
                        if (_messenger == null)
                        {
                            // ReSharper disable once ObjectCreationAsStatement
                            _messenger = new Messenger(this, new ExternalLogger(PrivateLogger), null);
                        }
                    }
                }

                return _messenger;
            }
        }

        /// <summary>
        /// Waits synchronously on the host's service lookup, using the host's own InstanceGuid as
        /// the component id.
        /// </summary>
        private IToolHostDialogService HostDialogService
        {
            get
            {
                if (_hostDialogService == null)
                {
                    lock (this)
                    {
                        if (_hostDialogService == null)
                        {
                            // With no host, or no registered IHostDialogService4, the token is
                            // null and GetHostService yields null. The compositor is still created
                            // around that null, and it is cached.
                            var hostDialogServiceToken = _host
                                ?.GetServicesAsync<IHostDialogService4>(_host.InstanceGuid)
                                ?.Result?.FirstOrDefault();

                            _hostDialogService = new HostDialogServiceCompositor(GetHostService(hostDialogServiceToken));

                            ResolveNeeds(_hostDialogService);
                        }
                    }
                }

                return _hostDialogService;
            }
        }

        /// <summary>
        /// Needs no host input, so it can be created before InitializeAsync has run.
        /// </summary>
        private ITraceConfigurationManager TraceConfiguration
        {
            get
            {
                if (_simpleTraceConfiguration == null)
                {
                    lock (this)
                    {
                        if (_simpleTraceConfiguration == null)
                        {
                            _simpleTraceConfiguration = new IoLinkTraceConfigurationManager();

                            ResolveNeeds(_simpleTraceConfiguration);
                        }
                    }
                }

                return _simpleTraceConfiguration;
            }
        }

        /// <summary>
        /// Returns the first ICatalogService registered for this host instance, or null. A null
        /// result is not cached, so each later read repeats the lookup. Passing null to
        /// ResolveNeeds does nothing, because every type test fails on null.
        /// </summary>
        private ICatalogService CatalogService
        {
            get
            {
                if (_catalogService == null)
                {
                    lock (this)
                    {
                        if (_catalogService == null)
                        {
                            var catalogServiceToken =
                                _host?.GetServicesAsync<ICatalogService>(_host.InstanceGuid)?.Result
                                    ?.FirstOrDefault();
                            _catalogService = catalogServiceToken?.Service;

                            ResolveNeeds(_catalogService);
                        }
                    }
                }

                return _catalogService;
            }
        }

        /// <summary>
        /// Unlike the other host lookups, this one dereferences _host without a null check, so it
        /// needs InitializeAsync to have set the host. It queries every IDeviceRepositoryService,
        /// with no component id, and asks each one for its "IO-Link" repository.
        /// </summary>
        private IDeviceRepository IOLinkRepository
        {
            get
            {
                if (_ioLinkRepository == null)
                {
                    lock (this)
                    {
                        if (_ioLinkRepository == null)
                        {
                            var ioLinkRepositoryServices =
                                _host.GetServicesAsync<IDeviceRepositoryService>()?.Result?.Select(rs =>
                                    rs.Service.GetRepository("IO-Link")).ToList();
                            // Takes the first non-null repository whose Identifier is exactly
                            // "IO-Link". For example, if the first service returns null and the
                            // second returns a matching repository, the second one is used. If
                            // none matches, the field stays null and the next read queries again.
                            _ioLinkRepository = ioLinkRepositoryServices?.FirstOrDefault(r =>
                                r != null && r.Identifier == "IO-Link");

                            ResolveNeeds(_ioLinkRepository);
                        }
                    }
                }

                return _ioLinkRepository;
            }
        }

        /// <summary>
        /// Despite its name, this returns the host's INotificationService for this instance. The
        /// same accessor feeds both INeedNotificationService and INeedSuiteNavigationService. Until
        /// a service is found, the field stays null and each read repeats the lookup.
        /// </summary>
        private INotificationService SuiteNavigationService
        {
            get
            {
                if (_suiteNotificationService == null)
                {
                    lock (this)
                    {
                        if (_suiteNotificationService == null)
                        {
                            var notificationServiceToken =
                                _host?.GetServicesAsync<INotificationService>(_host.InstanceGuid)?.Result
                                    ?.FirstOrDefault();
                            var suiteNotificationService = notificationServiceToken?.Service;

                            if (suiteNotificationService != null)
                            {
                                _suiteNotificationService = suiteNotificationService;
                            }

                            ResolveNeeds(_suiteNotificationService);
                        }
                    }
                }

                return _suiteNotificationService;
            }
        }

        /// <summary>
        /// Wraps the host's INavigationService in a NavigationServiceCompositor. As with the dialog
        /// service, the compositor is created and cached even when the host has no such service.
        /// </summary>
        private IToolNavigationService NavigationService
        {
            get
            {
                if (_navigationService == null)
                {
                    lock (this)
                    {
                        if (_navigationService == null)
                        {
                            var navigationServiceToken =
                                _host?.GetServicesAsync<INavigationService>(_host.InstanceGuid)?.Result
                                    ?.FirstOrDefault();
                            _navigationService =
                                new NavigationServiceCompositor(GetHostService(navigationServiceToken));
                            ResolveNeeds(_navigationService);
                        }
                    }
                }

                return _navigationService;
            }
        }

        /// <summary>
        /// Also receives ResolveNeeds as a constructor argument, so objects it creates can be wired
        /// by the same injection.
        /// </summary>
        private IPluginItemDetailService ItemDetailService
        {
            get
            {
                if (_itemDetailService == null)
                {
                    lock (this)
                    {
                        if (_itemDetailService == null)
                        {
                            _itemDetailService =
                                new IOLinkItemDetailService(ResolveNeeds, false);
                            ResolveNeeds(_itemDetailService);
                        }
                    }
                }

                return _itemDetailService;
            }
        }

        private IDialogManager CustomDialogManager
        {
            get
            {
                if (_customDialogManager == null)
                {
                    lock (this)
                    {
                        if (_customDialogManager == null)
                        {
                            _customDialogManager = new DialogManager();
                            ResolveNeeds(_customDialogManager);
                        }
                    }
                }

                return _customDialogManager;
            }
        }

        private IOverlayPageManager OverlayPageManager
        {
            get
            {
                if (_overlayPageManager == null)
                {
                    lock (this)
                    {
                        if (_overlayPageManager == null)
                        {
                            // Given ResolveNeeds at construction and also resolved itself, so its
                            // own needs and those of the pages it builds go through one path.
                            _overlayPageManager = new OverlayPageManager(ResolveNeeds);
                            ResolveNeeds(_overlayPageManager);
                        }
                    }
                }

                return _overlayPageManager;
            }
        }

        private IDataIssueManagersManager DataIssueManagersManager
        {
            get
            {
                if (_dataIssueManagersManager == null)
                {
                    lock (this)
                    {
                        if (_dataIssueManagersManager == null)
                        {
                            _dataIssueManagersManager = new DataIssueManagersManager(ResolveNeeds);
                            ResolveNeeds(_dataIssueManagersManager);
                        }
                    }
                }

                return _dataIssueManagersManager;
            }
        }

        /// <summary>
        /// Builds the manager and registers the single IoddDataModel with 0 as the first
        /// AddDataModel argument. IoddDataModel later reads the model back with GetDataModel(0).
        /// </summary>
        private IDataModelManager DataModelManager
        {
            get
            {
                if (_dataModelManager == null)
                {
                    lock (this)
                    {
                        if (_dataModelManager == null)
                        {
                            _dataModelManager = new DataModelManager(DataModelOrderCriteria.Default);
                            // Runs before the data model is added. Anything it wires that reads
                            // IoddDataModel during this call still sees the manager without a
                            // model.
                            ResolveNeeds(_dataModelManager);
                            // The model is created with a single pair: Logic's
                            // ProductDescriptionKey together with 0u.
                            var ioDataModel = new IoddDataModel(new[] { (global::Zallevia.Plugin.IOLink.Logic.Logic.ProductDescriptionKey, 0u) });
                            ResolveNeeds(ioDataModel);
                            _dataModelManager.AddDataModel(ioDataModel, 0, false);
                        }
                    }
                }

                return _dataModelManager;
            }
        }

        /// <summary>
        /// Null when the manager has no model for 0 or the stored model is not an IoddDataModel.
        /// Callers that dereference it, such as StatusBarService, depend on DataModelManager having
        /// registered it.
        /// </summary>
        private IoddDataModel IoddDataModel
        {
            get { return DataModelManager?.GetDataModel(0) as IoddDataModel; }
        }

        private ParameterComparisonService ParameterComparisonService
        {
            // Created with ??= and no lock. It receives an accessor instead of the model, so the
            // model is looked up each time it is used.
            get { return _parameterComparisonService ??= new ParameterComparisonService(() => IoddDataModel); }
        }

        private IParameterWrapperManager ParameterWrapperManager
        {
            get
            {
                if (_parameterWrapperManager == null)
                {
                    lock (this)
                    {
                        if (_parameterWrapperManager == null)
                        {
                            _parameterWrapperManager = new IOLinkParameterWrapperManager();
                            ResolveNeeds(_parameterWrapperManager);
                        }
                    }
                }

                return _parameterWrapperManager;
            }
        }

        private IWpfViewProviderService WpfViewProviderService
        {
            get
            {
                if (_wpfViewProviderService == null)
                {
                    lock (this)
                    {
                        if (_wpfViewProviderService == null)
                        {
                            _wpfViewProviderService = new IOLinkPluginWpfViewProviderService();
                            ResolveNeeds(_wpfViewProviderService);
                        }
                    }
                }

                return _wpfViewProviderService;
            }
        }

        private IPluginToolViewService ToolViewService
        {
            get
            {
                if (_toolViewService == null)
                {
                    lock (this)
                    {
                        if (_toolViewService == null)
                        {
                            _toolViewService = new IOLinkPluginToolViewService(ResolveNeeds);
                            ResolveNeeds(_toolViewService);
                        }
                    }
                }

                return _toolViewService;
            }
        }

        private IActionService ActionService
        {
            get
            {
                if (_actionService == null)
                {
                    lock (this)
                    {
                        if (_actionService == null)
                        {
                            _actionService = new ActionService();
                            ResolveNeeds(_actionService);
                        }
                    }
                }

                return _actionService;
            }
        }

        private DeviceAddressManager DeviceAddressManager
        {
            get
            {
                if (_deviceAddressManager == null)
                {
                    lock (this)
                    {
                        if (_deviceAddressManager == null)
                        {
                            _deviceAddressManager = new DeviceAddressManager();
                            ResolveNeeds(_deviceAddressManager);
                        }
                    }
                }

                return _deviceAddressManager;
            }
        }

        private ConnectionDashboardDataManager ConnectionDashboardDataManager
        {
            get
            {
                if (_connectionDashboardDataManager == null)
                {
                    lock (this)
                    {
                        if (_connectionDashboardDataManager == null)
                        {
                            // Both constructor arguments are deferred. The connection service is
                            // fetched through this plug-in's own GetServiceAsync, and the
                            // connection string is read from IOLinkDeviceConnectionManager only
                            // when it is requested.
                            _connectionDashboardDataManager = new ConnectionDashboardDataManager(
                                GetServiceAsync<IDeviceConnectionService>,
                                () => IOLinkDeviceConnectionManager.ConnectionString);
                            ResolveNeeds(_connectionDashboardDataManager);
                        }
                    }
                }

                return _connectionDashboardDataManager;
            }
        }

        private ProcessDataManager ProcessDataManager
        {
            get
            {
                if (_processDataManager == null)
                {
                    lock (this)
                    {
                        if (_processDataManager == null)
                        {
                            // Gets an accessor rather than the model, so creating this manager
                            // does not force DataModelManager into existence.
                            _processDataManager = new ProcessDataManager(() => IoddDataModel);
                            ResolveNeeds(_processDataManager);
                        }
                    }
                }

                return _processDataManager;
            }
        }

        /// <summary>
        /// Same double-checked pattern, but written with an early return inside the lock when
        /// another thread has already created the instance. ResolveNeeds registers every
        /// INeedOnlineState object here.
        /// </summary>
        private OnlineStateDependentInstancesManager OnlineStateDependentInstancesManager
        {
            get
            {
                if (_onlineStateDependentInstanceManager == null)
                {
                    lock (this)
                    {
                        if (_onlineStateDependentInstanceManager != null)
                        {
                            return _onlineStateDependentInstanceManager;
                        }

                        _onlineStateDependentInstanceManager
                            = new OnlineStateDependentInstancesManager();
                        ResolveNeeds(_onlineStateDependentInstanceManager);
                    }
                }

                return _onlineStateDependentInstanceManager;
            }
        }

        /// <summary>
        /// Asks the host for every ISmiTcpService, with no component id, and keeps the first token.
        /// ResultEx waits for the lookup to finish.
        /// </summary>
        private IServiceToken<ISmiTcpService> SmiTcpServiceToken
        {
            get
            {
                return _smiTcpServiceToken
                       ??= _host?.GetServicesAsync<ISmiTcpService>()?
                           .ResultEx()?.FirstOrDefault();
            }
        }

        private SmiTcpServiceAdapter SmiTcpServiceAdapter
        {
            get
            {
                // Captures the service from the token at the moment of first use, even if that is
                // null. Once created, the adapter is never rebuilt.
                return _smiTcpServiceAdapter ??= new SmiTcpServiceAdapter(SmiTcpServiceToken?.Service);
            }
        }

        private IOLinkDeviceConnectionService DeviceConnectionService
        {
            get
            {
                if (_deviceConnectionService == null)
                {
                    lock (this)
                    {
                        if (_deviceConnectionService == null)
                        {
                            // Reads the adapter through a delegate, so the SMI lookup happens only
                            // when the connection service first needs it.
                            _deviceConnectionService = new IOLinkDeviceConnectionService(
                                () => SmiTcpServiceAdapter);
                            ResolveNeeds(_deviceConnectionService);
                        }
                    }
                }

                return _deviceConnectionService;
            }
        }

        private IStatusBar StatusBarService
        {
            get
            {
                if (_statusBarService == null)
                {
                    lock (this)
                    {
                        if (_statusBarService == null)
                        {
                            // Dereferences IoddDataModel directly, so it needs the data model to
                            // be registered; otherwise it throws NullReferenceException.
                            _statusBarService = new IOLinkStatusBarService(IoddDataModel.RoleDefinition);

                            ResolveNeeds(_statusBarService);
                        }
                    }
                }

                return _statusBarService;
            }
        }

        private IToolDataService ToolDataService
        {
            get
            {
                if (_toolDataService == null)
                {
                    lock (this)
                    {
                        if (_toolDataService == null)
                        {
                            // Receives Logic through a delegate, so Logic is created only when the
                            // tool data service first needs it.
                            _toolDataService = new IOLinkToolDataService(() => Logic);
                            ResolveNeeds(_toolDataService);
                        }
                    }
                }

                return _toolDataService;
            }
        }

        private IOLinkDeviceConnectionManager IOLinkDeviceConnectionManager
        {
            get
            {
                if (_ioLinkDeviceConnectionManager == null)
                {
                    lock (this)
                    {
                        if (_ioLinkDeviceConnectionManager == null)
                        {
                            // The first delegate defers creation of the connection service. The
                            // second builds a fresh CancellationToken on every call.
                            _ioLinkDeviceConnectionManager = new IOLinkDeviceConnectionManager(
                                () => DeviceConnectionService,
                                () =>
                                {
                                    // Starts as a token that can never be cancelled. A responder
                                    // to the request can replace it through the callback. It is
                                    // only replaced if that callback runs before SendRequest
                                    // returns; otherwise the uncancellable token is returned.
                                    var ct = new CancellationToken();

                                    Messenger?.SendRequest<CancellationToken>(
                                        MessageTypes.IOLinkCommunication.CancellationTokenRequest,
                                        this,
                                        new RequestMessageArgs<CancellationToken>(
                                            token => { ct = token; }),
                                        nameof(IOLinkDeviceConnectionManager));

                                    return ct;
                                });
                            ResolveNeeds(_ioLinkDeviceConnectionManager);
                        }
                    }
                }

                return _ioLinkDeviceConnectionManager;
            }
        }

        private ComponentDataManager ComponentDataManager
        {
            get
            {
                if (_componentDataManager == null)
                {
                    lock (this)
                    {
                        if (_componentDataManager == null)
                        {
                            _componentDataManager = new ComponentDataManager();

                            ResolveNeeds(_componentDataManager);
                        }
                    }
                }

                return _componentDataManager;
            }
        }

        private IWatchListManager WatchlistManager
        {
            get
            {
                if (_watchlistManager == null)
                {
                    lock (this)
                    {
                        if (_watchlistManager == null)
                        {
                            _watchlistManager = new IOLinkWatchListManager(20u);
                            ResolveNeeds(_watchlistManager);
                        }
                    }
                }

                return _watchlistManager;
            }
        }

        /// <summary>
        /// Public, unlike the other lazy properties. It receives an accessor to the data model
        /// rather than the model itself.
        /// </summary>
        public IDiagnosisManager DiagnosisManager
        {
            get
            {
                if (_diagnosisManager == null)
                {
                    _diagnosisManager = new DiagnosisManager(() => IoddDataModel);
                    ResolveNeeds(_diagnosisManager);
                }

                return _diagnosisManager;
            }
        }

        /// <summary>
        /// Looks up the host's IComponentDataService2 for this instance. Unlike most properties,
        /// the result is not passed to ResolveNeeds. A null result is not cached, so the next read
        /// queries again.
        /// </summary>
        private IComponentDataService2 ComponentDataService
        {
            get
            {
                if (_componentDataService == null)
                {
                    lock (this)
                    {
                        if (_componentDataService != null)
                        {
                            return _componentDataService;
                        }

                        _componentDataService = _host?
                            .GetServicesAsync<IComponentDataService2>(_host.InstanceGuid)
                            .ResultEx()
                            .FirstOrDefault()?.Service;
                    }
                }

                return _componentDataService;
            }
        }

        private DeviceDescriptionManager DeviceDescriptionManager
        {
            get
            {
                if (_deviceDescriptionManager == null)
                {
                    lock (this)
                    {
                        if (_deviceDescriptionManager == null)
                        {
                            _deviceDescriptionManager = new DeviceDescriptionManager();

                            ResolveNeeds(_deviceDescriptionManager);
                        }
                    }
                }

                return _deviceDescriptionManager;
            }
        }

        private IOLinkMasterManager IOLinkMasterManager
        {
            get
            {
                if (_ioLinkMasterManager == null)
                {
                    lock (this)
                    {
                        if (_ioLinkMasterManager == null)
                        {
                            _ioLinkMasterManager = new IOLinkMasterManager();

                            ResolveNeeds(_ioLinkMasterManager);
                        }
                    }
                }

                return _ioLinkMasterManager;
            }
        }

        private IPluginOptionsManager PluginOptionsManager
        {
            get
            {
                if (_pluginOptionsManager == null)
                {
                    lock (this)
                    {
                        if (_pluginOptionsManager == null)
                        {
                            // The tool option service is resolved once, here, and captured by the
                            // closure below. If it is null at this moment, the manager keeps
                            // getting null for its whole lifetime.
                            var toolOptionsService = _host?.GetServicesAsync<IToolOptionService>(_host.InstanceGuid)
                                .ResultEx()?.FirstOrDefault()?.Service;

                            _pluginOptionsManager = new PluginOptionsManager(() => toolOptionsService);

                            ResolveNeeds(_pluginOptionsManager);
                        }
                    }
                }

                return _pluginOptionsManager;
            }
        }

        private Logic.Logic Logic
        {
            get
            {
                if (_logic == null)
                {
                    lock (this)
                    {
                        if (_logic == null)
                        {
                            // Every dependency is passed as a delegate, so each manager is created
                            // only when Logic first reads it. Logic also receives ResolveNeeds to
                            // wire the objects it creates.
                            _logic = new Logic.Logic(
                                ResolveNeeds,
                                () => IoddDataModel,
                                () => IOLinkDeviceConnectionManager,
                                () => IOLinkMasterManager,
                                () => ComponentDataManager,
                                () => WatchlistManager,
                                () => DeviceAddressManager,
                                () => ConnectionDashboardDataManager,
                                () => DeviceDescriptionManager,
                                () => PrivateLogger,
                                () => ProcessDataManager,
                                () => DiagnosisManager,
                                () => PluginOptionsManager);

                            ResolveNeeds(_logic);
                            // Reading LiveTraceDataSink here creates the sink and
                            // _traceRecordManager. Logic is thus the usual path by which those
                            // fields get set.
                            _logic.SetLiveTraceDataSink(LiveTraceDataSink);
                        }
                    }
                }

                return _logic;
            }
        }

        /// <summary>
        /// Built without the lock. The master and component-data managers are read right away,
        /// which forces their creation; the dialog service and the disconnect and reconnect calls
        /// stay deferred.
        /// </summary>
        private BackupRestoreNotificationService BackupRestoreNotificationService
        {
            get
            {
                if (_backupRestoreNotificationService == null)
                {
                    _backupRestoreNotificationService = new BackupRestoreNotificationService(
                        (IIOLinkMasterManager)IOLinkMasterManager,
                        () => HostDialogService,
                        (IComponentDataManager)ComponentDataManager,
                        () => IOLinkDeviceConnectionManager.DisconnectAsync(),
                        () => IOLinkDeviceConnectionManager.ConnectAsync(ConflictResolution.Interactive));
                }

                return _backupRestoreNotificationService;
            }
        }

        private LiveTraceDataSink LiveTraceDataSink
        {
            get
            {
                if (_liveTraceDataSink == null)
                {
                    lock (this)
                    {
                        if (_liveTraceDataSink == null)
                        {
                            // The trace record manager is created first and shared with the sink.
                            // Only the trace record manager goes through ResolveNeeds; the sink
                            // itself does not.
                            _traceRecordManager = new TraceRecordManager();
                            _liveTraceDataSink
                                = new LiveTraceDataSink(_traceRecordManager);
                            ResolveNeeds(_traceRecordManager);
                        }
                    }
                }

                return _liveTraceDataSink;
            }
        }

        /// <summary>
        /// In InitializeAsync this is raised from inside Task.Run, so handlers for Initialized run
        /// on a thread-pool thread, not on the dispatcher.
        /// </summary>
        public event EventHandler<ToolStateEventArgs> StateChanged;

        /// <summary>
        /// Must run before anything that needs host services, because those lookups read _host.
        /// Logger creation is awaited on the caller's context; the rest runs on the thread pool.
        /// </summary>
        public async Task InitializeAsync(IHost host)
        {
            _host = host ?? throw new ArgumentNullException(nameof(host));
            await _host.CreateLoggerAsync();

            await Task.Run(() =>
            {
                // This first read of Messenger creates the messenger. The later _messenger?. calls
                // read the field, which is set by this point.
                Messenger?.Logger?.Info("Initializing IO-Link Plug-in ...", "", "InitializeAsync");

                // Reading Logic creates it together with its live trace sink. Any failure to
                // initialize ends InitializeAsync with this exception, and StateChanged is not
                // raised.
                if (!Logic.IsInitialized)
                {
                    throw new Exception("Initialization of IO-Link plug-in failed");
                }

                // The comparison callback is handed over as a method group bound to the lazily
                // created ParameterComparisonService.
                _dialogRequestManager = new DialogRequestManager(ParameterComparisonService.GetComparisonsToComp);
                ResolveNeeds(_dialogRequestManager);

                var conventions = new ConventionBuilder();
                // The conventions apply only to types that carry ServiceAttribute or
                // UIServiceAttribute, checked by exact attribute type.
                conventions.ForTypesMatching(t =>
                    t.GetTypeInfo().CustomAttributes.Any(a =>
                        a.AttributeType == typeof(ServiceAttribute) || a.AttributeType == typeof(UIServiceAttribute)));
                _messenger?.Logger?.Debug("After matching Types for ConventionBuilder");

                // Uses the assembly's CodeBase URI converted to a local path. The container's
                // assemblies are searched in the same directory as the log4net file in the static
                // constructor.
                var directoryName = new FileInfo(new Uri(GetType().Assembly.CodeBase).LocalPath).DirectoryName;
                _messenger?.Logger?.Debug("After creating directoryName");

                if (directoryName == null)
                {
                    _messenger?.Logger?.Error("DirectoryName is null\n"
                                              + "UriPath = " + GetType().Assembly.CodeBase + "\n");
                    throw new DirectoryNotFoundException();
                }

                // For example, the single filter "Zallevia.Plugin.IOLink.RestUI.dll" yields that
                // one path if the file exists. If it doesn't, the list is empty and the container
                // built below has no parts.
                var contractDlls = new List<string>();
                foreach (var filter in ContractDllFilters)
                {
                    if (filter.StartsWith("-") == false)
                    {
                        contractDlls.AddRange(Directory.GetFiles(directoryName, filter));
                    }
                }

                // ContractDll used to work as filter before, so we keep the compatibility important for testing as there we try to load all serviceAssemblies.
                foreach (var dll in contractDlls)
                {
                    _messenger?.Logger?.Debug("Assembly:" + dll);
                }

                // ReSharper disable once CollectionNeverQueried.Local
                var serviceAssemblies = contractDlls.Select(Assembly.LoadFrom).ToList();


                try
                {
                    // This configuration over all assemblies is the one actually used. The
                    // per-assembly containers in the loop are only built to surface load errors
                    // and are discarded.
                    var builder = new ContainerConfiguration()
                        .WithAssemblies(serviceAssemblies, conventions);
                    _messenger?.Logger?.Debug("Container created");

                    // Goes through the assemblies in descending full-name order. Each gets its own
                    // throwaway container, so a loader error is logged against the assembly that
                    // caused it.
                    foreach (var serviceAssembly in serviceAssemblies.OrderByDescending(x => x.FullName))
                    {
                        try
                        {
                            _messenger?.Logger?.Debug("Creating Container for " + serviceAssembly.FullName);
                            new ContainerConfiguration()
                                .WithAssembly(serviceAssembly, conventions)
                                .CreateContainer();
                            _messenger?.Logger?.Debug("Container Created for " + serviceAssembly.FullName);
                        }
                        catch (ReflectionTypeLoadException exception)
                        {
                            // Collects the message of every loader exception. For a
                            // FileNotFoundException it adds the assembly binding log when one is
                            // present, with a blank line after each entry.
                            var stringBuilder = new StringBuilder();

                            foreach (var ex in exception.LoaderExceptions)
                            {
                                stringBuilder.AppendLine(ex.Message);
                                if (ex is FileNotFoundException exFileNotFound &&
                                    !string.IsNullOrEmpty(exFileNotFound.FusionLog))
                                {
                                    stringBuilder.AppendLine("Fusion Log:");
                                    stringBuilder.AppendLine(exFileNotFound.FusionLog);
                                }

                                stringBuilder.AppendLine();
                            }

                            _messenger?.Logger?.Debug(stringBuilder.ToString());
                        }
                        catch (Exception e)
                        {
                            _messenger?.Logger?.Debug(e.Message);
                            _messenger?.Logger?.Debug(e.StackTrace);

                            if (e is ReflectionTypeLoadException exp)
                            {
                                foreach (var ex in exp.LoaderExceptions)
                                {
                                    _messenger?.Logger?.Debug(ex.Message + ex.InnerException);
                                }
                            }

                            //Don't throw here as this might be because we are trying to load all DLLs (contracts and need not to be loadable) to a container.
                        }
                    }

                    // If this throws, the catch below only logs, so _container stays null and
                    // initialization still completes.
                    _container = builder.CreateContainer();
                    _messenger?.Logger?.Debug("Container created 2");
                }
                catch (Exception e)
                {
                    if (e is ReflectionTypeLoadException exp)
                    {
                        foreach (var ex in exp.LoaderExceptions)
                        {
                            _messenger?.Logger?.Debug(ex.Message + ex.InnerException);
                        }
                    }

                    _messenger?.Logger?.Debug(e.Message);
                    _messenger?.Logger?.Debug(e.StackTrace + e.InnerException);

                    //Don't throw here as this might be because we are trying to load all DLLs (contracts and need not to be loadable) to a container.
                }

                Messenger?.Logger?.Info("Initialized IO-Link Plug-in", "", "InitializeAsync");
                // Reached even when container creation failed, so Initialized does not mean the
                // container exists.
                OnStateChanged(new ToolStateEventArgs {State = ToolState.Initialized});
                Messenger?.Logger?.Info("Initialized IO-Link Plug-in", "", "InitializeAsync");

                return Task.CompletedTask;
            });
        }

        public async Task<TService> GetServiceAsync<TService>()
        {
            // Runs resolution on the thread pool. Creating services can block on synchronous host
            // lookups, and this keeps that work off the caller's thread.
            return await Task.Run(GetServiceSynchronous<TService>);
        }

        public Task StartAsync()
        {
            // Starting does no work beyond reporting the state. Stopping below is the same:
            // nothing is torn down until disposal.
            OnStateChanged(new ToolStateEventArgs { State = ToolState.Started });

            return Task.FromResult(0);
        }

        public Task StopAsync()
        {
            OnStateChanged(new ToolStateEventArgs { State = ToolState.Stopped });

            return Task.FromResult(0);
        }

        /// <summary>
        /// The default thread cultures are derived from CurrentCulture and CurrentUICulture after
        /// those were replaced, so the extension is applied to an already-converted culture.
        /// Threads created later start with the converted cultures.
        /// </summary>
        private static void FixCultureInfo()
        {
            CultureInfo.CurrentCulture = CultureInfo.CurrentCulture.GetNonConflictingCultureInfoInNumberFormatInfo();
            CultureInfo.CurrentUICulture =
                CultureInfo.CurrentUICulture.GetNonConflictingCultureInfoInNumberFormatInfo();
            CultureInfo.DefaultThreadCurrentCulture =
                CultureInfo.CurrentCulture.GetNonConflictingCultureInfoInNumberFormatInfo();
            CultureInfo.DefaultThreadCurrentUICulture =
                CultureInfo.CurrentUICulture.GetNonConflictingCultureInfoInNumberFormatInfo();
        }

        /// <summary>
        /// Logs the exception object's full type name on one line, followed by the object's text,
        /// at Fatal level.
        /// </summary>
        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Messenger?.Logger?.Fatal(
                e.ExceptionObject.GetType().FullName + "\n" + e.ExceptionObject,
                "",
                nameof(CurrentDomain_UnhandledException));
        }

        /// <summary>
        /// Fires for every exception when it is thrown, including ones caught later. The exceptions
        /// swallowed in GetHostService and during container loading are therefore still logged here
        /// as warnings.
        /// </summary>
        private void CurrentDomainOnFirstChanceException(object sender, FirstChanceExceptionEventArgs e)
        {
            Messenger?.Logger?.Warn(e.Exception.GetExceptionPlot(), "", nameof(CurrentDomainOnFirstChanceException));
        }

        /// <summary>
        /// Property injection by marker interface. An object gets one value for each interface it
        /// implements, and most values are delegates, so the target is created only when the object
        /// first calls it. A null service matches no test and is left alone. Messenger,
        /// online-state registration, IBackupRestoreExecutor and TraceRecordViewModel are
        /// different: they create or read their target immediately.
        /// </summary>
        private void ResolveNeeds<TService>(TService service)
        {
            if (service is INeedNotificationService needNotificationService)
            {
                needNotificationService.NotificationService = () => SuiteNavigationService;
            }

            if (service is INeedResolveNeedsMethod needResolveNeeds)
            {
                // Handing the object this method lets it wire the instances it creates itself,
                // through the same lazy graph.
                needResolveNeeds.ResolveNeeds = ResolveNeeds;
            }

            if (service is INeedMessenger needMessenger)
            {
                // Assigned directly rather than through a delegate, so the messenger is created
                // now if it does not exist yet.
                needMessenger.Messenger = Messenger;
            }

            if (service is INeedComponentDataService needComponentDataService)
            {
                needComponentDataService.ComponentDataService = () => ComponentDataService;
            }

            if (service is INeedComponentDataManager needComponentDataManager)
            {
                needComponentDataManager.ComponentDataManager = () => ComponentDataManager;
            }

            if (service is INeedDataIssueManagers needDataIssueManagers)
            {
                // The accessor reads DataIssueManagers from the manager on every call, so the
                // object sees the current collection.
                needDataIssueManagers.DataIssueManagers = () => DataIssueManagersManager.DataIssueManagers;
            }

            if (service is INeedDataModels needDataModels)
            {
                // Builds a new one-element array on every call. It contains null if no
                // IoddDataModel is registered.
                needDataModels.DataModels = () => new[] { IoddDataModel };
            }

            if (service is INeedDataModelManager needDataModelManager)
            {
                needDataModelManager.DataModelManager = () => DataModelManager;
            }

            if (service is INeedIOLinkMasterComponentManager needIolinkMasterComponentManager)
            {
                needIolinkMasterComponentManager.IOLinkMasterManager = () => IOLinkMasterManager;
            }

            if (service is INeedParameterWrapperManager needParameterWrapperManager)
            {
                needParameterWrapperManager.ParameterWrapperManager = () => ParameterWrapperManager;
            }

            if (service is INeedDialogManager needDialogManager)
            {
                needDialogManager.DialogManager = () => CustomDialogManager;
            }

            if (service is INeedHostDialogService needHostDialogService)
            {
                needHostDialogService.HostDialogService = () => HostDialogService;
            }

            if (service is INeedCatalogService needCatalogService)
            {
                needCatalogService.CatalogService = () => CatalogService;
            }

            if (service is INeedIOLinkRepository needIOLinkRepository)
            {
                needIOLinkRepository.IOLinkRepository = () => IOLinkRepository;
            }

            if (service is INeedProcessDataManager needProcessDataManager)
            {
                needProcessDataManager.ProcessDataManager = () => ProcessDataManager;
            }

            if (service is INeedDeviceDescriptionManager needDeviceDescriptionManager)
            {
                needDeviceDescriptionManager.DeviceDescriptionManager = () => DeviceDescriptionManager;
            }

            if (service is INeedOverlayPageManager needOverlayPageManager)
            {
                needOverlayPageManager.OverlayPageManager = () => OverlayPageManager;
            }

            if (service is INeedNavigationService needNavigationService)
            {
                needNavigationService.NavigationService = () => NavigationService;
            }

            if (service is INeedSuiteNavigationService needSuiteNavigationService)
            {
                needSuiteNavigationService.SuiteNavigationService = () => SuiteNavigationService;
            }

            if (service is INeedItemDetailService needItemDetailService)
            {
                needItemDetailService.ItemDetailService = () => ItemDetailService;
            }

            if (service is INeedToolViewService needToolViewService)
            {
                needToolViewService.ToolViewService = () => ToolViewService;
            }

            if (service is INeedOnlineState needOnlineState)
            {
                // Registration happens now, which creates the online-state manager if needed.
                OnlineStateDependentInstancesManager.Register(needOnlineState);
            }

            if (service is INeedTraceConfigurationManager needTraceConfigurationManager)
            {
                needTraceConfigurationManager.TraceConfigurationManager = () => TraceConfiguration;
            }

            if (service is INeedWatchListManager needWatchListManager)
            {
                needWatchListManager.WatchListManager = () => WatchlistManager;
            }

            if (service is INeedDiagnosisManager needDiagnosisManager)
            {
                needDiagnosisManager.DiagnosisManager = () => DiagnosisManager;
            }

            if (service is IBackupRestoreAware backupRestoreAware)
            {
                // The accessors for IBackupRestoreAware and IIoDeviceCapabilitiesConsumer read the
                // _logic field when they are called, not when they are assigned.
                backupRestoreAware.IsBackupRestoreSupported = () => _logic.IsBackupRestoreSupported;
            }

            if (service is IBackupRestoreExecutor backupRestoreExecutor)
            {
                // Reading BackupRestoreNotificationService here creates that service, along with
                // the master and component-data managers.
                backupRestoreExecutor.ExecuteBackupRestoreAsync = BackupRestoreNotificationService.ExecuteAsync;
            }

            if (service is IIoDeviceCapabilitiesConsumer ioDeviceCapabilitiesConsumer)
            {
                ioDeviceCapabilitiesConsumer.GetCurrentCapabilities = () => _logic.CurrentCapabilities;
            }

            if (service is INeedInitialization needInitialization)
            {
                // Runs after every injection above but before the trace record manager and
                // viewport manager below, so Initialize cannot use those two.
                needInitialization.Initialize();
            }

            if (service is INeedTraceRecordManager needTraceRecordManager)
            {
                // The accessor reads the field when it is called, so it returns null until
                // LiveTraceDataSink has been created.
                needTraceRecordManager.TraceRecordManager = () => _traceRecordManager;
            }

            if (service is TraceRecordViewModel traceRecordViewModel)
            {
                // Reads _liveTraceDataSink now. The sink therefore has to exist already, and it is
                // normally created together with Logic.
                traceRecordViewModel.ViewportManager = new IoLinkViewPortManager(_liveTraceDataSink);
            }
        }

        /// <summary>
        /// Removes the AppDomain handlers first, so exceptions raised while disposing are no longer
        /// logged through them. It then disposes only objects that were actually created, reading
        /// fields rather than properties so nothing new is built.
        /// </summary>
        protected override void DisposeManaged()
        {
            AppDomain.CurrentDomain.UnhandledException -= CurrentDomain_UnhandledException;
            AppDomain.CurrentDomain.FirstChanceException -= CurrentDomainOnFirstChanceException;
            Messenger?.Logger?.Info($" Disposing plug-in...", "", "DisposeManaged");

            // The connection manager is disposed before the connection service it draws on. Logic
            // and the tool data service come after the managers Logic was given.
            _ioLinkDeviceConnectionManager?.Dispose();
            _connectionDashboardDataManager?.Dispose();
            _customDialogManager?.Dispose();
            _dataIssueManagersManager?.Dispose();
            _deviceAddressManager?.Dispose();
            _deviceConnectionService?.Dispose();
            _toolViewService?.Dispose();
            _wpfViewProviderService?.Dispose();
            _componentDataManager?.Dispose();
            _watchlistManager?.Dispose();
            _processDataManager?.Dispose();
            _logic?.Dispose();
            _toolDataService?.Dispose();
            _container?.Dispose();

            Messenger?.Logger?.Info($" Plug-in disposed!", "", "DisposeManaged");

            // The messenger is cleaned up after the last log line and then cleared. Logging after
            // this point would create a new messenger through the property.
            _messenger?.CleanUp(this);
            _messenger = null;

            // Raised last, after every created object has been disposed.
            OnStateChanged(new ToolStateEventArgs() { State = ToolState.Unloaded });
        }

        protected virtual void OnStateChanged(ToolStateEventArgs e)
        {
            StateChanged?.Invoke(this, e);
        }

        /// <summary>
        /// Returns default for a null token. Any exception thrown while reading Service is
        /// swallowed, so a broken token behaves like a missing one.
        /// </summary>
        private static TService GetHostService<TService>(IServiceToken<TService> serviceToken)
        {
            try
            {
                return serviceToken == null ? default : serviceToken.Service;
            }
            catch
            {
            }

            return default;
        }

        /// <summary>
        /// Asks the host for the services registered for componentId and returns the first token's
        /// Service, or default when there is none. It needs _host to be set.
        /// </summary>
        public async Task<TService> GetServiceAsync<TService>(Guid componentId)
        {
            var serviceToken = (await _host.GetServicesAsync<TService>(componentId))?.FirstOrDefault();
            return serviceToken == null ? default : serviceToken.Service;
        }

        /// <summary>
        /// The first matching check wins. A check matches when TService is the listed interface or
        /// one of its base types. For example, a request for object matches the first check and
        /// returns WpfViewProviderService.
        /// </summary>
        private TService GetServiceSynchronous<TService>()
        {
            var type = typeof(TService);

            if (type.IsAssignableFrom(typeof(IWpfViewProviderService)))
            {
                return (TService)(object)WpfViewProviderService;
            }

            if (type.IsAssignableFrom(typeof(IToolViewService)))
            {
                return (TService)(object)ToolViewService;
            }

            if (type.IsAssignableFrom(typeof(IActionService)))
            {
                return (TService)(object)ActionService;
            }

            // IDeviceConnectionService3 and IImportService are both answered with the connection
            // manager. If the manager did not implement the requested type, the cast would throw
            // InvalidCastException.
            if (type.IsAssignableFrom(typeof(IDeviceConnectionService3)))
            {
                return (TService)(object)IOLinkDeviceConnectionManager;
            }

            if (type.IsAssignableFrom(typeof(IStatusBar)))
            {
                return (TService)(object)StatusBarService;
            }

            if (type.IsAssignableFrom(typeof(IToolDataService)))
            {
                return (TService)(object)ToolDataService;
            }

            if (type.IsAssignableFrom(typeof(IImportService)))
            {
                return (TService)(object)IOLinkDeviceConnectionManager;
            }

            if (type.IsAssignableFrom(typeof(IItemDetailService)))
            {
                return (TService)(object)ItemDetailService;
            }

            TService service;
            // Unlisted types come from the MEF container. The export has its imports satisfied and
            // its needs resolved before it is returned.
            if (_container != null && _container.TryGetExport(out service))
            {
                _container.SatisfyImports(service);

                Messenger?.Logger?.Debug($@"Service {typeof(TService).FullName} is returned.", "",
                    "GetServiceAsync");
                ResolveNeeds(service);

                // An export that resolves to null falls through to the error log below, and the
                // method returns default.
                if (service != null)
                {
                    return service;
                }
            }

            // Reached when no listed type matched and either there is no container or it had no
            // usable export. The caller receives default, which is null for interfaces.
            Messenger?.Logger?.Error($@"Service {typeof(TService).FullName} is not supported!", "",
                "GetServiceAsync");

            return default;
        }
    }
}
