/*
 * Creates, caches and tears down the ENGP device objects and online-device wrappers used to talk
 * to AP devices. GetOnlineDeviceAsync looks up or builds a wrapper per AP device, which in turn
 * asks GetEngpDeviceAsync for a per-component ENGP device. A cache miss runs
 * CreateEngpDeviceAsync, which resolves the logic address path, opens a com channel, settles
 * buffer size and ENGP version, reads the firmware version, obtains a matching APDD and derives
 * the supported method list. Each cache is guarded by its own lock, and the APDD set fetched from
 * the master is kept until CleanUp. Initialize subscribes to connection-state messages so that a
 * disconnect clears every cache.
 */
using EngpVersion = Zallevia.Engp.Parser.Interface.EngpVersion;
using IEngpDevice = Zallevia.Engp.Workflows.IEngpDevice;
using Zallevia.ComponentData.Contract;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.Log;
using Zallevia.Common.Contract.Net;
using ObservableBase = Zallevia.Commissioning.Common.ObservableBase;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Connection.Contract.DeviceConnection;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Engt;
using Zallevia.Engp.Parser.Interface;
using Zallevia.Engp.Workflows;
using Zallevia.Engp.Workflows.AP;
using Zallevia.Engp.Workflows.FileOperations;
using Zallevia.Engp.Workflows.Sys;
using Zallevia.Engt.Contract;
using Zallevia.Engt.Contract.Communication;
using Zallevia.Plugin.CPX_AP.Common;
using Zallevia.Plugin.CPX_AP.Data.DeviceDescription;
using Zallevia.Plugin.CPX_AP.Data.Export.Apdds;
using Zallevia.Plugin.CPX_AP.Data.Extensions;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.DeviceDescription;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Plugin.CPX_AP.Interfaces.Logic;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger.MessageArgs;
using Zallevia.Plugin.CPX_AP.Logic.Communication.Parametrization;
using Zallevia.ProductDefinition.ApddHandling;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.ParameterDefinition;
using Zallevia.ToolSuite.SDK.Threading;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.Plugin.CPX_AP.Logic.Communication
{
    /// <summary>
    /// The Need* interfaces are met through public settable properties, which the methods below
    /// read through .Value on first use, so they must be set before any device is requested.
    /// </summary>
    public class OnlineDeviceManager : ObservableBase, IOnlineDeviceManager, INeedEngpPackageIdProvider, INeedServiceProvider,
        INeedComponentManager, INeedDeviceComponentConfigurationManager, INeedOperatingModeManager, INeedApMasterComponentManager
    {
        private static readonly ILogAdapter Logger = LogInstances.Manager.GetLogger("OnlineDeviceManager");

        /// <summary>
        /// Invoked on each new EngpOnlineDevice before it is stored, so the wrapper gets its own
        /// dependencies injected.
        /// </summary>
        private readonly Action<object> _resolveNeeds;
        private readonly ILazyRequest<IEngtComChannelProvider> _comChannelProvider;
        /// <summary>
        /// Keyed by AP device and guarded by _onlineDevicesLock; the values are disposed and
        /// removed in CleanUp.
        /// </summary>
        private readonly Dictionary<IApDevice, IOnlineDevice> _onlineDevices = new Dictionary<IApDevice, IOnlineDevice>();
        /// <summary>
        /// Keyed by engineering component Id and guarded by _engpDevicesLock; the stored pair keeps
        /// the address path next to the device, but lookups return only the device.
        /// </summary>
        private readonly Dictionary<Guid, KeyValuePair<LogicAddressPath, IEngpDevice>> _engpDevices = new Dictionary<Guid, KeyValuePair<LogicAddressPath, IEngpDevice>>();
        /// <summary>
        /// GetOnlineDeviceAsync holds this lock while GetEngpDeviceImplAsync takes
        /// _engpDevicesLock, whereas CleanUp takes the two locks one after the other without
        /// nesting them.
        /// </summary>
        private readonly AsyncLock _onlineDevicesLock = new AsyncLock();
        private readonly SemaphoreSlim _engpDevicesLock = new SemaphoreSlim(1, 1);
        private readonly ILazyRequest<IApDeviceDescriptionProxy> _apDeviceDescriptionProxy;
        /// <summary>
        /// This field and the three workflow fields below are filled on first access through the
        /// matching private properties and then reused for the lifetime of the instance.
        /// </summary>
        private IAddressResolver _addressResolver;
        private GetBufferSizeWorkflow _getBufferSizeWorkflow;
        private GetFileServiceTypeWorkflow _getFileServiceTypeWorkflow;
        /// <summary>
        /// Set by the first Initialize call so that the message handler is registered at most once.
        /// </summary>
        private bool _isInitialized;
        private ReadApddWorkflow _readApddWorkflow;

        public IWorkflowFactory WorkflowFactory { get; set; }

        /// <summary>
        /// The {0} placeholder receives the specific reason, e.g. "Failed getting ENGP device.
        /// (Engineering component has no ID)".
        /// </summary>
        private const string FailedGettingEngpDeviceMsg = "Failed getting ENGP device. ({0})";
        /// <summary>
        /// Holds the whole APDD set fetched once from the AP master; CleanUp resets it to null so
        /// that the next request after a disconnect fetches it again.
        /// </summary>
        private ApddData _onlineApddData = null;
        private readonly IDeviceParameterReaderFactory _deviceParameterReaderFactory;

        /// <summary>
        /// Every argument is null-checked, and a null argument throws ArgumentNullException naming
        /// that parameter.
        /// </summary>
        public OnlineDeviceManager(Action<object> resolveNeeds,
            ILazyRequest<IApDeviceDescriptionProxy> apDeviceDescriptionProxy,
            ILazyRequest<IEngtComChannelProvider> comChannelProvider,
            IWorkflowFactory workflowFactory,
            IDeviceParameterReaderFactory deviceParameterReaderFactory)
        {
            _resolveNeeds = resolveNeeds ?? throw new ArgumentNullException(nameof(resolveNeeds));
            _comChannelProvider = comChannelProvider ?? throw new ArgumentNullException(nameof(comChannelProvider));
            _deviceParameterReaderFactory = deviceParameterReaderFactory ?? throw new ArgumentNullException(nameof(deviceParameterReaderFactory));
            _apDeviceDescriptionProxy = apDeviceDescriptionProxy ?? throw new ArgumentNullException(nameof(apDeviceDescriptionProxy));
            WorkflowFactory = workflowFactory ?? throw new ArgumentNullException(nameof(workflowFactory));
        }

        public IMessenger Messenger { get; set; }

        public ILazyRequest<IEngpPackageIdProvider> EngpPackageIdProvider { get; set; }

        public ILazyRequest<Zallevia.Plugin.CPX_AP.Interfaces.Common.IServiceProvider> ServiceProvider { get; set; }

        public ILazyRequest<IComponentManager> ComponentManager { get; set; }

        public ILazyRequest<IDeviceComponentConfigurationManager> DeviceComponentConfigurationManager { get; set; }

        public ILazyRequest<IOperatingModeManager> OperatingModeManager { get; set; }

        public ILazyRequest<IApMasterComponentManager> ApMasterComponentManager { get; set; }

        /// <summary>
        /// Blocks on the async service lookup. Because the ?? re-evaluates whenever the field is
        /// still null, a null result (for example, while ServiceProvider is unset) is not cached
        /// and is retried on the next access.
        /// </summary>
        private IAddressResolver AddressResolver => _addressResolver ?? (_addressResolver = ServiceProvider?.Value?.GetFirstMatchingServiceAsync<IAddressResolver>().ResultEx());

        /// <summary>
        /// Created once from EngpPackageIdProvider.Value, so EngpPackageIdProvider must be assigned
        /// before the first device on a single-element path is set up.
        /// </summary>
        private GetBufferSizeWorkflow GetBufferSizeWorkflow => _getBufferSizeWorkflow ?? (_getBufferSizeWorkflow = WorkflowFactory.CreateGetBufferSizeWorkflow(EngpPackageIdProvider.Value));

        private ReadApddWorkflow ReadApddWorkflow => _readApddWorkflow ?? (_readApddWorkflow = WorkflowFactory.CreateReadApddWorkflow(EngpPackageIdProvider.Value));

        private GetFileServiceTypeWorkflow GetFileServiceTypeWorkflow => _getFileServiceTypeWorkflow ?? (_getFileServiceTypeWorkflow = WorkflowFactory.CreateGetFileServiceTypeWorkflow(EngpPackageIdProvider.Value));

        /// <summary>
        /// Only Disconnected triggers CleanUp; every other connection state is ignored.
        /// </summary>
        private void OnConnectionStateChanged(object sender, DataMessageArgs<ConnectionState2> args)
        {
            if (args.Data == ConnectionState2.Disconnected)
            {
                CleanUp();
            }
        }

        public void Initialize()
        {
            // Repeated calls return here. If Messenger was null on the first call, no handler was
            // registered, and later calls do not retry the registration.
            if (_isInitialized)
            {
                return;
            }

            Messenger?.Register<DataChangedMessageArgs<ConnectionState2>>(MessageTypes.ConnectionStateChanged, OnConnectionStateChanged);
            _isInitialized = true;
        }

        /// <inheritdoc />
        public async Task<IResult<IEngpDevice>> GetEngpDeviceAsync(IEngineeringComponent engComp, CancellationToken ct = default)
        {
            // Turns every failure into an error result, including the OperationCanceledException
            // raised by the cancellation checks, which lands in the general catch rather than
            // propagating to the caller.
            try
            {
                var engpDevice = await GetEngpDeviceImplAsync(engComp, ct);
                return ResultFactory.Success(engpDevice);
            }
            catch (OnlineDeviceManagerException ode)
            {
                Logger.Error(ode.Message);
                // A return code is appended on a new line as "Reason" plus the code's text; an
                // exception without a code, such as the missing-Id case, yields only "Failed to
                // get ENGP device. ".
                return ResultFactory.Error<IEngpDevice>($"Failed to get ENGP device. {(ode.ReturnCode.HasValue ? $"\nReason {ode.ReturnCode}" : string.Empty)}");
            }
            catch (Exception e)
            {
                Logger.Error("Unexpected error getting ENGP device.", e);
                return ResultFactory.Error<IEngpDevice>("Failed to get ENGP device");
            }
        }

        private async Task<IEngpDevice> GetEngpDeviceImplAsync(IEngineeringComponent engComp, CancellationToken ct = default)
        {
            ct.ThrowIfCancellationRequested();
            // WaitAsync(ct) throws if cancellation is requested while waiting. Holding the
            // semaphore across creation means concurrent callers for the same component wait here
            // and then find the cached device instead of creating a second one.
            await _engpDevicesLock.WaitAsync(ct);
            try
            {
                if (_engpDevices.TryGetValue(engComp.Id, out var apDeviceMapping))
                {
                    return apDeviceMapping.Value;
                }

                return await CreateEngpDeviceAsync(engComp, ct);
            }
            finally
            {
                // Released in finally so that a failed creation does not leave the semaphore taken
                // and block every later request.
                _engpDevicesLock.SafeRelease();
            }
        }

        /// <summary>
        /// The steps depend on each other in order: the address path yields the com channel, the
        /// channel backs the provisional device, the device reads the firmware version, the version
        /// selects the APDD, and the APDD gives the method list. The result is cached only after
        /// all of them succeed, so any failure leaves no entry and the next call starts over.
        /// </summary>
        private async Task<IEngpDevice> CreateEngpDeviceAsync(IEngineeringComponent engComp, CancellationToken ct = default)
        {
            ct.ThrowIfCancellationRequested();
            // Works on an exported snapshot of the component data, which is imported back into the
            // component after the device has been cached.
            var engCompData = engComp.ExportData();
            if (engCompData.Id == null)
            {
                throw new OnlineDeviceManagerException(string.Format(FailedGettingEngpDeviceMsg, "Engineering component has no ID"));
            }

            var displayName = GetDisplayName(engCompData);
            Logger.Info($"Creating ENGP device for device: {displayName} ...");

            var engtAddressPath = GetLogicAddressPath(engComp);
            if (engtAddressPath == null)
            {
                throw new OnlineDeviceManagerException(string.Format(FailedGettingEngpDeviceMsg, "Failed to resolve ENGT logic address path"),
                    GetEngpDeviceReturnCode.FailedToResolveEngtAddressPath);
            }

            var comChannel = _comChannelProvider.Value.GetComChannel(engtAddressPath);
            Logger.Debug($"Got com channel: {comChannel.Identifier}, for device: {displayName}");

            var engpDevice = CreateInitialEngpDevice(comChannel, engtAddressPath, ct);

            var firmwareVersion = ReadFirmwareVersion(engCompData, engpDevice, ct);

            var partNumberString = engCompData.Product.PartNumber;
            // A part number that is not a non-negative integer within uint range throws here;
            // GetEngpDeviceAsync reports that as the generic failure without a reason code.
            var partNumber = uint.Parse(partNumberString);
            var orderCode = engCompData.Product.OrderCode;

            var onlineApdd = await GetOnlineApddAsync(orderCode, partNumber, firmwareVersion, engpDevice, ct);
            ct.ThrowIfCancellationRequested();
            // The APDD is rejected only when it has a product definition and the device's order
            // code is neither among its supported order codes nor equal to the default variant's
            // order code. For example, device "A" against supported {"B","C"} and default "B"
            // throws ApddDoesNotMatchDevice.
            if (onlineApdd.ProductDefinition != null &&
                !onlineApdd.ProductDefinition.GetSupportedOrderCodes().Contains(engCompData.Product.OrderCode) &&
                onlineApdd.ProductDefinition.GetDefaultVariantDefinition().GetOrderCode() != engCompData.Product.OrderCode)
            {
                throw new OnlineDeviceManagerException(string.Format(FailedGettingEngpDeviceMsg, "APDD does not match device"),
                    GetEngpDeviceReturnCode.ApddDoesNotMatchDevice);
            }

            // Hands the accepted description to the description proxy's cache.
            _apDeviceDescriptionProxy.Value.CacheDeviceDescriptionFromExternal(onlineApdd);

            // Replaces the provisional method range set in CreateInitialEngpDevice with the
            // methods derived from the APDD.
            engpDevice.EngpDeviceInfo.SupportedMethods = GetAllSupportedMethods(onlineApdd, engtAddressPath, engpDevice, ct);

            // The key is absent here because this runs under the semaphore after a failed lookup,
            // and Id.Value cannot fail because a null Id was rejected above.
            _engpDevices.Add(engCompData.Id.Value, new KeyValuePair<LogicAddressPath, IEngpDevice>(engtAddressPath, engpDevice));

            ((IImportData<EngineeringComponentData>)engComp).ImportData(engCompData);

            // Stores the firmware version that was read under the "FirmwareVersion" parameter of
            // the component after the snapshot has been imported back.
            engComp.ParameterSet.SetOrAddValue<string>("FirmwareVersion", firmwareVersion);
            return engpDevice;
        }

        /// <summary>
        /// Duplicates are kept, and only the two fixed method IDs are checked before they are
        /// added. For example, a single-element path with file-service methods {a,b} and one
        /// profile with {b,c} gives [a,b,b,c,20046,20047].
        /// </summary>
        private uint[] GetAllSupportedMethods(IApDeviceDescription apdd, LogicAddressPath engtAddressPath, EngpDevice engpDevice, CancellationToken ct)
        {
            // Only a path with exactly one element queries the device for its file-service
            // methods.
            var isNaviOrAxis = engtAddressPath.Value.Count == 1;
            List<uint> supportedFileServiceMethods = null;
            if (isNaviOrAxis)
            {
                supportedFileServiceMethods = GetSupportedFileServiceMethods(engpDevice, ct);
            }

            var supportedMethods = new List<uint>();
            if (supportedFileServiceMethods != null)
            {
                supportedMethods.AddRange(supportedFileServiceMethods);
            }

            foreach (var profileType in apdd.ProductDefinition
                .GetSupportedProfiles())
            {
                // Profiles without a known definition are logged and skipped instead of failing
                // the whole device.
                var profile = ApProfileHelper.GetProfileDefinition((ushort)profileType);
                if (profile == null)
                {
                    Logger.Debug($"Failed to get profile definition for profile: {profileType}. -> Skipped");
                    continue;
                }

                supportedMethods.AddRange(profile.SupportedMethods);
            }

            // Always allow the following methods during ENGP communication since they are no fileservice methods
            if (!supportedMethods.Contains(20046u))
            {
                supportedMethods.Add(20046u);
            }

            if (!supportedMethods.Contains(20047u))
            {
                supportedMethods.Add(20047u);
            }

            // The order is file-service methods first, then profile methods, then the two fixed
            // IDs.
            return supportedMethods.ToArray();
        }

        private EngpDevice CreateInitialEngpDevice(IComChannel comChannel, LogicAddressPath engtAddressPath, CancellationToken ct)
        {
            // Provisional values that the device carries while the buffer-size, file-service and
            // firmware reads run over it. Enumerable.Range(1000, 99999) yields the IDs 1000
            // through 100998.
            var engpDevice = new EngpDevice(comChannel, new EngpDeviceInfo()
            {
                SupportedEngpVersion = new EngpVersion("BIN", 1, 1),
                SupportedMethods = Enumerable.Range(1000, 99999).Select(i => (uint)i).ToArray(),
                SupportedBufferSize = 512
            });

            // Buffer-size and EngpVersion resolving must be done exclusively for navi ECU 
            if (engtAddressPath.Value.Count == 1)
            {
                SetupBufferSizeAndEngpVersion(engpDevice, ct);
            }
            else
            {
                // Any path whose element count is not 1 gets the fixed values from the two static
                // helpers instead of a device query.
                engpDevice.EngpDeviceInfo.SupportedBufferSize = ResolveBufferSize();
                engpDevice.EngpDeviceInfo.SupportedEngpVersion = ResolveSupportedEngpVersion();
            }

            return engpDevice;
        }

        /// <summary>
        /// Picks the first description known for the order code, regardless of firmware, only to
        /// locate the firmware-version parameter. It blocks for at most the device communication
        /// timeout and throws FailedToReadFirmwareVersion when no description exists.
        /// </summary>
        private string ReadFirmwareVersion(EngineeringComponentData engCompData, EngpDevice engpDevice, CancellationToken ct)
        {
            var deviceDescription = _apDeviceDescriptionProxy
                                        .Value.GetApDeviceDescriptionsByOrderCode(engCompData.Product.OrderCode).FirstOrDefault();
            if (deviceDescription != null)
            {
                var firmwareVersion = ReadFirmwareVersionAsync(deviceDescription, engpDevice, engCompData.Product.OrderCode, ct)
                    .ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis).Value;
                return firmwareVersion;
            }

            throw new OnlineDeviceManagerException($@"Unable to get device description for {engCompData.Product.OrderCode}",
                GetEngpDeviceReturnCode.FailedToReadFirmwareVersion);
        }

        private List<uint> GetSupportedFileServiceMethods(EngpDevice engpDevice, CancellationToken ct)
        {
            // Blocks for at most the device communication timeout, then honours cancellation
            // before looking at the result.
            var fileServiceTypeResult = GetFileServiceTypeWorkflow.ExecuteAsync(engpDevice, ct: ct).ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis).Value;
            ct.ThrowIfCancellationRequested();
            // A failed query is logged at debug level together with its message and then rethrown
            // with FailedToGetSupportedFileServiceType as the code.
            if (fileServiceTypeResult.Failed())
            {
                var msg = string.Format(FailedGettingEngpDeviceMsg, "Failed to get supported file service type");
                Logger.Debug(msg + (fileServiceTypeResult.HasMessage() ? $" {fileServiceTypeResult.Message}" : string.Empty));
                throw new OnlineDeviceManagerException($@"Failed to get supported file service type", GetEngpDeviceReturnCode.FailedToGetSupportedFileServiceType);
            }

            // An unknown file-service profile yields an empty list rather than an error, so only
            // the profile methods and the fixed IDs remain.
            var profile = ApProfileHelper.GetProfileDefinition((uint)fileServiceTypeResult.Data.FileServiceProfile);
            if (profile != null)
            {
                return new List<uint>(profile.SupportedMethods);
            }

            return new List<uint>();
        }

        /// <summary>
        /// Overwrites the provisional 512 buffer size and BIN 1.1 version with the values reported
        /// by the device; a failed query throws FailedToGetSupportedBufferSize.
        /// </summary>
        private void SetupBufferSizeAndEngpVersion(EngpDevice engpDevice, CancellationToken ct)
        {
            var supportedBufferSizeResult = GetBufferSizeWorkflow.ExecuteAsync(engpDevice, ct: ct).ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis).Value;
            ct.ThrowIfCancellationRequested();
            if (supportedBufferSizeResult.Failed())
            {
                Logger.Debug(string.Format(FailedGettingEngpDeviceMsg, "Failed to get supported buffer size"));
                if (supportedBufferSizeResult.HasMessage())
                {
                    Logger.Debug($"{supportedBufferSizeResult.Message}");
                }

                throw new OnlineDeviceManagerException($@"Failed to get supported buffer size", GetEngpDeviceReturnCode.FailedToGetSupportedBufferSize);
            }

            engpDevice.EngpDeviceInfo.SupportedBufferSize = supportedBufferSizeResult.Data.BufferSize;
            engpDevice.EngpDeviceInfo.SupportedEngpVersion = supportedBufferSizeResult.Data.EngpVersion;
        }

        /// <summary>
        /// For example, name "Valve" with AP address 3 gives "Valve(AP address: 3)" with no space,
        /// and without an address gives just "Valve".
        /// </summary>
        private static string GetDisplayName(EngineeringComponentData engCompData)
        {
            engCompData.TryGetApAddress(out var apAddress);
            var displayNameSb = new System.Text.StringBuilder().Append($"{engCompData.Name}");
            if (apAddress != null)
            {
                displayNameSb.Append($"(AP address: {apAddress.Value})");
            }

            return displayNameSb.ToString();
        }

        /// <summary>
        /// Gets the firmwareVersion for device
        /// </summary>
        /// <returns>Firmware version</returns>
        /// <exception cref="OnlineDeviceManagerException"></exception>
        private async Task<string> ReadFirmwareVersionAsync(IApDeviceDescription deviceDescription, IEngpDevice engpDevice, string orderCode, CancellationToken ct = default)
        {
            // The message names the description's first supported order code, not the orderCode
            // argument.
            var errMsg = $"Failed to read firmware version for device with order code: {deviceDescription.ProductDefinition.GetSupportedOrderCodes().FirstOrDefault()}";

            // The firmware parameter is looked up among the parameters of the variant that matches
            // the order code.
            var variantDefinition = deviceDescription.ProductDefinition.GetMatchingVariantDefinition(orderCode);
            var parameterDefinition = deviceDescription.ProductDefinition
                .GetParameters(variantDefinition).FirstOrDefault(p => p.IsFirmwareVersionParameter());
            if (parameterDefinition == null)
            {
                throw new OnlineDeviceManagerException(
                    $"{errMsg} (Failed to get firmware version parameter info)", GetEngpDeviceReturnCode.FailedToReadFirmwareVersion);
            }

            var devParameterReader = _deviceParameterReaderFactory.CreateDeviceParameterReader(engpDevice);
            // Reads the parameter by the ID taken from its address, passing 0 as the second
            // argument.
            var firmwareVersionResult = await devParameterReader.ReadDeviceParameterValueAsync<string>(parameterDefinition.Address.GetId(), 0, ct);
            // A null result, an unsuccessful result and a blank string all throw the same
            // FailedToReadFirmwareVersion code.
            if (firmwareVersionResult == null || !firmwareVersionResult.Successful || string.IsNullOrWhiteSpace(firmwareVersionResult.Data))
            {
                throw new OnlineDeviceManagerException(errMsg, GetEngpDeviceReturnCode.FailedToReadFirmwareVersion);
            }

            return firmwareVersionResult.Data;
        }

        /// <inheritdoc />
        public async Task<IResult<IOnlineDevice>> GetOnlineDeviceAsync(IApDevice apDevice, CancellationToken ct = default)
        {
            // The whole lookup-or-create runs under the lock, so concurrent requests for one AP
            // device produce a single wrapper.
            using (await _onlineDevicesLock.LockAsync(ct))
            {
                if (_onlineDevices.TryGetValue(apDevice, out var onlineDevice))
                {
                    return new Result<IOnlineDevice> { Successful = true, Data = onlineDevice };
                }

                var component = DeviceComponentConfigurationManager.Value.GetEngineeringComponent(apDevice);
                // Blocks on the ENGP request for at most the device communication timeout while
                // still holding _onlineDevicesLock.
                var engpResult = GetEngpDeviceAsync(component, ct).ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis).Value;

                if (!engpResult.Successful)
                {
                    // A failure returns the ENGP error message and caches nothing, so the next
                    // call retries.
                    return new Result<IOnlineDevice> { Successful = false, Message = engpResult.Message };
                }

                onlineDevice = new EngpOnlineDevice(apDevice, engpResult.Data);
                // Needs are resolved before the wrapper is stored, so every cached wrapper has
                // already received its dependencies.
                _resolveNeeds(onlineDevice);

                _onlineDevices.Add(apDevice, onlineDevice);
                return new Result<IOnlineDevice> { Successful = true, Data = onlineDevice };
            }
        }

        /// <inheritdoc />
        public bool OnlineDeviceExists(IApDevice apDevice)
        {
            using (_onlineDevicesLock.Lock())
            {
                return _onlineDevices.ContainsKey(apDevice);
            }
        }

        /// <inheritdoc/>
        public IReadOnlyList<IOnlineDevice> OnlineDevices
        {
            get
            {
                // ToList returns a copy, so later additions or a CleanUp do not change a list that
                // was already handed out.
                using (_onlineDevicesLock.Lock())
                {
                    return _onlineDevices?.Values.ToList();
                }
            }
        }

        /// <summary>
        /// Tries three sources in order: a description already known to the proxy for this order
        /// code and firmware, a read from the device itself in APMaster mode, and otherwise the
        /// APDD set held by the AP master.
        /// </summary>
        private Task<IApDeviceDescription> GetOnlineApddAsync(string orderCode, uint partNumber, string firmwareVersion, IEngpDevice engpDevice, CancellationToken ct = default)
        {
            var existingDesc = _apDeviceDescriptionProxy.Value.GetFirmWareApDeviceDescription(orderCode, firmwareVersion, true);
            if (existingDesc != null)
            {
                return Task.FromResult(existingDesc);
            }

            if (OperatingModeManager.Value.Mode == OperatingMode.APMaster)
            {
                // The device read runs synchronously before a task is returned, so its exceptions
                // are thrown from this call instead of from the task; both paths still end in
                // GetEngpDeviceAsync's catch blocks.
                return Task.FromResult(GetOnlineApddForMasterAsync(orderCode, partNumber, firmwareVersion, engpDevice, ct));
            }

            return GetOnlineApddFromMasterAsync(partNumber, orderCode, firmwareVersion, ct);
        }

        private IApDeviceDescription GetOnlineApddForMasterAsync(string orderCode, uint partNumber, string firmwareVersion, IEngpDevice engpDevice, CancellationToken ct)
        {
            // Blocks for at most the device communication timeout, then honours cancellation.
            var readApddResult = ReadApddWorkflow.ExecuteAsync(engpDevice, ct: ct).ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis).Value;
            ct.ThrowIfCancellationRequested();
            if (readApddResult == null || !readApddResult.Successful)
            {
                // When the result itself is null, the ?. chain makes the whole message null.
                throw new OnlineDeviceManagerException(readApddResult?.Message.Value, GetEngpDeviceReturnCode.FailedToReadApddFromDevice);
            }

            // Wrapped with an empty path and FileSource.Firmware, since this description was
            // read from the device and not from a file.
            return new ApDeviceDescription(string.Empty, FileSource.Firmware, readApddResult.Data, firmwareVersion);
        }

        /// <summary>
        /// The first call serializes the master component's APDD data as JSON into memory,
        /// deserializes it and keeps it in _onlineApddData. Later calls only search that cached set
        /// until CleanUp clears it.
        /// </summary>
        private async Task<IApDeviceDescription> GetOnlineApddFromMasterAsync(uint partNumber, string orderCode, string firmwareVersion, CancellationToken ct)
        {
            if (_onlineApddData == null)
            {
                var masterComponent = ApMasterComponentManager.Value.ApMasterEngineeringComponent.Component;
                var cptService = await ServiceProvider.Value.GetServiceAsync<IDataSerializer>(masterComponent.Id);
                // No IDataSerializer registered for the master component's Id means no APDD can be
                // obtained, so this fails with FailedToReadApddFromDevice.
                if (cptService == null)
                {
                    throw new OnlineDeviceManagerException(
                        "Failed to get APDD from master. AP master did not provide IDataSerializer", GetEngpDeviceReturnCode.FailedToReadApddFromDevice);
                }

                try
                {
                    using (var ms = new MemoryStream())
                    {
                        await cptService.SerializeAsync(ms, new SerializationDescriptor("json, JavaScript Object Notation", "ApddData"), cancellationToken: ct);
                        _onlineApddData = await ApddDataSerializer.DeserializeAsync(ms);
                    }
                }
                catch (Exception e)
                {
                    // Any failure during serialization or deserialization, including cancellation,
                    // is rethrown with the original exception kept as the inner exception.
                    throw new OnlineDeviceManagerException("Failed to get APDD from master. Error during Serialization/Deserialization of apdd", GetEngpDeviceReturnCode.FailedToReadApddFromDevice, e);
                }
            }

            // A match needs an equal part number and an exact default order code, while the
            // firmware version is compared ignoring case, so "v1.2" matches "V1.2". A null
            // deserialization result leaves apdd null, which the check below rejects.
            var apdd = _onlineApddData?.DeviceDescriptions.FirstOrDefault(x =>
                partNumber == x.PartNumber && orderCode == x.DefaultOrderCode && firmwareVersion.Equals(x.FirmwareVersion, StringComparison.OrdinalIgnoreCase));

            CheckReceivedApDeviceDescription(apdd);

            // Caches the matched description so the proxy lookup in GetOnlineApddAsync can find it
            // on later requests.
            _apDeviceDescriptionProxy.Value.CacheDeviceDescriptionFromExternal(apdd);

            return apdd;
        }

        /// <summary>
        /// Both failures carry FailedToReadApddFromDevice and differ only in their message: no
        /// matching description, or a description without a product definition.
        /// </summary>
        private void CheckReceivedApDeviceDescription(IApDeviceDescription description)
        {
            if (description == null)
            {
                throw new OnlineDeviceManagerException(
                    "Failed to retrieve online APDD from master", GetEngpDeviceReturnCode.FailedToReadApddFromDevice);
            }

            if (description.ProductDefinition == null)
            {
                throw new OnlineDeviceManagerException(
                    "Failed to retrieve valid online APDD from master", GetEngpDeviceReturnCode.FailedToReadApddFromDevice);
            }
        }

        /// <summary>
        /// Blocks synchronously on both locks, one after the other, so it waits for any creation in
        /// progress to finish before clearing.
        /// </summary>
        private void CleanUp()
        {
            _engpDevicesLock.Wait();
            try
            {
                _engpDevices.Clear();
            }
            finally
            {
                _engpDevicesLock.SafeRelease();
            }

            using (_onlineDevicesLock.Lock())
            {
                // Iterates over a copy of the values so that the dictionary is not enumerated
                // while its devices are disposed, and clears it afterwards.
                foreach (var device in _onlineDevices.Values.ToList())
                {
                    device.Dispose();
                }

                _onlineDevices.Clear();
            }

            _onlineApddData = null;
        }

        protected override void DisposeManaged()
        {
            // Deregistering before CleanUp prevents a late Disconnected message from running
            // CleanUp again. The locks are disposed last because CleanUp still needs them.
            base.DisposeManaged();

            Messenger?.Deregister<DataChangedMessageArgs<ConnectionState2>>(MessageTypes.ConnectionStateChanged, OnConnectionStateChanged);

            CleanUp();
            _engpDevicesLock.Dispose();
            _onlineDevicesLock.Dispose();
        }

        private LogicAddressPath GetLogicAddressPath(IEngineeringComponent engineeringComponent)
        {
            // Prefers the AP in-connector and falls back to the first out-connector.
            var connector = engineeringComponent.GetApInConnector() ?? engineeringComponent.GetApOutConnectors().FirstOrDefault();
            var resolveLogicAddressResult = AddressResolver.ResolveLogicAddressPath(connector);
            // A failed resolution or an unparsable path both return null, which
            // CreateEngpDeviceAsync reports as FailedToResolveEngtAddressPath.
            if (!resolveLogicAddressResult.Successful)
            {
                return null;
            }

            if (!LogicAddressPath.TryParse(resolveLogicAddressResult.Data, out var logicAddressPath))
            {
                return null;
            }

            return logicAddressPath;
        }

        /// <summary>
        /// The fixed buffer size given to devices whose address path does not have exactly one
        /// element.
        /// </summary>
        private static uint ResolveBufferSize()
        {
            return 1414;
        }

        /// <summary>
        /// The fixed version paired with ResolveBufferSize; it equals the provisional version set
        /// in CreateInitialEngpDevice.
        /// </summary>
        private static EngpVersion ResolveSupportedEngpVersion()
        {
            return new EngpVersion("BIN", 1, 1);
        }
    }
}
