/*
 * Gives the tool suite one place to register, look up and create shared services, with every
 * operation forwarded to a single SDK.ObjectManager. Each typed service property looks its service
 * up through GetOrDefault on first read and keeps the result in a backing field. The constructor
 * publishes host parameters as delegates, so their values are read when requested rather than when
 * the object is built. It also creates DataModelRunner, whose error callback logs through the
 * static _logger. A service should be registered before its property is first read, because a
 * non-null cached value is never looked up again, so a later registration of the same type is not
 * seen through that property.
 */
using System;
using System.Threading.Tasks;
using Zallevia.Common.Utilities;
using Zallevia.ToolManagement;

namespace Zallevia.ToolSuite.Core
{
    public class SystemInstancesBase : ISystemInstancesBase
    {
        /// <summary>
        /// Created once in the constructor and never replaced; every Register, Get and Create call
        /// on this class goes through this one instance.
        /// </summary>
        private readonly SDK.ObjectManager _objectManager;
        /// <summary>
        /// Each backing field stays null until its property is first read; a null lookup result is
        /// stored as null, so the `??` in the property runs the lookup again on the next read.
        /// </summary>
        private Managers.Configuration.IToolOptionManager _toolOptionManager;
        private Managers.Updating.IUpdateManager _updateManager;
        private Managers.Settings.ISettingsManager _settingsManager;
        private Managers.Notification.IInternalNotificationManager _notificationManager;
        private Services.ISuiteNotificationService _suiteNotificationService;
        private ProjectManagement.IProjectManager _projectManager;
        /// <summary>
        /// Holds the same service type as _toolServiceLocator, but the two are filled by separate
        /// properties, so each caches whatever the lookup returned at its own first read.
        /// </summary>
        private IToolServiceLocator _serviceLocator;
        private Managers.Component.IComponentManager _componentManager;
        private IToolManager _toolManager;
        private SDK.Messenger.IMediator _mediator;
        private Jobs.IJobStore _jobStore;
        private ProjectManagement.DataAccess.ISourceHandlerRepository _sourceHandlerRepository;
        private Managers.CodeSys.ICodesysManager _codesysManager;
        private Managers.CodeSys.ICodesysScanManager _codesysScanManager;
        private Managers.Catalog.ICatalogManager _catalogManager;
        private ProjectManagement.DataAccess.IRecentProjectsProvider _recentProjectsProvider;
        private Manifest.ISuiteManifest _suiteManifest;
        private Managers.FirmwareRepository.IFirmwareRepositoryManager _firmwareRepositoryManager;
        private Managers.AppRepository.IAppRepositoryManager _appRepositoryManager;
        private Managers.DeviceServices.IDeviceServicesManager _deviceServicesManager;
        private Managers.DeviceRepository.IDeviceRepositoriesManager _deviceRepositoriesManager;
        private Zallevia.ToolSuite.SDK.Busy.IBusyService _busyService;
        private IToolServiceLocator _toolServiceLocator;
        private Managers.Settings.IPathManager _pathManager;
        private Managers.Reports.IReportManager _reportManager;
        private Managers.Telemetry.ITelemetryManager _telemetryManager;
        private ProductInstallationHelper _productInstallationHelper;
        private Managers.IAppAdapterManager _appAdapterManager;

        public SystemInstancesBase()
        {
            _objectManager = new SDK.ObjectManager();

            // The values are passed as lambdas so each read returns the current state; the
            // DebugEnable, DebugEffective and EmbeddedApddsDisabled parameters report false
            // whenever SettingsManager resolves to null.
            var serviceLocator = HostInfoService.Instance;
            serviceLocator.SetParameter("CloudString", () => CloudString);
            // Reading SettingsManager here also resolves and caches it on the first request for
            // this parameter.
            serviceLocator.SetParameter("DebugEnable", () => SettingsManager?.DebugEnable ?? false);
            serviceLocator.SetParameter("DebugEffective", () => SettingsManager?.DebugEffective ?? false);
            serviceLocator.SetParameter("EmbeddedApddsDisabled", () => SettingsManager?.EmbeddedApddsDisabled ?? false);

            // The error callback only logs the exception message and object. DenyChildAttach stops
            // tasks started inside a runner task from attaching to it as children. _logger is a
            // static field, so it is initialized before this constructor can use it.
            DataModelRunner = new SDK.Threading.SynchronizedTaskRunner(
                ex => _logger.Error(() => $"'{ex.Message}' in DataModel task runner!", ex),
                null,
                TaskContinuationOptions.PreferFairness | TaskContinuationOptions.DenyChildAttach);
        }

