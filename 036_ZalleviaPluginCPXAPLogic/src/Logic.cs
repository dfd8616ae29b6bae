/*
 * Coordinates the plugin's managers: the constructor stores lazily requested services, and
 * Initialize brings them up once in a fixed order, attaches event and messenger handlers, and may
 * run a one-time scan import. Save, load, paste and serialization calls are passed to inner
 * services, with added steps: online parameters are copied into project parameters before saving,
 * the address and EtherCAT slave managers are initialized again after load or paste, and the
 * system is prepared online before a comparison export. Device additions, pasted devices and
 * component renames flow back into engineering component data and into the device parameter with
 * id 20118. DisposeManaged removes each handler that Initialize attached.
 */
using Zallevia.Plugin.CPX_AP.Logic.Communication;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;
using ObservableBase = Zallevia.Commissioning.Common.ObservableBase;
using Zallevia.CoDeSys.Contract;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.Log;
using Zallevia.Plugin.CPX_AP.Common.Properties;
using Zallevia.ComponentData.Contract;
using Zallevia.Connection.Contract.DeviceConnection;
using Zallevia.Plugin.CPX_AP.Common;
using Zallevia.Plugin.CPX_AP.Data;
using Zallevia.Plugin.CPX_AP.Data.DataStore;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication;
using Zallevia.Plugin.CPX_AP.Interfaces.Connection;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Events;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Factories;
using Zallevia.Plugin.CPX_AP.Interfaces.Logic;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger.MessageArgs;
using Zallevia.Plugin.CPX_AP.Localization;
using Zallevia.Plugin.CPX_AP.Logic.Codesys;
using Zallevia.Plugin.CPX_AP.Logic.Communication.Diagnosis;
using Zallevia.Plugin.CPX_AP.Logic.Communication.Diagnosis.System;
using Zallevia.Plugin.CPX_AP.Logic.Communication.Diagnosis.System.CableQualityAnalysis;
using Zallevia.Plugin.CPX_AP.Logic.Communication.ProcessData;
using Zallevia.Plugin.CPX_AP.Logic.DeviceConnection;
using Zallevia.Plugin.CPX_AP.Logic.EtherCat;
using Zallevia.Plugin.CPX_AP.Logic.IoLink;
using Zallevia.SuiteUI.Contract;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.PlugInSide.Dialog;
using Zallevia.ToolData.Contract;
using Zallevia.ToolSuite.SDK.Threading;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CheckStatus = Zallevia.Commissioning.Common.Interfaces.Messenger.LoggingLevel;
using EngtParameterName = Zallevia.Commissioning.PlugIn.ComponentData.Shared.EngineeringComponent.ParameterName;
using EngtProductParameterName = Zallevia.Commissioning.PlugIn.ComponentData.Shared.EngineeringProduct.ParameterName;
using EventHandler = System.EventHandler;

namespace Zallevia.Plugin.CPX_AP.Logic
{
    /// <summary>
    /// Acts both as a facade over the inner tool data service and the inner serializer and as the
    /// owner of plugin start-up. Every serializer member adds the current plugin type as the first
    /// argument. Handlers are attached in Initialize and detached in DisposeManaged, which comes
    /// from ObservableBase.
    /// </summary>
    internal class Logic : ObservableBase, ILogic, IToolDataService, IDataSerializer, IDataSerializerOptions, INeedCodesys,INeedRockwellParamManager
    {
        #region Constant
        /// <summary>
        /// Key of a boolean component parameter. A component whose parameter reads false is treated
        /// as new. Initialize sets it to true after the first-time configuration, so that setup
        /// runs only once per component.
        /// </summary>
        private const string IsInitializedComponentParameter = "IsInitializedComponent";
        /// <summary>
        /// Id of the device parameter that holds the application tag. Both ApplicationTagIsEmpty
        /// and UpdateApplicationTag find the parameter by comparing GetId() with this value.
        /// </summary>
        private const uint ApplicationTagParameterId = 20118;
        #endregion
       
