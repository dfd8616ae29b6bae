/*
 * Saves and restores a component's AP device data models through host transactions and data sets,
 * and handles copy and paste of them. SaveAsync turns the data model manager's content into data
 * sets, adds firmware device descriptions and Rockwell options in AP master mode plus the
 * watchlist configuration, then removes stale sets. LoadAsync sorts incoming sets into watchlist,
 * Rockwell options, device descriptions (sent to the device description proxy) and model data,
 * applies the model data with the V1.0 serializer, retries unknown names with the V0.9
 * deserializer, shows error dialogs and then broadcasts the loaded models. The save-required flag
 * follows messenger notifications that are registered in the constructor and deregistered on
 * dispose. The properties OperatingModeManager, ApDeviceDescriptionProxy and RockwellParamManager
 * are injected after construction and must be set before save, load, copy or paste run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.Log;
using Zallevia.ComponentData.Contract;
using Zallevia.Plugin.CPX_AP.Common;
using Zallevia.Plugin.CPX_AP.Common.Properties;
using Zallevia.Plugin.CPX_AP.Data.DeviceDescription;
using Zallevia.Plugin.CPX_AP.Data.Serialization;
using Zallevia.Plugin.CPX_AP.Export;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.DeviceDescription;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Export.Rockwell;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Plugin.CPX_AP.Interfaces.Logic;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger.MessageArgs;
using Zallevia.Plugin.CPX_AP.Localization;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.Factories;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.PlugInSide.Dialog;
using Zallevia.ToolData.Contract;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.Commissioning.DataModel.DataSerialization;
using Newtonsoft.Json;

namespace Zallevia.Plugin.CPX_AP.Data.DataStore
{
    public class ToolDataService : DisposableBase, IToolDataService, INeedOperatingModeManager, INeedApDeviceDescriptionProxy,
        INeedRockwellParamManager
    {
        /// <summary>
        /// Matches names built by CreateOnlineDeviceDescriptionFileName, e.g.
        /// "DeviceDescription_ABC_3_2_1.0.5.json" gives OrderCode "ABC", FileVersion "3",
        /// SchemaVersion "2", FirmwareVersion "1.0.5"; the order code may not contain '_', both
        /// versions must be digits only, and the firmware part takes everything up to ".json".
        /// </summary>
        private static readonly Regex StoredOnlineApddFileNameRegex = new Regex(@"^DeviceDescription_(?'OrderCode'[^_]*)_(?'FileVersion'\d+)_(?'SchemaVersion'\d+)_(?'FirmwareVersion'.+)\.json$", RegexOptions.Compiled);

        /// <summary>
        /// Holds every data set this service added in the most recent save, so the next save can
        /// remove those it no longer produces; it is cleared at the start of each save's add phase.
        /// </summary>
        private readonly List<IDataSet> _lastSavedDataSets = new List<IDataSet>();
        private readonly ILazyRequest<ApDataModelsSerializer> _dataModelsSerializer;
        private readonly ILazyRequest<ApDataModelsDeserializerV0_9> _dataModelsDeserializerV0_9;
        private readonly ILazyRequest<IComponentManager> _componentManager;
        private readonly ILazyRequest<IApDataModelManager> _dataModelManager;
        private readonly ILazyRequest<IHostDialogService> _hostDialogService;
        private readonly WatchlistConfigurationSerializer _watchliastConfigurationSerializer;

        private readonly ILazyRequest<IMessenger> _messenger;
        /// <summary>
        /// Backing field for IsSaveRequired; change it only through the property so the change
        /// event is raised.
        /// </summary>
        private bool _isSaveRequired;
        /// <summary>
        /// Null until LoadAsync runs; afterwards it is the list of sets the host handed in, used by
        /// SaveAsync to find sets to delete.
        /// </summary>
        private List<IDataSet> _loadedDataSets;
        private readonly ILazyRequest<APDDProductDefinitionFactory> _apddProductDefinitionFactory;
        private readonly ILazyRequest<IApDeviceDescriptionProxy> _apDeviceDescriptionProxy;
        private ILogAdapter _logger;
        private readonly IDataModelCultureFixer _cultureFixer;
        private const string DeviceDescriptionFileNamePrefix = "DeviceDescription";
        private const string RockwellOptionsIdentifier = "RockwellOptions.json";

        /// <summary>
        /// Created on first use and cached; while Logging is unset this returns null and is tried
        /// again on the next call, which is why every call site uses "?.".
        /// </summary>
        private ILogAdapter Logger => _logger ?? (_logger = Logging?.Value.GetLogger(GetType().ToString()));

        /// <summary>
        /// messenger, hostDialogService, watchlistConfigurationSerializer and cultureFixer are
        /// stored without a null check; the other dependencies throw ArgumentNullException when
        /// null.
        /// </summary>
        public ToolDataService(
            [CanBeNull] ILazyRequest<IMessenger> messenger,
            ILazyRequest<IComponentManager> componentManager,
            ILazyRequest<IApDataModelManager> dataModelManager,
            ILazyRequest<IHostDialogService> hostDialogService,
            ILazyRequest<ApDataModelsSerializer> dataModelsSerializerV1_0,
            ILazyRequest<ApDataModelsDeserializerV0_9> dataModelsDeserializerV0_9,
            ILazyRequest<APDDProductDefinitionFactory> apddInterpreterFactory,
            ILazyRequest<IApDeviceDescriptionProxy> apDeviceDescriptionProxy,
            WatchlistConfigurationSerializer watchlistConfigurationSerializer,
            IDataModelCultureFixer cultureFixer
            )
        {
            _messenger = messenger;
            _componentManager = componentManager ?? throw new ArgumentNullException(nameof(componentManager));
            _dataModelManager = dataModelManager ?? throw new ArgumentNullException(nameof(dataModelManager));
            _hostDialogService = hostDialogService;
            _dataModelsSerializer = dataModelsSerializerV1_0 ?? throw new ArgumentNullException(nameof(dataModelsSerializerV1_0));
            _dataModelsDeserializerV0_9 = dataModelsDeserializerV0_9 ?? throw new ArgumentNullException(nameof(dataModelsDeserializerV0_9));
            _watchliastConfigurationSerializer = watchlistConfigurationSerializer;
            _apddProductDefinitionFactory = apddInterpreterFactory ?? throw new ArgumentNullException(nameof(apddInterpreterFactory));
            _apDeviceDescriptionProxy = apDeviceDescriptionProxy ?? throw new ArgumentNullException(nameof(apDeviceDescriptionProxy));
            _cultureFixer = cultureFixer;
            // Both handlers stay registered until DisposeManaged removes them, so the flag keeps
            // following outside changes for the whole life of the service.
            _messenger?.Value?.Register<DataMessageArgs<bool>>(MessageTypes.IsSaveRequiredChanged, OnIsSaveRequiredChanged);
            _messenger?.Value?.Register<DataMessageArgs<bool>>(DataModelMessageTypeDefines.DataModelDirtyChanged, OnDataModelDirtyChanged);
        }
        
        public ILazyRequest<Interfaces.ILogging> Logging { get; set; }

        /// <inheritdoc />
        public ILazyRequest<IOperatingModeManager> OperatingModeManager { get; set; }

        /// <summary>
        /// Used only by SaveAsync to read firmware device descriptions; loading writes to the
        /// constructor-injected _apDeviceDescriptionProxy instead.
        /// </summary>
        public ILazyRequest<IApDeviceDescriptionProxy> ApDeviceDescriptionProxy { get; set; }

        /// <inheritdoc />
        public IRockwellParamManager RockwellParamManager { get; set; }

        /// <summary>
        /// Adds all current data sets to the transaction first and removes stale ones last, then
        /// clears the save-required flag.
        /// </summary>
        public async Task SaveAsync(ITransaction transaction)
        {
            // Everything after this await runs on a thread-pool thread, not on the caller's
            // context.
            await TaskContext.ToThreadPool();

            var componentName = _componentManager.Value.ComponentDataService.Component.Name;
            Logger?.Debug(string.Format("Saving: {0} ...", componentName));

            // The repository list is empty, so no device repository entries are passed into the
            // V2.0 save data; each entry of the result holds containers whose Name becomes a data
            // set identifier.
            var saveData = _dataModelsSerializer.Value.CreateSaveData(_dataModelManager.Value,
                new List<(Guid deviceUniqueId, string repositoryDirectory, string repositoryFilePath)>(),
                DataModelsSerializer.FileFormat.V2_0);
            // A set loaded or previously saved is scheduled for removal unless it is a stored
            // device description, the Rockwell options file, a watchlist set, or its identifier is
            // still produced by this save; e.g. a loaded set "ModelA" that saveData no longer
            // contains is removed.
            var deleteDataSets = new List<IDataSet>();

            if (_loadedDataSets != null)
            {
                deleteDataSets.AddRange(_loadedDataSets
                    .Where((x) =>
                    !IsStoredDeviceDescriptionFileName(x.Identifier) &&
                    !IsRockwellOptionsFile(x) &&
                    !_watchliastConfigurationSerializer.CanDeserialize(x) &&
                    !saveData.Any((y) => (y.Value.Any((z) => z.Name == x.Identifier)))).ToList());
            }
            if (_lastSavedDataSets != null)
            {
                deleteDataSets.AddRange(_lastSavedDataSets
                    .Where((x) =>
                    !IsStoredDeviceDescriptionFileName(x.Identifier) &&
                    !IsRockwellOptionsFile(x) &&
                    !_watchliastConfigurationSerializer.CanDeserialize(x) &&
                    !saveData.Any((y) => (y.Value.Any((z) => z.Name == x.Identifier)))).ToList());
            }
            // Clearing happens only after both lists have been scanned, so the sets from the
            // previous save still count as delete candidates.
            _lastSavedDataSets?.Clear();

            // Device descriptions and Rockwell options are written only in AP master mode; because
            // they are always excluded from deletion, copies stored earlier stay in the project in
            // other modes.
            if (OperatingModeManager.Value.Mode == OperatingMode.APMaster)
            {
                foreach (var fwDD in ApDeviceDescriptionProxy.Value.GetFirmWareApDeviceDescriptions())
                {
                    // E.g. order code "ABC", version "3", schema "2" and firmware "1.0.5" give
                    // "DeviceDescription_ABC_3_2_1.0.5.json", which
                    // TryParseOnlineDeviceDescriptionFileName can read back.
                    var onlineApddFileName = CreateOnlineDeviceDescriptionFileName(
                        fwDD.DefaultOrderCode,
                        fwDD.Version,
                        fwDD.ProductDefinition.GetProductDefinitionSchemaFileVersion().ToString(),
                        fwDD.FirmwareVersion);
                    // Each save creates a new Guid for every set; sets are matched by identifier,
                    // not by Guid.
                    var dataSet = new DataSet<byte[]>(onlineApddFileName, "", Guid.NewGuid(), DataScope.Component) { Content = fwDD.RawData };
                    _lastSavedDataSets?.Add(dataSet);
                    transaction.AddDataSet(dataSet);
                }

                SaveRockwellExportSettings(transaction);
            }

            foreach (var kvp in saveData)
            {
                foreach (var dataContainer in kvp.Value)
                {
                    var dataSet = new DataSet<byte[]>(dataContainer.Name, "", Guid.NewGuid(), DataScope.Component)
                    { Content = dataContainer.GetContent() };
                    _lastSavedDataSets?.Add(dataSet);
                    transaction.AddDataSet(dataSet);
                }
            }

            // The watchlist configuration is added on every save, whatever the operating mode.
            transaction.AddDataSet(_watchliastConfigurationSerializer.Serialize());

            // Removal comes after every add; an identifier in deleteDataSets is never one added
            // above, because the filter excludes names that saveData produces as well as device
            // description, Rockwell and watchlist names.
            foreach (var dataSet in deleteDataSets)
            {
                transaction?.RemoveDataSet(dataSet);
            }

            // Raises IsSaveRequiredChanged only if the flag was true.
            IsSaveRequired = false;

            Logger?.Debug(string.Format("Saved: {0}", componentName));
        }

        /// <summary>
        /// Writes nothing when there are no options, so a stored options file from an earlier save
        /// is left unchanged.
        /// </summary>
        private void SaveRockwellExportSettings(ITransaction transaction)
        {
            if (RockwellParamManager.HasOptions())
            {
                var rockwellOptionsSet = SerializeRockwellOptions();
                transaction.AddDataSet(rockwellOptionsSet);
            }
        }

        /// <summary>
        /// Shared by SaveAsync and CopyToAsync; the options are written as JSON text encoded as
        /// ASCII, and DeserializeRockwellOptions reads them back.
        /// </summary>
        internal DataSet<byte[]> SerializeRockwellOptions()
        {
            var rockwellOptionsString = JsonConvert.SerializeObject(RockwellParamManager.RockwellOptions);
            var rockwellOptionsSet = new DataSet<byte[]>(RockwellOptionsIdentifier, "json", Guid.NewGuid(), DataScope.Component)
            {
                Content = Encoding.ASCII.GetBytes(rockwellOptionsString)
            };
            return rockwellOptionsSet;
        }

        /// <summary>
        /// _loadedDataSets is taken before the thread switch; on null input it becomes null and the
        /// method returns early without clearing IsSaveRequired or sending any message.
        /// </summary>
        public async Task LoadAsync(IEnumerable<IDataSet> savedDataSets)
        {
            _loadedDataSets = savedDataSets?.ToList();

            await TaskContext.ToThreadPool();
            var component = _componentManager.Value.ComponentDataService.Component;
            Logger?.Debug($"Loading: {component.Name} ...");

            var dataSetsArray = savedDataSets?.ToArray();
            if (dataSetsArray == null)
            {
                return;
            }

            // Watchlist, Rockwell options and device description sets are consumed here and do not
            // reach the data model serializers.
            var savedData = GetSavedData(dataSetsArray);

            LoadAndApplySavedData(savedData, dataSetsArray);

            // Sent after errors are reported, so listeners see the models in their final loaded
            // state.
            SendSavedDeviceDataModelsLoaded();

            IsSaveRequired = false;

            Logger?.Debug($"Loaded: {component.Name}");
        }

        /// <summary>
        /// Tests each set in order: watchlist first, then Rockwell options only in AP master mode,
        /// else the set is buffered; outside AP master mode Rockwell and device description sets
        /// are buffered too and go to the model serializers.
        /// </summary>
        private List<DataContainerBuffer> GetSavedData(IDataSet[] dataSetsArray)
        {
            List<DataContainerBuffer> savedData = new List<DataContainerBuffer>();

            foreach (IDataSet dataSet in dataSetsArray)
            {
                if (_watchliastConfigurationSerializer.CanDeserialize(dataSet))
                {
                    _watchliastConfigurationSerializer.Deserialize(dataSet);
                }
                else if (IsRockwellOptionsFile(dataSet) && IsApMaster())
                {
                    LoadRockwellExportOptions(dataSet);
                }
                else
                {
                    // The whole stream is copied into memory because DataContainerBuffer takes a
                    // byte array.
                    using (Stream stream = dataSet.CreateDataStream())
                    using (MemoryStream mStream = new MemoryStream())
                    {
                        stream.CopyTo(mStream);
                        string name = dataSet.Identifier;
                        var deviceDescriptionFile = new DataContainerBuffer(name, mStream.ToArray(), null);

                        // A stored device description goes to the proxy and is left out of
                        // savedData, so the model serializers never see it.
                        if (IsApMaster() && IsStoredDeviceDescriptionFileName(dataSet.Identifier))
                        {
                            LoadDeviceDescriptionFile(name, deviceDescriptionFile);
                            continue;
                        }

                        savedData.Add(deviceDescriptionFile);
                    }
                }
            }

            return savedData;
        }

        /// <summary>
        /// A name that starts with the prefix but does not fit the regex is logged at Info level
        /// and skipped; otherwise the buffer is passed to the product definition factory and cached
        /// in the proxy as a firmware description with the parsed firmware version.
        /// </summary>
        private void LoadDeviceDescriptionFile(string fileName, DataContainerBuffer deviceDescriptionFile)
        {
            if (!TryParseOnlineDeviceDescriptionFileName(fileName, out var orderCode, out var firmwareVersion))
            {
                Logger?.Info("Failed to load online APDD: " + fileName + " -> skipped");
                return;
            }

            _apddProductDefinitionFactory.Value.Create(deviceDescriptionFile);

            _apDeviceDescriptionProxy.Value.CacheDeviceDescriptionFromExternal(
                new ApDeviceDescription(fileName, FileSource.Firmware, deviceDescriptionFile.GetContent(), firmwareVersion));
        }

        /// <summary>
        /// Applies the data with the V1.0 serializer, then passes only the names it reported as
        /// unknown to the V0.9 deserializer; names unknown to both end up in the not-parseable
        /// list.
        /// </summary>
        private void LoadAndApplySavedData(List<DataContainerBuffer> savedData, IDataSet[] dataSetsArray)
        {
            List<string> notParseableFiles = new List<string>();
            Dictionary<string, Tuple<string, IReadOnlyList<string>>> failedToLoadParameterAddressesFiles = new Dictionary<string, Tuple<string, IReadOnlyList<string>>>();

            _dataModelsSerializer.Value.LoadAndApplySavedData(savedData,
                                                              _dataModelManager.Value,
                                                              out var incompatibleVersions,
                                                              out var notParseableFilesV1_0,
                                                              out var unknownData,
                                                              out var failedToLoadParameterAddressesFilesV1_0);
            // Runs once, between the two passes, over every device data model present at that
            // point.
            FixDataModelCultureMismatches();
            foreach (var failedType in failedToLoadParameterAddressesFilesV1_0)
            {
                failedToLoadParameterAddressesFiles.Add(failedType.Key, failedType.Value);
            }
            notParseableFiles.AddRange(notParseableFilesV1_0);

            if (unknownData?.Any() == true)
            {
                _dataModelsDeserializerV0_9.Value.LoadAndApplySavedData(savedData.Where(x => unknownData.Contains(x.Name)),
                                                                        _dataModelManager.Value,
                                                                        out _,
                                                                        out var notParseableFilesV0_9,
                                                                        out var unknownDataV0_9,
                                                                        out var failedToLoadParameterAddressesFilesV0_9);
                foreach (var failedType in failedToLoadParameterAddressesFilesV0_9)
                {
                    failedToLoadParameterAddressesFiles.Add(failedType.Key, failedType.Value);
                }
                notParseableFiles.AddRange(notParseableFilesV0_9);
                notParseableFiles.AddRange(unknownDataV0_9);
            }

            // The count given is that of all incoming sets, including watchlist, Rockwell and
            // device description sets that never reached the serializers.
            ReportErrors(notParseableFiles, failedToLoadParameterAddressesFiles, dataSetsArray.Length);
        }

        private void FixDataModelCultureMismatches()
        {
            var deviceDataModels = _dataModelManager.Value.DeviceDataModels;
            foreach (var dataModel in deviceDataModels.Values)
            {
                _cultureFixer.FixIfDataModelCultureMismatch(dataModel);
            }
        }

        /// <summary>
        /// Builds one entry per device data model with its index and sends the message only when at
        /// least one model exists.
        /// </summary>
        private void SendSavedDeviceDataModelsLoaded()
        {
            var argsList = new List<SavedDeviceDataModelsLoadedArgs>();
            for (int i = 0; i < _dataModelManager.Value.DeviceDataModels.Count; i++)
            {
                var args = new SavedDeviceDataModelsLoadedArgs(_dataModelManager.Value.GetDeviceDataModel(i), i);
                argsList.Add(args);
            }

            if (argsList.Count > 0)
            {
                _messenger?.Value?.Send(MessageTypes.SavedDeviceDataModelsLoaded,
                    this, new DataMessageArgs<IEnumerable<SavedDeviceDataModelsLoadedArgs>>(argsList));
            }
        }

        /// <summary>
        /// Exact, case-sensitive comparison with "RockwellOptions.json".
        /// </summary>
        private static bool IsRockwellOptionsFile(IDataSet dataSet)
        {
            return dataSet.Identifier.Equals(RockwellOptionsIdentifier);
        }

        /// <summary>
        /// Reads the mode on every call, so a mode change between calls takes effect at once.
        /// </summary>
        private bool IsApMaster()
        {
            return OperatingModeManager.Value.Mode == OperatingMode.APMaster;
        }

        private void LoadRockwellExportOptions(IDataSet dataSet)
        {
            RockwellOptions rockwellOptions = DeserializeRockwellOptions(dataSet);
            RockwellParamManager.RockwellOptions = rockwellOptions;
        }

        /// <summary>
        /// StreamReader decodes UTF-8 by default, which reads the ASCII text written by
        /// SerializeRockwellOptions unchanged.
        /// </summary>
        internal RockwellOptions DeserializeRockwellOptions(IDataSet dataSet)
        {
            string jsonString;
            using (StreamReader reader = new StreamReader(dataSet.CreateDataStream()))
            {
                jsonString = reader.ReadToEnd();
            }
            var rockwellOptions = JsonConvert.DeserializeObject<RockwellOptions>(jsonString);
            return rockwellOptions;
        }

        /// <summary>
        /// The copy contains model data and, in AP master mode, Rockwell options when there are
        /// any; device descriptions and the watchlist are not copied.
        /// </summary>
        public async Task<IEnumerable<IDataSet>> CopyToAsync()
        {
            await TaskContext.ToThreadPool();

            var componentName = _componentManager.Value.ComponentDataService.Component.Name;
            Logger?.Debug(string.Format("Copying: {0} ...", componentName));

            var copyData = _dataModelsSerializer.Value.CreateCopyData(_dataModelManager.Value);
            var copiedDataSets = new List<IDataSet>();

            foreach (var kvp in copyData)
            {
                foreach (var dataContainer in kvp.Value)
                {
                    var dataSet = new DataSet<byte[]>(dataContainer.Name, "", Guid.NewGuid(), DataScope.Component) { Content = dataContainer.GetContent() };
                    copiedDataSets.Add(dataSet);
                }
            }

            if(RockwellParamManager.HasOptions() && IsApMaster())
            {
                copiedDataSets.Add(SerializeRockwellOptions());
            }

            Logger?.Debug(string.Format("Copied: {0}", componentName));
            return copiedDataSets;
        }

        /// <summary>
        /// Rockwell options are applied only in AP master mode; every other set, including an
        /// options file outside that mode, is buffered and passed to the paste call.
        /// </summary>
        public async Task PasteFromAsync(IEnumerable<IDataSet> copiedDataSets)
        {
            await TaskContext.ToThreadPool();

            var componentName = _componentManager.Value.ComponentDataService.Component.Name;
            Logger?.Debug(string.Format("Pasting: {0} ...", componentName));

            var dataToPasteContainer = new List<DataContainerBuffer>();

            foreach (var dataSet in copiedDataSets)
            {
                if (IsRockwellOptionsFile(dataSet) && IsApMaster())
                {
                    LoadRockwellExportOptions(dataSet);
                }
                else
                {
                    using (Stream stream = dataSet.CreateDataStream())
                    using (MemoryStream memoryStream = new MemoryStream())
                    {
                        stream.CopyTo(memoryStream);
                        dataToPasteContainer.Add(new DataContainerBuffer(dataSet.Identifier, memoryStream.ToArray(), null));
                    }
                }
            }

            // All four error outputs are discarded, so a failed paste shows no dialog, and
            // IsSaveRequired is not changed here.
            _dataModelsSerializer.Value.PasteAndApplyCopiedData(dataToPasteContainer, _dataModelManager.Value,
                                                                out _, out _, out _, out _);

            var argsList = new List<SavedDeviceDataModelsLoadedArgs>();
            for (int i = 0; i < _dataModelManager.Value.DeviceDataModels.Count; i++)
            {
                var args = new SavedDeviceDataModelsLoadedArgs(_dataModelManager.Value.GetDeviceDataModel(i), i);
                argsList.Add(args);
            }

            if (argsList.Count > 0)
            {
                // Uses the pasted message type rather than the saved-loaded one, so listeners can
                // tell paste from load.
                _messenger?.Value?.Send(MessageTypes.CopiedDeviceDataModelsPasted,
                    this, new DataMessageArgs<IEnumerable<SavedDeviceDataModelsLoadedArgs>>(argsList));
            }

            Logger?.Debug(string.Format("Pasted: {0}", componentName));
        }

        public Task ResetAsync()
        {
            var componentName = _componentManager.Value.ComponentDataService.Component.Name;
            Logger?.Debug(string.Format("Resetting: {0} ...", componentName));
            throw new NotImplementedException(nameof(ResetAsync));
        }

        /// <summary>
        /// The setter returns early when the value does not change, so IsSaveRequiredChanged fires
        /// only on a real transition.
        /// </summary>
        public bool IsSaveRequired
        {
            get
            {
                return _isSaveRequired;
            }
            private set
            {
                if (_isSaveRequired == value)
                {
                    return;
                }
                _isSaveRequired = value;
                IsSaveRequiredChanged?.Invoke(this, new SaveRequiredEventArgs { IsSaveRequired = _isSaveRequired });
            }
        }

        public event EventHandler<SaveRequiredEventArgs> IsSaveRequiredChanged;

        /// <summary>
        /// Checks only the prefix, so it matches more names than the regex; matching names that
        /// fail the regex are skipped during load and are never deleted on save.
        /// </summary>
        private static bool IsStoredDeviceDescriptionFileName(string fileName)
        {
            return fileName.StartsWith(DeviceDescriptionFileNamePrefix);
        }

        private static string CreateOnlineDeviceDescriptionFileName(string orderCode, string deviceDescriptionFileVersion, string deviceDescriptionFileSchemaVersion, string firmwareVersion)
            => DeviceDescriptionFileNamePrefix + "_" + orderCode + "_" + deviceDescriptionFileVersion + "_" + deviceDescriptionFileSchemaVersion + "_" + firmwareVersion + ".json";

        /// <summary>
        /// Both outputs are empty strings when the name does not match.
        /// </summary>
        private static bool TryParseOnlineDeviceDescriptionFileName(string fileName, out string orderCode, out string firmwareVersion)
        {
            orderCode = "";
            firmwareVersion = "";
            Match match = StoredOnlineApddFileNameRegex.Match(fileName);
            if (!match.Success)
            {
                return false;
            }
            orderCode = match.Groups["OrderCode"].Value;
            firmwareVersion = match.Groups["FirmwareVersion"].Value;
            return true;
        }

        /// <summary>
        /// No dialog when both lists are empty; if every incoming set is not parseable, only the
        /// not-loaded dialog shows, even with address failures; otherwise the dialog depends on
        /// which of the two lists has entries, e.g. 2 bad files and no address failures give the
        /// not-fully-loaded dialog.
        /// </summary>
        private void ReportErrors(List<string> notParseableFiles, Dictionary<string, Tuple<string, IReadOnlyList<string>>> failedToLoadParameterAddressesFiles, int dataSetsCount)
        {
            if (notParseableFiles.Count == 0 && !failedToLoadParameterAddressesFiles.Any())
            {
                return;
            }

            string fileNameString = string.Join(", ", notParseableFiles);
            if (notParseableFiles.Count == dataSetsCount)
            {
                ShowProjectDataNotLoadedErrorDialog(fileNameString);
                return;
            }

            if (notParseableFiles.Count > 0 && !failedToLoadParameterAddressesFiles.Any())
            {
                ShowProjectDataNotFullyLoadedErrorDialog(fileNameString);
                return;
            }
            else if (notParseableFiles.Count == 0 && failedToLoadParameterAddressesFiles.Any())
            {
                // fileNameString is empty in this branch, because no file was reported as not
                // parseable.
                ShowFailedToLoadParameterAddressesErrorDialog(LocalizedTexts.ToolDataService_ParametersNotFullyLoadedMessageText, failedToLoadParameterAddressesFiles, fileNameString);
                return;
            }

            ShowFailedToLoadParameterAddressesErrorDialog(LocalizedTexts.ToolDataService_PartNotFullyLoadedAndParametersNotFullyLoadedMessageText, failedToLoadParameterAddressesFiles, fileNameString);
        }

        private void ShowProjectDataNotFullyLoadedErrorDialog(string fileNameString)
        {
            string titleMessage = LocalizedTexts.ToolDataService_ProjectFileFormatNotValidHeader;
            string messageText = string.Format(LocalizedTexts.ToolDataService_ProjectPartNotFullyLoadedText, fileNameString);
            _hostDialogService?.Value?.ShowMessageDialogAsync(messageText, titleMessage, DialogIcon.Warning, DialogButtons.Ok);
        }

        private void ShowProjectDataNotLoadedErrorDialog(string fileNameString)
        {
            string titleMessage = LocalizedTexts.ToolDataService_ProjectFileFormatNotValidHeader;
            string messageText = string.Format(LocalizedTexts.ToolDataService_ProjectPartNotLoadedText, fileNameString);
            _hostDialogService?.Value?.ShowMessageDialogAsync(messageText, titleMessage, DialogIcon.Warning, DialogButtons.Ok);
        }

        /// <summary>
        /// The language code shown is the last non-blank one among the entries, and every failed
        /// file name is appended on its own line below the message.
        /// </summary>
        private void ShowFailedToLoadParameterAddressesErrorDialog(string messageText, Dictionary<string, Tuple<string, IReadOnlyList<string>>> failedToLoadParameterAddressesFiles, string fileNameString)
        {
            string langCode = null;
            string loadParameterFileNames = string.Empty;

            foreach (var loadParameterAddressesPerLanguage in failedToLoadParameterAddressesFiles)
            {
                if (!string.IsNullOrWhiteSpace(loadParameterAddressesPerLanguage.Value.Item1))
                {
                    langCode = loadParameterAddressesPerLanguage.Value.Item1;
                }
                foreach (var fileName in loadParameterAddressesPerLanguage.Value.Item2)
                {
                    loadParameterFileNames += fileName + "\n";
                }
            }

            string titleMessage = LocalizedTexts.ToolDataService_ParametersNotFullyLoadedTitleHeader;
            // The message text receives the file names as {0}, the executing assembly version as
            // {1} and the language code as {2}.
            messageText = string.Format(messageText, fileNameString, Assembly.GetExecutingAssembly().GetName().Version, langCode);
            _hostDialogService?.Value?.ShowMessageDialogAsync(messageText + "\n" + loadParameterFileNames, titleMessage, DialogIcon.Warning, DialogButtons.Ok);
        }

        /// <summary>
        /// A true message sets the flag at once; a false one asks all data models for their dirty
        /// state, and the flag becomes false unless a responder reports true through the callback
        /// before SendRequest returns.
        /// </summary>
        private void OnDataModelDirtyChanged(object sender, DataMessageArgs<bool> args)
        {
            if (args.Data)
            {
                IsSaveRequired = true;
                return;
            }

            bool isAnyDataModelDirty = false;
            _messenger?.Value.SendRequest(DataModelMessageTypeDefines.DataModelDirtyRequest,
                this, new RequestMessageArgs<bool>((isDirty) => { isAnyDataModelDirty = isDirty; }, LoggingLevel.Off, "ToolDataService requests dirty state of device data models"));
            IsSaveRequired = isAnyDataModelDirty;
        }

        /// <summary>
        /// Takes the value from the message as is, with no check against the data models.
        /// </summary>
        private void OnIsSaveRequiredChanged(object sender, DataMessageArgs<bool> args)
        {
            IsSaveRequired = args.Data;
        }

        /// <summary>
        /// Removes the same two handlers the constructor registered, so no message reaches a
        /// disposed service.
        /// </summary>
        protected override void DisposeManaged()
        {
            base.DisposeManaged();

            _messenger?.Value.Deregister<DataMessageArgs<bool>>(MessageTypes.IsSaveRequiredChanged, OnIsSaveRequiredChanged);
            _messenger?.Value.Deregister<DataMessageArgs<bool>>(DataModelMessageTypeDefines.DataModelDirtyChanged, OnDataModelDirtyChanged);
        }
    }
}
