/*
 * Serves as the CPX-AP plug-in's entry object towards the host. The host constructs it with the UI
 * dispatcher, then calls InitializeAsync, StartAsync and StopAsync, and asks it for services
 * through GetServiceAsync. Collaborators are built on the first read of a private property, cached
 * in a field and wired by ResolveNeeds. ResolveNeeds hands further collaborators to any object
 * that implements the matching INeed marker interfaces. Constructor arguments are mostly wrapped
 * in lambdas or LazyRequest objects, so a dependency's getter runs only when first used, which
 * lets mutually dependent objects be built without recursing. A static map from component id to
 * instance lets GetToolInstance find the tool of a component; Dispose removes that entry and
 * disposes the collaborators that were built.
 */
using Zallevia.ComponentData.Contract;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.Commissioning.Common.AsyncJobServer;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.Common.Messenger;
using Zallevia.Commissioning.Common.UI.WPF;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.NavigationService;
using Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.Dedicated;
using Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.DataModel;
using Zallevia.Commissioning.DataModel.UI.WPF.ParameterWrapperHandling;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Services;
using Zallevia.CoDeSys.Contract;
using Zallevia.Common.Contract.Log;
using Zallevia.Connection.Contract.DeviceConnection;
using Zallevia.Documents.Contract.ToolService;
using Zallevia.Engp.Contract;
using Zallevia.Engt.Contract.Communication;
using Zallevia.Plugin.CPX_AP.Bootstrapper.Logging;
using Zallevia.Plugin.CPX_AP.Codesys;
using Zallevia.Plugin.CPX_AP.Common;
using Zallevia.Plugin.CPX_AP.Data;
using Zallevia.Plugin.CPX_AP.Data.ComponentData;
using Zallevia.Plugin.CPX_AP.Data.DataStore;
using Zallevia.Plugin.CPX_AP.Data.DeviceDescription;
using Zallevia.Plugin.CPX_AP.Data.Export.Apdds;
using Zallevia.Plugin.CPX_AP.Data.Export.CodesysEtherCatStartupParameterization;
using Zallevia.Plugin.CPX_AP.Data.Export.ParameterComparison;
using Zallevia.Plugin.CPX_AP.Data.Factories;
using Zallevia.Plugin.CPX_AP.Data.Serialization;
using Zallevia.Plugin.CPX_AP.Export;
using Zallevia.Plugin.CPX_AP.FirmwareLibrary.Wrapper;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.AssemblyView;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis;
using Zallevia.Plugin.CPX_AP.Interfaces.Connection;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.DeviceDescription;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Factories;
using Zallevia.Plugin.CPX_AP.Interfaces.Export;
using Zallevia.Plugin.CPX_AP.Interfaces.Instance;
using Zallevia.Plugin.CPX_AP.Interfaces.Logic;
using Zallevia.Plugin.CPX_AP.Logic;
using Zallevia.Plugin.CPX_AP.Logic.ApAddressDistribution;
using Zallevia.Plugin.CPX_AP.Logic.AssemblyView;
using Zallevia.Plugin.CPX_AP.Logic.Codesys;
using Zallevia.Plugin.CPX_AP.Logic.Communication;
using Zallevia.Plugin.CPX_AP.Logic.Communication.Diagnosis;
using Zallevia.Plugin.CPX_AP.Logic.Communication.Diagnosis.System;
using Zallevia.Plugin.CPX_AP.Logic.Communication.Diagnosis.System.CableQualityAnalysis;
using Zallevia.Plugin.CPX_AP.Logic.Communication.Parametrization;
using Zallevia.Plugin.CPX_AP.Logic.Communication.ProcessData;
using Zallevia.Plugin.CPX_AP.Logic.DeviceConnection;
using Zallevia.Plugin.CPX_AP.Logic.Diagnosis;
using Zallevia.Plugin.CPX_AP.Logic.EtherCat;
using Zallevia.Plugin.CPX_AP.Logic.IoLink;
using Zallevia.Plugin.CPX_AP.Logic.ToolOptionsHandler;
using Zallevia.Plugin.CPX_AP.Logic.Watchlist;
using Zallevia.Plugin.CPX_AP.UI;
using Zallevia.Plugin.CPX_AP.UI.Codesys;
using Zallevia.Plugin.CPX_AP.UI.Rockwell;
using Zallevia.Plugin.UI.Controls.Interfaces;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.Factories;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.Shortcuts.Contract.ActionService;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.Contract.Navigation;
using Zallevia.SuiteUI.Contract.ToolView;
using Zallevia.SuiteUI.WPF.Contract;
using Zallevia.Tool.Contract;
using Zallevia.ToolData.Contract;
using Zallevia.ToolOptions.Contract.Interfaces;
using Zallevia.ToolSuite.SDK.Threading;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Threading;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.AsyncJobServer;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.UI.WPF.Interfaces.ParameterWrapperHandling;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.DataModel.Models;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;
using IServiceProvider = Zallevia.Plugin.CPX_AP.Interfaces.Common.IServiceProvider;

namespace Zallevia.Plugin.CPX_AP.Bootstrapper
{
    /// <summary>
    /// Definition of the CPX-AP tool
    /// </summary>
    public sealed class Bootstrapper : ITool
    {
        /// <summary>
        /// PluginType
        /// </summary>
        private const string PluginType = "CPX_AP";

        /// <summary>
        /// LogManager
        /// </summary>
        private static Zallevia.Plugin.CPX_AP.Bootstrapper.Logging.LogManager _logManager;

        /// <summary>
        /// Maps each host component id to the tool instance that registered for it. The map is
        /// shared by every Bootstrapper in the process and is guarded by locking the dictionary
        /// object itself. InitializeAsync adds the entry, Dispose removes it, and GetToolInstance
        /// reads it.
        /// </summary>
        private static readonly Dictionary<Guid, ITool> InstanceMap = new Dictionary<Guid, ITool>();
        /// <summary>
        /// Guards creation of the process-wide _logManager in InitializeLogger, so concurrent
        /// initialization of several tool instances creates and registers the log manager only
        /// once.
        /// </summary>
        private static readonly object _logManagerLock = new object();

        /// <inheritdoc cref="ITool"/>
        public static async Task<ITool> GetToolInstance(IHost host, Guid componentId)
        {
            // Resolves the tool for a component in two passes. A cached map entry is returned at
            // once; otherwise the host is asked for the component's ITool service and the map is
            // read again. The service object from the host is never returned itself, only a map
            // entry, so the call succeeds only if some instance registered itself under
            // componentId by the time the host call completes.
            ITool tool;
            lock (InstanceMap)
            {
                // The lookup is done under the lock, and the lock is released before awaiting the
                // host, because C# does not allow an await inside a lock block.
                if (InstanceMap.TryGetValue(componentId, out tool))
                {
                    return tool;
                }
            }

            var token = (await host.GetServicesAsync<ITool>(componentId))?.FirstOrDefault()?.Service;
            lock (InstanceMap)
            {
                // A null token means the host returned no ITool for this component; a non-null
                // token without a map entry also falls through to the exception.
                if (token != null && InstanceMap.TryGetValue(componentId, out tool))
                {
                    return tool;
                }
            }

            // Reached when neither pass finds an entry, so callers get an ArgumentException rather
            // than null.
            throw new ArgumentException($"Can't create ITool instance for the given IComponent Id: {componentId}");
        }

        /// <summary>
        /// Version of the bootstrapper assembly as a string, computed once in the constructor and
        /// passed into the copy-paste and data model serializers.
        /// </summary>
        private readonly string _pluginVersion;
        /// <summary>
        /// Kept so that Dispose can detach the unhandled-exception handler from the same dispatcher
        /// it was attached to.
        /// </summary>
        private readonly Dispatcher _dispatcher;
        /// <summary>
        /// Each lazily created property below has its own lock object, so building one collaborator
        /// does not block threads that build another. A getter often reads other getters while it
        /// holds its own lock. Separate locks keep those nested reads from waiting on each other,
        /// and because Monitor is reentrant a getter read again on the same thread does not
        /// deadlock.
        /// </summary>
        private readonly object _onlineDeviceManagerLock = new object();
        private readonly object _messengerLock = new object();
        private readonly object _hostDialogServiceLock = new object();
        private readonly object _dataModelManagerLock = new object();
        private readonly object _codesysEtherCatStartupParameterExportDataSerializerLock = new object();
        private readonly object _parameterComparisonDataSerializerLock = new object();
        private readonly object _onlineApddDataSerializerLock = new object();
        private readonly object _codesysEtherCatStartupParametrizationWriterLock = new object();
        private readonly object _dataSerializerLock = new object();
        private readonly object _codesysDeviceIdentificationFactoryLock = new object();
        private readonly object _engineeringProductDataProviderLock = new object();
        private readonly object _serviceProviderLock = new object();
        private readonly object _xamlMarkupProviderLock = new object();
        private readonly object _componentDataServiceLock = new object();
        private readonly object _deviceConnectionServiceManagerLock = new object();
        private readonly object _loggingLock = new object();
        private readonly object _actionServiceLock = new object();
        private readonly object _deviceManagerLock = new object();
        private readonly object _deviceFactoryLock = new object();
        private readonly object _toolDataServiceLock = new object();
        private readonly object _toolViewServiceLock = new object();
        private readonly object _dataModelSerializerLock = new object();
        private readonly object _componentManagerLock = new object();
        private readonly object _customDialogManagerLock = new object();
        private readonly object _operatingModeManagerLock = new object();
        private readonly object _apAddressManagerLock = new object();
        private readonly object _apMasterManagerLock = new object();
        private readonly object _pluginTypeManagerLock = new object();
        private readonly object _codesysEtherCatStartupParameterizationManagerLock = new object();
        private readonly object _ecSlaveCodesysEtherCatConfigurationManagerLock = new object();
        private readonly object _ecMasterManagerLock = new object();
        private readonly object _connectionStringManagerLock = new object();
        private readonly object _logicLock = new object();
        private readonly object _apAddressDistributorLock = new object();
        private readonly object _deviceConfigurationManagerLock = new object();
        private readonly object _navigationServiceLock = new object();
        private readonly object _dataImportServiceLock = new object();
        private readonly object _connectorManagerLock = new object();
        private readonly object _onlineModeManagerLock = new object();
        private readonly object _engpPackageIdProviderLock = new object();
        private readonly object _diagnosisManagerLock = new object();
        private readonly object _asyncJobServerLock = new object();
        private readonly object _comChannelProviderLock = new object();
        private readonly object _parameterWrapperManagerLock = new object();
        private readonly object _toolOptionServiceLock = new object();
        private readonly object _toolOptionsManagerLock = new object();
        private readonly object _connectionDashboardManagerLock = new object();
        private readonly object _onlineStateDependentInstanceManagerLock = new object();
        private readonly object _codesysViewManagerLock = new object();
        private readonly object _rockwellParamManagerLock = new object();
        private readonly object _processDataManagerLock = new object();
        private readonly object _systemStateDataManagerLock = new object();
        private readonly object _forceModeManagerLock = new object();
        private readonly object _ioLinkManagerLock = new object();
        private readonly object _parameterReaderFactoryLock = new object();
        private readonly object _rockwellExportDataProviderFactoryLock = new object();
        private readonly object _codesysEcScanDataImporterLock = new object();
        private readonly object _apDiagnosisDeviceManagerLock = new object();
        private readonly object _systemDeviceStatesManagerLock = new object();
        private readonly object _systemCableQualityAnalyzerLock = new object();
        /// <summary>
        /// Set in InitializeAsync. Getters that query the host use _host?., so they yield null
        /// before that point, and several of them leave their field null and query again on the
        /// next read.
        /// </summary>
        private IHost _host;
        private Logging.Logging _logging;
        private ILogger _suiteLogger;
        private IActionService _actionService;
        private IPluginItemDetailService _itemDetailService;
        private IToolDataService _toolDataService;
        private IPluginToolViewService _toolViewService;
        private DeviceConnectionServiceManager _deviceConnectionServiceManager;
        private IWpfViewProviderService _wpfViewProviderService;
        private IDeviceFactory _deviceFactory;
        private IDeviceManager _deviceManager;
        private Logic.Logic _logic;
        private IToolNavigationService _navigationService;
        private IComponentDataService _componentDataService;
        private SimpleXamlMarkupProvider _xamlMarkupProvider;
        private IEngineeringProductDataProvider _engineeringProductDataProvider;
        private ComponentManager _componentManager;
        private IDialogManager _customDialogManager;
        private DeviceComponentConfigurationManager _deviceComponentConfigurationManager;
        private IDataSerializerExt _dataSerializer;
        private Assembly _bootstrapperAssembly;
        private IToolHostDialogService _hostDialogService;
        private IEnumerable<IDeviceRepositoryService> _deviceRepositoryServices;
        private IDeviceRepository2 _apDeviceRepository;
        private IApDeviceDescriptionProxy _apDeviceDescriptionProxy;
        private CatalogItemData2[] _catalogItems;
        private ApAddressDistributor _apAddressDistributor;
        private IServiceProvider _serviceProvider;
        private IMessenger _messenger;
        private IServiceToken<ICoDeSys> _codesysToken;
        private ICatalogService _hostCatalogService;
        private IServiceToken<IGenericCoDeSys> _genericCodesysToken;
        private CodesysEtherCatStartupParameterExportDataSerializer _codesysEtherCatStartupParameterExportDataSerializer;
        private ParameterComparisonDataSerializer _parameterComparisonDataSerializer;
        private ApddDataSerializer _onlineApddDataSerializer;
        private EtherCatStartupParameterizationWriter _codesysEtherCatStartupParameterizationWriter;
        private IOperatingModeManager _operatingModeManager;
        private ApAddressManager _apAddressManager;
        private IApMasterComponentManager _apMasterComponentManager;
        private IPluginTypeManager _pluginTypeManager;
        private CodesysEtherCatStartupParameterizationManager _codesysEtherCatStartupParameterizationManager;
        private CodesysEtherCatConfigurationManager _ecSlaveCodesysEtherCatConfigurationManager;
        private IEcMasterManager _ecMasterManager;
        private IoLinkManager _ioLinkManager;
        private ICodesysDeviceIdentificationFactory _codesysDeviceIdentificationFactory;
        private IConnectionStringManager _connectionStringManager;
        private IApDataModelManager _dataModelManager;
        private OnlineDeviceManager _onlineDeviceManager;
        private ICableDiagnosisPersistence _cableDiagnosisPersistence;
        private WatchlistConfigurationSerializer _watchlistConfigurationSerializer;
        private IErrorMessagesDeviceAdapter _errorMessagesDeviceAdapter;
        private IDiagnosisDefinitionProvider _diagnosisDefinitionProvider;
        private ApDataModelsSerializer _dataModelSerializerV1_0;
        private ApDataModelsDeserializerV0_9 _dataModelsDeserializerV0_9;
        private ConnectorManager _connectorManager;
        private OnlineModeManager _onlineModeManager;
        private IEngpPackageIdProvider _engpPackageIdProvider;
        private DiagnosisManager _diagnosisManager;
        private AsyncJobServerImpl<object> _asyncJobServer;
        private IEngtComChannelProvider _comChannelProvider;
        private IParameterWrapperManager _parameterWrapperManager;
        private IToolOptionService _toolOptionService;
        private ToolOptionsManager _toolOptionsManager;
        private ConnectionDashboardManager _connectionDashboardManager;
        private ShowDialogRequestManager _showDialogRequestManager;
        private OnlineStateDependentInstancesManager _onlineStateDependentInstanceManager;
        private CodesysViewManager _codesysViewManager;
        private IRockwellParamManager _rockwellParamManager;
        private ProcessDataManager _processDataManager;
        private IDataImportService _dataImportService;
        private SystemStateDataManager _systemStateDataManager;
        private ForceModeManager _forceModeManager;
        private IDeviceParameterReaderFactory _parameterReaderFactory;
        private IInstanceDataServiceFactory _rockwellExportDataProviderFactory;
        private CodesysEcScanDataImporter _codesysEcScanDataImporter;
        private ApDiagnosisDeviceManager _apDiagnosisDeviceManager;
        private ICoDeSys _codesysService;
        private IGenericCoDeSys _genericCodesysService;
        private SystemDeviceStatusOverrideManager _systemDeviceStatesManager;
        private SystemCableQualityAnalyzer _systemCableQualityAnalyzer;
        private IRockwellExportService _rockwellExportService;
        private IAssemblyViewDataProvider _assemblyViewDataProvider;