        #region Dependency injection fields
        /// <summary>
        /// Callback that fills the needs of helper objects created here: the identification
        /// observer, the module placeholder handler and the EtherCAT slave name handler.
        /// </summary>
        private readonly Action<object> _resolveNeeds;
        private readonly ILazyRequest<IDeviceManager> _deviceManager;
        private readonly ILazyRequest<DeviceConnectionServiceManager> _deviceConnectionServiceManager;
        private readonly ILazyRequest<IDeviceComponentConfigurationManager> _deviceConfigurationManager;
        private readonly ILazyRequest<IToolDataService> _toolDataService;
        private readonly ILazyRequest<IComponentManager> _componentManager;
        private readonly ILazyRequest<IDataSerializerExt> _dataSerializer;
        private readonly ILazyRequest<IHostDialogService> _hostDialogService;
        private readonly ILazyRequest<ApDiagnosisDeviceManager> _apDiagnosisDeviceManager;
        private readonly ILazyRequest<IOperatingModeManager> _operatingModeManager;
        private readonly ILazyRequest<IApAddressManager> _apAddressManager;
        private readonly ILazyRequest<IApMasterComponentManager> _apMasterManager;
        private readonly ILazyRequest<IPluginTypeManager> _pluginTypeManager;
        private readonly ILazyRequest<ICodesysEtherCatStartupParameterizationManager> _codesysEtherCatStartupParameterizationManager;
        private readonly ILazyRequest<CodesysEtherCatConfigurationManager> _ecSlaveCodesysManager;
        private readonly ILazyRequest<IEcMasterManager> _ecMasterManager;
        private readonly ILazyRequest<IConnectionStringManager> _connectionStringManager;
        private ILogAdapter _logger;

