using IEngpDevice = Zallevia.Engp.Workflows.IEngpDevice;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common;
using Zallevia.Common.Contract;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters;
using Zallevia.Connection.Contract;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Methods;
using Zallevia.Engp.Methods.AP;
using Zallevia.Engp.Methods.AP.Diagnosis.ErrorLog;
using Zallevia.Engp.Parser.Interface;
using Zallevia.Engp.Workflows;
using Zallevia.Engp.Workflows.AP;
using Zallevia.Engp.Workflows.AP.Topology;
using Zallevia.Engp.Workflows.AP.Diagnosis;
using Zallevia.Engp.Workflows.Sys;
using Zallevia.Plugin.CPX_AP.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.ProcessData;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis;
using Zallevia.Plugin.CPX_AP.Logic.Communication.Diagnosis;
using Zallevia.Plugin.CPX_AP.Logic.Communication.ENGP.Workflows;
using Zallevia.Plugin.CPX_AP.Logic.Communication.Parametrization;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.ChannelDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ChannelDefinition;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.Engp.Methods.Diag;
using GetApSystemDiagnosisWorkflow = Zallevia.Engp.Workflows.AP.Diagnosis.GetApSystemDiagnosisWorkflow;
using Zallevia.Engp.Workflows.AP.ProcessData;
using Zallevia.Engp.Workflows.AP.Diagnosis.ErrorLog;

namespace Zallevia.Plugin.CPX_AP.Logic.Communication
{
    /// <summary>
    /// Class providing all ENGP0_V1 communication.
    /// </summary>
    internal class EngpOnlineDevice : OnlineDeviceBase, INeedEngpPackageIdProvider, INeedHostDialogService
    {
        /// <summary>
        /// Connection to AP device.
        /// </summary>
        private readonly IEngpDevice _engpDevice;

        /// <summary>
        /// Backing fields for the reader, writer and diagnosis-reader properties. Each stays null
        /// until its property is first read, then keeps the instance built with whatever provider
        /// values were set at that moment.
        /// </summary>
        private IDeviceDiagnosisReader _deviceDiagnosisReader;
        private IDeviceParameterReader _deviceParameterReader;
        private IDeviceParameterWriter _deviceParameterWriter;
        /// <summary>
        /// Workflow objects held across calls. The system-state, error-log and process-data
        /// workflows are created on first use and reused after that, while the diagnosis workflow
        /// is replaced on every diagnosis call.
        /// </summary>
        private GetApSystemDiagnosisWorkflow _getApSystemDiagnosisWorkflow;
        private GetApSystemStateWorkflow _getApSystemStateWorkflow;
        private GetApProcessDataInputWorkflow _getInputsWorkflow;
        private GetApProcessDataOutputWorkflow _getOutputsWorkflow;
        private ReadErrorLogWorkflow _readErrorLogWorkflow;
        private ResetErrorLogWorkflow _resetErrorLogWorkflow;

        /// <summary>
        /// Initializes a new instance of the <see cref="EngpOnlineDevice"/> class.
        /// </summary>
        public EngpOnlineDevice(IApDevice device, IEngpDevice engpDevice) : base(device)
        {
            // Only the connection is checked here. Device goes to the base class, and the two
            // provider properties below stay unset until they are assigned from outside.
            _engpDevice = engpDevice ?? throw new ArgumentNullException(nameof(engpDevice));
        }

        /// <summary>
        /// Gets the parameter reader.
        /// </summary>
        public override IDeviceParameterReader? DeviceParameterReader =>
            _deviceParameterReader ??=
                new EngpParameterReaderFactory(EngpPackageIdProvider?.Value, Messenger).CreateDeviceParameterReader(
                    _engpDevice
                );

        /// <inheritdoc/>
        public override IDeviceParameterWriter? DeviceParameterWriter
        {
            // Built once on first read and cached. Reading this also creates DeviceParameterReader
            // if needed, because the writer is handed that reader. HostDialogService is invoked
            // only at this moment, so a dialog service supplied later is not seen by the cached
            // writer.
            get
            {
                _deviceParameterWriter ??= EngpDeviceParameterWriterFactory.CreateParameterWriter(
                    DeviceParameterReader,
                    HostDialogService?.Invoke(),
                    Messenger,
                    Device,
                    _engpDevice,
                    EngpPackageIdProvider?.Value,
                    this
                );
                return _deviceParameterWriter;
            }
        }

        /// <inheritdoc/>
        public override IDeviceDiagnosisReader? DeviceDiagnosisReader
        {
            // Created lazily like the writer. The package id is read from EngpPackageIdProvider
            // once, at first access, and null is passed if the provider has not been set yet.
            get
            {
                _deviceDiagnosisReader ??= new EngpDeviceDiagnosisReader(
                    Messenger,
                    Device,
                    _engpDevice,
                    EngpPackageIdProvider?.Value
                );
                return _deviceDiagnosisReader;
            }
        }

        /// <inheritdoc/>
        public override bool CanDiagnoseApSystem => base.CanDiagnoseApSystem && Device.IsApMasterDeviceType;