        /// <summary>
        /// Initializes a new instance of the <see cref="Bootstrapper"/> class.
        /// </summary>
        /// <param name="dispatcher">The UI dispatcher.</param>
        public Bootstrapper(Dispatcher dispatcher)
        {
            // Debugger.Launch runs only if DebugHelper invokes the delegate, which depends on
            // DebugHelper's own checks.
            DebugHelper.IfDebugAndNotBuildServerOrUnitTest(() => Debugger.Launch());
            // Published before any collaborator is created, so collaborators built later that read
            // ApplicationDispatcher.Current see this dispatcher.
            ApplicationDispatcher.Current = dispatcher;

            // Sets the AppDomain-wide default timeout that .NET applies to Regex instances created
            // without an explicit timeout. A match running longer than 100 ms then throws
            // RegexMatchTimeoutException instead of running on. The setting affects every assembly
            // in the AppDomain, not only this plug-in.
            AppDomain.CurrentDomain.SetData("REGEX_DEFAULT_MATCH_TIMEOUT", TimeSpan.FromMilliseconds(100));
            // Unhandled exceptions on this dispatcher go to Dispatcher_UnhandledException, which
            // logs them and marks them handled; Dispose removes this subscription again.
            dispatcher.UnhandledException += Dispatcher_UnhandledException;
            _dispatcher = dispatcher;

            // The first read of BootstrapperAssembly caches the assembly. Version.ToString yields
            // the version components joined by dots.
            var pluginVersion = new AssemblyName(BootstrapperAssembly.FullName);
            _pluginVersion = pluginVersion.Version.ToString();
        }

        /// <inheritdoc />
        public event EventHandler<ToolStateEventArgs> StateChanged;


        /// <inheritdoc />
        public void Dispose()
        {
            // The handler is detached first, so an exception raised on the UI thread while
            // collaborators are torn down no longer reaches this instance's handler.
            _dispatcher.UnhandledException -= Dispatcher_UnhandledException;
            lock (InstanceMap)
            {
                // The keys are copied with ToList before removal, because a Dictionary cannot be
                // changed while it is being enumerated. Matching by reference removes every
                // component id that maps to this instance.
                foreach (var key in InstanceMap.Where(p => ReferenceEquals(p.Value, this)).Select(p => p.Key).ToList())
                {
                    InstanceMap.Remove(key);
                }
            }
            // Null-conditional calls are used because a field is filled only if its property was
            // read, so collaborators that were never built are skipped. Views and data services go
            // first, then the CODESYS and EtherCAT, online and connection managers, then the core
            // managers. The messenger and logging come near the end, so they stay available while
            // most other collaborators are disposed.
            _toolViewService?.Dispose();
            _wpfViewProviderService?.Dispose();
            _toolDataService?.Dispose();
            _codesysEtherCatStartupParameterizationManager?.Dispose();
            _codesysEtherCatStartupParameterizationWriter?.Dispose();
            _ecSlaveCodesysEtherCatConfigurationManager?.Dispose();
            _codesysViewManager?.Dispose();
            _customDialogManager?.Dispose();
            _diagnosisManager?.Dispose();
            _ecMasterManager?.Dispose();
            _forceModeManager?.Dispose();
            _processDataManager?.Dispose();
            _navigationService?.Dispose();
            _onlineStateDependentInstanceManager?.Dispose();
            _parameterWrapperManager?.Dispose();
            _systemStateDataManager?.Dispose();
            _onlineModeManager?.Dispose();
            _connectorManager?.Dispose();
            _connectionDashboardManager?.Dispose();
            _connectionStringManager?.Dispose();
            _deviceConnectionServiceManager?.Dispose();
            _onlineDeviceManager?.Dispose();
            _operatingModeManager?.Dispose();
            _pluginTypeManager?.Dispose();
            _deviceComponentConfigurationManager?.Dispose();
            _systemDeviceStatesManager?.Dispose();
            _apAddressManager?.Dispose();
            _engineeringProductDataProvider?.Dispose();
            _xamlMarkupProvider?.Dispose();
            _componentManager?.Dispose();
            // The messenger's Dispose takes its owner, the same object that was passed as the
            // first constructor argument when the Messenger property created it.
            _messenger?.Dispose(this);
            _logging?.Dispose();
            _apDiagnosisDeviceManager?.Dispose();
        }

        /// <summary>
        /// Gets a service proxy synchronously. Due to Interop constraints, <paramref name="TService"/> could not be a generic type.
        /// </summary>
        /// <typeparam name="TService">The requested service type.</typeparam>
        /// <returns></returns>
        public Task<TService> GetServiceAsync<TService>()
        {
            // Resolves synchronously on the caller's thread and wraps the result. Any collaborator
            // created by this request is therefore built on that thread, and an unknown type gives
            // a completed task holding default.
            return Task.FromResult(GetService<TService>());
        }

        /// <summary>
        /// Creates the LogManager once per process, shares it with every tool instance and hands it
        /// to LogInstances. The lock and the null check make later calls do nothing.
        /// </summary>
        private static void InitializeLogger()
        {
            lock (_logManagerLock)
            {
                if (_logManager == null)
                {
                    _logManager = new LogManager();
                    LogInstances.Init(_logManager);
                }
            }
        }

        ///<summary>
        ///Called by the tool host during initialization of the tool instance. After the method completes
        ///this instance of the tool is available to export service proxys and supports queried interfaces.
        ///</summary>
        public Task InitializeAsync(IHost host)
        {
            // A null host fails here with ArgumentNullException, rather than later as null results
            // from the host-backed getters.
            _host = host ?? throw new ArgumentNullException(nameof(host));
            // Blocks on the host's logger task before the thread-pool work starts, so the debug
            // messages below have a logger to write to.
            _suiteLogger = _host.CreateLoggerAsync().Result;
            InitializeLogger();
            // The remaining steps run on a thread-pool thread, and the returned task completes or
            // fails when that work ends. An exception from any step leaves the instance
            // unregistered in InstanceMap.
            return Task.Run(async () =>
            {
                await _suiteLogger.DebugAsync("Initializing CPX-AP Plug-in ...");
                // The request manager is created directly and then wired, so whatever marker
                // interfaces it implements receive their collaborators, including an Initialize
                // call if it implements INeedInitialization.
                _showDialogRequestManager = new ShowDialogRequestManager();
                ResolveNeeds(_showDialogRequestManager);
                ((Logic.Logic)Logic).Initialize();
                // The preceding line built Logic through its getter and called Initialize on the
                // concrete type, so _logic is set when this handler later runs. Each
                // AnyUiRequestedFromSuite message triggers ExecuteSubsequentConnectIfNeeded.
                Messenger?.Register<IMessageArgs>(MessageTypes.AnyUiRequestedFromSuite,
                    (o, args) => { _logic.ExecuteSubsequentConnectIfNeeded(); });
                // The view provider and the item detail service are built here, not lazily.
                // WpfViewProviderService and ItemDetailService therefore return null if they are
                // read before this point.
                InitializeWpfViewProviderService();
                InitializeItemDetailsService();
                // The writer's getter builds it without ResolveNeeds, so its Initialize has to be
                // called explicitly here.
                CodesysEtherCatStartupParameterizationWriter.Initialize();

                // Initialized is raised on the thread-pool thread, before this instance is entered
                // into InstanceMap.
                StateChanged?.Invoke(this, new ToolStateEventArgs {State = ToolState.Initialized});
                // ComponentDataService comes from the host by this tool's InstanceGuid; its
                // component id is the key that GetToolInstance looks up.
                var componentId = ComponentDataService.Component.Id;
                lock (InstanceMap)
                {
                    // Dictionary.Add throws ArgumentException for a key that is already present. A
                    // second instance initialized for the same component therefore makes its
                    // returned task fail here, after Initialized has already been raised.
                    InstanceMap.Add(componentId, this);
                }
                await _suiteLogger.DebugAsync("Initialized CPX-AP Plug-in");
            });
        }

        ///<summary>
        ///Called by the tool host when a tool or the host is started.
        ///</summary>
        public Task StartAsync()
        {
            // Only raises Started, synchronously on the caller's thread; no collaborator is built
            // here.
            StateChanged?.Invoke(this, new ToolStateEventArgs {State = ToolState.Started});
            return Task.CompletedTask;
        }