        /// <summary>
        /// These three properties are set from outside through the INeed interfaces rather than
        /// through the constructor. Logging is read only by Logger, and a null Logging leaves
        /// Logger null.
        /// </summary>
        public ILazyRequest<ILogging> Logging { get; set; }
        public ILazyRequest<ICoDeSys> Codesys { get; set; }
        public IRockwellParamManager RockwellParamManager { get; set; }
        private DeviceIdentificationObserver _deviceIdentificationObserver;
        private readonly ILazyRequest<ICodesysDeviceIdentificationFactory> _codesysDeviceIdentificationFactory;
        private readonly ILazyRequest<IApDataModelManager> _dataModelManager;
        private readonly ILazyRequest<ConnectorManager> _connectorManager;
        private readonly ILazyRequest<IMessenger> _messenger;
        private bool _isInitialized;
        private readonly ILazyRequest<IOnlineDeviceManager> _onlineDeviceManager;
        private readonly ILazyRequest<IOnlineModeManager> _onlineModeManager;
        private readonly ILazyRequest<DiagnosisManager> _diagnosisManager;
        private readonly ILazyRequest<ProcessDataManager> _processDataManager;
        private readonly ILazyRequest<ForceModeManager> _forceModeManager;
        private readonly ILazyRequest<SystemStateDataManager> _systemStateDataManager;
        private readonly ILazyRequest<SystemCableQualityAnalyzer> _systemCableQualityAnalyzer;
        private readonly ILazyRequest<IToolOptionsManager> _toolOptionsManager;
        private readonly ILazyRequest<ConnectionDashboardManager> _connectionDashboardManager;
        private readonly ILazyRequest<IGenericCoDeSys> _genericCodesysSrv;
        private readonly ILazyRequest<CodesysEcScanDataImporter> _codesysEcScanDataImporter;
        /// <summary>
        /// Factories invoked during Initialize. Both results are reached with ?., so a factory that
        /// returns null skips that manager's initialization.
        /// </summary>
        private readonly Func<IoLinkManager> _getIoLinkManager;
        private readonly Func<SystemDeviceStatusOverrideManager> _getSystemDeviceStatesManager;
        private readonly ILazyRequest<CatalogItemData2[]> _apCatalog;
        private CodesysEtherCatSlaveDevicesNameHandler _terminalSlaveDevicesNameHandler;
        #endregion
        /// <summary>
        /// Most dependencies are mandatory and throw ArgumentNullException when null. resolveNeeds,
        /// messenger, connectionDashboardManager and genericCodesysSrv are stored without a check;
        /// messenger and connectionDashboardManager are later reached through ?. so they may be
        /// null.
        /// </summary>
        public Logic(Action<object> resolveNeeds,
            ILazyRequest<IMessenger> messenger,
            ILazyRequest<IDeviceManager> deviceManager,
            ILazyRequest<DeviceConnectionServiceManager> deviceConnectionServiceManager,
            ILazyRequest<IDeviceComponentConfigurationManager> deviceConfigurationManager,
            ILazyRequest<IToolDataService> toolDataService,
            ILazyRequest<IComponentManager> componentManager,
            ILazyRequest<IDataSerializerExt> dataSerializer,
            ILazyRequest<IHostDialogService> hostDialogService,
            ILazyRequest<IOperatingModeManager> operatingModeManager,
            ILazyRequest<IApAddressManager> apAddressManager,
            ILazyRequest<IApMasterComponentManager> apMasterManager,
            ILazyRequest<IPluginTypeManager> pluginTypeManager,
            ILazyRequest<ICodesysEtherCatStartupParameterizationManager> codesysEtherCatStartupParameterizationManager,
            ILazyRequest<CodesysEtherCatConfigurationManager> ecSlaveCodesysManager,
            ILazyRequest<IEcMasterManager> ecMasterManager,
            ILazyRequest<IConnectionStringManager> connectionStringManager,
            ILazyRequest<ICodesysDeviceIdentificationFactory> codesysDeviceIdentificationFactory,
            ILazyRequest<IApDataModelManager> dataModelManager,
            ILazyRequest<ConnectorManager> connectorManager,
            ILazyRequest<IOnlineDeviceManager> onlineDeviceManager,
            ILazyRequest<IOnlineModeManager> onlineModeManager,
            ILazyRequest<DiagnosisManager> diagnosisManager,
            ILazyRequest<ProcessDataManager> processDataManager,
            ILazyRequest<ForceModeManager> forceModeManager,
            ILazyRequest<SystemStateDataManager> systemStateDataManager,
            ILazyRequest<SystemCableQualityAnalyzer> systemCableQualityAnalyzer,
            ILazyRequest<IToolOptionsManager> toolOptionsManager,
            [CanBeNull] ILazyRequest<ConnectionDashboardManager> connectionDashboardManager,
            ILazyRequest<IGenericCoDeSys> genericCodesysSrv,
            ILazyRequest<CodesysEcScanDataImporter> codesysEcScanDataImporter,
            Func<IoLinkManager> getIoLinkManager,
            Func<SystemDeviceStatusOverrideManager> getSystemDeviceStatesManager,
            ILazyRequest<ApDiagnosisDeviceManager> apDiagnosisDeviceManager)
        {
            _resolveNeeds = resolveNeeds;
            _messenger = messenger;
            _deviceManager = deviceManager ?? throw new ArgumentNullException(nameof(deviceManager));
            _deviceConnectionServiceManager = deviceConnectionServiceManager ?? throw new ArgumentNullException(nameof(deviceConnectionServiceManager));
            _deviceConfigurationManager = deviceConfigurationManager ?? throw new ArgumentNullException(nameof(deviceConfigurationManager));
            _toolDataService = toolDataService ?? throw new ArgumentNullException(nameof(toolDataService));
            _componentManager = componentManager ?? throw new ArgumentNullException(nameof(componentManager));
            _dataSerializer = dataSerializer ?? throw new ArgumentNullException(nameof(dataSerializer));
            _hostDialogService = hostDialogService ?? throw new ArgumentNullException(nameof(hostDialogService));
            _apDiagnosisDeviceManager = apDiagnosisDeviceManager ?? throw new ArgumentNullException(nameof(apDiagnosisDeviceManager));
            _operatingModeManager = operatingModeManager ?? throw new ArgumentNullException(nameof(operatingModeManager));
            _apAddressManager = apAddressManager ?? throw new ArgumentNullException(nameof(apAddressManager));
            _apMasterManager = apMasterManager ?? throw new ArgumentNullException(nameof(apMasterManager));
            _pluginTypeManager = pluginTypeManager ?? throw new ArgumentNullException(nameof(pluginTypeManager));
            _codesysEtherCatStartupParameterizationManager = codesysEtherCatStartupParameterizationManager ?? throw new ArgumentNullException(nameof(codesysEtherCatStartupParameterizationManager));
            _ecSlaveCodesysManager = ecSlaveCodesysManager ?? throw new ArgumentNullException(nameof(ecSlaveCodesysManager));
            _ecMasterManager = ecMasterManager ?? throw new ArgumentNullException(nameof(ecMasterManager));
            _connectionStringManager = connectionStringManager ?? throw new ArgumentNullException(nameof(connectionStringManager));
            _codesysDeviceIdentificationFactory = codesysDeviceIdentificationFactory ?? throw new ArgumentNullException(nameof(codesysDeviceIdentificationFactory));
            _dataModelManager = dataModelManager ?? throw new ArgumentNullException(nameof(dataModelManager));
            _connectorManager = connectorManager ?? throw new ArgumentNullException(nameof(connectorManager));

            _onlineDeviceManager = onlineDeviceManager ?? throw new ArgumentNullException(nameof(onlineDeviceManager));
            _onlineModeManager = onlineModeManager ?? throw new ArgumentNullException(nameof(onlineModeManager));

            _diagnosisManager = diagnosisManager ?? throw new ArgumentNullException(nameof(diagnosisManager));
            _processDataManager = processDataManager ?? throw new ArgumentNullException(nameof(processDataManager));
            _forceModeManager = forceModeManager ?? throw new ArgumentNullException(nameof(forceModeManager));
            _systemStateDataManager = systemStateDataManager ?? throw new ArgumentNullException(nameof(systemStateDataManager));
            _systemCableQualityAnalyzer = systemCableQualityAnalyzer ?? throw new ArgumentNullException(nameof(systemCableQualityAnalyzer));

            _toolOptionsManager = toolOptionsManager ?? throw new ArgumentNullException(nameof(toolOptionsManager));
            _connectionDashboardManager = connectionDashboardManager;
            _genericCodesysSrv = genericCodesysSrv;
            _codesysEcScanDataImporter = codesysEcScanDataImporter ?? throw new ArgumentNullException(nameof(codesysEcScanDataImporter));
            _getIoLinkManager = getIoLinkManager ?? throw new ArgumentNullException(nameof(getIoLinkManager));
            _getSystemDeviceStatesManager = getSystemDeviceStatesManager ?? throw new ArgumentNullException(nameof(getSystemDeviceStatesManager));

            // The observer is kept in a field, and the placeholder handler is only passed to
            // resolveNeeds. Both get their needs filled here, in the constructor, before
            // Initialize runs.
            _deviceIdentificationObserver = new DeviceIdentificationObserver(_codesysDeviceIdentificationFactory, _hostDialogService);
            resolveNeeds(_deviceIdentificationObserver);

           var modulePlaceholderHandler = new ModulePlaceholderHandler();
           resolveNeeds(modulePlaceholderHandler);
        }