        /// <inheritdoc/>
        public override bool CanScan => base.CanScan && Device.IsApMasterDeviceType;

        /// <summary>
        /// Assigned from outside after construction. Several methods below dereference
        /// EngpPackageIdProvider.Value without a null check, so it must be set before they run. The
        /// lazy properties and cached workflows use the null-conditional form and take null
        /// instead.
        /// </summary>
        public ILazyRequest<IEngpPackageIdProvider> EngpPackageIdProvider { get; set; }
        /// <summary>
        /// A factory rather than a service instance. It is called only when DeviceParameterWriter
        /// is first built.
        /// </summary>
        public Func<IToolHostDialogService> HostDialogService { get; set; }

        /// <summary>
        /// Call "ENGP CP Main" (IID = 0x01) method "Restart System" (0x0001) - reboot the device.
        /// </summary>
        public override async Task<IResult> RestartSystemAsync()
        {
            // A fresh workflow is built per call. It is awaited directly, without a capability
            // check and without the CommunicationHelper.ExecuteSafeAsync wrapper used elsewhere,
            // so any exception from the workflow propagates to the caller.
            var workflow = new RestartSystemWorkflowFactory().CreateRestartSystemWorkflow(
                EngpPackageIdProvider.Value
            );
            return await workflow.ExecuteAsync(_engpDevice);
        }

        /// <inheritdoc/>
        public override async Task<IResult> ResetSystemAsync()
        {
            // Same direct pattern as RestartSystemAsync, with the package id passed straight to
            // the workflow constructor.
            var workflow = new ApResetDeviceWorkflow(EngpPackageIdProvider.Value);
            return await workflow.ExecuteAsync(_engpDevice);
        }

        /// <summary>
        /// Call interface "Device Diagnosis" (IID=0x06) method index "Set Identify Mode" (MTH=20031).
        /// </summary>
        /// <param name="enableIdentification">Mode to set.</param>
        /// <param name="ct">Cancellation token.</param>
        /// <returns>Result.</returns>
        public override async Task<IResult> EnableIdentificationAsync(bool enableIdentification, CancellationToken ct = default)
        {
            // Checked before switching threads, so a device that cannot identify returns this
            // failure without any communication.
            if (!CanIdentify)
            {
                return new Result {
                    Successful = false,
                    Message = "Requirements to identify device not met.",
                };
            }

            // Moves the rest of the method onto the thread pool, since the delegate below waits on
            // the device call in place instead of awaiting it.
            await TaskContext.ToThreadPool();
            IResult<ushort> result = null;
            // result starts as null and is set only inside the delegate. If the delegate does not
            // reach the assignment, the null is handled by the null-conditional checks after it.
            await CommunicationHelper.ExecuteSafeAsync(() =>
            {
                // The method object is built per call because it carries the requested mode and
                // the device's supported ENGP version.
                var method = new SetIdentifyModeMethod20031(
                    EngpPackageIdProvider.Value,
                    _engpDevice.SupportedEngpVersion,
                    enableIdentification
                );
                // ResultEx with the communication timeout yields the method's result in place, and
                // the delegate then returns an already completed task.
                result = method.ExecuteAsync(_engpDevice.ComChannel, ct: ct)
                    .ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis)
                    .Value;
                return Task.CompletedTask;
            }, Messenger, nameof(EnableIdentificationAsync));

            if (result is {Successful: true}) // update bool to facilitate DataModel to StateChanges refresh display light effect
            {
                IsIdentificationEnabled = enableIdentification;
            }
            // A null result becomes Successful false with no message. The response is copied into
            // a plain Result, so callers get IResult rather than IResult<ushort>, and the returned
            // number is not passed on.
            return new Result
            {
                Successful = result?.Successful ?? false,
                Message = result?.Message ?? (string)null,
            };
        }

        /// <summary>
        /// Checks whether the requested scan data type is supported by this device.
        /// </summary>
        /// <typeparam name="TScanData">See <see cref="IOnlineDevice.SupportsScanData{TScanData}"/></typeparam>
        public override bool SupportsScanData<TScanData>()
        {
            // Only the (ApTopology, byte[]) tuple is accepted, and only on an AP master device.
            // ScanDeviceAsync relies on this check for its cast. Example:
            // SupportsScanData<byte[]>() returns false on every device.
            if (typeof(TScanData) == typeof((ApTopology, byte[])) && Device.IsApMasterDeviceType)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Call interface "Error Log" (IID=0x08) method index "Get Entries" (MTH=21001).
        /// </summary>
        /// <param name="ct">Cancellation token.</param>
        /// <returns>List of error log entries.</returns>
        protected override async Task<IResult<IReadOnlyList<ApErrorLogEntry>>> GetErrorLogImplAsync(
            CancellationToken ct = default
        )
        {
            // Created on the first call and reused after that, so the package id seen at that
            // first call stays in the workflow. Unlike the public operations, this method does not
            // check a capability or switch to the thread pool itself.
            _readErrorLogWorkflow ??= new ReadErrorLogWorkflow(EngpPackageIdProvider?.Value);
            IResult<IReadOnlyList<ApErrorLogEntry>> result = null;

            await CommunicationHelper.ExecuteSafeAsync(() =>
            {
                result = _readErrorLogWorkflow.ExecuteAsync(_engpDevice, ct: ct)
                    .ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis)
                    .Value;
                return Task.CompletedTask;
            }, Messenger, nameof(GetErrorLogImplAsync));

            // Returned as is, so the caller gets null if the delegate did not assign a result.
            return result;
        }