        ///<summary>
        ///Called by the tool host when the tool is shut down. Can be used to dispose resources and release handles.
        ///</summary>
        public async Task StopAsync()
        {
            // Reads the field, not the AsyncJobServer property, so a job server that was never
            // created is not created just to be shut down. In that case only Stopped is raised.
            if (_asyncJobServer != null)
            {
                _messenger?.Logger?.Debug("JobServer shutting down ...");
                // The callback passed to ShutdownAsync invalidates each job still in the queue at
                // that moment. Inside the callback, AsyncJobServer returns the existing field.
                await _asyncJobServer.ShutdownAsync(
                    () =>
                    {
                        _messenger?.Logger?.Debug("Getting current queue content");
                        var currentQueue = AsyncJobServer.AsyncJobQueue.GetCurrentQueueContent();
                        foreach (var job in currentQueue)
                        {
                            job.Invalidate();
                        }

                        _messenger?.Logger?.Debug("Remaining jobs invalidated");
                    }
                );
                _messenger?.Logger?.Debug("JobServer shut down");
            }

            // Raised after the shutdown has been awaited, whether or not a job server existed.
            StateChanged?.Invoke(this, new ToolStateEventArgs {State = ToolState.Stopped});
        }

        /// <summary>
        /// Creates a new provider on each call and overwrites the field; InitializeAsync calls this
        /// once.
        /// </summary>
        private void InitializeWpfViewProviderService()
        {
            _wpfViewProviderService = new CpxApWpfViewProviderService();
            ResolveNeeds(_wpfViewProviderService);
        }

        private void InitializeItemDetailsService()
        {
            // The service receives ResolveNeeds so it can wire objects it creates, and is then
            // wired itself. The false argument is passed as given.
            _itemDetailService = new ItemDetailService(ResolveNeeds, false);
            ResolveNeeds(_itemDetailService);
        }

        private IModuleConfigurationSerializer CreateModuleConfigurationSerializer()
        {
            // This serializer gets its own Messenger, built with no logger, instead of the shared
            // instance that the other two objects below receive.
            var dedicatedParameterListCopyPasteSerializer =
                new DedicatedParameterListCopyPasteSerializer(new Messenger(this, null, null), PluginType, _pluginVersion);
            // A new set of copy-paste objects is built on each call. ToolViewService calls this
            // once while constructing the tool view service.
            var moduleConfigurationCopyPasteManager = new ModuleConfigurationCopyPasteManager(PluginType,
                _pluginVersion, dedicatedParameterListCopyPasteSerializer, CustomDialogManager);
            var moduleConfigurationSerializer = new ModuleConfigurationSerializer(Messenger, DataModelManager,
                new DataModelSerializerCopyPaste(Messenger), moduleConfigurationCopyPasteManager);
            // Only the copy-paste manager is wired; the two serializers receive their
            // collaborators through their constructors.
            ResolveNeeds(moduleConfigurationCopyPasteManager);
            return moduleConfigurationSerializer;
        }

        /// <summary>
        /// Shared messenger of this tool, created once under _messengerLock with this instance as
        /// owner. Many collaborators receive it through INeedMessenger or a LazyRequest.
        /// </summary>
        IMessenger Messenger
        {
            get
            {
                if (_messenger != null)
                {
                    return _messenger;
                }

                lock (_messengerLock)
                {
                    if (_messenger != null)
                    {
                        return _messenger;
                    }

                    // The shared messenger gets this logger at creation, whereas the separate
                    // messenger in CreateModuleConfigurationSerializer is built with null in its
                    // place.
                    var messengerLogger = new MessengerLogger
                    {
                        Logging = new LazyRequest<ILogging>(() =>
                            Logging) // Needs to be LazyRequest to avoid unintended cyclic dependencies.
                    };

                    _messenger = new Messenger(this, messengerLogger, null);
                }
                return _messenger;
            }
        }

        IEngtComChannelProvider ComChannelProvider
        {
            get
            {
                if (_comChannelProvider != null)
                {
                    return _comChannelProvider;
                }

                lock (_comChannelProviderLock)
                {
                    if (_comChannelProvider != null)
                    {
                        return _comChannelProvider;
                    }

                    // ResultEx turns the host task into its result here, inside the lock. With no
                    // host or no provider the field stays null, and the next read queries the host
                    // again.
                    _comChannelProvider = _host?.GetServicesAsync<IEngtComChannelProvider>().ResultEx()
                        .FirstOrDefault()?.Service;
                }

                return _comChannelProvider;
            }
        }

        AsyncJobServerImpl<object> AsyncJobServer
        {
            get
            {
                if (_asyncJobServer != null)
                {
                    return _asyncJobServer;
                }

                lock (_asyncJobServerLock)
                {
                    if (_asyncJobServer != null)
                    {
                        return _asyncJobServer;
                    }

                    // One job server is shared by the diagnosis, process data, force mode, system
                    // state, cable quality and online mode managers, each of which holds a
                    // LazyRequest to this property. The constructor arguments are passed as given.
                    _asyncJobServer = new AsyncJobServerImpl<object>(true, 1);
                }

                return _asyncJobServer;
            }
        }

        /// <summary>
        /// Gets the Suite host dialog service.
        /// </summary>
        IToolHostDialogService HostDialogService
        {
            get
            {
                if (_hostDialogService != null)
                {
                    return _hostDialogService;
                }

                lock (_hostDialogServiceLock)
                {
                    if (_hostDialogService != null)
                    {
                        return _hostDialogService;
                    }

                    // Only IHostDialogService4 is requested from the host. Callers elsewhere read
                    // the compositor through as IHostDialogService or as IHostDialogService2,
                    // which gives null if the compositor does not implement that interface.
                    var hostDialogService =
                        _host?.GetServicesAsync<IHostDialogService4>(_host.InstanceGuid).ResultEx().FirstOrDefault()?.Service;
                    // With no host or no dialog service nothing is cached and the getter returns
                    // null, so the host lookup is repeated on each later read.
                    if (hostDialogService != null)
                    {
                        _hostDialogService = new HostDialogServiceCompositor(hostDialogService);
                    }
                }

                return _hostDialogService;
            }
        }

        /// <summary>
        /// Caches the projected sequence from the first query that had a host. The Select
        /// projection is deferred, so .Service is read again from the tokens on each enumeration.
        /// Without a host the result is null and is not cached.
        /// </summary>
        private IEnumerable<IDeviceRepositoryService> DeviceRepositoryServices =>
            _deviceRepositoryServices ??
            (_deviceRepositoryServices = _host?.GetServicesAsync<IDeviceRepositoryService>()
                .ResultEx()
                .Select(r => r.Service));

        private IDeviceRepository2 ApDeviceRepository
        {
            get
            {
                // The first repository service that returns a non-null repository for "AP" ends
                // the loop. If that object is not an IDeviceRepository2, the as cast leaves the
                // field null.
                if (_apDeviceRepository == null)
                {
                    foreach (var repositoryService in DeviceRepositoryServices)
                    {
                        var component = repositoryService.GetRepository("AP");
                        if (component != null)
                        {
                            _apDeviceRepository = component as IDeviceRepository2;
                            break;
                        }
                    }
                }

                // Catalog items are loaded on the first read that has a repository, then cached in
                // _catalogItems. XamlMarkupProvider and ApDeviceDescriptionProxy read this
                // property as an earlier constructor argument before passing the field. C#
                // evaluates arguments left to right, so the field is filled by the time they read
                // it.
                _catalogItems ??= _apDeviceRepository.CatalogItemProvider.GetCatalogItems();
                return _apDeviceRepository;
            }
        }

        /// <summary>
        /// Built without a lock. ApDeviceRepository is evaluated before _catalogItems, so the proxy
        /// receives the catalog loaded by that read.
        /// </summary>
        IApDeviceDescriptionProxy ApDeviceDescriptionProxy =>
            _apDeviceDescriptionProxy ??
            (_apDeviceDescriptionProxy = new ApDeviceDescriptionProxy(ApDeviceRepository, _catalogItems));

        IToolOptionService ToolOptionService
        {
            get
            {
                if (_toolOptionService != null)
                {
                    return _toolOptionService;
                }
                lock (_toolOptionServiceLock)
                {
                    if (_toolOptionService != null)
                    {
                        return _toolOptionService;
                    }
                    // Looked up by this tool's InstanceGuid. A missing service leaves the field
                    // null, and the host is queried again on the next read.
                    _toolOptionService = _host?.GetServicesAsync<IToolOptionService>(_host.InstanceGuid).ResultEx()
                        .FirstOrDefault()?.Service;
                }
                return _toolOptionService;
            }
        }

        /// <inheritdoc cref="ILogic"/>
        public bool IsDebugModeEnabled
        {
            get
            {
                // Stays false when there is no messenger or when nobody answers the request. The
                // value returned is whatever the callback has written by the time SendRequest
                // returns.
                var isDebugModeEnabled = false;
                Messenger?.SendRequest<bool>(
                    MessageTypes.IsDebugModeEnabledRequest,
                    this,
                    new RequestMessageArgs<bool>(
                        e => isDebugModeEnabled = e,
                        LoggingLevel.Debug,
                        "IsDebugModeEnabledRequest"));
                return isDebugModeEnabled;
            }
        }

        /// <summary>
        /// Gets the datamodel manager.
        /// </summary>
        /// <value>The datamodel manager.</value>
        public IApDataModelManager DataModelManager
        {
            get
            {
                if (_dataModelManager != null)
                {
                    return _dataModelManager;
                }

                lock (_dataModelManagerLock)
                {
                    if (_dataModelManager != null)
                    {
                        return _dataModelManager;
                    }

                    // The initializer sets the shared Messenger. ResolveNeeds runs after
                    // _dataModelManager is assigned, so a read of DataModelManager on this thread
                    // during wiring returns this instance instead of building another.
                    _dataModelManager = new ApDataModelManager(Zallevia.Commissioning.DataModel.DataModelOrderCriteria.Default)
                    {
                        Messenger = Messenger
                    };
                    ResolveNeeds(_dataModelManager);
                }

                return _dataModelManager;
            }
        }

        /// <summary>
        /// Gets the codesys ethercat startup parameter export data serializer.
        /// </summary>
        CodesysEtherCatStartupParameterExportDataSerializer CodesysEtherCatStartupParameterExportDataSerializer
        {
            get
            {
                if (_codesysEtherCatStartupParameterExportDataSerializer != null)
                {
                    return _codesysEtherCatStartupParameterExportDataSerializer;
                }

                lock (_codesysEtherCatStartupParameterExportDataSerializerLock)
                {
                    if (_codesysEtherCatStartupParameterExportDataSerializer != null)
                    {
                        return _codesysEtherCatStartupParameterExportDataSerializer;
                    }

                    // Created with no arguments; its collaborators come only from ResolveNeeds.
                    _codesysEtherCatStartupParameterExportDataSerializer =
                        new CodesysEtherCatStartupParameterExportDataSerializer();
                    ResolveNeeds(_codesysEtherCatStartupParameterExportDataSerializer);
                }

                return _codesysEtherCatStartupParameterExportDataSerializer;
            }
        }

        /// <summary>
        /// Gets the parameter comparison data serializer.
        /// </summary>
        ParameterComparisonDataSerializer ParameterComparisonDataSerializer
        {
            get
            {
                if (_parameterComparisonDataSerializer != null)
                {
                    return _parameterComparisonDataSerializer;
                }

                lock (_parameterComparisonDataSerializerLock)
                {
                    if (_parameterComparisonDataSerializer != null)
                    {
                        return _parameterComparisonDataSerializer;
                    }

                    // The first delegate reads OnlineModeManager and OnlineDeviceManager only when
                    // it is invoked. The method group
                    // OnlineModeManager.CreateParameterComparisonData, however, evaluates the
                    // OnlineModeManager getter now, so creating this serializer also creates the
                    // online mode manager.
                    _parameterComparisonDataSerializer = new ParameterComparisonDataSerializer(
                        (device, ct) => OnlineModeManager.ReadInitialParametersAsync(device,
                            () => OnlineDeviceManager, Messenger, ct),
                        OnlineModeManager.CreateParameterComparisonData);
                    ResolveNeeds(_parameterComparisonDataSerializer);
                }

                return _parameterComparisonDataSerializer;
            }
        }

        /// <summary>
        /// Gets the apdd data serializer.
        /// </summary>
        ApddDataSerializer OnlineApddDataSerializer
        {
            get
            {
                if (_onlineApddDataSerializer != null)
                {
                    return _onlineApddDataSerializer;
                }

                lock (_onlineApddDataSerializerLock)
                {
                    if (_onlineApddDataSerializer != null)
                    {
                        return _onlineApddDataSerializer;
                    }

                    // The lambda asks the description proxy for firmware descriptions on every
                    // call, so the serializer sees the descriptions available at the time of use,
                    // not those at creation.
                    _onlineApddDataSerializer =
                        new ApddDataSerializer((() => ApDeviceDescriptionProxy.GetFirmWareApDeviceDescriptions()));
                    ResolveNeeds(_onlineApddDataSerializer);
                }

                return _onlineApddDataSerializer;
            }
        }