        private ILogAdapter Logger
        {
            get
            {
                // Creates the logger on first access and caches it. If Logging is null the result
                // is null, and nothing is cached, so a later access tries again.
                return _logger ??= Logging?.Value.GetLogger(GetType().ToString());
            }
        }

        #region Implementation of IToolDataService
        public async Task SaveAsync(ITransaction transaction)
        {
            // Moves the rest of the save off the calling context and onto the thread pool before
            // walking all device data models.
            await TaskContext.ToThreadPool();
            foreach (var dataModel in _dataModelManager.Value.DeviceDataModels.Values)
            {

                // The connection state is checked for each model. When connected, online values
                // are first copied into the project parameters, so the saved data includes what
                // was read from the device.
                if (_deviceConnectionServiceManager.Value.DeviceConnectionService.State == ConnectionState.Connected)
                {
                    dataModel.CopyOnlineToProjectParameters(false);
                }

                // Runs for every model whatever the connection state: the project parameters
                // become the saved parameters before the inner service writes the transaction.
                dataModel.CopyProjectToSavedParameters();
            }

            // The inner save runs only after every model has been updated, so it persists the
            // values copied above.
            await _toolDataService.Value.SaveAsync(transaction);
        }

        public async Task LoadAsync(IEnumerable<IDataSet> savedDataSets)
        {
            await _toolDataService.Value.LoadAsync(savedDataSets);
            // After the inner service has loaded the data sets, the address manager and the
            // EtherCAT slave manager are initialized again so that they work from the loaded
            // state. PasteFromAsync repeats the same two steps.
            _apAddressManager.Value.Initialize();

            _ecSlaveCodesysManager.Value.Initialize();
        }

        public Task<IEnumerable<IDataSet>> CopyToAsync()
        {
            return _toolDataService.Value.CopyToAsync();
        }

        public async Task PasteFromAsync(IEnumerable<IDataSet> copiedDataSets)
        {
            await _toolDataService.Value.PasteFromAsync(copiedDataSets);
            _apAddressManager.Value.Initialize();
            _ecSlaveCodesysManager.Value.Initialize();
        }

        public Task ResetAsync()
        {
            return _toolDataService.Value.ResetAsync();
        }

        /// <summary>
        /// Save-required state lives entirely in the inner tool data service; this class only
        /// mirrors it.
        /// </summary>
        public bool IsSaveRequired => _toolDataService.Value.IsSaveRequired;


        public event EventHandler<SaveRequiredEventArgs> IsSaveRequiredChanged;
        /// <summary>
        /// Re-raises the inner service's event with the original sender. It is attached in
        /// Initialize and detached in DisposeManaged.
        /// </summary>
        private void ValueOnIsSaveRequiredChanged(object sender, SaveRequiredEventArgs e)
        {
            IsSaveRequiredChanged?.Invoke(sender, e);
        }
        #endregion

        #region Implementation of IDataSerializer
        public string[] GetSupportedTypes(string format = null)
        {
            return _dataSerializer.Value.GetSupportedTypes(_pluginTypeManager.Value.Type, format);
        }

        public string[] GetSupportedFormats(string typeName = null)
        {
            return _dataSerializer.Value.GetSupportedFormats(_pluginTypeManager.Value.Type, typeName);
        }

        public bool CanSerialize(SerializationDescriptor descriptor = null)
        {
            return _dataSerializer.Value.CanSerialize(_pluginTypeManager.Value.Type, descriptor);
        }

        public bool CanDeserialize(SerializationDescriptor descriptor = null)
        {
         return _dataSerializer.Value.CanDeserialize(_pluginTypeManager.Value.Type, descriptor);
        }