        /// <summary>
        /// Call interface "AP Diagnosis" (IID=0x04) method index "AP Diagnosis" (0x001).
        /// </summary>
        /// <param name="devicesToDiagnose">Devices to specifically include in AP diagnosis.</param>
        /// <param name="ct">Cancellation token.</param>
        /// <returns>List of diagnosed devices.</returns>
        public override async Task<IResult<ApSystemDiagnosisResult>> GetApSystemDiagnosisAsync(
            IReadOnlyList<ApDiagnosisDeviceSpecification> devicesToDiagnose,
            CancellationToken ct = default
        )
        {
            // The empty-list check comes before the capability check, so an empty request reports
            // "No devices to diagnose." even on a device that cannot diagnose at all.
            if (devicesToDiagnose == null || !devicesToDiagnose.Any())
            {
                return new Result<ApSystemDiagnosisResult>
                {
                    Successful = false,
                    Message = "No devices to diagnose.",
                };
            }

            if (!CanDiagnoseApSystem)
            {
                return new Result<ApSystemDiagnosisResult>
                {
                    Successful = false,
                    Message = "Requirements to diagnose AP system not met.",
                };
            }

            // As in EnableIdentificationAsync, the remaining work runs on the thread pool and
            // waits on the workflow in place.
            await TaskContext.ToThreadPool();
            IResult<ApSystemDiagnosisResult> result = null;
            await CommunicationHelper.ExecuteSafeAsync(() =>
            {
                // The workflow is built anew on each call, because it carries the device list.
                _getApSystemDiagnosisWorkflow = new GetApSystemDiagnosisWorkflow(
                    EngpPackageIdProvider.Value,
                    true,
                    devicesToDiagnose
                );
                result = _getApSystemDiagnosisWorkflow.ExecuteAsync(_engpDevice, ct: ct)
                    .ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis)
                    .Value;
                return Task.CompletedTask;
            }, Messenger, nameof(GetApSystemDiagnosisAsync));

            // A null result gives a Result built with its default property values and no message.
            if (result == null)
            {
                return new Result<ApSystemDiagnosisResult>();
            }