        /// <summary>
        /// Gets the ethercat startup parametrization writer.
        /// </summary>
        EtherCatStartupParameterizationWriter CodesysEtherCatStartupParameterizationWriter
        {
            get
            {
                if (_codesysEtherCatStartupParameterizationWriter != null)
                {
                    return _codesysEtherCatStartupParameterizationWriter;
                }

                lock (_codesysEtherCatStartupParametrizationWriterLock)
                {
                    if (_codesysEtherCatStartupParameterizationWriter != null)
                    {
                        return _codesysEtherCatStartupParameterizationWriter;
                    }

                    // All three services are deferred and no ResolveNeeds call is made;
                    // InitializeAsync calls Initialize on this writer separately, and Dispose
                    // disposes it.
                    _codesysEtherCatStartupParameterizationWriter = new EtherCatStartupParameterizationWriter(
                        new LazyRequest<IMessenger>(() => Messenger),
                        new LazyRequest<ICoDeSys>(() => CodesysService),
                        new LazyRequest<IGenericCoDeSys>(() => GenericCodesysService))
                    {
                        Logging = new LazyRequest<ILogging>(() => Logging)
                    };
                }

                return _codesysEtherCatStartupParameterizationWriter;
            }
        }

        /// <summary>
        /// Gets the data serializer.
        /// </summary>
        private IDataSerializerExt DataSerializer
        {
            get
            {
                if (_dataSerializer != null)
                {
                    return _dataSerializer;
                }

                lock (_dataSerializerLock)
                {
                    if (_dataSerializer != null)
                    {
                        return _dataSerializer;
                    }

                    // Each sub-serializer is wrapped in a LazyRequest, so building DataSerializer
                    // does not itself build the CODESYS, parameter comparison or APDD serializer.
                    // Reading the parameter comparison serializer would also build the online mode
                    // manager.
                    _dataSerializer = new DataSerializer(
                        new LazyRequest<CodesysEtherCatStartupParameterExportDataSerializer>(() => CodesysEtherCatStartupParameterExportDataSerializer),
                        new LazyRequest<ParameterComparisonDataSerializer>(() => ParameterComparisonDataSerializer),
                        new LazyRequest<ApddDataSerializer>(() => OnlineApddDataSerializer));
                    ResolveNeeds(_dataSerializer);
                }

                return _dataSerializer;
            }
        }

        /// <summary>
        /// Gets the codesys device identification factory.
        /// </summary>
        ICodesysDeviceIdentificationFactory CodesysDeviceIdentificationFactory
        {
            get
            {
                if (_codesysDeviceIdentificationFactory != null)
                {
                    return _codesysDeviceIdentificationFactory;
                }

                lock (_codesysDeviceIdentificationFactoryLock)
                {
                    if (_codesysDeviceIdentificationFactory != null)
                    {
                        return _codesysDeviceIdentificationFactory;
                    }

                    // Has no dependencies and is not wired; the EtherCAT configuration manager,
                    // the product data provider and Logic reach it through LazyRequests.
                    _codesysDeviceIdentificationFactory = new CodesysDeviceIdentificationFactory();
                }

                return _codesysDeviceIdentificationFactory;
            }
        }

        /// <summary>
        /// Gets the engineering product data provider.
        /// </summary>
        IEngineeringProductDataProvider EngineeringProductDataProvider
        {
            get
            {
                if (_engineeringProductDataProvider != null)
                {
                    return _engineeringProductDataProvider;
                }

                lock (_engineeringProductDataProviderLock)
                {
                    if (_engineeringProductDataProvider != null)
                    {
                        return _engineeringProductDataProvider;
                    }

                    // Not wired by ResolveNeeds. Its three collaborators are deferred, and Dispose
                    // disposes this provider.
                    _engineeringProductDataProvider =
                        new EngineeringProductDataProvider(
                            new LazyRequest<IApDeviceDescriptionProxy>(() => ApDeviceDescriptionProxy),
                            new LazyRequest<IXamlMarkupProvider>(() => XamlMarkupProvider),
                            new LazyRequest<ICodesysDeviceIdentificationFactory>(() => CodesysDeviceIdentificationFactory));
                }

                return _engineeringProductDataProvider;
            }
        }

        IServiceProvider ServiceProvider
        {
            get
            {
                if (_serviceProvider != null)
                {
                    return _serviceProvider;
                }

                lock (_serviceProviderLock)
                {
                    if (_serviceProvider != null)
                    {
                        return _serviceProvider;
                    }

                    // IServiceProvider here is the plug-in's own interface from the using alias,
                    // not System.IServiceProvider. The wrapper is cached even when _host is still
                    // null, so an early read keeps a provider created without a host.
                    _serviceProvider = new ServiceProvider(_host);
                }

                return _serviceProvider;
            }
        }

        Assembly BootstrapperAssembly
        {
            get
            {
                // No lock; a race could only assign the same Assembly object twice.
                if (_bootstrapperAssembly == null)
                {
                    _bootstrapperAssembly = typeof(Bootstrapper).GetTypeInfo().Assembly;
                }

                return _bootstrapperAssembly;
            }
        }

        IXamlMarkupProvider XamlMarkupProvider
        {
            get
            {
                if (_xamlMarkupProvider != null)
                {
                    return _xamlMarkupProvider;
                }

                lock (_xamlMarkupProviderLock)
                {
                    if (_xamlMarkupProvider != null)
                    {
                        return _xamlMarkupProvider;
                    }
                    // Embedded resources under this manifest name prefix that end in .xaml are the
                    // markups passed to the provider.
                    var resourceFolder = "Zallevia.Plugin.CPX_AP.Bootstrapper.Resources.XamlMarkups";

                    var xamlFiles = FileWrapperHelper.GetEmbeddedFiles(BootstrapperAssembly, resourceFolder, ".xaml");

                    // ApDeviceRepository is evaluated first and fills _catalogItems, which the
                    // third argument then reads.
                    _xamlMarkupProvider = new SimpleXamlMarkupProvider(ApDeviceRepository, xamlFiles, _catalogItems);
                }

                return _xamlMarkupProvider;
            }
        }

        IComponentDataService ComponentDataService
        {
            get
            {
                if (_componentDataService != null)
                {
                    return _componentDataService;
                }

                lock (_componentDataServiceLock)
                {
                    if (_componentDataService != null)
                    {
                        return _componentDataService;
                    }

                    // Found by this tool's InstanceGuid. InitializeAsync reads Component.Id from
                    // it to register the instance, and ComponentManager reaches it through a
                    // LazyRequest.
                    _componentDataService =
                        _host?.GetServicesAsync<IComponentDataService>(_host.InstanceGuid).ResultEx().FirstOrDefault()
                            ?.Service;
                }

                return _componentDataService;
            }
        }

        IDataImportService DataImportService
        {
            get
            {
                if (_dataImportService != null)
                {
                    return _dataImportService;
                }

                lock (_dataImportServiceLock)
                {
                    // Creates and wires the import service that GetService returns for
                    // IDataImportService.
                    _dataImportService = new DataImportService();
                    ResolveNeeds(_dataImportService);
                }

                return _dataImportService;
            }
        }

        DeviceConnectionServiceManager DeviceConnectionServiceManager
        {
            get
            {
                if (_deviceConnectionServiceManager != null)
                {
                    return _deviceConnectionServiceManager;
                }

                lock (_deviceConnectionServiceManagerLock)
                {
                    if (_deviceConnectionServiceManager != null)
                    {
                        return _deviceConnectionServiceManager;
                    }

                    // Receives ResolveNeeds as a delegate so it can wire objects it creates
                    // itself. The host dialog service is cast with as to IHostDialogService2 only
                    // when it is first requested.
                    _deviceConnectionServiceManager = new DeviceConnectionServiceManager(
                        new LazyRequest<IMessenger>(() => Messenger),
                        ResolveNeeds,
                        new LazyRequest<IOperatingModeManager>(() => OperatingModeManager),
                        new LazyRequest<IServiceProvider>(() => ServiceProvider),
                        new LazyRequest<IApMasterComponentManager>(() => ApMasterComponentManager),
                        new LazyRequest<IComponentManager>(() => ComponentManager),
                        new LazyRequest<IHostDialogService2>(() => HostDialogService as IHostDialogService2),
                        new LazyRequest<OnlineModeManager>(() => OnlineModeManager))
                    {
                        //neeeds to be injected becaus there is a cyclic dependency (Logging <-> Messenger)
                        Logging = new LazyRequest<ILogging>(() => Logging)
                    };
                    // Its DeviceConnectionService is the object that GetService returns for both
                    // IDeviceConnectionService and IImportService.
                    ResolveNeeds(_deviceConnectionServiceManager);
                }

                return _deviceConnectionServiceManager;
            }
        }

        private ILogging Logging
        {
            get
            {
                if (_logging != null)
                {
                    return _logging;
                }

                lock (_loggingLock)
                {
                    if (_logging != null)
                    {
                        return _logging;
                    }

                    // CodeBase is a URI, so it is converted to a local path before the folder is
                    // taken. The configuration file is read from the folder of the executing
                    // assembly; for example, folder\Plugin.dll gives folder\log4net.config.
                    var currentPath =
                        Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);
                    _logging = new Logging.Logging(Path.Combine(currentPath, "log4net.config"));
                }

                return _logging;
            }
        }

        IActionService ActionService
        {
            get
            {
                if (_actionService != null)
                {
                    return _actionService;
                }

                lock (_actionServiceLock)
                {
                    if (_actionService != null)
                    {
                        return _actionService;
                    }

                    // The field is assigned only after wiring, so threads that pass the unlocked
                    // check see the action service only once its needs are resolved.
                    var actionService = new ActionService();
                    ResolveNeeds(actionService);
                    _actionService = actionService;
                }

                return _actionService;
            }
        }

        IPluginItemDetailService ItemDetailService
        {
            // Returns the field set in InitializeItemDetailsService, so it is null before
            // InitializeAsync reaches that step.
            get { return _itemDetailService; }
        }

        IDeviceManager DeviceManager
        {
            get
            {
                if (_deviceManager != null)
                {
                    return _deviceManager;
                }

                lock (_deviceManagerLock)
                {
                    if (_deviceManager != null)
                    {
                        return _deviceManager;
                    }

                    // Only Logging is injected; the device manager is not passed through
                    // ResolveNeeds.
                    _deviceManager = new DeviceManager {Logging = new LazyRequest<ILogging>(() => Logging)};
                }

                return _deviceManager;
            }
        }

        OnlineStateDependentInstancesManager OnlineStateDependentInstancesManager
        {
            get
            {
                if (_onlineStateDependentInstanceManager != null)
                {
                    return _onlineStateDependentInstanceManager;
                }

                lock (_onlineStateDependentInstanceManagerLock)
                {
                    if (_onlineStateDependentInstanceManager != null)
                    {
                        return _onlineStateDependentInstanceManager;
                    }

                    // Registry for INeedOnlineState objects. ResolveNeeds registers each such
                    // instance here, and the first one causes this manager to be built.
                    _onlineStateDependentInstanceManager = new OnlineStateDependentInstancesManager();
                    ResolveNeeds(_onlineStateDependentInstanceManager);
                }

                return _onlineStateDependentInstanceManager;
            }
        }

        IDeviceFactory DeviceFactory
        {
            get
            {
                if (_deviceFactory != null)
                {
                    return _deviceFactory;
                }

                lock (_deviceFactoryLock)
                {
                    if (_deviceFactory != null)
                    {
                        return _deviceFactory;
                    }

                    // The messenger, data model manager and markup provider are all deferred; the
                    // factory is not wired by ResolveNeeds.
                    _deviceFactory = new DeviceFactory(new LazyRequest<IMessenger>(() => Messenger),
                        new LazyRequest<IApDataModelManager>(() => DataModelManager),
                        new LazyRequest<IXamlMarkupProvider>(() => XamlMarkupProvider))
                    {
                        Logging = new LazyRequest<ILogging>(() => Logging)
                    };
                }

                return _deviceFactory;
            }
        }