        public async Task SerializeAsync(
            System.IO.Stream dataStream,
            SerializationDescriptor descriptor = null,
            IProgress<SerializationProgress> progress = null,
            CancellationToken cancellationToken = default)
        {
            // The connection string is read for every call and passed to the serializer as the IP
            // address argument.
            string ipAddressString = _deviceConnectionServiceManager.Value.DeviceConnectionService.ConnectionString.Value;

            // Only a descriptor whose TypeName is OnlineParameterComparisonData triggers
            // PrepareToGoOnlineAsync before serializing; other descriptors, and a null descriptor,
            // go straight to the serializer.
            if (descriptor is { TypeName: "OnlineParameterComparisonData" })
            {
                IProgress<IProgressData> subProgress = null;
                if (progress is not null)
                {
                    // Converts ProgressData reports into SerializationProgress for the caller. A
                    // null Percentage is reported as 0, so a report with no percentage and message
                    // "x" reaches the caller as Percent 0 with Message "x". When progress is null,
                    // no sub-progress is created and null is passed on.
                    subProgress = new Progress<ProgressData>(data => progress.Report(
                            new SerializationProgress 
                            {
                                Percent = data.Percentage ?? 0,
                                Message = data.Message.Value
                            }))
                        .CreateLinkedSubProgress(size: 100);
                }

                await _onlineModeManager.Value.PrepareToGoOnlineAsync(subProgress, cancellationToken);
            }

            // The caller's progress is passed to the serializer as well, so the same progress
            // receives reports from the preparation step and from the serialization itself.
            await _dataSerializer.Value.SerializeAsync(_pluginTypeManager.Value.Type, ipAddressString,dataStream,descriptor, progress, cancellationToken);
        }

        public Task DeserializeAsync(System.IO.Stream dataStream, SerializationDescriptor descriptor = null,
            IProgress<SerializationProgress> progress = null, CancellationToken cancellationToken = default)
        {
            return _dataSerializer.Value.DeserializeAsync(_pluginTypeManager.Value.Type, dataStream, descriptor, progress, cancellationToken);
        }
        #endregion
        public ViewReference GetOptionsView()
        {
            return RockwellParamManager.GetRockWellParamViewReference();
        }
        /// <summary>
        /// The message sender must be an IApDevice; the cast throws InvalidCastException for any
        /// other sender.
        /// </summary>
        private void OnApDeviceDataModelLoaded(object sender, IMessageArgs args)
        {
            var apDevice = (IApDevice)sender;
            UpdateDeviceComponentData(apDevice);
        }