            // Copies the workflow result into a new Result, keeping Successful, Message and Data.
            return new Result<ApSystemDiagnosisResult>
            {
                Successful = result.Successful,
                Message = result.Message,
                Data = result?.Data,
            };
        }

        /// <summary>
        /// Call interface "AP Settings" (IID=0x03) method index "Get System State" (MTH=20001).
        /// </summary>
        /// <param name="ct">Cancellation token.</param>
        /// <returns>AP system state.</returns>
        protected override async Task<IResult<ApSystemState>> GetSystemStateImplAsync(
            CancellationToken ct = default
        )
        {
            // Cached like the error-log workflow, so the same instance serves every later state
            // query.
            _getApSystemStateWorkflow ??= new GetApSystemStateWorkflow(EngpPackageIdProvider?.Value);
            IResult<ApSystemState> result = null;

            await CommunicationHelper.ExecuteSafeAsync(() =>
            {
                result = _getApSystemStateWorkflow.ExecuteAsync(_engpDevice, ct: ct)
                    .ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis)
                    .Value;
                return Task.CompletedTask;
            }, Messenger, nameof(GetSystemStateImplAsync));

            // May be null if the delegate did not set it.
            return result;
        }

        /// <summary>
        /// Writes the requested AP system state and returns the state result reported by the
        /// workflow. A new workflow is built on each call because it carries systemState, so
        /// nothing is cached here.
        /// </summary>
        protected override async Task<IResult<ApSystemState>> SetSystemStateImplAsync(
            ApSystemState systemState,
            CancellationToken ct = default
        )
        {
            var setApSystemStateWorkflow = new SetApSystemStateWorkflow(
                EngpPackageIdProvider?.Value,
                systemState
            );

            IResult<ApSystemState> result = null;

            await CommunicationHelper.ExecuteSafeAsync(() =>
            {
                result = setApSystemStateWorkflow.ExecuteAsync(_engpDevice, ct: ct)
                    .ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis)
                    .Value;
                return Task.CompletedTask;
            }, Messenger, nameof(SetSystemStateImplAsync));
            
            // Returned unwrapped, so it is null when the delegate did not assign it.
            return result;
        }

        /// <summary>
        /// Call interface "Error Log" (IID=0x08) method index "Reset" (MTH=21023).
        /// </summary>
        /// <param name="ct">Cancellation token.</param>
        /// <returns>Result.</returns>
        protected override async Task<IResult> ResetErrorLogImplAsync(CancellationToken ct = default)
        {
            // Cached on first use, like the read workflow.
            _resetErrorLogWorkflow ??= new ResetErrorLogWorkflow(EngpPackageIdProvider?.Value);
            IResult result = null;

            await CommunicationHelper.ExecuteSafeAsync(() =>
            {
                result = _resetErrorLogWorkflow.ExecuteAsync(_engpDevice, ct: ct)
                    .ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis)
                    .Value;
                return Task.CompletedTask;
            }, Messenger, nameof(ResetErrorLogImplAsync));

            // Null when the delegate did not assign a result.
            return result;
        }

        /// <summary>
        /// Combined implementation to scan a device's topology.
        /// </summary>
        public override async Task<IResult<TScanData>> ScanDeviceAsync<TScanData>(CancellationToken ct = default)
        {
            // Both conditions are needed: CanScan covers the device, and SupportsScanData covers
            // TScanData. Failing either returns before any communication.
            if (!CanScan || !SupportsScanData<TScanData>())
            {
                return new Result<TScanData>
                {
                    Successful = false,
                    Message = "Requirements to scan device not met.",
                };
            }

            await TaskContext.ToThreadPool();
            // Typed with the concrete tuple because the workflow produces that type whatever
            // TScanData is.
            IResult<(ApTopology, byte[])> result = null;
            await CommunicationHelper.ExecuteSafeAsync(() =>
            {
                var workflow = new ScanApTopologyWorkflow(EngpPackageIdProvider.Value);
                result = workflow.ExecuteAsync(_engpDevice, ct: ct)
                    .ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis)
                    .Value;
                return Task.CompletedTask;
            }, Messenger, nameof(ScanDeviceAsync));

            // The double cast through object converts the concrete tuple result to the generic
            // TScanData result, which is valid only because of the type check above. A null
            // result, after an exception, becomes a failure.
            return (IResult<TScanData>) (object) new Result<(ApTopology, byte[])>
            {
                // Example: if the delegate did not set result, the returned object has Successful
                // false, Data as the default tuple with both items null, and Message "Result is
                // Null".
                Successful = result?.Successful ?? false,
                Data = result?.Data ?? default,
                Message = result?.Message ?? "Result is Null",
            };
        }

        /// <summary>
        /// Combined implementation to read inputs of the device (MTH=0x0020).
        /// </summary>
        public override async Task<IResult<byte[]>> ReadInputsAsync(CancellationToken ct = default)
        {
            // Checked before any thread switch or workflow creation, so an unsupported device gets
            // this failure at once.
            if (!CanReadInputs)
            {
                return new Result<byte[]>
                {
                    Successful = false,
                    Message = "Requirements to read input data not met.",
                };
            }

            await TaskContext.ToThreadPool();
            IResult<byte[]> result = null;
            await CommunicationHelper.ExecuteSafeAsync(() =>
            {
                // The workflow is created on the first call that passes the capability check,
                // inside the delegate, and reused after that.
                _getInputsWorkflow ??= new GetApProcessDataInputWorkflow(EngpPackageIdProvider.Value);
                result = _getInputsWorkflow.ExecuteAsync(_engpDevice, ct: ct)
                    .ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis)
                    .Value;
                return Task.CompletedTask;
            }, Messenger, nameof(ReadInputsAsync));

            // Wraps the response in a new Result. A null response gives Successful false, Message
            // "Result is Null" and null Data.
            return new Result<byte[]>
            {
                Successful = result?.Successful ?? false,
                Message = result?.Message ?? "Result is Null",
                Data = result?.Data,
            };
        }

        /// <summary>
        /// Combined implementation to read outputs of the device (MTH=0x0020).
        /// </summary>
        public override async Task<IResult<byte[]>> ReadOutputsAsync(CancellationToken ct = default)
        {
            if (!CanReadOutputs)
            {
                return new Result<byte[]>
                {
                    Successful = false,
                    Message = "Requirements to read output data not met.",
                };
            }

            await TaskContext.ToThreadPool();
            IResult<byte[]> result = null;
            await CommunicationHelper.ExecuteSafeAsync(() =>
            {
                // Same lazy creation as the input workflow, with its own cache field.
                _getOutputsWorkflow ??= new GetApProcessDataOutputWorkflow(EngpPackageIdProvider.Value);
                result = _getOutputsWorkflow.ExecuteAsync(_engpDevice, ct: ct)
                    .ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis)
                    .Value;
                return Task.CompletedTask;
            }, Messenger, nameof(ReadOutputsAsync));

            // Same wrapping as ReadInputsAsync, except that a null response gets an empty message.
            return new Result<byte[]>
            {
                Successful = result?.Successful ?? false,
                Message = result?.Message ?? string.Empty,
                Data = result?.Data,
            };
        }

        /// <summary>
        /// Reads device's IO data (MTH=0x0020 for inputs) and (MTH=0x0020 for outputs).
        /// </summary>
        public override async Task<IResult<IOData>> ReadIOAsync(CancellationToken ct = default)
        {
            // CanReadIO gates the whole call, and the input and output flags below decide which
            // halves are read.
            if (!CanReadIO)
            {
                return new Result<IOData>
                {
                    Successful = false,
                    Message = "Requirements to read IO data not met.",
                };
            }

            await TaskContext.ToThreadPool();
            byte[] inputDataBytes = null;
            IResult<byte[]> inputResult = null;
            // ReadInputsAsync rechecks CanReadInputs and returns a new Result on every path, so
            // inputResult is non-null whenever this branch runs. A failed read leaves
            // inputDataBytes null.
            if (CanReadInputs)
            {
                // The nested call is waited on in place with the same timeout, and its Data is
                // taken only if it reports success.
                inputResult = ReadInputsAsync(ct).ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis).Value;
                if (inputResult.Successful)
                {
                    inputDataBytes = inputResult.Data;
                }
            }

            byte[] outputDataBytes = null;
            IResult<byte[]> outputResult = null;
            if (CanReadOutputs)
            {
                outputResult = ReadOutputsAsync(ct).ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis).Value;
                if (outputResult.Successful)
                {
                    outputDataBytes = outputResult.Data;
                }
            }

            // Messages gather both failures. If inputs and outputs are both readable and both
            // fail, the text is "Failed to read inputs." followed directly by "Failed to read
            // outputs.".
            LocalizedString message = default;
            if (CanReadInputs)
            {
                if (inputResult == null || !inputResult.Successful)
                {
                    message = "Failed to read inputs.";
                }
            }

            if (CanReadOutputs)
            {
                if (outputResult == null || !outputResult.Successful)
                {
                    message += "Failed to read outputs.";
                }
            }

            bool overallSuccessful;
            // Success counts only the halves that the device can read. Example: CanReadInputs
            // false and CanReadOutputs true with a successful output read gives true, and IOData
            // holds null inputs with the output bytes.
            if (CanReadOutputs && !CanReadInputs)
            {
                overallSuccessful = outputResult!.Successful;
            }
            else if (!CanReadOutputs && CanReadInputs)
            {
                overallSuccessful = inputResult!.Successful;
            }
            else if (CanReadInputs && CanReadOutputs)
            {
                overallSuccessful = inputResult!.Successful && outputResult!.Successful;
            }
            else
            {
                // Reached only when neither CanReadInputs nor CanReadOutputs is true, even though
                // CanReadIO passed. The exception leaves the method instead of a Result.
                throw new InvalidOperationException("logic flow fault");
            }

            // The IOData is built even on failure, with null for any half that was not read or
            // failed.
            return new Result<IOData>
            {
                Successful = overallSuccessful,
                Data = new IOData(inputDataBytes, outputDataBytes),
                Message = message,
            };
        }

        /// <summary>
        /// Force provided channels without resetting already forced ones.
        /// Call interface "Device Diagnosis" (IID=0x06) method index "Channel Forcing" (MTH=20081), "Channel Force Data" (MTH=20082).
        /// The swapMaskValueForceOrder is necessary because of CPX-E-8-D ActuatorDiagnostic module, where it is critical to first
        /// check the diagnostic Mask bit, then force the actual Value. Does not matter for all other modules.
        /// </summary>
        /// <param name="channelsToForce">Channels to force.</param>
        /// <param name="ct">Cancellation token.</param>
        /// <param name="swapMaskValueForceOrder">If true, forces the Mask first, Value after.</param>
        /// <returns></returns>
        protected override async Task<IResult> ForceImplAsync(
            IEnumerable<IIoForceData> channelsToForce,
            CancellationToken ct = default,
            bool swapMaskValueForceOrder = false
        )
        {
            // Read-modify-write: the current force state of every tag is read first, so forcing
            // some channels leaves the other channels as they were.
            await TaskContext.ToThreadPool();
            var getForceMaskResults = new List<IResult<byte[]>>();
            var getForceValueResults = new List<IResult<byte[]>>();
            await CommunicationHelper.ExecuteSafeAsync(async () =>
            {
                // Reads the mask (20081) and the value (20082) for each tag in turn, waiting on
                // each read. A read that throws stops the loop and leaves the lists short.
                for (var tag = 0; tag < ForceMaskParameterInstanceCount; tag++)
                {
                    var resultForceMask = DeviceParameterReader.ReadDeviceParameterValueAsync(20081, (ushort) tag, ct)
                        .ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis)
                        .Value;
                    var resultForceValue = DeviceParameterReader.ReadDeviceParameterValueAsync(20082, (ushort) tag, ct)
                        .ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis)
                        .Value;
                    getForceMaskResults.Add(resultForceMask);
                    getForceValueResults.Add(resultForceValue);
                }
            }, Messenger, nameof(ForceImplAsync));

            // A short list means the reading loop did not finish, so the force state is incomplete
            // and nothing is written.
            if (getForceMaskResults.Count < ForceMaskParameterInstanceCount
                || getForceValueResults.Count < ForceMaskParameterInstanceCount)
            {
                return new Result
                {
                    Successful = false,
                    Message = "Failed to read current force state.",
                };
            }

            // get current force masks and values and combine all the tags
            BitArray combinedForceMask = null;
            // Tag arrays are joined in tag order, tag 0 first, so a channel's bit offset indexes
            // across all tags together.
            BitArray combinedForceValue = null;
            foreach (var getForceMaskResult in getForceMaskResults)
            {
                // The first failed or null read ends the method with that result itself, which may
                // be null, before anything is changed.
                if (getForceMaskResult == null || !getForceMaskResult.Successful)
                {
                    return getForceMaskResult;
                }

                if (combinedForceMask == null)
                {
                    // new BitArray(byte[]) puts bit 0 of byte 0 at index 0. Example: tag data {5,
                    // 1} gives true at indices 0, 2 and 8.
                    combinedForceMask = new BitArray(getForceMaskResult.Data);
                }
                else
                {
                    combinedForceMask = combinedForceMask.Append(new BitArray(getForceMaskResult.Data));
                }
            }

            // Values are combined the same way as masks. The two combined arrays must line up bit
            // for bit, since the same offsets index both.
            foreach (var getForceValueResult in getForceValueResults)
            {
                if (getForceValueResult == null || !getForceValueResult.Successful)
                {
                    return getForceValueResult;
                }

                if (combinedForceValue == null)
                {
                    combinedForceValue = new BitArray(getForceValueResult.Data);
                }
                else
                {
                    combinedForceValue = combinedForceValue.Append(new BitArray(getForceValueResult.Data));
                }
            }

            // update the combined force mask and value with channels to force
            foreach (var channelToForce in channelsToForce)
            {
                // Cancellation is checked per channel before any parameter is changed or written.
                ct.ThrowIfCancellationRequested();
                // Each mask bit goes to the channel offset plus its index. Example: a channel at
                // bit offset 10 with a 2-bit mask sets combined indices 10 and 11. An index beyond
                // the combined length makes the BitArray indexer throw
                // ArgumentOutOfRangeException.
                for (var forceMaskIndex = 0; forceMaskIndex < channelToForce.ForceMask.Length; forceMaskIndex++)
                {
                    combinedForceMask[(int) (forceMaskIndex + channelToForce.Channel.GetBitOffset())!] =
                        channelToForce.ForceMask[forceMaskIndex];
                }

                // Data bits go to the same positions in the value array, looping over ForceData's
                // own length.
                for (var forceDataIndex = 0; forceDataIndex < channelToForce.ForceData.Length; forceDataIndex++)
                {
                    combinedForceValue[(int) (forceDataIndex + channelToForce.Channel.GetBitOffset())!] =
                        channelToForce.ForceData[forceDataIndex];
                }
            }

            // convert the combined bits back into byte arrays and assign to the force mask/values
            for (var i = 0; i < ForceMaskParameters.Count; i++)
            {
                // Each parameter gets the slice that starts at bitCount times its index. Example:
                // two 16-bit parameters take bits 0 to 15 and 16 to 31. Because the start uses
                // this parameter's own BitCount, the mapping matches the combined array only when
                // all parameters share one BitCount.
                var bitCount = (int) ForceMaskParameters[i].DataTypeDefinition.BitCount;
                var newBits = combinedForceMask.CopyBitArraySlice(bitCount * i, bitCount);
                // SetValue stores the bytes in the parameter objects, and the write calls below
                // send these parameters.
                ForceMaskParameters[i].SetValue(newBits.ConvertToBytes());
            }

            // Same split for the force values.
            for (var i = 0; i < ForceValueParameters.Count; i++)
            {
                var bitCount = (int) ForceValueParameters[i].DataTypeDefinition.BitCount;
                var newBits = combinedForceValue.CopyBitArraySlice(bitCount * i, bitCount);
                ForceValueParameters[i].SetValue(newBits.ConvertToBytes());
            }

            // Last cancellation check before the writes start.
            ct.ThrowIfCancellationRequested();
            IResult writeForceValueResult = null;
            IResult writeForceMaskResult = null;
            await CommunicationHelper.ExecuteSafeAsync(() =>
            {
                // Only one set of ForceMask and ForceValue bits. This means all channel forces are on tag 0.
                if (ForceMaskParameters.Count == 1 && ForceValueParameters.Count == 1)
                {
                    // With swapMaskValueForceOrder the mask goes first, and the value is written
                    // only after a successful mask write.
                    if (swapMaskValueForceOrder)
                    {
                        writeForceMaskResult = WriteDeviceParameterValueAsync(ForceMaskParameters.Single(), ct)
                            .ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis)
                            .Value;
                        if (writeForceMaskResult != null && writeForceMaskResult.Successful)
                        {
                            writeForceValueResult = WriteDeviceParameterValueAsync(ForceValueParameters.Single(), ct)
                                .ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis)
                                .Value;
                        }
                    }
                    else
                    {
                        // Default order: value first, then mask. The mask write is skipped when
                        // the value write fails, so a failed value write never sends the new mask.
                        writeForceValueResult = WriteDeviceParameterValueAsync(ForceValueParameters.Single(), ct)
                            .ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis)
                            .Value;
                        if (writeForceValueResult != null && writeForceValueResult.Successful)
                        {
                            writeForceMaskResult = WriteDeviceParameterValueAsync(ForceMaskParameters.Single(), ct)
                                .ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis)
                                .Value;
                        }
                    }
                }
                // Write logic in case there are more channel forces than possible on a single Tag
                else
                {
                    // Parameters are split across tags by integer division. Example: 8 mask
                    // parameters and a ForceMaskParameterInstanceCount of 2 give 4 per tag, so tag
                    // 1 takes entries 4 to 7. The same count slices the value list.
                    var numEntriesPerTag = ForceMaskParameters.Count / ForceMaskParameterInstanceCount;
                    // The loop stops at the first tag with a failed write, so that failure is the
                    // one checked after the loop.
                    for (var tag = 0; tag < ForceMaskParameterInstanceCount; tag++)
                    {
                        var maskTagChunk = ForceMaskParameters.GetRange(tag * numEntriesPerTag, numEntriesPerTag);
                        var forceTagChunk = ForceValueParameters.GetRange(tag * numEntriesPerTag, numEntriesPerTag);
                        if (swapMaskValueForceOrder)
                        {
                            writeForceMaskResult = WriteDeviceArrayParameterValueAsync(maskTagChunk, (ushort) tag, ct)
                                .ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis)
                                .Value;
                            if (writeForceMaskResult != null && writeForceMaskResult.Successful)
                            {
                                writeForceValueResult = WriteDeviceArrayParameterValueAsync(
                                        forceTagChunk,
                                        (ushort) tag,
                                        ct
                                    )
                                    .ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis)
                                    .Value;
                            }
                        }
                        else
                        {
                            writeForceValueResult = WriteDeviceArrayParameterValueAsync(
                                    forceTagChunk,
                                    (ushort) tag,
                                    ct
                                )
                                .ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis)
                                .Value;
                            if (writeForceValueResult != null && writeForceValueResult.Successful)
                            {
                                writeForceMaskResult = WriteDeviceArrayParameterValueAsync(maskTagChunk, (ushort) tag, ct)
                                    .ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis)
                                    .Value;
                            }
                        }

                        // Both writes of this tag must succeed for the loop to go on. After a
                        // break, the two result fields hold this tag's results, and earlier tags
                        // stay written.
                        if (writeForceValueResult is not {Successful: true}
                            || writeForceMaskResult is not {Successful: true})
                        {
                            break;
                        }
                    }
                }

                return Task.CompletedTask;
            }, Messenger, nameof(ForceImplAsync));

            // The result of the first write is checked first. A null result, meaning the write
            // never ran or threw inside ExecuteSafeAsync, is returned as is rather than wrapped in
            // a failure.
            if (swapMaskValueForceOrder && writeForceMaskResult is not {Successful: true})
            {
                return writeForceMaskResult;
            }

            // In the default order the value write is first, so its failure or a null is returned
            // here. With the swap, this catches a value write that failed after a successful mask
            // write.
            if (writeForceValueResult is not {Successful: true})
            {
                return writeForceValueResult;
            }

            // In the default order, a mask failure after a successful value write is returned
            // here.
            if (writeForceMaskResult is not {Successful: true})
            {
                return writeForceMaskResult;
            }

            // Reached only when both final results succeeded. In the multi-tag case these are the
            // last tag's results, and the loop reaches that tag only if every earlier tag
            // succeeded.
            return new Result {Successful = true};
        }

        /// <summary>
        /// Releases the given channels only, by writing their mask bits (and value bits) as zero through the same
        /// read-modify-write as ForceImplAsync; other forced channels stay forced.
        /// </summary>
        protected override Task<IResult> UnforceImplAsync(IEnumerable<IChannelDefinition> channelsToUnforce,
            CancellationToken ct = default)
        {
            // Each channel becomes a ChannelUnforceData with all-false bits, so the force path
            // clears exactly those channels' bits and keeps the rest. No swap flag is passed, so
            // the value is written before the mask. ToList fixes the sequence once.
            return ForceImplAsync(channelsToUnforce.Select(channel => (IIoForceData)new ChannelUnforceData(channel)).ToList(), ct);
        }

        /// <summary>
        /// Force data for releasing one channel: a mask and a value of the channel's width, with
        /// every bit false.
        /// </summary>
        private sealed class ChannelUnforceData : IIoForceData
        {
            public ChannelUnforceData(IChannelDefinition channel)
            {
                Channel = channel;
                // A null bit count gives zero-length arrays, so that channel changes no bits.
                ForceMask = new BitArray((int)(channel.GetBits() ?? 0));
                ForceData = new BitArray(ForceMask.Length);
            }

            public IChannelDefinition Channel { get; }

            public BitArray ForceData { get; }

            public BitArray ForceMask { get; }
        }

        /// <summary>
        /// Reads a file of the device through the ENGP file workflow (open, read, close).
        /// </summary>
        protected override async Task<IResult<byte[]>> ReadFileImplAsync(string fileIdentifier, CancellationToken ct = default)
        {
            // The file workflow is waited on in place, so the rest runs on the thread pool.
            await TaskContext.ToThreadPool();
            IResult<byte[]> result = null;
            await CommunicationHelper.ExecuteSafeAsync(() =>
            {
                // The workflow is built per call for the given file identifier, with null as its
                // third constructor argument.
                result = new Zallevia.Engp.Workflows.FileOperations.ReadFileWorkflow(EngpPackageIdProvider.Value, fileIdentifier, null)
                    .ExecuteAsync(_engpDevice, ct: ct)
                    .ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis)
                    .Value;
                return Task.CompletedTask;
            }, Messenger, nameof(ReadFileImplAsync));

            // A null response becomes a failure with the message "Result is Null".
            return new Result<byte[]>
            {
                Successful = result?.Successful ?? false,
                Message = result?.Message ?? "Result is Null",
                Data = result?.Data,
            };
        }

        /// <summary>
        /// Call interface "Device Diagnosis" (IID=0x06) method index "Channel Forcing" (MTH=20081), "Channel Force Data" (MTH=20082).
        /// </summary>
        /// <param name="ct">Cancellation token.</param>
        /// <returns>Result.</returns>
        protected override async Task<IResult> UnforceAllImplAsync(CancellationToken ct = default)
        {
            await TaskContext.ToThreadPool();
            // No read is needed here, because every bit of every parameter becomes zero.
            for (var i = 0; i < ForceMaskParameters.Count; i++)
            {
                // Rounds the bit count up to whole bytes. Example: BitCount 12 gives 11 / 8 + 1 =
                // 2 bytes, BitCount 8 gives 1, and BitCount 1 gives 1.
                var numBytesToSet = (int) (ForceMaskParameters[i].DataTypeDefinition.BitCount - 1) / 8 + 1;
                ForceMaskParameters[i].SetValue(Enumerable.Repeat((byte) 0, numBytesToSet).ToArray());
            }

            for (var i = 0; i < ForceValueParameters.Count; i++)
            {
                var numBytesToSet = (int) (ForceValueParameters[i].DataTypeDefinition.BitCount - 1) / 8 + 1;
                ForceValueParameters[i].SetValue(Enumerable.Repeat((byte) 0, numBytesToSet).ToArray());
            }

            // Cancellation is checked once, after the local values are zeroed and before any
            // write.
            ct.ThrowIfCancellationRequested();
            IResult writeForceValueResult = null;
            IResult writeForceMaskResult = null;
            await CommunicationHelper.ExecuteSafeAsync(() =>
            {
                // Only one set of ForceMask and ForceValue bits. This means all channel forces are on tag 0.
                if (ForceMaskParameters.Count == 1 && ForceValueParameters.Count == 1)
                {
                    // The value is written before the mask in every case, because
                    // UnforceAllImplAsync takes no order flag.
                    writeForceValueResult = WriteDeviceParameterValueAsync(ForceValueParameters.Single(), ct)
                        .ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis)
                        .Value;
                    if (writeForceValueResult != null && writeForceValueResult.Successful)
                    {
                        writeForceMaskResult = WriteDeviceParameterValueAsync(ForceMaskParameters.Single(), ct)
                            .ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis)
                            .Value;
                    }
                }
                // Write logic in case there are more channel forces than possible on a single Tag
                else
                {
                    // Each tag gets its own slice of the parameter lists, as in ForceImplAsync.
                    var numEntriesPerTag = ForceMaskParameters.Count / ForceMaskParameterInstanceCount;
                    // Same per-tag slicing as ForceImplAsync. Example: with 4 entries per tag, tag
                    // 2 writes entries 8 to 11 of each list.
                    for (var tag = 0; tag < ForceMaskParameterInstanceCount; tag++)
                    {
                        writeForceValueResult = WriteDeviceArrayParameterValueAsync(
                                ForceValueParameters.GetRange(tag * numEntriesPerTag, numEntriesPerTag),
                                (ushort) tag,
                                ct
                            )
                            .ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis)
                            .Value;
                        if (writeForceValueResult != null && writeForceValueResult.Successful)
                        {
                            writeForceMaskResult = WriteDeviceArrayParameterValueAsync(
                                    ForceMaskParameters.GetRange(tag * numEntriesPerTag, numEntriesPerTag),
                                    (ushort) tag,
                                    ct
                                )
                                .ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis)
                                .Value;
                        }

                        // Stops at the first tag whose value or mask write failed, and later tags
                        // are not cleared.
                        if (writeForceValueResult is not {Successful: true}
                            || writeForceMaskResult is not {Successful: true})
                        {
                            break;
                        }
                    }
                }

                return Task.CompletedTask;
            }, Messenger, nameof(UnforceAllImplAsync));

            // Checked in the order of writing, value first and then mask. A null result is
            // returned as is.
            if (writeForceValueResult is not {Successful: true})
            {
                return writeForceValueResult;
            }

            if (writeForceMaskResult is not {Successful: true})
            {
                return writeForceMaskResult;
            }

            // Reached only when the last value and mask writes both succeeded.
            return new Result {Successful = true};
        }
    }
}