        IToolDataService ToolDataService
        {
            get
            {
                if (_toolDataService != null)
                {
                    return _toolDataService;
                }

                lock (_toolDataServiceLock)
                {
                    if (_toolDataService != null)
                    {
                        return _toolDataService;
                    }

                    // One LazyRequest is shared by the tool data service and the
                    // DataModelCultureFixer, so both resolve the proxy through the same request
                    // object.
                    var apDeviceDescriptionProxyRequest =
                        new LazyRequest<IApDeviceDescriptionProxy>(() => ApDeviceDescriptionProxy);

                    // WatchlistConfigurationSerializer is read now and is the same cached instance
                    // that the WatchlistFactory in ToolViewService uses. The host dialog service
                    // is cast with as, which gives null if the compositor is not an
                    // IHostDialogService.
                    _toolDataService = new ToolDataService(new LazyRequest<IMessenger>(() => Messenger),
                        new LazyRequest<IComponentManager>(() => ComponentManager),
                        new LazyRequest<IApDataModelManager>(() => DataModelManager),
                        new LazyRequest<IHostDialogService>(() => HostDialogService as IHostDialogService),
                        new LazyRequest<ApDataModelsSerializer>(() => DataModelSerializerV1_0),
                        new LazyRequest<ApDataModelsDeserializerV0_9>(() => DataModelsDeserializerV0_9),
                        new LazyRequest<APDDProductDefinitionFactory>(() => new APDDProductDefinitionFactory()),
                        apDeviceDescriptionProxyRequest,
                        WatchlistConfigurationSerializer,
                        new DataModelCultureFixer(apDeviceDescriptionProxyRequest)
                    ) {Logging = new LazyRequest<ILogging>(() => Logging)};
                    ResolveNeeds(_toolDataService);
                }

                return _toolDataService;
            }
        }

        ApDataModelsSerializer DataModelSerializerV1_0
        {
            get
            {
                if (_dataModelSerializerV1_0 != null)
                {
                    return _dataModelSerializerV1_0;
                }

                // Shares _dataModelSerializerLock with DataModelsDeserializerV0_9.
                lock (_dataModelSerializerLock)
                {
                    if (_dataModelSerializerV1_0 != null)
                    {
                        return _dataModelSerializerV1_0;
                    }

                    // The plug-in type is requested once, when the serializer is created, and its
                    // description is fixed into the serializer. With no messenger or no answer,
                    // the description of ApPluginType.Undefined is used.
                    var currentPluginType = ApPluginType.Undefined;
                    Messenger?.SendRequest<ApPluginType>(
                        MessageTypes.PluginTypeRequest, this,
                        new RequestMessageArgs<ApPluginType>(pluginType => { currentPluginType = pluginType; }));

                    _dataModelSerializerV1_0 = new ApDataModelsSerializer(new LazyRequest<IMessenger>(() => Messenger),
                        new LazyRequest<IApDeviceDescriptionProxy>(() => ApDeviceDescriptionProxy),
                        currentPluginType.GetDescription(),
                        _pluginVersion);
                }

                return _dataModelSerializerV1_0;
            }
        }

        ApDataModelsDeserializerV0_9 DataModelsDeserializerV0_9
        {
            get
            {
                if (_dataModelsDeserializerV0_9 == null)
                {
                    // Takes the same lock as DataModelSerializerV1_0; the deserializer gets a
                    // deferred messenger and description proxy.
                    lock (_dataModelSerializerLock)
                    {
                        _dataModelsDeserializerV0_9 = new ApDataModelsDeserializerV0_9(
                            new LazyRequest<IMessenger>(() => Messenger),
                            new LazyRequest<IApDeviceDescriptionProxy>(() => ApDeviceDescriptionProxy));
                    }
                }

                return _dataModelsDeserializerV0_9;
            }
        }

        IPluginToolViewService ToolViewService
        {
            get
            {
                if (_toolViewService != null)
                {
                    return _toolViewService;
                }

                lock (_toolViewServiceLock)
                {
                    if (_toolViewService != null)
                    {
                        return _toolViewService;
                    }

                    // ApMasterComponentManager, DeviceComponentConfigurationManager,
                    // OnlineDeviceManager, HostDialogService, Messenger and ForceModeManager are
                    // read now, so building the tool view service also builds them. The error
                    // message adapter and the diagnosis definitions stay deferred, and
                    // _catalogItems is passed with its current value.
                    _toolViewService = new ToolViewService(ResolveNeeds,
                        new WatchlistFactory(WatchlistConfigurationSerializer, ResolveNeeds),
                        new StoredParametersOperations(ApMasterComponentManager,
                            DeviceComponentConfigurationManager, OnlineDeviceManager, HostDialogService, Messenger),
                        CreateModuleConfigurationSerializer(),
                        ForceModeManager,
                        new LazyRequest<IErrorMessagesDeviceAdapter>(() => ErrorMessagesDeviceAdapter),
                        new LazyRequest<IDiagnosisDefinitionProvider>(() => DiagnosisDefinitionProvider),
                        _catalogItems);
                    // GetService returns this object for IToolViewService, and objects
                    // implementing INeedToolViewService receive a delegate to it.
                    ResolveNeeds(_toolViewService);
                }

                return _toolViewService;
            }
        }

        ICodesysViewManager CodesysViewManager
        {
            get
            {
                if (_codesysViewManager != null)
                {
                    return _codesysViewManager;
                }

                lock (_codesysViewManagerLock)
                {
                    if (_codesysViewManager != null)
                    {
                        return _codesysViewManager;
                    }

                    // The CODESYS service is deferred; when the host provides none, CodesysService
                    // yields null at the time it is requested.
                    _codesysViewManager =
                        new CodesysViewManager(new LazyRequest<ICoDeSys>(() => CodesysService));
                    ResolveNeeds(_codesysViewManager);
                }

                return _codesysViewManager;
            }
        }

        IRockwellParamManager RockwellParamManager
        {
            get
            {
                if (_rockwellParamManager != null)
                {
                    return _rockwellParamManager;
                }

                lock (_rockwellParamManagerLock)
                {
                    if (_rockwellParamManager != null)
                    {
                        return _rockwellParamManager;
                    }

                    // The manager gets ResolveNeeds as an Action to wire what it creates, and is
                    // wired itself afterwards.
                    var resolveNeeds = new Action<object>(ResolveNeeds);
                    _rockwellParamManager = new RockwellParamManager(resolveNeeds);
                    ResolveNeeds(_rockwellParamManager);
                }

                return _rockwellParamManager;
            }
        }

        /// <inheritdoc/>
        IWpfViewProviderService WpfViewProviderService => _wpfViewProviderService;

        IComponentManager ComponentManager
        {
            get
            {
                if (_componentManager != null)
                {
                    return _componentManager;
                }

                lock (_componentManagerLock)
                {
                    if (_componentManager != null)
                    {
                        return _componentManager;
                    }

                    // Reaches the host's component data through a LazyRequest, so building the
                    // component manager does not query the host.
                    _componentManager =
                        new ComponentManager(new LazyRequest<IComponentDataService>(() => ComponentDataService));
                    ResolveNeeds(_componentManager);
                }

                return _componentManager;
            }
        }

        /// <summary>
        /// Gets the dialog manager.
        /// </summary>
        IDialogManager CustomDialogManager
        {
            get
            {
                if (_customDialogManager != null)
                {
                    return _customDialogManager;
                }

                lock (_customDialogManagerLock)
                {
                    if (_customDialogManager != null)
                    {
                        return _customDialogManager;
                    }

                    // Handed to objects implementing INeedDialogManager and passed to the module
                    // configuration copy-paste manager.
                    _customDialogManager = new DialogManager();
                    ResolveNeeds(_customDialogManager);
                }

                return _customDialogManager;
            }
        }

        /// <summary>
        /// Gets the operating mode manager.
        /// </summary>
        IOperatingModeManager OperatingModeManager
        {
            get
            {
                if (_operatingModeManager != null)
                {
                    return _operatingModeManager;
                }

                lock (_operatingModeManagerLock)
                {
                    if (_operatingModeManager != null)
                    {
                        return _operatingModeManager;
                    }

                    // Collaborators receive this manager either as a constructor LazyRequest or
                    // through INeedOperatingModeManager, and both routes resolve to this one
                    // cached instance.
                    _operatingModeManager = new OperatingModeManager();
                    ResolveNeeds(_operatingModeManager);
                }

                return _operatingModeManager;
            }
        }

        /// <summary>
        /// Gets the ap address manager.
        /// </summary>
        IApAddressManager ApAddressManager
        {
            get
            {
                if (_apAddressManager != null)
                {
                    return _apAddressManager;
                }

                lock (_apAddressManagerLock)
                {
                    if (_apAddressManager != null)
                    {
                        return _apAddressManager;
                    }

                    // The distributor and component manager are deferred; objects implementing
                    // INeedApAddressManager receive this same instance.
                    _apAddressManager = new ApAddressManager(new LazyRequest<IMessenger>(() => Messenger),
                        new LazyRequest<ApAddressDistributor>(() => ApAddressDistributor),
                        new LazyRequest<IComponentManager>(() => ComponentManager)
                    ) {Logging = new LazyRequest<ILogging>(() => Logging)};
                    ResolveNeeds(_apAddressManager);
                }

                return _apAddressManager;
            }
        }

        /// <summary>
        /// Gets the ap master manager.
        /// </summary>
        IApMasterComponentManager ApMasterComponentManager
        {
            get
            {
                if (_apMasterComponentManager != null)
                {
                    return _apMasterComponentManager;
                }

                lock (_apMasterManagerLock)
                {
                    if (_apMasterComponentManager != null)
                    {
                        return _apMasterComponentManager;
                    }

                    // Created without arguments and wired; many managers reach it through
                    // LazyRequests to this property.
                    _apMasterComponentManager = new ApMasterComponentManager();
                    ResolveNeeds(_apMasterComponentManager);
                }

                return _apMasterComponentManager;
            }
        }

        /// <summary>
        /// Gets the plugin type manager.
        /// </summary>
        IPluginTypeManager PluginTypeManager
        {
            get
            {
                if (_pluginTypeManager != null)
                {
                    return _pluginTypeManager;
                }

                lock (_pluginTypeManagerLock)
                {
                    if (_pluginTypeManager != null)
                    {
                        return _pluginTypeManager;
                    }

                    // Created without arguments; objects implementing INeedPluginTypeManager
                    // receive a LazyRequest to it.
                    _pluginTypeManager = new PluginTypeManager();
                    ResolveNeeds(_pluginTypeManager);
                }

                return _pluginTypeManager;
            }
        }

        /// <summary>
        /// Gets the codesys ethercat startup parameterization manager.
        /// </summary>
        ICodesysEtherCatStartupParameterizationManager CodesysEtherCatStartupParameterizationManager
        {
            get
            {
                if (_codesysEtherCatStartupParameterizationManager != null)
                {
                    return _codesysEtherCatStartupParameterizationManager;
                }

                lock (_codesysEtherCatStartupParameterizationManagerLock)
                {
                    if (_codesysEtherCatStartupParameterizationManager != null)
                    {
                        return _codesysEtherCatStartupParameterizationManager;
                    }

                    // Six deferred collaborators plus Logging, so EcMasterManager and
                    // ComponentManager are built only when the parameterization manager first uses
                    // them.
                    _codesysEtherCatStartupParameterizationManager = new CodesysEtherCatStartupParameterizationManager(
                        new LazyRequest<IMessenger>(() => Messenger),
                        new LazyRequest<IComponentManager>(() => ComponentManager),
                        new LazyRequest<IServiceProvider>(() => ServiceProvider),
                        new LazyRequest<IApMasterComponentManager>(() => ApMasterComponentManager),
                        new LazyRequest<IEcMasterManager>(() => EcMasterManager),
                        new LazyRequest<IOperatingModeManager>(() => OperatingModeManager))
                    {
                        Logging = new LazyRequest<ILogging>(() => Logging)
                    };
                    ResolveNeeds(_codesysEtherCatStartupParameterizationManager);
                }

                return _codesysEtherCatStartupParameterizationManager;
            }
        }