        /// <summary>
        /// Returns true in every path. The flag is set only at the very end, so if a step throws, a
        /// later call starts again from the top and attaches the handlers a second time.
        /// </summary>
        public bool Initialize()
        {


            if (_isInitialized)
            {
                return true;
            }

            // From here on, any device added through the device manager gets an empty application
            // tag filled in before the configuration changes.
            _deviceManager.Value.BeforeConfigurationChange += DeviceManagerConfigurationChanging;

            // The component manager is initialized first because the component is read from its
            // ComponentDataService right after.
            _componentManager.Value.Initialize();

            _toolOptionsManager.Value.Initialize();

            var component = _componentManager.Value.ComponentDataService.Component;
            // One-time setup for a new component. DeviceAdded is not yet subscribed at this point,
            // so the added handler is called by hand for each existing mapping. This writes the
            // module code and product family into each engineering component.
            if (IsVirginComponent(component))
            {
                _deviceConfigurationManager.Value.ApplyVirginComponentConfiguration();

                foreach (var mapping in _deviceConfigurationManager.Value.DeviceComponentMapping)
                {
                    DeviceConfigurationManagerOnDeviceAdded(mapping.Key, mapping.Value);
                }

                // Marks the component as initialized so this branch is skipped the next time the
                // component is opened.
                component.ParameterSet.SetValue(IsInitializedComponentParameter, true);

                _apAddressManager.Value.Initialize();
                _ecSlaveCodesysManager.Value.Initialize();
            }

            _pluginTypeManager.Value.Initialize();
            _apMasterManager.Value.Initialize();

            _operatingModeManager.Value.Initialize();

            // Runs only after the component and device configuration managers are initialized,
            // because it reads from both.
            UpdateDeviceName();

            _ecMasterManager.Value.Initialize();
            _deviceConnectionServiceManager.Value.Initialize();
            _connectionStringManager.Value.Initialize();

            // Initializes the device status override manager only if the factory returns an
            // instance.
            _getSystemDeviceStatesManager?.Invoke()?.Initialize();

            _connectorManager.Value.Initialize();
            _codesysEtherCatStartupParameterizationManager.Value.Initialize();
            _onlineDeviceManager.Value.Initialize();
            _onlineModeManager.Value.Initialize();
            _diagnosisManager.Value.Initialise();
            _processDataManager.Value.Initialise();
            _forceModeManager.Value.Initialise();
            _systemStateDataManager.Value.Initialize();
            _systemCableQualityAnalyzer.Value.Initialize();
            _apDiagnosisDeviceManager.Value.Initialise();


            // The dashboard manager is optional: a null request skips it.
            _connectionDashboardManager?.Value.Initialize();
            _getIoLinkManager.Invoke()?.Initialize();



            // All messenger registrations use ?. on the messenger. With no messenger, loaded,
            // saved and pasted data models and master device requests are not handled.
            _messenger?.Value.Register<IMessageArgs>(
                MessageTypes.ApDeviceDataModelLoaded,
                OnApDeviceDataModelLoaded);

            _messenger?.Value.Register<DataMessageArgs<IEnumerable<SavedDeviceDataModelsLoadedArgs>>>(
                MessageTypes.SavedDeviceDataModelsLoaded,
                OnSavedDeviceDataModelLoaded);

            _messenger?.Value.Register<DataMessageArgs<IEnumerable<SavedDeviceDataModelsLoadedArgs>>>(
                MessageTypes.CopiedDeviceDataModelsPasted,
                OnCopiedDeviceDataModelsPasted);

            _deviceConnectionServiceManager.Value.DeviceConnectionService.ConnectionStateChangeFailed += DeviceConnectionServiceOnConnectionStateChangeFailed;
            _toolDataService.Value.IsSaveRequiredChanged += ValueOnIsSaveRequiredChanged;
            _deviceConfigurationManager.Value.DeviceAdded += DeviceConfigurationManagerOnDeviceAdded;

            // Any change to the component's Name property reaches UpdateDeviceName through
            // ComponentOnPropertyChanged.
            EventHelper.AddHandler<IItemBase, string>(_componentManager.Value.ComponentDataService.Component.PropertyChanged, ComponentOnPropertyChanged);

            _messenger?.Value.RegisterRequest<IApDevice>(
                MessageTypes.ApMasterDeviceRequest,
                ApMasterDeviceRequestMethod);

            // The slave device name handler is created only when the generic service request
            // yields a value, and it gets its needs filled immediately.
            if (_genericCodesysSrv.Value != null)
            {
                _terminalSlaveDevicesNameHandler = new CodesysEtherCatSlaveDevicesNameHandler(_genericCodesysSrv);
                _resolveNeeds(_terminalSlaveDevicesNameHandler);
            }

            // The scan import runs only when all of these hold: group slave mode, a master
            // engineering component that is an EtherCAT slave, a present EtherCAT master, and at
            // least one import component. Only the first import component is examined.
            if (_operatingModeManager.Value.Mode == OperatingMode.APSlave &&
                _apMasterManager.Value.ApMasterEngineeringComponent != null &&
                 _apMasterManager.Value.ApMasterEngineeringComponent.IsEcSlave() &&
                _ecMasterManager.Value.EcMaster != null &&
                component.ImportComponents.Items.Any())
            {
                var importComponent = component.ImportComponents.Items.First();
                if (importComponent.ParameterSet.GetValue<string>("Source") == "CODESYSScan")
                {
                    try
                    {
                        // Blocks Initialize until the import has finished and then until the user
                        // closes the information dialog.
                        _codesysEcScanDataImporter.Value.ImportAsync().WaitEx();

                        var dialogText = string.Format(LocalizedTexts.CodesysEtherCatScanImportDialogText, component.Name);
                        _hostDialogService?.Value?.ShowMessageDialogAsync(dialogText,
                            LocalizedTexts.CodesysEtherCatScanImportDialogTitle,
                            DialogIcon.Information,
                            DialogButtons.Ok)
                            .WaitEx();

                        // Clearing the import components makes the Any() check above fail on later
                        // runs, so a successful import happens once. On failure this line is not
                        // reached and the import components stay in place.
                        _componentManager.Value.ComponentDataService.Component.ImportComponents.Clear();
                    }
                    catch (Exception e)
                    {
                        // Every failure is logged. The warning dialog is skipped for cancellation,
                        // so a cancelled import ends silently.
                        _messenger?.Value.Logger?.Error($"{e}");
                        if (!e.IsOperationCanceledException())
                        {
                            _hostDialogService?.Value?.ShowMessageDialogAsync(LocalizedTexts.CodesysEtherCatScanImportFailedDialogText,
                                LocalizedTexts.CodesysEtherCatScanImportDialogTitle,
                                DialogIcon.Warning,
                                DialogButtons.Ok)
                                .WaitEx();
                        }
                    }
                }
            }

            new DataModelHandler(_dataModelManager, _deviceManager);

            _isInitialized = true;
            return true;
        }