        /// <summary>
        /// Static, so all instances share it; the CloudString host parameter reads it on every
        /// request, and a later assignment is seen there.
        /// </summary>
        public static string CloudString { get; set; }

        public static string BetaKeyFeatureString { get; set; }

        /// <summary>
        /// Lazy lookup pattern used by every service property below: return the cached field if it
        /// is non-null, otherwise assign the GetOrDefault result and return it.
        /// </summary>
        public Managers.Configuration.IToolOptionManager ToolOptionManager => _toolOptionManager ?? (_toolOptionManager = GetOrDefault<Managers.Configuration.IToolOptionManager>());
        public Services.ISuiteNotificationService NotificationService => _suiteNotificationService ?? (_suiteNotificationService = GetOrDefault<Services.ISuiteNotificationService>());
        /// <summary>
        /// Returns the same cached object as NotificationManagerInternal, exposed through the
        /// narrower public interface, so both names always give the same instance.
        /// </summary>
        public Managers.Notification.INotificationManager NotificationManager => NotificationManagerInternal;

        internal Managers.Notification.IInternalNotificationManager NotificationManagerInternal => _notificationManager ?? (_notificationManager = GetOrDefault<Managers.Notification.IInternalNotificationManager>());

        public Managers.Updating.IUpdateManager UpdateManager => _updateManager ?? (_updateManager = GetOrDefault<Managers.Updating.IUpdateManager>());
        public Managers.Settings.ISettingsManager SettingsManager => _settingsManager ?? (_settingsManager = GetOrDefault<Managers.Settings.ISettingsManager>());
        public ProjectManagement.IProjectManager ProjectManager => _projectManager ?? (_projectManager = GetOrDefault<ProjectManagement.IProjectManager>());
        public IToolServiceLocator ServiceLocator => _serviceLocator ?? (_serviceLocator = GetOrDefault<IToolServiceLocator>());
        public Managers.Component.IComponentManager ComponentManager => _componentManager ?? (_componentManager = GetOrDefault<Managers.Component.IComponentManager>());
        public IToolManager ToolManager => _toolManager ?? (_toolManager = GetOrDefault<IToolManager>());
        public Jobs.IJobStore JobStore => _jobStore ?? (_jobStore = GetOrDefault<Jobs.IJobStore>());
        public SDK.Messenger.IMediator Mediator => _mediator ?? (_mediator = GetOrDefault<SDK.Messenger.IMediator>());
        public ProjectManagement.DataAccess.ISourceHandlerRepository SourceHandlerRepository => _sourceHandlerRepository ?? (_sourceHandlerRepository = GetOrDefault<ProjectManagement.DataAccess.ISourceHandlerRepository>());
        public Managers.CodeSys.ICodesysManager CodesysManager => _codesysManager ?? (_codesysManager = GetOrDefault<Managers.CodeSys.ICodesysManager>());
        public Managers.CodeSys.ICodesysScanManager CodesysScanManager => _codesysScanManager ?? (_codesysScanManager = GetOrDefault<Managers.CodeSys.ICodesysScanManager>());
        public Managers.DeviceServices.IDeviceServicesManager DeviceServicesManager => _deviceServicesManager ?? (_deviceServicesManager = GetOrDefault<Managers.DeviceServices.IDeviceServicesManager>());
        public Managers.DeviceRepository.IDeviceRepositoriesManager DeviceRepositoriesManager => _deviceRepositoriesManager ?? (_deviceRepositoriesManager = GetOrDefault<Managers.DeviceRepository.IDeviceRepositoriesManager>());
        public Managers.Catalog.ICatalogManager CatalogManager => _catalogManager ?? (_catalogManager = GetOrDefault<Managers.Catalog.ICatalogManager>());
        public ProjectManagement.DataAccess.IRecentProjectsProvider RecentProjectsProvider => _recentProjectsProvider ?? (_recentProjectsProvider = GetOrDefault<ProjectManagement.DataAccess.IRecentProjectsProvider>());
        public Manifest.ISuiteManifest Manifest => _suiteManifest ?? (_suiteManifest = GetOrDefault<Manifest.ISuiteManifest>());
        public Managers.FirmwareRepository.IFirmwareRepositoryManager FirmwareRepositoryManager => _firmwareRepositoryManager ?? (_firmwareRepositoryManager = GetOrDefault<Managers.FirmwareRepository.IFirmwareRepositoryManager>());
        public Managers.AppRepository.IAppRepositoryManager AppRepositoryManager => _appRepositoryManager ?? (_appRepositoryManager = GetOrDefault<Managers.AppRepository.IAppRepositoryManager>());
        public global::Zallevia.ToolSuite.SDK.Busy.IBusyService BusyService => _busyService ?? (_busyService = GetOrDefault<SDK.Busy.IBusyService>());
        /// <summary>
        /// The same lookup as ServiceLocator, with its own cache; while the service stays
        /// registered, both properties normally return the same object.
        /// </summary>
        public IToolServiceLocator ToolServiceLocator => _toolServiceLocator ?? (_toolServiceLocator = GetOrDefault<IToolServiceLocator>());
        public Managers.Settings.IPathManager PathManager => _pathManager ?? (_pathManager = GetOrDefault<Managers.Settings.IPathManager>());
        public Managers.Reports.IReportManager ReportManager => _reportManager ?? (_reportManager = GetOrDefault<Managers.Reports.IReportManager>());
        public Managers.IAppAdapterManager AppAdapterManager => _appAdapterManager ?? (_appAdapterManager = GetOrDefault<Managers.IAppAdapterManager>());
        public Managers.Telemetry.ITelemetryManager TelemetryManager => _telemetryManager ?? (_telemetryManager = GetOrDefault<Managers.Telemetry.ITelemetryManager>());
        public ProductInstallationHelper ProductInstallationHelper => _productInstallationHelper ?? (_productInstallationHelper = GetOrDefault<ProductInstallationHelper>());