        /// <summary>
        /// Gets the codesys ethercat configuration manager.
        /// </summary>
        CodesysEtherCatConfigurationManager CodesysEtherCatConfigurationManager
        {
            get
            {
                if (_ecSlaveCodesysEtherCatConfigurationManager != null)
                {
                    return _ecSlaveCodesysEtherCatConfigurationManager;
                }

                lock (_ecSlaveCodesysEtherCatConfigurationManagerLock)
                {
                    if (_ecSlaveCodesysEtherCatConfigurationManager != null)
                    {
                        return _ecSlaveCodesysEtherCatConfigurationManager;
                    }

                    // Both CODESYS services are deferred, so the manager can be built whether or
                    // not the host provides them; they resolve to null when none is registered.
                    _ecSlaveCodesysEtherCatConfigurationManager = new CodesysEtherCatConfigurationManager(
                        new LazyRequest<IMessenger>(() => Messenger),
                        new LazyRequest<IApMasterComponentManager>(() => ApMasterComponentManager),
                        new LazyRequest<IEcMasterManager>(() => EcMasterManager),
                        new LazyRequest<IOperatingModeManager>(() => OperatingModeManager),
                        new LazyRequest<IComponentManager>(() => ComponentManager),
                        new LazyRequest<ICoDeSys>(() => CodesysService),
                        new LazyRequest<IGenericCoDeSys>(() => GenericCodesysService),
                        new LazyRequest<ICodesysDeviceIdentificationFactory>(() => CodesysDeviceIdentificationFactory))
                    {
                        Logging = new LazyRequest<ILogging>(() => Logging)
                    };
                    ResolveNeeds(_ecSlaveCodesysEtherCatConfigurationManager);
                }

                return _ecSlaveCodesysEtherCatConfigurationManager;
            }
        }

        /// <summary>
        /// Gets the ethercat master manager.
        /// </summary>
        IEcMasterManager EcMasterManager
        {
            get
            {
                if (_ecMasterManager != null)
                {
                    return _ecMasterManager;
                }

                lock (_ecMasterManagerLock)
                {
                    if (_ecMasterManager != null)
                    {
                        return _ecMasterManager;
                    }

                    // Depends only on ComponentManager, which is deferred.
                    _ecMasterManager =
                        new EcMasterManager(new LazyRequest<IComponentManager>(() => ComponentManager));
                    ResolveNeeds(_ecMasterManager);
                }

                return _ecMasterManager;
            }
        }

        /// <summary>
        /// Gets the iolink manager.
        /// </summary>
        IoLinkManager IoLinkManager
        {
            get
            {
                if (_ioLinkManager != null)
                {
                    return _ioLinkManager;
                }

                lock (_ioLinkManagerLock)
                {
                    if (_ioLinkManager != null)
                    {
                        return _ioLinkManager;
                    }

                    // Handed to Logic as a plain delegate rather than a LazyRequest.
                    _ioLinkManager = new IoLinkManager();
                    ResolveNeeds(_ioLinkManager);
                }

                return _ioLinkManager;
            }
        }

        /// <summary>
        /// Gets the connection string builder.
        /// </summary>
        IConnectionStringManager ConnectionStringManager
        {
            get
            {
                if (_connectionStringManager != null)
                {
                    return _connectionStringManager;
                }

                lock (_connectionStringManagerLock)
                {
                    if (_connectionStringManager != null)
                    {
                        return _connectionStringManager;
                    }

                    // All seven collaborators are deferred, including
                    // DeviceConnectionServiceManager, so no other getter runs while this manager
                    // is constructed.
                    _connectionStringManager = new ConnectionStringManager(
                        new LazyRequest<IMessenger>(() => Messenger),
                        new LazyRequest<IOperatingModeManager>(() => OperatingModeManager),
                        new LazyRequest<IServiceProvider>(() => ServiceProvider),
                        new LazyRequest<IApMasterComponentManager>(() => ApMasterComponentManager),
                        new LazyRequest<IDeviceComponentConfigurationManager>(() => DeviceComponentConfigurationManager),
                        new LazyRequest<IComponentManager>(() => ComponentManager),
                        new LazyRequest<DeviceConnectionServiceManager>(() => DeviceConnectionServiceManager)) 
                            {Logging = new LazyRequest<ILogging>(() => Logging)};
                    ResolveNeeds(_connectionStringManager);
                }

                return _connectionStringManager;
            }
        }

        /// <summary>
        /// Gists the connector manager.
        /// </summary>
        ConnectorManager ConnectorManager
        {
            get
            {
                if (_connectorManager != null)
                {
                    return _connectorManager;
                }

                lock (_connectorManagerLock)
                {
                    if (_connectorManager != null)
                    {
                        return _connectorManager;
                    }

                    // The messenger and component manager are deferred; Dispose disposes the
                    // connector manager.
                    _connectorManager = new ConnectorManager(new LazyRequest<IMessenger>(() => Messenger),
                        new LazyRequest<IComponentManager>(() => ComponentManager));
                    ResolveNeeds(_connectorManager);
                }

                return _connectorManager;
            }
        }

        IEngpPackageIdProvider EngpPackageIdProvider
        {
            get
            {
                if (_engpPackageIdProvider != null)
                {
                    return _engpPackageIdProvider;
                }

                lock (_engpPackageIdProviderLock)
                {
                    if (_engpPackageIdProvider != null)
                    {
                        return _engpPackageIdProvider;
                    }

                    // Queried through ServiceProvider rather than _host directly. A null result is
                    // not cached, so it is looked up again on the next read.
                    _engpPackageIdProvider = ServiceProvider.GetFirstMatchingServiceAsync<IEngpPackageIdProvider>()
                        .ResultEx();
                }

                return _engpPackageIdProvider;
            }
        }

        /// <summary>
        /// Gets the diagnosis manager.
        /// </summary>
        DiagnosisManager DiagnosisManager
        {
            get
            {
                if (_diagnosisManager != null)
                {
                    return _diagnosisManager;
                }

                lock (_diagnosisManagerLock)
                {
                    if (_diagnosisManager != null)
                    {
                        return _diagnosisManager;
                    }

                    // The diagnosis, process data, force mode, system state, cable quality and
                    // online mode managers all receive a LazyRequest to the same AsyncJobServer,
                    // so their jobs share the one queue that StopAsync invalidates.
                    _diagnosisManager =
                        new DiagnosisManager(new LazyRequest<AsyncJobServerImpl<object>>(() => AsyncJobServer));
                    ResolveNeeds(_diagnosisManager);
                }

                return _diagnosisManager;
            }
        }

        ProcessDataManager ProcessDataManager
        {
            get
            {
                if (_processDataManager != null)
                {
                    return _processDataManager;
                }

                lock (_processDataManagerLock)
                {
                    if (_processDataManager != null)
                    {
                        return _processDataManager;
                    }

                    // Runs its work through the shared job server, reached lazily.
                    _processDataManager = new ProcessDataManager(
                        new LazyRequest<AsyncJobServerImpl<object>>(() => AsyncJobServer));
                    ResolveNeeds(_processDataManager);
                }

                return _processDataManager;
            }
        }

        ForceModeManager ForceModeManager
        {
            get
            {
                if (_forceModeManager != null)
                {
                    return _forceModeManager;
                }

                lock (_forceModeManagerLock)
                {
                    if (_forceModeManager != null)
                    {
                        return _forceModeManager;
                    }

                    // Also gets the shared job server, and is passed eagerly into ToolViewService.
                    _forceModeManager =
                        new ForceModeManager(new LazyRequest<AsyncJobServerImpl<object>>(() => AsyncJobServer));
                    ResolveNeeds(_forceModeManager);
                }

                return _forceModeManager;
            }
        }

        CodesysEcScanDataImporter CodesysEcScanDataImporter
        {
            get
            {
                if (_codesysEcScanDataImporter != null)
                {
                    return _codesysEcScanDataImporter;
                }

                lock (_codesysEcScanDataImporterLock)
                {
                    if (_codesysEcScanDataImporter != null)
                    {
                        return _codesysEcScanDataImporter;
                    }

                    // Created without arguments and wired; Logic reaches it through a LazyRequest.
                    _codesysEcScanDataImporter = new CodesysEcScanDataImporter();
                    ResolveNeeds(_codesysEcScanDataImporter);
                }

                return _codesysEcScanDataImporter;
            }
        }

        SystemStateDataManager SystemStateDataManager
        {
            get
            {
                if (_systemStateDataManager != null)
                {
                    return _systemStateDataManager;
                }

                lock (_systemStateDataManagerLock)
                {
                    if (_systemStateDataManager != null)
                    {
                        return _systemStateDataManager;
                    }

                    _systemStateDataManager =
                        new SystemStateDataManager(new LazyRequest<AsyncJobServerImpl<object>>(() => AsyncJobServer));
                    // ParameterReaderFactory is assigned before ResolveNeeds, so if the manager
                    // implements INeedInitialization its Initialize already sees the factory. It
                    // is the same cached factory that the cable quality analyzer receives.
                    _systemStateDataManager.ParameterReaderFactory = ParameterReaderFactory;
                    ResolveNeeds(_systemStateDataManager);
                }

                return _systemStateDataManager;
            }
        }

        SystemCableQualityAnalyzer SystemCableQualityAnalyzer
        {
            get
            {
                if (_systemCableQualityAnalyzer != null)
                {
                    return _systemCableQualityAnalyzer;
                }

                lock (_systemCableQualityAnalyzerLock)
                {
                    if (_systemCableQualityAnalyzer != null)
                    {
                        return _systemCableQualityAnalyzer;
                    }

                    _systemCableQualityAnalyzer =
                        new SystemCableQualityAnalyzer(new LazyRequest<AsyncJobServerImpl<object>>(() => AsyncJobServer));
                    // Set before wiring for the same reason as in SystemStateDataManager.
                    // ResolveNeeds injects this analyzer directly into INeedCableQualityAnalyzer
                    // objects.
                    _systemCableQualityAnalyzer.ParameterReaderFactory = ParameterReaderFactory;
                    ResolveNeeds(_systemCableQualityAnalyzer);
                }

                return _systemCableQualityAnalyzer;
            }
        }

        /// <summary>
        /// Gets the online mode manager.
        /// </summary>
        OnlineModeManager OnlineModeManager
        {
            get
            {
                if (_onlineModeManager != null)
                {
                    return _onlineModeManager;
                }

                lock (_onlineModeManagerLock)
                {
                    if (_onlineModeManager != null)
                    {
                        return _onlineModeManager;
                    }

                    // The data model manager, description proxy and job server are deferred. Its
                    // DeviceCommunicationCancellationTokenSource supplies the token handed to
                    // INeedDeviceCommunicationCancellationToken objects.
                    _onlineModeManager =
                        new OnlineModeManager(new LazyRequest<IApDataModelManager>(() => DataModelManager),
                            new LazyRequest<IApDeviceDescriptionProxy>(() => ApDeviceDescriptionProxy),
                            new LazyRequest<AsyncJobServerImpl<object>>(() => AsyncJobServer));
                    ResolveNeeds(_onlineModeManager);
                }

                return _onlineModeManager;
            }
        }

        /// <summary>
        /// Gets the tool options manager.
        /// </summary>
        ToolOptionsManager ToolOptionsManager
        {
            get
            {
                if (_toolOptionsManager != null)
                {
                    return _toolOptionsManager;
                }

                lock (_toolOptionsManagerLock)
                {
                    if (_toolOptionsManager != null)
                    {
                        return _toolOptionsManager;
                    }

                    // The host's option service is deferred, so a missing service shows up only
                    // when the options manager uses it.
                    _toolOptionsManager =
                        new ToolOptionsManager(
                            new LazyRequest<IToolOptionService>(() => ToolOptionService));
                    ResolveNeeds(_toolOptionsManager);
                }

                return _toolOptionsManager;
            }
        }

        /// <summary>
        /// Gets the connection dashboard manager.
        /// </summary>
        ConnectionDashboardManager ConnectionDashboardManager
        {
            get
            {
                if (_connectionDashboardManager != null)
                {
                    return _connectionDashboardManager;
                }

                lock (_connectionDashboardManagerLock)
                {
                    if (_connectionDashboardManager != null)
                    {
                        return _connectionDashboardManager;
                    }

                    // Created without arguments and wired; Dispose disposes it.
                    _connectionDashboardManager = new ConnectionDashboardManager();
                    ResolveNeeds(_connectionDashboardManager);
                }

                return _connectionDashboardManager;
            }
        }

        /// <summary>
        /// Gets the online device manager.
        /// </summary>
        IOnlineDeviceManager OnlineDeviceManager
        {
            get
            {
                if (_onlineDeviceManager != null)
                {
                    return _onlineDeviceManager;
                }

                lock (_onlineDeviceManagerLock)
                {
                    if (_onlineDeviceManager != null)
                    {
                        return _onlineDeviceManager;
                    }

                    // EngpPackageIdProvider and Messenger are read now. The manager gets its own
                    // EngpParameterReaderFactory, separate from the one cached by
                    // ParameterReaderFactory, and the first argument lets it wire objects it
                    // creates.
                    _onlineDeviceManager =
                        new OnlineDeviceManager(
                            ResolveNeeds,
                            new LazyRequest<IApDeviceDescriptionProxy>(() => ApDeviceDescriptionProxy),
                            new LazyRequest<IEngtComChannelProvider>(() => ComChannelProvider),
                            new WorkflowFactory(),
                            new EngpParameterReaderFactory(EngpPackageIdProvider, Messenger));
                    ResolveNeeds(_onlineDeviceManager);
                }

                return _onlineDeviceManager;
            }
        }