        /// <summary>
        /// Only Add actions are handled. For each added item that is an IApDevice with an empty
        /// application tag, the tag is set to the device name. For example, a device named "Valve1"
        /// with tag "" gets "Valve1", while a device whose tag is "Line3" keeps it.
        /// </summary>
        private void DeviceManagerConfigurationChanging(IDeviceConfigurationChangingEventArgs e)
        {
            if (e is NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs &&
                notifyCollectionChangedEventArgs.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var newItem in notifyCollectionChangedEventArgs.NewItems)
                {
                    if (newItem is not IApDevice apDevice) continue;
                    if (!ApplicationTagIsEmpty(apDevice)) continue;
                    UpdateApplicationTag(apDevice);
                }
            }
        }

        /// <summary>
        /// A missing parameter counts as empty, because a null parameter gives a null string.
        /// UpdateApplicationTag then finds no parameter and does nothing.
        /// </summary>
        private static bool ApplicationTagIsEmpty(IApDevice apDevice)
        {
            var parameter = apDevice.GetDeviceParameters(p => p.GetId() == ApplicationTagParameterId).FirstOrDefault();

            return string.IsNullOrEmpty(parameter?.GetAs<string>());
        }
        /// <summary>
        /// Only in group mode, and only when the AP system answers that it is online, the device
        /// connection is opened with ConflictResolution.Undefined. The call blocks until the
        /// connection finishes.
        /// </summary>
        public void ExecuteSubsequentConnectIfNeeded()
        {
            if (_operatingModeManager?.Value?.Mode == OperatingMode.APSlave)
            {
                // The answer callback is the only thing that sets this flag. If no answer arrives
                // before the check below, the flag stays false and no connection is made.
                var isApSystemOnline = false;
                _messenger?.Value?.SendRequest(MessageTypes.IsApSystemOnlineRequest, this, new RequestMessageArgs<bool>(apSystemIsOnline =>
                {
                    isApSystemOnline = apSystemIsOnline;
                }, CheckStatus.Fatal));

                if (isApSystemOnline)
                {
                    // WaitEx blocks the caller until the connection attempt completes.
                    _deviceConnectionServiceManager?.Value?.DeviceConnectionService?.ConnectAsync(ConflictResolution.Undefined, new CancellationTokenSource()).WaitEx();
                }
            }
        }

        /// <summary>
        /// Answers with null when there is no master engineering component or when no device is
        /// registered for its id. A null args or a null answer method is ignored.
        /// </summary>
        private void ApMasterDeviceRequestMethod(object sender, RequestMessageArgs<IApDevice> args)
        {
            var masterDeviceComponent = _apMasterManager?.Value?.ApMasterEngineeringComponent;
            IApDevice masterDevice = null;
            if (masterDeviceComponent != null)
            {
                masterDevice = _deviceConfigurationManager?.Value?.GetDevice(masterDeviceComponent.Id);
            }

            args?.AnswerMethod?.Invoke(masterDevice);
        }

        /// <summary>
        /// Each saved data model is added back at its stored Index. An exception here is not
        /// caught, unlike in the paste handler.
        /// </summary>
        private void OnSavedDeviceDataModelLoaded(object sender, DataMessageArgs<IEnumerable<SavedDeviceDataModelsLoadedArgs>> args)
        {
            foreach (var savedDataModel in args.Data)
            {
                var dataModel = savedDataModel.DataModel;
                _deviceConfigurationManager.Value.AddDevice(dataModel, savedDataModel.Index);
            }
        }
        /// <summary>
        /// Each pasted device is added at its index, and then its AP address is cleared on both the
        /// engineering component and the device, so the copy does not keep the source device's
        /// address. A failing device is logged and the loop continues with the rest.
        /// </summary>
        private void OnCopiedDeviceDataModelsPasted(object sender, DataMessageArgs<IEnumerable<SavedDeviceDataModelsLoadedArgs>> args)
        {
            foreach (var savedDataModel in args.Data)
            {
                var dataModel = savedDataModel.DataModel;
                try
                {
                    var newDevice = _deviceConfigurationManager.Value.AddDevice(dataModel, savedDataModel.Index);
                    _deviceConfigurationManager.Value.GetEngineeringComponent(newDevice).SetApAddress(null);
                    newDevice.ApAddress = null;

                    // Runs for each pasted device and puts the component name back onto the main
                    // device and its application tag.
                    UpdateDeviceName();
                }
                catch (Exception e)
                {
                    Logger.Error("Exception adding device to DeviceConfigurationManager.", e);
                }
            }
        }

        /// <summary>
        /// True when the initialized parameter reads false, meaning the virgin configuration still
        /// has to be applied.
        /// </summary>
        private static bool IsVirginComponent(IComponent component)
        {
            return component.ParameterSet.GetValue<bool>(IsInitializedComponentParameter) == false;
        }