        /// <summary>
        /// Set only in the constructor, so there is exactly one runner for the lifetime of this
        /// object.
        /// </summary>
        public SDK.Threading.SynchronizedTaskRunner DataModelRunner { get; }

        /// <summary>
        /// Registers a ready-made instance; the overloads below register creator delegates instead,
        /// which the ObjectManager keeps for later use.
        /// </summary>
        public void Register<T>(T obj) where T:class => _objectManager.Register(obj);
        public void Register<T>(Func<T> creator) => _objectManager.Register<T>(creator);
        public void Register<TKey, T>(Func<TKey, T> creator) => _objectManager.Register<T>(creator);
        public void Register<TKey>(SDK.ObjectCreator creatorFunc) => _objectManager.Register<TKey>(creatorFunc);
        public T Get<T>() => _objectManager.Get<T>();
        /// <summary>
        /// This is the lookup every lazy service property uses, so what it returns for an
        /// unregistered type is what those properties cache and return.
        /// </summary>
        public T GetOrDefault<T>() => _objectManager.GetOrDefault<T>();
        /// <summary>
        /// Uses typeof(T) as the creation key, so T must be the registered type; CreateFromObject
        /// lets the caller pass any key object instead, while still typing the result as T.
        /// </summary>
        public T Create<T>(params object[] args) where T : class => _objectManager.Create<T>(typeof(T), args);
        public T CreateFromObject<T>(object keyObject, params object[] args) where T : class => _objectManager.Create<T>(keyObject, args);
        public T CreateOrDefault<T>(params object[] args) where T : class => _objectManager.CreateOrDefault<T>(typeof(T), args);

        /// <summary>
        /// The explicit interface member returns the same cached ISuiteNotificationService as the
        /// public NotificationService property, so both paths share one instance and one lookup.
        /// </summary>
        Zallevia.Notifications.Contract.INotificationService ISystemInstancesBase.NotificationService => NotificationService;


        /// <summary>
        /// A single logger shared by all instances, tagged with this type; the DataModelRunner
        /// error callback writes through it.
        /// </summary>
        private static readonly Log _logger = new Log(typeof(SystemInstancesBase));



    }
}