        /// <summary>
        /// Gets the system device status override manager.
        /// </summary>
        SystemDeviceStatusOverrideManager SystemDeviceStatesManager
        {
            get
            {
                if (_systemDeviceStatesManager != null)
                {
                    return _systemDeviceStatesManager;
                }

                lock (_systemDeviceStatesManagerLock)
                {
                    if (_systemDeviceStatesManager != null)
                    {
                        return _systemDeviceStatesManager;
                    }

                    // Created without arguments and wired; INeed marker objects do not receive it,
                    // only Logic through a plain delegate.
                    _systemDeviceStatesManager =
                        new SystemDeviceStatusOverrideManager();
                    ResolveNeeds(_systemDeviceStatesManager);
                }

                return _systemDeviceStatesManager;
            }
        }

        /// <summary>
        /// Gets the parameter reader factory.
        /// </summary>
        IDeviceParameterReaderFactory ParameterReaderFactory
        {
            get
            {
                // The double check is written as nested null tests. The factory receives the
                // package id provider and messenger as read at creation.
                if (_parameterReaderFactory == null)
                {
                    lock (_parameterReaderFactoryLock)
                    {
                        if (_parameterReaderFactory == null)
                        {
                            _parameterReaderFactory =
                                new EngpParameterReaderFactory(EngpPackageIdProvider, Messenger);
                        }
                    }
                }

                return _parameterReaderFactory;
            }
        }

        IInstanceDataServiceFactory RockwellExportDataProviderFactory
        {
            get
            {
                if (_rockwellExportDataProviderFactory != null)
                {
                    return _rockwellExportDataProviderFactory;
                }

                lock (_rockwellExportDataProviderFactoryLock)
                {
                    if (_rockwellExportDataProviderFactory != null)
                    {
                        return _rockwellExportDataProviderFactory;
                    }

                    // Returned by GetService for IInstanceDataServiceFactory; the device manager
                    // is deferred.
                    _rockwellExportDataProviderFactory =
                        new RockwellExportDataProviderFactory(new LazyRequest<IDeviceManager>(() => DeviceManager));
                }

                return _rockwellExportDataProviderFactory;
            }
        }

        private ILogic Logic
        {
            get
            {
                if (_logic != null)
                {
                    return _logic;
                }

                lock (_logicLock)
                {
                    if (_logic != null)
                    {
                        return _logic;
                    }

                    // Logic receives deferred access to the managers above, mostly through
                    // LazyRequest. IoLinkManager and SystemDeviceStatesManager are passed as plain
                    // delegates instead, and none of the managers is built here. GetService hands
                    // Logic out for IToolDataService, IDataSerializer and IDataSerializerOptions.
                    _logic = new Logic.Logic(
                        ResolveNeeds,
                        new LazyRequest<IMessenger>(() => Messenger),
                        new LazyRequest<IDeviceManager>(() => DeviceManager),
                        new LazyRequest<DeviceConnectionServiceManager>(() => DeviceConnectionServiceManager),
                        new LazyRequest<IDeviceComponentConfigurationManager>(() => DeviceComponentConfigurationManager),
                        new LazyRequest<IToolDataService>(() => ToolDataService),
                        new LazyRequest<IComponentManager>(() => ComponentManager),
                        new LazyRequest<IDataSerializerExt>(() => DataSerializer),
                        new LazyRequest<IHostDialogService>(() => HostDialogService as IHostDialogService),
                        new LazyRequest<IOperatingModeManager>(() => OperatingModeManager),
                        new LazyRequest<IApAddressManager>(() => ApAddressManager),
                        new LazyRequest<IApMasterComponentManager>(() => ApMasterComponentManager),
                        new LazyRequest<IPluginTypeManager>(() => PluginTypeManager),
                        new LazyRequest<ICodesysEtherCatStartupParameterizationManager>(() =>
                            CodesysEtherCatStartupParameterizationManager),
                        new LazyRequest<CodesysEtherCatConfigurationManager>(() => CodesysEtherCatConfigurationManager),
                        new LazyRequest<IEcMasterManager>(() => EcMasterManager),
                        new LazyRequest<IConnectionStringManager>(() => ConnectionStringManager),
                        new LazyRequest<ICodesysDeviceIdentificationFactory>(() => CodesysDeviceIdentificationFactory),
                        new LazyRequest<IApDataModelManager>(() => DataModelManager),
                        new LazyRequest<ConnectorManager>(() => ConnectorManager),
                        new LazyRequest<IOnlineDeviceManager>(() => OnlineDeviceManager),
                        new LazyRequest<OnlineModeManager>(() => OnlineModeManager),
                        new LazyRequest<DiagnosisManager>(() => DiagnosisManager),   
                        new LazyRequest<ProcessDataManager>(() => ProcessDataManager),
                        new LazyRequest<ForceModeManager>(() => ForceModeManager),
                        new LazyRequest<SystemStateDataManager>(() => SystemStateDataManager),
                        new LazyRequest<SystemCableQualityAnalyzer>(() => SystemCableQualityAnalyzer),
                        new LazyRequest<IToolOptionsManager>(() => ToolOptionsManager),
                        new LazyRequest<ConnectionDashboardManager>(() => ConnectionDashboardManager),
                        new LazyRequest<IGenericCoDeSys>(() => GenericCodesysService),
                        new LazyRequest<CodesysEcScanDataImporter>(() => CodesysEcScanDataImporter),
                        () => IoLinkManager,
                        () => SystemDeviceStatesManager,
                        new LazyRequest<ApDiagnosisDeviceManager>(() => ApDiagnosisDeviceManager))
                            {Logging = new LazyRequest<ILogging>(() => Logging)};
                    // Marker injections for Logic happen here; InitializeAsync calls Initialize on
                    // it afterwards.
                    ResolveNeeds(_logic);
                }

                return _logic;
            }
        }

        ApAddressDistributor ApAddressDistributor
        {
            get
            {
                if (_apAddressDistributor != null)
                {
                    return _apAddressDistributor;
                }

                lock (_apAddressDistributorLock)
                {
                    if (_apAddressDistributor != null)
                    {
                        return _apAddressDistributor;
                    }

                    // Created without arguments and wired; only ApAddressManager reaches it,
                    // through a LazyRequest.
                    _apAddressDistributor = new ApAddressDistributor();
                    ResolveNeeds(_apAddressDistributor);
                }

                return _apAddressDistributor;
            }
        }

        /// <summary>
        /// Gets the device configuration manager.
        /// </summary>
        IDeviceComponentConfigurationManager DeviceComponentConfigurationManager
        {
            get
            {
                if (_deviceComponentConfigurationManager != null)
                {
                    return _deviceComponentConfigurationManager;
                }

                lock (_deviceConfigurationManagerLock)
                {
                    if (_deviceComponentConfigurationManager != null)
                    {
                        return _deviceComponentConfigurationManager;
                    }

                    // Only Logging is set in the initializer; everything else comes through
                    // ResolveNeeds.
                    _deviceComponentConfigurationManager = new DeviceComponentConfigurationManager
                        {
                            Logging = new LazyRequest<ILogging>(() => Logging)
                        };
                    ResolveNeeds(_deviceComponentConfigurationManager);
                }

                return _deviceComponentConfigurationManager;
            }
        }

        IToolNavigationService NavigationService
        {
            get
            {
                if (_navigationService != null)
                {
                    return _navigationService;
                }

                lock (_navigationServiceLock)
                {
                    if (_navigationService != null)
                    {
                        return _navigationService;
                    }

                    var navigationService =
                        _host?.GetServicesAsync<INavigationService>(_host.InstanceGuid).ResultEx().FirstOrDefault()
                            ?.Service;

                    // The compositor is created and cached even when the host provides no
                    // navigation service. HostDialogService, by contrast, stays null in that case.
                    _navigationService = new NavigationServiceCompositor(navigationService);
                }

                return _navigationService;
            }
        }

        IParameterWrapperManager ParameterWrapperManager
        {
            get
            {
                if (_parameterWrapperManager != null)
                {
                    return _parameterWrapperManager;
                }

                lock (_parameterWrapperManagerLock)
                {
                    if (_parameterWrapperManager != null)
                    {
                        return _parameterWrapperManager;
                    }

                    // Created without arguments; INeedParameterWrapperManager objects receive a
                    // delegate to it.
                    _parameterWrapperManager = new ParameterWrapperManager();
                    ResolveNeeds(_parameterWrapperManager);
                }

                return _parameterWrapperManager;
            }
        }

        ApDiagnosisDeviceManager ApDiagnosisDeviceManager
        {
            get
            {
                if (_apDiagnosisDeviceManager != null)
                {
                    return _apDiagnosisDeviceManager;
                }

                lock (_apDiagnosisDeviceManagerLock)
                {
                    if (_apDiagnosisDeviceManager != null)
                    {
                        return _apDiagnosisDeviceManager;
                    }

                    // Created without arguments and wired; Dispose disposes it last.
                    _apDiagnosisDeviceManager = new ApDiagnosisDeviceManager();
                    ResolveNeeds(_apDiagnosisDeviceManager);
                }

                return _apDiagnosisDeviceManager;
            }
        }

        ICoDeSys CodesysService
        {
            // A null service is not cached, so each read tries again through the token.
            get { return _codesysService ??= CodesysToken?.Service; }
        }

        IGenericCoDeSys GenericCodesysService
        {
            // Same pattern as CodesysService, for the generic CODESYS interface.
            get { return _genericCodesysService ??= GenericCodesysToken?.Service; }
        }

        IServiceToken<ICoDeSys> CodesysToken
        {
            // First ICoDeSys registration from the host, with no instance filter. The token is
            // null before InitializeAsync or when none is registered, and is then queried again on
            // the next read.
            get { return _codesysToken ??= _host?.GetServicesAsync<ICoDeSys>().ResultEx().FirstOrDefault(); }
        }

        IServiceToken<IGenericCoDeSys> GenericCodesysToken
        {
            get { return _genericCodesysToken ??= _host?.GetServicesAsync<IGenericCoDeSys>().ResultEx().FirstOrDefault(); }
        }

        ICatalogService HostCatalogService
        {
            // Caches only a non-null catalog service; objects implementing INeedHostCatalogService
            // reach it through a LazyRequest.
            get { return _hostCatalogService ??= _host?.GetServicesAsync<ICatalogService>().ResultEx().FirstOrDefault()?.Service; }
        }

        ICableDiagnosisPersistence CableDiagnosisPersistence
        {
            get
            {
                if (_cableDiagnosisPersistence == null)
                {
                    // No lock; created and wired on first read through an
                    // INeedCableDiagnosisPersistence request.
                    _cableDiagnosisPersistence = new CableDiagnosisPersistence();
                    ResolveNeeds(_cableDiagnosisPersistence);
                }

                return _cableDiagnosisPersistence;
            }
        }

        IRockwellExportService RockwellExportService
        {
            get
            {
                if (_rockwellExportService == null)
                {
                    // Receives GetToolInstance so it can find the tool of another component by its
                    // id; the export service is not wired by ResolveNeeds.
                    _rockwellExportService =
                        new RockwellExportService(new LazyRequest<IServiceProvider>(() => ServiceProvider), 
                            new LazyRequest<IComponentDataService>(() => ComponentDataService), 
                            GetToolInstance,
                            new RockwellExportWrapperFactory());
                }

                return _rockwellExportService;
            }
        }

        IAssemblyViewDataProvider AssemblyViewDataProvider =>
            _assemblyViewDataProvider ??= new AssemblyViewDataProvider(new LazyRequest<IServiceProvider>(() => ServiceProvider), 
                new LazyRequest<IComponentDataService>(() => ComponentDataService), GetToolInstance, Messenger);

        /// <summary>
        /// One serializer is shared by ToolDataService and the WatchlistFactory built in
        /// ToolViewService.
        /// </summary>
        WatchlistConfigurationSerializer WatchlistConfigurationSerializer => _watchlistConfigurationSerializer ??= new WatchlistConfigurationSerializer();