        /// <summary>
        /// Round-trips the engineering component data: export, change, import. The module code is
        /// always written, while the product family is written only when it is missing.
        /// </summary>
        private void UpdateDeviceComponentData(IApDevice device)
        {
            var engineeringComponent = _deviceConfigurationManager.Value.
                GetEngineeringComponent(device);
            var exportData = engineeringComponent.ExportData();

            SetEngineeringComponentModuleCode(exportData, device.ModuleCode);
            SetEngineeringProductFamily(exportData, device.ProductFamily);

            engineeringComponent.ImportData(exportData);
        }

        /// <summary>
        /// Handles DeviceAdded events and the manual replay of existing mappings in Initialize.
        /// </summary>
        private void DeviceConfigurationManagerOnDeviceAdded(IEngineeringComponent engComponent, IApDevice device)
        {
            if (_pluginTypeManager.Value.Type == ApPluginType.MasterCodesysEip)
            {
                throw new NotImplementedException($"Logic for plugin type: {_pluginTypeManager.Value.Type} not implemented");
            }

            UpdateDeviceComponentData(device);
        }

        private void SetEngineeringComponentModuleCode(EngineeringComponentData engCompData, uint moduleCode)
        {
            // SetOrAddValue overwrites an existing module code, so the component always ends up
            // with the device's current value.
            engCompData.ParameterSet.SetOrAddValue(EngtParameterName.ApModuleCode, moduleCode);
        }

        private void SetEngineeringProductFamily(EngineeringComponentData engCompData, string productFamily)
        {
            // An existing product family is kept, and the device's value is used only when the
            // parameter is missing.
            if (!engCompData.Product.ParameterSet.ContainsParameter(EngtProductParameterName.ProductFamily))
            {
                engCompData.Product.ParameterSet.SetOrAddValue(EngtProductParameterName.ProductFamily, productFamily);
            }
        }

        private void DeviceConnectionServiceOnConnectionStateChangeFailed(ConnectionStateChangingEventArgs e)
        {
        }

        private void ComponentOnPropertyChanged(object sender, string name)
        {
            // Only changes to Name matter here; every other property change is ignored.
            if (Equals(name, nameof(IComponent.Name)))
            {
                UpdateDeviceName();
            }
        }

        /// <summary>
        /// Applies the component's display name to the device that belongs to the main engineering
        /// component. Unlike the add handler, this overwrites the application tag even when it
        /// already has a value. When no device is found, nothing changes.
        /// </summary>
        private void UpdateDeviceName()
        {
            var manager = _deviceConfigurationManager.Value;
            var device = manager.GetDevice(manager.MainEngineeringComponent.Id);

            if (device is not null)
            {
                device.Name = _componentManager.Value.ComponentDataService.Component.Name.UIValue;
                UpdateApplicationTag(device);
            }
        }

        private void UpdateApplicationTag(IApDevice device)
        {
            // When several parameters match the id, only the first one is written. When none
            // matches, the method returns without a change.
            var parameter = device.GetDeviceParameters(p => p.GetId() == ApplicationTagParameterId);
            if (!parameter.Any()) return;

            parameter[0].SetAs(device.Name);
        }

        /// <summary>
        /// Mirrors Initialize by detaching each event handler and messenger registration it added.
        /// The base disposal runs first.
        /// </summary>
        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            _deviceConnectionServiceManager.Value.DeviceConnectionService.ConnectionStateChangeFailed -= DeviceConnectionServiceOnConnectionStateChangeFailed;
            _toolDataService.Value.IsSaveRequiredChanged -= ValueOnIsSaveRequiredChanged;
            EventHelper.RemoveHandler<IItemBase, string>(_componentManager.Value.ComponentDataService.Component.PropertyChanged, ComponentOnPropertyChanged);
            _deviceConfigurationManager.Value.DeviceAdded -= DeviceConfigurationManagerOnDeviceAdded;
            _messenger?.Value.Deregister<IMessageArgs>(
                MessageTypes.ApDeviceDataModelLoaded,
                OnApDeviceDataModelLoaded);
            _messenger?.Value.Deregister<DataMessageArgs<IEnumerable<SavedDeviceDataModelsLoadedArgs>>>(
                MessageTypes.SavedDeviceDataModelsLoaded,
                OnSavedDeviceDataModelLoaded);
            _messenger?.Value.Deregister<DataMessageArgs<IEnumerable<SavedDeviceDataModelsLoadedArgs>>>(
                MessageTypes.CopiedDeviceDataModelsPasted,
                OnCopiedDeviceDataModelsPasted);
            _messenger?.Value.DeregisterRequest<IApDevice>(
                MessageTypes.ApMasterDeviceRequest,
                ApMasterDeviceRequestMethod);

            _deviceManager.Value.BeforeConfigurationChange -= DeviceManagerConfigurationChanging;
        }


    }
}
