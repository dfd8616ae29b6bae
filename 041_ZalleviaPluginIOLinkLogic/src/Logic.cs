/*
 * Coordinates an IO-Link device plugin. It starts the injected managers in a fixed order and seeds
 * the data model from the selected device description when the component has no stored data. It
 * then builds an OnlineLogic from lazily created SMI readers and writers and parameter readers and
 * writers. After that it reacts to messenger messages. A Disconnected to Connecting transition
 * shows a cancellable progress dialog. Connecting to Connected runs OnlineLogic's preparation with
 * progress reporting and disconnects if that fails. The final Connected or Disconnected state
 * starts or stops OnlineLogic and closes the dialog. Data model loads and device description
 * changes refresh the cached capabilities and may sync the main engineering component with a
 * catalog item.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Iodd;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.WatchList;
using Zallevia.Commissioning.PlugIn.ComponentData.Shared;
using Zallevia.Connection.Contract.DeviceConnection;
using Zallevia.Plugin.IOLink.Interfaces;
using Zallevia.Plugin.IOLink.Interfaces.DeviceConnection;
using Zallevia.Plugin.IOLink.Interfaces.Diagnosis;
using Zallevia.Plugin.IOLink.Interfaces.Messenger;
using Zallevia.Plugin.IOLink.Interfaces.Messenger.MessageArgs;
using Zallevia.Plugin.IOLink.Interfaces.NeedyStuff;
using Zallevia.Plugin.IOLink.Interfaces.PluginOptions;
using Zallevia.Plugin.IOLink.Localization;
using Zallevia.Plugin.IOLink.Logic.Communication;
using Zallevia.Plugin.IOLink.Logic.Communication.Smi;
using Zallevia.Plugin.IOLink.Logic.Communication.SmiAdapter;
using Zallevia.Plugin.IOLink.Logic.DeviceConnection;
using Zallevia.Plugin.IOLink.Logic.Helper;
using Zallevia.Plugin.IOLink.Logic.ProcessData;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;
using Zallevia.ProductDefinition.IoddHandling;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.RoleDefinition;
using Zallevia.Smi;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.PlugInSide.Dialog;
using Zallevia.ToolSuite.SDK.Threading;

using log4net;

namespace Zallevia.Plugin.IOLink.Logic
{
    /// <summary>
    /// The host injects the messenger, catalog service and dialog service through setter
    /// properties, and Initialize must run after they are set. If Messenger is null when Initialize
    /// runs, no handlers are registered, so later connection and data model messages never reach
    /// this object.
    /// </summary>
    public class Logic:
        DisposableBase,
        INeedInitialization,
        INeedMessenger,
        INeedCatalogService,
        INeedHostDialogService
    {
        /// <summary>
        /// Starts as Empty and is replaced only by RefreshCurrentCapabilities. The backup/restore
        /// evaluator reads it through a delegate, so it always sees the latest value rather than
        /// the one present at construction.
        /// </summary>
        private IoDeviceCapabilities _currentCapabilities = IoDeviceCapabilities.Empty;
        internal OnlineLogic OnlineLogic { get; set; }
        public IoDeviceCapabilities CurrentCapabilities => this._currentCapabilities;

        /// <summary>
        /// Does nothing if called before Initialize has created OnlineLogic; a sink passed that
        /// early is not kept for later.
        /// </summary>
        public void SetLiveTraceDataSink(ILiveTraceDataSink sink)
        {
            if (OnlineLogic != null)
            {
                OnlineLogic.LiveTraceDataSink = sink;
            }
        }
        public Func<Zallevia.ComponentData.Contract.ICatalogService> CatalogService { get; set; }

        public bool IsInitialized { get; private set; }

        private ProgressDialog _deviceConnectionDialog;

        /// <summary>
        /// A second call returns at once once IsInitialized is set. Managers are started before any
        /// handler is registered, and IsInitialized is set only at the very end.
        /// </summary>
        public void Initialize()
        {
            if (this.IsInitialized)
                return;

            // Runs first because HasStoredData is read below and the backup/restore evaluator
            // reads this manager's Component.
            this._getComponentDataManager().Initialize();
            this._backupRestoreSupportEvaluator = new BackupRestoreSupportEvaluator(
                () => this._getComponentDataManager().Component,
                () => this._currentCapabilities);

            // These managers are started before the seeding block, which reads
            // SelectedDataContainer from the device description manager.
            this._getIOLinkMasterComponentManager().Initialize();
            this._getDeviceAddressManager().Initialize();
            this._getIOLinkDeviceConnectionServiceManager().Initialize();
            this._getConnectionStringManager().Initialize();
            this._getDeviceDescriptionManager().Initialize();
            this._getWatchlistManager().Initialize();

            // Runs only for a component without stored data. It stores the selected IODD (Item2 of
            // the selected container) under ProductDescriptionKey, then picks a variant and the
            // specialist role. FirstOrDefault leaves either of them null if nothing matches.
            if (!this._getComponentDataManager().HasStoredData)
            {
                var dataModel = this._getDataModel();
                var iodd = this._getDeviceDescriptionManager().SelectedDataContainer.Item2;
                // SyncGlobal is static, so this write is serialized across every Logic instance in
                // the process.
                lock (SyncGlobal)
                {
                    dataModel.SetProductDescriptionDataContainers(
                        ((ProductDescriptionKey, iodd))
                    );
                }

                // Returning here skips OnlineLogic creation, handler registration and setting
                // IsInitialized. A later call then repeats the whole sequence, including every
                // manager's Initialize.
                if (dataModel.ProductDefinition == null)
                    return;

                // Picks the variant whose address text equals the component's part number; for
                // example, an address rendering as the same string as PartNumber matches, since
                // Equals on two strings compares their text.
                dataModel.VariantDefinition = dataModel.GetVariantDefinitions().FirstOrDefault(x => Equals(x.Address.ToString(), this._getComponentDataManager().Component.MainEngineeringComponent.Product.PartNumber));
                dataModel.RoleDefinition = dataModel.GetRoleDefinitions().FirstOrDefault(x => (x as IoddRoleDefinition)?.Role == IoddRole.Specialist);
            }

            // Runs after seeding, so the data model already holds the selected IODD and variant
            // when these two start.
            this.VariantsManager.Initialize();
            this._getProcessDataManger().Initialize();

            // OnlineLogic gets delegates rather than instances for the readers and writers.
            // Because the backing fields are cleared on disconnect, each call through these
            // delegates after a reconnect goes through the lazy properties and yields newly built
            // objects.
            OnlineLogic = new OnlineLogic(
                this._getDataModel,
                () => DataReader,
                () => DataWriter,
                () => ParameterReader,
                () => ParameterWriter,
                () => _getIOLinkDeviceConnectionServiceManager(),
                this._getProcessDataManger,
                this._getDiagnosisManager,
                () => _getDeviceAddressManager().DeviceAddress);
            // OnlineLogic is passed to the injected resolver before any handler that uses it is
            // registered.
            _resolveNeeds(OnlineLogic);

            // Capabilities are read once here; later changes arrive through the data model and
            // device description handlers.
            RefreshCurrentCapabilities();

            // Handlers are registered last, so none can run against a partly built object; each
            // registration has a matching Deregister in DisposeManaged.
            Messenger?.Register<DataModelLoadedMessageArgs>(
                DataModelMessageTypeDefines.DataModelLoaded,
                OnDataModelLoaded);
            Messenger?.Register<DataChangedMessageArgs<ConnectionState2>>(
                Interfaces.Messenger.MessageTypes.IOLinkConnection.ConnectionStateChanged,
                OnConnectionStateChanged);
            Messenger?.Register<DataMessageArgs<ConnectionStateChangingEventArgs>>(
                Interfaces.Messenger.MessageTypes.IOLinkConnection.ConnectionStateChanging,
                OnConnectionStateChanging);
            Messenger?.Register<DataMessageArgs<DataContainer>>(
                Interfaces.Messenger.MessageTypes.Logic.SelectedDeviceDescriptionChanged,
                OnSelectedDeviceDescriptionChanged);

            IsInitialized = true;
        }

        /// <summary>
        /// Built on first use and cached until a Disconnected state clears it. The connection
        /// delegate asks the messenger for the SMI TCP connection each time it is invoked. The
        /// value is read after SendRequest returns, so it stays null unless a responder calls back
        /// during that call, and also while Messenger is null.
        /// </summary>
        private SmiDataReader DataReader
        {
            get
            {
                if (_dataReader == null)
                {
                    _dataReader = new SmiDataReader(
                        () =>
                              {
                                  Zallevia.Smi.ContractAdapter.SmiTcpConnectionAdapter smiTcpConnection = null;
                                  Messenger?.SendRequest(
                                       Interfaces.Messenger.MessageTypes.IOLinkConnection.SmiTcpConnectionRequest,
                                       this,
                                       new RequestMessageArgs<Zallevia.Smi.ContractAdapter.SmiTcpConnectionAdapter>(
                                           adapter => { smiTcpConnection = adapter; }));
                                  return smiTcpConnection;
                              },
                        _getSmiLogger);
                }

                return _dataReader;
            }
        }

        /// <summary>
        /// Follows the same lazy, per-connection pattern as DataReader and issues its own request
        /// for the SMI TCP connection.
        /// </summary>
        private SmiDataWriter DataWriter
        {
            get
            {
                if (_dataWriter == null)
                {
                    _dataWriter = new SmiDataWriter(
                          () =>
                          {
                              Zallevia.Smi.ContractAdapter.SmiTcpConnectionAdapter smiTcpConnection = null;
                              Messenger?.SendRequest(
                                  Interfaces.Messenger.MessageTypes.IOLinkConnection.SmiTcpConnectionRequest,
                                  this,
                                  new RequestMessageArgs<Zallevia.Smi.ContractAdapter.SmiTcpConnectionAdapter>(
                                      adapter => { smiTcpConnection = adapter; }));
                              return smiTcpConnection;
                          },
                        _getSmiLogger);
                }

                return _dataWriter;
            }
        }

        /// <summary>
        /// Reaches DataReader through a delegate instead of a captured instance. The block-write
        /// flag falls back to false while OnlineLogic is null, and log lines go to the messenger's
        /// logger with the source name ParameterReader.
        /// </summary>
        private ParameterReader ParameterReader
        {
            get
            {
                if (_parameterReader == null)
                {
                    _parameterReader = new ParameterReader(
                        () => OnlineLogic?.BlockWriteModeIsEnabled ?? false,
                        () => DataReader,
                        () => _getDeviceAddressManager()?.DeviceAddress,
                        s => Messenger?.Logger.Info(s, "", "ParameterReader"));
                    _resolveNeeds(_parameterReader);
                }

                return _parameterReader;
            }
        }

        /// <summary>
        /// Lazily built like ParameterReader, writing through DataWriter and the current device
        /// address; it is cleared on disconnect together with the other three.
        /// </summary>
        private ParameterWriter ParameterWriter
        {
            get
            {
                if (_parameterWriter == null)
                {
                    _parameterWriter = new ParameterWriter(
                        () => DataWriter,
                        () => _getDeviceAddressManager()?.DeviceAddress);
                    _resolveNeeds(_parameterWriter);
                }

                return _parameterWriter;
            }
        }

        /// <summary>
        /// Unlike the SMI readers and writers, this is not cleared on disconnect and lives as long
        /// as this object.
        /// </summary>
        public VariantsManager VariantsManager
        {
            get
            {
                if (_variantsManager == null)
                {
                    _variantsManager = new VariantsManager(_getDataModel);
                    _resolveNeeds(_variantsManager);
                }

                return _variantsManager;
            }
        }

        /// <summary>
        /// Cancelling the dialog cancels OnlineLogic's device communication token. OnlineLogic is
        /// dereferenced only at cancel time, so it must exist by then. The message shows the
        /// component's UI name.
        /// </summary>
        private ProgressDialog CreateConnectToDeviceProgressDialog()
        {
            return new ProgressDialog(() => { OnlineLogic.DeviceCommunicationCancellationTokenSource.Cancel(); })
            {
                Caption = LocalizedTexts.ConnectToDeviceProgressDialogTitle,
                IsCancelPossible = true,
                IsProgressVisible = true,
                Message = string.Format(LocalizedTexts.ConnectToDeviceProgressDialogText, _getComponentDataManager().Component.Name.UIValue)
            };
        }

        /// <summary>
        /// Catalog items are filtered to this tool's GUID before being matched by order code.
        /// </summary>
        private static readonly Guid ToolGuid = Guid.Parse("82CE4C78-7917-48BD-B801-DE912786D1B4");

        /// <summary>
        /// Handles only two transitions; any other pair of current and next states is ignored.
        /// </summary>
        private void OnConnectionStateChanging(object sender, DataMessageArgs<ConnectionStateChangingEventArgs> args)
        {
            if ((ConnectionState2)args.Data.CurrentState == ConnectionState2.Disconnected
                && (ConnectionState2)args.Data.NextState == ConnectionState2.Connecting)
            {
                // A dialog left over from an earlier attempt is reused; the field is cleared only
                // by CloseDeviceConnectionDialog.
                if (_deviceConnectionDialog == null)
                {
                    _deviceConnectionDialog = CreateConnectToDeviceProgressDialog();
                }
                HostDialogService()
                    .ShowProgressDialogAsync(
                        _deviceConnectionDialog)
                    .WaitEx();
            }

            // Handles the Connecting to Connected transition. It reuses the dialog
            // created on the Connecting step, so it relies on that step having run first;
            // otherwise _deviceConnectionDialog is null here.
            if ((ConnectionState2)args.Data.CurrentState == ConnectionState2.Connecting
                && (ConnectionState2)args.Data.NextState == ConnectionState2.Connected)
            {
                // If the user cancelled while connecting, this throws OperationCanceledException
                // out of the handler and preparation never starts.
                OnlineLogic.DeviceCommunicationCancellationTokenSource.Token.ThrowIfCancellationRequested();

                // The bar is set to 5, and that value is passed below as the start of the linked
                // sub-progress.
                _deviceConnectionDialog.ProgressPercent = 5;
                var minimumPercent = (int)_deviceConnectionDialog.ProgressPercent;
                
                // Progress<T> posts reports through the SynchronizationContext captured at
                // construction, so a report can arrive after the dialog was closed and cleared;
                // the null check covers that. A report sets the bar only if it carries a
                // percentage, but it always replaces the message text and is logged at debug
                // level.
                var subProgress = new Progress<ProgressData>
                (
                    updateData =>
                    {
                        if (_deviceConnectionDialog != null)
                        {
                            if (updateData.Percentage.HasValue)
                            {
                                _deviceConnectionDialog.ProgressPercent = updateData.Percentage.Value;
                            }

                            _deviceConnectionDialog.Message = updateData.Message.UIValue;
                        }
                        Messenger?.Logger?.Debug($"Progress: {updateData.Percentage}: {updateData.Message}");
                    }
                );

                // Stays false if no responder answers the request or Messenger is null.
                var isScanImport = false;
                Messenger?.SendRequest(MessageTypes.OnlineFeatures.IsScanImportActiveRequest, this, new RequestMessageArgs<bool>(
                    isScanImportActive =>
                    {
                        isScanImport = isScanImportActive;
                    }));

                // Blocks on Result until preparation ends; a cancellation or fault inside the task
                // surfaces as an exception from Result.
                var resultPrepareToStart = OnlineLogic
                    .PrepareToStartAsync(
                        subProgress.CreateLinkedSubProgress(
                            percentageStart: minimumPercent,
                            percentageTotal: 100),
                        isScanImport,
                        OnlineLogic.DeviceCommunicationCancellationTokenSource.Token
                    )
                    .Result;

                // Set to 100 whether or not preparation succeeded.
                _deviceConnectionDialog.ProgressPercent = 100;

                // A null result, an unsuccessful result, or OnlineLogic not reporting itself
                // prepared all count as failure.
                if (resultPrepareToStart == null
                    || !resultPrepareToStart.Successful
                    || !OnlineLogic.IsPreparedToStart)
                {
                    var messageForLog = "Prepare to go online logic failed.";
                    // The reason is appended only when the result carries a non-empty message.
                    if (resultPrepareToStart != null)
                    {
                        if (!resultPrepareToStart.Message.IsDefaultOrEmpty)
                        {
                            messageForLog = $"{messageForLog} Reason: {resultPrepareToStart.Message}";
                        }
                    }

                    Messenger?.Logger?.Error(messageForLog);

                    // The returned task is not awaited; the dialog is closed in
                    // OnConnectionStateChanged once a Disconnected state arrives.
                    _getIOLinkDeviceConnectionServiceManager()
                        .DisconnectAsync();
                }
            }
        }

        private void RefreshCurrentCapabilities()
        {
            var dataModel = this._getDataModel();
            this._currentCapabilities = IoDeviceCapabilitiesReader.ReadFrom(dataModel);
        }

        /// <summary>
        /// Replaces the IODD container under ProductDescriptionKey and then rereads capabilities.
        /// Unlike the seeding in Initialize, this write does not take SyncGlobal.
        /// </summary>
        private void OnSelectedDeviceDescriptionChanged(object sender, DataMessageArgs<DataContainer> args)
        {
            this._getDataModel().SetProductDescriptionDataContainers(
                ((ProductDescriptionKey, args.Data))
            );

            this.RefreshCurrentCapabilities();
        }

        /// <summary>
        /// Also called directly by PostLoadProject and PostPasteProject with null arguments, which
        /// are never read. Capabilities are refreshed even when there is no variant. The variant is
        /// read before VariantsManager.Update, and that earlier value is what gets passed on.
        /// </summary>
        private void OnDataModelLoaded(object arg1, IMessageArgs arg2)
        {
            var variant = this._getDataModel().VariantDefinition;

            this.RefreshCurrentCapabilities();

            if (variant == null)
                return;

            // The engineering component is touched only when Update reports a change.
            VariantsManager.Update(out var variantChanged);

            if (variantChanged)
                UpdateMainEngineeringComponent(variant);
        }

        /// <summary>
        /// Looks up catalog items by the variant's address text and keeps those for ToolGuid. It
        /// then takes the first whose main component order code equals the variant name's default
        /// value, and imports it into the current main engineering component.
        /// </summary>
        private void UpdateMainEngineeringComponent(IVariantDefinition variant)
        {
            var catalogItems =
                CatalogService()
                    .GetCatalogItemsAsync(variant.Address.ToString())
                    .ResultEx()
                    .Where(x => x.ToolGuid == ToolGuid);

            var catalogItem = catalogItems.FirstOrDefault(x => x.MainEngineeringComponent.Product.OrderCode == variant.Name.DefaultValue);

            // With no match, only a warning is logged and the component is left unchanged.
            if (catalogItem == null)
            {
                Messenger?.Logger.Warn(
                    $"Cannot find catalog item for IO-Link device with ID '{variant.Address}'. IODD version containing selected variant may not be installed - please check FAS repository.");
                return;
            }

            var mainEngineeringComponent = _getComponentDataManager()?.Component.MainEngineeringComponent;

            // Import happens only when a main engineering component exists and its exported data
            // differs from the catalog item's by the != comparison.
            if (mainEngineeringComponent?.ExportData() != catalogItem.MainEngineeringComponent &&
                mainEngineeringComponent != null)
            {
                mainEngineeringComponent.ImportData(catalogItem.MainEngineeringComponent);
            }
        }

        public Zallevia.Commissioning.Common.Interfaces.Messenger.IMessenger Messenger { get; set; }

        public Func<Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService.IToolHostDialogService> HostDialogService { get; set; }

        /// <summary>
        /// Connected initializes diagnosis before starting OnlineLogic, then closes the progress
        /// dialog. Disconnected stops OnlineLogic, closes the dialog and drops the four cached
        /// readers and writers. Other states are ignored.
        /// </summary>
        private void OnConnectionStateChanged(object sender, DataChangedMessageArgs<ConnectionState2> args)
        {
            if (args.Data == ConnectionState2.Connected)
            {
                _getDiagnosisManager().Initialize();
                OnlineLogic.Start();
                CloseDeviceConnectionDialog();
                return;
            }

            if (args.Data == ConnectionState2.Disconnected)
            {
                OnlineLogic.Stop();
                CloseDeviceConnectionDialog();
                // Clearing these makes the lazy properties rebuild on next use; OnlineLogic still
                // holds the getter delegates, so it receives the new instances.
                _dataReader = null;
                _dataWriter = null;
                _parameterReader = null;
                _parameterWriter = null;
            }
        }

        /// <summary>
        /// Completion is fired without awaiting, and the field is cleared so the next Disconnected
        /// to Connecting transition creates a new dialog.
        /// </summary>
        private void CloseDeviceConnectionDialog()
        {
            _deviceConnectionDialog?.FireCompletedAsync();
            _deviceConnectionDialog = null;
        }

        /// <summary>
        /// All four registrations made in Initialize are removed here.
        /// </summary>
        protected override void DisposeManaged()
        {
            // Base cleanup runs first; the handlers are then removed before OnlineLogic is
            // disposed.
            base.DisposeManaged();

            Messenger?.Deregister<DataModelLoadedMessageArgs>(
                DataModelMessageTypeDefines.DataModelLoaded,
                OnDataModelLoaded);
            Messenger?.Deregister<DataChangedMessageArgs<ConnectionState2>>(
                Interfaces.Messenger.MessageTypes.IOLinkConnection.ConnectionStateChanged,
                OnConnectionStateChanged);
            Messenger?.Deregister<DataMessageArgs<ConnectionStateChangingEventArgs>>(
                Interfaces.Messenger.MessageTypes.IOLinkConnection.ConnectionStateChanging,
                OnConnectionStateChanging);
            Messenger?.Deregister<DataMessageArgs<DataContainer>>(
                Interfaces.Messenger.MessageTypes.Logic.SelectedDeviceDescriptionChanged,
                OnSelectedDeviceDescriptionChanged);

            // OnlineLogic is null if Initialize returned before creating it.
            this.OnlineLogic?.Dispose();
        }

        /// <summary>
        /// A null dictionary skips everything, including the process data load and the capability
        /// refresh. Otherwise each model copies its saved parameters into project parameters,
        /// process data is loaded, and then the load handler runs.
        /// </summary>
        public void PostLoadProject(IReadOnlyDictionary<int, IDataModel> dataModels)
        {
            if (dataModels == null)
                return;

            foreach (var pair in dataModels)
            {
                pair.Value.CopySavedToProjectParameters();
            }

            this._getProcessDataManger().Load();

            this.OnDataModelLoaded(this, null);
        }

        /// <summary>
        /// Unlike PostLoadProject, this neither copies saved parameters nor loads process data;
        /// only the load handler runs.
        /// </summary>
        public void PostPasteProject(IReadOnlyDictionary<int, IDataModel> dataModels)
        {
            if (dataModels == null)
                return;

            this.OnDataModelLoaded(this, null);
        }

        /// <summary>
        /// Affects seeding only if set before Initialize runs: true skips storing the selected IODD
        /// and choosing variant and role.
        /// </summary>
        public void SetHasStoredData(bool value)
        {
            this._getComponentDataManager().HasStoredData = value;
        }

        /// <summary>
        /// Key under which the IODD container is stored in the data model; it is static and not
        /// readonly, so every instance shares it.
        /// </summary>
        public static string ProductDescriptionKey = "Iodd";
        private static readonly object SyncGlobal = new object();

        /// <summary>
        /// False until Initialize has created the evaluator.
        /// </summary>
        public bool IsBackupRestoreSupported => this._backupRestoreSupportEvaluator?.IsSupported ?? false;
        private BackupRestoreSupportEvaluator _backupRestoreSupportEvaluator;

        private readonly Func<IPluginOptionsManager> _getPluginOptionsManager;
        /// <summary>
        /// Managers are held as factories and invoked on each use; none of their results is cached
        /// here.
        /// </summary>
        private readonly Func<ComponentDataManager> _getComponentDataManager;
        private readonly Func<IWatchListManager> _getWatchlistManager;
        private readonly Func<ConnectionDashboardDataManager> _getConnectionStringManager;
        private readonly Func<DeviceAddressManager> _getDeviceAddressManager;
        private readonly Func<DeviceDescriptionManager> _getDeviceDescriptionManager;
        private readonly Func<ProcessDataManager> _getProcessDataManger;
        private readonly Func<ILog> _getSmiLogger;
        private readonly Func<IoddDataModel> _getDataModel;
        private readonly Func<IOLinkDeviceConnectionManager> _getIOLinkDeviceConnectionServiceManager;
        private readonly Func<IOLinkMasterManager> _getIOLinkMasterComponentManager;
        private readonly Func<IDiagnosisManager> _getDiagnosisManager;
        private readonly Action<object> _resolveNeeds;
        private ParameterReader _parameterReader;
        private ParameterWriter _parameterWriter;
        private SmiDataReader _dataReader;
        private SmiDataWriter _dataWriter;
        private VariantsManager _variantsManager;

        /// <summary>
        /// Every delegate is required, and a null argument throws ArgumentNullException naming it.
        /// No delegate is invoked here, so managers are first requested in Initialize.
        /// </summary>
        public Logic(
            Action<object> resolveNeeds,
            Func<IoddDataModel> dataModel,
            Func<IOLinkDeviceConnectionManager> getIOLinkDeviceConnectionServiceManager,
            Func<IOLinkMasterManager> getIOLinkMasterComponentManager,
            Func<ComponentDataManager> getComponentDataManager,
            Func<IWatchListManager> getWatchlistManager,
            Func<DeviceAddressManager> getDeviceAddressManager,
            Func<ConnectionDashboardDataManager> getConnectionStringManager,
            Func<DeviceDescriptionManager> getDeviceDescriptionManager,
            Func<ILog> getSmiLogger,
            Func<ProcessDataManager> getProcessDataManger,
            Func<IDiagnosisManager> getDiagnosisManager,
            Func<IPluginOptionsManager> getPluginOptionsManager
        )
        {
            this._getDataModel = dataModel ?? throw new ArgumentNullException(nameof(dataModel));
            this._resolveNeeds = resolveNeeds ?? throw new ArgumentNullException(nameof(resolveNeeds));
            this._getIOLinkDeviceConnectionServiceManager = getIOLinkDeviceConnectionServiceManager ?? throw new ArgumentNullException(nameof(getIOLinkDeviceConnectionServiceManager));
            this._getIOLinkMasterComponentManager = getIOLinkMasterComponentManager ?? throw new ArgumentNullException(nameof(getIOLinkMasterComponentManager));
            this._getComponentDataManager = getComponentDataManager ?? throw new ArgumentNullException(nameof(getComponentDataManager));
            this._getWatchlistManager = getWatchlistManager ?? throw new ArgumentNullException(nameof(getWatchlistManager));
            this._getDeviceAddressManager = getDeviceAddressManager ?? throw new ArgumentNullException(nameof(getDeviceAddressManager));
            this._getConnectionStringManager = getConnectionStringManager ?? throw new ArgumentNullException(nameof(getConnectionStringManager));
            this._getDeviceDescriptionManager = getDeviceDescriptionManager ?? throw new ArgumentNullException(nameof(getDeviceDescriptionManager));
            this._getProcessDataManger = getProcessDataManger ?? throw new ArgumentNullException(nameof(getProcessDataManger));
            this._getDiagnosisManager = getDiagnosisManager ?? throw new ArgumentNullException(nameof(getDiagnosisManager));
            this._getPluginOptionsManager = getPluginOptionsManager ?? throw new ArgumentNullException(nameof(getPluginOptionsManager));
            this._getSmiLogger = getSmiLogger ?? throw new ArgumentNullException(nameof(getSmiLogger));
        }
    }
}