        /// <summary>
        /// Reads three managers when first created, building them if needed; ToolViewService
        /// reaches this adapter only through a LazyRequest.
        /// </summary>
        private IErrorMessagesDeviceAdapter ErrorMessagesDeviceAdapter => _errorMessagesDeviceAdapter ??= new ErrorMessagesDeviceAdapter(OnlineDeviceManager, ApMasterComponentManager, DeviceComponentConfigurationManager);

        /// <summary>
        /// Reads ComponentManager and ApDeviceDescriptionProxy at creation; ToolViewService reaches
        /// it lazily.
        /// </summary>
        private IDiagnosisDefinitionProvider DiagnosisDefinitionProvider => _diagnosisDefinitionProvider ??=
            new DiagnosisDefinitionProvider(ComponentManager, ApDeviceDescriptionProxy);

        /// <summary>
        /// Gets a service proxy synchronously and returns the fist instance if available.
        /// </summary>
        /// <typeparam name="TService">The requested service type.</typeparam>
        /// <returns>The first instance of the requested service or null if none matches the type.</returns>
        private TService GetService<TService>()
        {
            // Matches the requested type exactly and in this order. A related interface that is
            // not listed falls through to default, which is null for the interface types
            // requested.
            var serviceType = typeof(TService);

            if (serviceType == typeof(IToolViewService))
            {
                // The cast checks at run time that the object implements TService; an
                // IToolViewService request gets the plug-in's IPluginToolViewService instance.
                return (TService) ToolViewService;
            }

            if (serviceType == typeof(IWpfViewProviderService))
            {
                return (TService) WpfViewProviderService;
            }

            if (serviceType == typeof(IDeviceConnectionService))
            {
                // IDeviceConnectionService and IImportService both yield the connection manager's
                // DeviceConnectionService object. The cast goes through object because C# does not
                // convert that concrete type directly to an unconstrained type parameter.
                return (TService) (object) DeviceConnectionServiceManager.DeviceConnectionService;
            }

            if (serviceType == typeof(IImportService))
            {
                return (TService) (object) DeviceConnectionServiceManager.DeviceConnectionService;
            }

            if (serviceType == typeof(IToolDataService))
            {
                // Tool data, data serializer and serializer options requests all return Logic, not
                // the ToolDataService or DataSerializer properties.
                return (TService) Logic;
            }

            if (serviceType == typeof(IActionService))
            {
                return (TService) ActionService;
            }

            if (serviceType == typeof(IDataSerializer))
            {
                return (TService) Logic;
            }

            if (serviceType == typeof(IDataSerializerOptions))
            {
                return (TService) Logic;
            }

            if (serviceType == typeof(IItemDetailService))
            {
                // Null before InitializeAsync has created the item detail service.
                return (TService) ItemDetailService;
            }

            if (serviceType == typeof(IDataImportService))
            {
                return (TService) DataImportService;
            }

            if (serviceType == typeof(ITool))
            {
                // A request for ITool returns this instance itself.
                return (TService) (object)this;
            }

            if (serviceType == typeof(IInstanceDataServiceFactory))
            {
                return (TService) RockwellExportDataProviderFactory;
            }

            return default;
        }

        /// <summary>
        /// Wires an instance by its marker interfaces, checking each one independently, so an
        /// instance implementing several receives all of them. Most collaborators are handed over
        /// as LazyRequest or Func and are built only when used. Messenger,
        /// OnlineStateDependentInstancesManager, the cable quality analyzer, the Rockwell export
        /// service and the Rockwell parameter manager are read here and built on the spot if
        /// needed. INeedInitialization is checked last.
        /// </summary>
        void ResolveNeeds(object instance)
        {
            // Messenger is assigned directly, not deferred, so this read creates the shared
            // messenger if it does not exist yet.
            if (instance is INeedMessenger needMessenger)
            {
                needMessenger.Messenger = Messenger;
            }

            if (instance is INeedPluginTypeManager pluginTypeManager)
            {
                pluginTypeManager.PluginTypeManager = new LazyRequest<IPluginTypeManager>(() => PluginTypeManager);
            }

            if (instance is INeedOperatingModeManager operatingModeManager)
            {
                operatingModeManager.OperatingModeManager = new LazyRequest<IOperatingModeManager>(() => OperatingModeManager);
            }

            if (instance is INeedToolViewService needToolViewService)
            {
                needToolViewService.ToolViewService = () => ToolViewService;
            }

            if (instance is INeedDeviceComponentConfigurationManager needDeviceComponentConfigurationManager)
            {
                needDeviceComponentConfigurationManager.DeviceComponentConfigurationManager =
                    new LazyRequest<IDeviceComponentConfigurationManager>(() => DeviceComponentConfigurationManager);
            }

            if (instance is INeedOnlineModeManager needOnlineModeManager)
            {
                needOnlineModeManager.OnlineModeManager =
                    new LazyRequest<IOnlineModeManager>(() => OnlineModeManager);
            }

            if (instance is INeedDeviceFactory needDeviceFactory)
            {
                needDeviceFactory.DeviceFactory = new LazyRequest<IDeviceFactory>(() => DeviceFactory);
            }

            if (instance is INeedDeviceManager needDeviceManager)
            {
                needDeviceManager.DeviceManager = new LazyRequest<IDeviceManager>(() => DeviceManager);
            }

            if (instance is INeedHostDialogService needHostDialogService)
            {
                needHostDialogService.HostDialogService = () => HostDialogService;
            }

            if (instance is INeedParameterWrapperManager needParameterWrapperManager)
            {
                needParameterWrapperManager.ParameterWrapperManager = () => ParameterWrapperManager;
            }

            if (instance is INeedServiceProvider needServiceProvider)
            {
                needServiceProvider.ServiceProvider = new LazyRequest<IServiceProvider>(() => ServiceProvider);
            }

            if (instance is INeedApMasterComponentManager needApMasterComponentManager)
            {
                needApMasterComponentManager.ApMasterComponentManager =
                    new LazyRequest<IApMasterComponentManager>(() => ApMasterComponentManager);
            }

            if (instance is INeedEcMasterManager needEcMasterManager)
            {
                needEcMasterManager.EcMasterManager =
                    new LazyRequest<IEcMasterManager>(() => EcMasterManager);
            }

            if (instance is INeedDeviceConnectionServiceManager needDeviceConnectionServiceManager)
            {
                needDeviceConnectionServiceManager.DeviceConnectionServiceManager =
                    new LazyRequest<IDeviceConnectionServiceManager>(() => DeviceConnectionServiceManager);
            }

            if (instance is INeedComponentManager needComponentManager)
            {
                needComponentManager.ComponentManager =
                    new LazyRequest<IComponentManager>(() => ComponentManager);
            }

            if (instance is INeedDialogManager needDialogManager)
            {
                needDialogManager.DialogManager = () => CustomDialogManager;
            }

            if (instance is INeedItemDetailService needItemDetailService)
            {
                needItemDetailService.ItemDetailService = () => ItemDetailService;
            }

            if (instance is INeedEngpPackageIdProvider needEngpPackageIdProvider)
            {
                needEngpPackageIdProvider.EngpPackageIdProvider =
                    new LazyRequest<IEngpPackageIdProvider>(() => EngpPackageIdProvider);
            }

            if (instance is INeedDeviceCommunicationCancellationToken needDeviceCommunicationCancellationToken)
            {
                // The token is read on each call from the token source OnlineModeManager holds at
                // that time, so a replaced source changes the token that later callers get.
                needDeviceCommunicationCancellationToken.GetCancellationToken =
                    () => OnlineModeManager.DeviceCommunicationCancellationTokenSource.Token;
            }

            if (instance is INeedOnlineDeviceManager needOnlineDeviceManager)
            {
                needOnlineDeviceManager.OnlineDeviceManager =
                    new LazyRequest<IOnlineDeviceManager>(() => OnlineDeviceManager);
            }

            if (instance is INeedEngineeringProductDataProvider needEngineeringProductDataProvider)
            {
                needEngineeringProductDataProvider.EngineeringProductDataProvider =
                    new LazyRequest<IEngineeringProductDataProvider>(() => EngineeringProductDataProvider);
            }

            if (instance is INeedDataModelManager needDataModelManager)
            {
                needDataModelManager.DataModelManager = () => DataModelManager;
            }

            if (instance is INeedNavigationService needNavigationService)
            {
                needNavigationService.NavigationService = () => NavigationService;
            }

            if (instance is INeedCodesysViewManager needCodesysViewManager)
            {
                needCodesysViewManager.CodesysViewManager =
                    new LazyRequest<ICodesysViewManager>(() => CodesysViewManager);
            }

            if (instance is INeedCodesys needCodesys)
            {
                needCodesys.Codesys = new LazyRequest<ICoDeSys>(() => CodesysService);
            }

            if (instance is INeedXamlMarkupProvider needXamlMarkupProvider)
            {
                needXamlMarkupProvider.XamlMarkupProvider =
                    new LazyRequest<IXamlMarkupProvider>(() => XamlMarkupProvider);
            }

            if (instance is INeedHostCatalogService needComponentDependencyRepository)
            {
                needComponentDependencyRepository.HostCatalogService =
                    new LazyRequest<ICatalogService>(() => HostCatalogService);
            }

            if (instance is INeedResolveNeedsMethod needResolveNeedsMethod)
            {
                // Lets the instance wire objects it creates itself by the same rules.
                needResolveNeedsMethod.ResolveNeeds = ResolveNeeds;
            }

            if (instance is INeedOnlineState needOnlineState)
            {
                // Registering reads OnlineStateDependentInstancesManager, whose own creation also
                // passes through this method.
                OnlineStateDependentInstancesManager.Register(needOnlineState);
            }

            if (instance is INeedApDiagnosisDeviceManager needApDiagnosisDeviceManager)
            {
                needApDiagnosisDeviceManager.ApDiagnosisDeviceManager =
                    new LazyRequest<IApDiagnosisDeviceManager>(() => ApDiagnosisDeviceManager);
            }

            if (instance is INeedHost needHost)
            {
                // A delegate that reads the field on each call, so it reflects _host as it is when
                // called.
                needHost.Host = () => _host;
            }

            if (instance is INeedCableDiagnosisPersistence needCableDiagnosisPersistence)
            {
                needCableDiagnosisPersistence.CableDiagnosisPersistence =
                    new LazyRequest<ICableDiagnosisPersistence>(() => CableDiagnosisPersistence);
            }

            if (instance is INeedCableQualityAnalyzer needCableQualityAnalyzer)
            {
                // The analyzer is read and built here, and the instance receives the object itself
                // rather than a deferred request.
                needCableQualityAnalyzer.SystemCableQualityProvider = SystemCableQualityAnalyzer;
            }

            if (instance is INeedRockwellExportService needRockwellExportService)
            {
                // The export service is also handed over directly and is created on the first such
                // injection.
                needRockwellExportService.RockwellExportService = RockwellExportService;
            }

            if (instance is INeedRockwellParamManager needRockwellParamManager)
            {
                // The Rockwell parameter manager is likewise read now, so an instance that needs
                // it causes it to be built during its own wiring.
                needRockwellParamManager.RockwellParamManager = RockwellParamManager;
            }

            if (instance is INeedAssemblyViewDataProvider needAssemblyViewDataProvider)
            {
                needAssemblyViewDataProvider.AssemblyViewDataProvider = new LazyRequest<IAssemblyViewDataProvider>(() => AssemblyViewDataProvider);
            }

            if (instance is INeedApAddressManager needApAddressManager)
            {
                needApAddressManager.ApAddressManager = new LazyRequest<IApAddressManager>(() => ApAddressManager);
            }

            if (instance is INeedToolOptionsManager needToolOptionsManager)
            {
                needToolOptionsManager.ToolOptionsManager =
                    new LazyRequest<IToolOptionsManager>(() => ToolOptionsManager);
            }

            if (instance is INeedApDeviceDescriptionProxy needApDeviceDescriptionProxy)
            {
                needApDeviceDescriptionProxy.ApDeviceDescriptionProxy =
                    new LazyRequest<IApDeviceDescriptionProxy>(() => ApDeviceDescriptionProxy);
            }

            if (instance is INeedInitialization needInitialization)
            {
                // Runs after every injection above, so Initialize can use all the collaborators
                // the instance asked for.
                needInitialization.Initialize();
            }
        }

        private void Dispatcher_UnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            // Logs the exception through the shared messenger's logger; reading Messenger here can
            // create it.
            Messenger?.Logger?.Error(e.Exception.GetExceptionPlot());
            // Marking the exception handled keeps the dispatcher running, so UI-thread exceptions
            // are logged and then swallowed instead of ending the process.
            e.Handled = true;
        }
    }
}
