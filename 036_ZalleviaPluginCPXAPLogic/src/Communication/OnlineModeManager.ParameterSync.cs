/*
 * Turns per-device parameter read results into one status result, reads device parameters from
 * online devices using blocking waits bounded by DeviceCommunicationTimeoutMillis, and gathers
 * per-component comparison data through a serializer service followed by binary deserialization.
 * ReadAndStoreReadonlyDeviceParametersAsync fills a dictionary of the same type that
 * GetDevicesStatus scans for null or unsuccessful entries. Comparison data is collected one
 * component at a time, with progress reported after each. Static helpers build the initial-read
 * parameter set and the serializable comparison entries, and the topology accessors expose the two
 * items of the cached scan tuple.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.Log;
using Zallevia.ComponentData.Contract;
using Zallevia.Connection.Contract.DeviceConnection;
using Zallevia.Plugin.CPX_AP.Common;
using Zallevia.Plugin.CPX_AP.Data.Export.ParameterComparison;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Plugin.CPX_AP.Interfaces.Logic;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.DataModel.Models;
using Zallevia.ToolSuite.SDK.Collections;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.Plugin.CPX_AP.Logic.Communication {
    public partial class OnlineModeManager : DisposableBase, IOnlineModeManager {
        /// <summary>
        /// A device counts as failed when its list is null or holds any unsuccessful result; for
        /// example, a list [ok, fail A, fail B] adds "Name (Index): A", a newline and "B" to the
        /// message. An empty dictionary, or one with no failures, yields success.
        /// </summary>
        private IResult GetDevicesStatus(Dictionary<IApDevice, IReadOnlyList<IResult<IParameterAddress>>> parameterWriteResults) {
            var devicesWithFailedWriteAttempts = parameterWriteResults
               .Where(x => x.Value == null || x.Value.Any(y => !y.Successful))
               .ToList();

            var text = new StringBuilder();
            foreach (var result in devicesWithFailedWriteAttempts) {
                var deviceName = $"{result.Key.DisplayName} ({result.Key.Index})";
                text.Append(deviceName + ": ");
                // A null list means no per-parameter results exist for the device, so it is
                // reported as unknown instead of listing parameters.
                if (result.Value == null) {
                    text.AppendLine("unknown");
                    continue;
                }
                // Each failed entry's Data, the parameter address, is written through its string
                // conversion, one address per line.
                var failedParameters = string.Join("\n", result.Value.Where(x => !x.Successful).Select(x => x.Data));
                text.AppendLine(failedParameters);
            }

            if (devicesWithFailedWriteAttempts.Any()) {
                // The text already ends with a line break, because each device entry is written
                // with AppendLine.
                var message = $"Failed to sync parameters while connecting. {text}";
                Messenger?.Logger?.Error(message);
                return new Result {Successful = false, Message = message};
            }

            return new Result {Successful = true};
        }

        #region Parameter sync

        /// <summary>
        /// The Async suffix does not mean it runs asynchronously: the read is awaited by blocking
        /// for at most DeviceCommunicationTimeoutMillis. When that wait yields no value, null is
        /// stored for the device, and GetDevicesStatus reports that as unknown. Dictionary.Add
        /// throws if the device already has an entry.
        /// </summary>
        private static void ReadAndStoreReadonlyDeviceParametersAsync(CancellationToken ct, IApDevice apDevice, IOnlineDevice onlineDevice, Dictionary<IApDevice, IReadOnlyList<IResult<IParameterAddress>>> parameterWriteResults) {
            // read parameters and apply read values to device data model asynchronously

            var parametersToRead = apDevice.GetAllReadableDeviceParameters(x => !x.IsUserWritable).ToList();
            // IDs 20081 and 20082 are excluded here, as they are in GetParametersForInitialRead.
            // The null check keeps GetId from being called on a null entry.
            parametersToRead.Remove(x =>
                                        x != null &&
                                        (
                                            x.GetId() == 20081u ||
                                            x.GetId() == 20082u
                                        )
                                   );

            // The filter accepts the non-writable parameters collected above and also the variant
            // switch parameter, matched by ID, even when that parameter is user-writable. When the
            // device has no variant switch parameter, the ID is compared against null.
            var readResult = ((IParametrizableDevice)onlineDevice).ReadAndApplyDeviceParameterValuesAsync(parameter => {
                if (parametersToRead.Contains(parameter)) return true;
                return Equals(parameter.GetId(), apDevice.VariantSwitchParameter?.GetId());
            }, ct).ResultEx(DeviceCommunicationTimeoutMillis);

            parameterWriteResults.Add(apDevice, readResult.Value?.Data);
        }

        /// <summary>
        /// The connect-failed dialog appears only when this instance is the AP master or this is a
        /// subsequent connect. In every case the prepare result is returned unchanged.
        /// </summary>
        private async Task<IResult> HandlePrepareFailureAsync(bool isSubsequentConnect, IResult prepareResult) {
            if (ApMasterComponentManager.Value.IsCurrentInstanceApMaster || isSubsequentConnect) {
                await ShowConnectToDeviceFailedDialogAsync();
            }
            return prepareResult;
        }
        #endregion

        /// <summary>
        /// Collects the parameter data comparison data of the provided engineering components one after another.
        /// </summary>
        /// <returns>A read only list with the component and its corresponding online data.</returns>
        private async Task<IReadOnlyList<IResult<Tuple<IComponent, OnlineParameterComparisonData>>>> CollectComponentsParameterComparisonDataAsync(IReadOnlyList<IComponent> components, IProgress<ProgressData> progress, CancellationToken ct = default) {
            var results = new List<IResult<Tuple<IComponent, OnlineParameterComparisonData>>>();

            for (var i = 0; i < components.Count; i++) {
                var component = components[i];
                // Cancellation is checked before each component and also passed to the
                // per-component call. A failed component does not stop the loop; it is wrapped as
                // an unsuccessful entry whose Data tuple carries a null value.
                ct.ThrowIfCancellationRequested();

                var result = await CollectComponentParameterComparisonDataAsync(component, ct);
                results.Add(new Result<Tuple<IComponent, OnlineParameterComparisonData>> {
                    Successful = result.Successful,
                    Data = new Tuple<IComponent, OnlineParameterComparisonData>(component, result.Data), 
                    Message = result.Message
                });

                // The percentage uses the index of the component just finished, so for 4
                // components the reports are 0, 25, 50 and 75, followed by the final 100. An empty
                // list skips the loop, so no division by zero occurs and only 100 is reported.
                progress?.Report(new ProgressData(percentageCompleted: (int)(100 / ((double)components.Count) * i), currentlyRunningTask: GetCollectingParameterComparisonDataLabel(component.Name.UIValue)));
            }
            progress?.Report(new ProgressData(percentageCompleted: 100));
            return results;
        }


        /// <summary>
        ///  Collects the parameter data comparison data of the provided engineering component.
        /// </summary>
        private async Task<IResult<OnlineParameterComparisonData>> CollectComponentParameterComparisonDataAsync(IComponent component, CancellationToken ct = default) {
            // The serializer is resolved per component ID. A missing serializer, or one that does
            // not support the binary OnlineParameterComparisonData descriptor, is logged and
            // returns a failure with no data.
            var dataSerializer = await ServiceProvider.Value.GetServiceAsync<IDataSerializer>(component.Id);
            var componentName = component.Name.UIValue;
            var descriptor = new SerializationDescriptor(SerializationDescriptor.Binary.Format, "OnlineParameterComparisonData");
            if (dataSerializer == null || !dataSerializer.CanSerialize(descriptor)) {
                Messenger?.Logger?.Error($"Component: {componentName} does not support parameter data serialization.");
                return new Result<OnlineParameterComparisonData> {Successful = false};
            }

            using (var ms = new System.IO.MemoryStream()) {
                await dataSerializer.SerializeAsync(ms, descriptor, cancellationToken: ct);
                var formatter = new BinaryFormatter();
                // Serializing leaves the stream positioned at its end, so it must be rewound
                // before BinaryFormatter can read the object back. The cast throws if the payload
                // is of another type.
                ms.Position = 0;
                return new Result<OnlineParameterComparisonData> {
                    Successful = true,
                    Data = (OnlineParameterComparisonData) formatter.Deserialize(ms)
                };
            }
        }

        /// <summary>
        /// Only components whose IsInitialized returns true are passed to the filtering overload.
        /// </summary>
        public async Task<IReadOnlyList<IResult<IComponent>>> DisconnectSlaveDevicesAsync(IReadOnlyList<IComponent> apNetworkComponents, IProgress<IProgressData> disconnectSlaveDevicesProgress) {
            return await DisconnectSlaveDevicesAsync(
                apNetworkComponents,
                component => component.IsInitialized(),
                disconnectSlaveDevicesProgress);
        }

        private static string GetCollectingParameterComparisonDataLabel(string componentName) {
            return $"Collecting parameter comparison data for: {componentName}";
        }

        /// <summary>
        /// The result combines readable user-writable parameters, excluding IDs 20081 and 20082,
        /// with device parameters selected by address ID whatever their writability.
        /// </summary>
        private static IEnumerable<IParameter> GetParametersForInitialRead(IApDevice device) {
            var paramList = device.GetAllReadableDeviceParameters(
                    parameter => parameter.IsUserWritable
                                 && parameter.GetId() != 20081u
                                 && parameter.GetId() != 20082u)
                        .ToList();

            paramList.AddRange(device.GetDeviceParameters(p => p.ParameterAddress.GetId() == 791u
                                                               || p.ParameterAddress.GetId() == 246u
                                                               || p.ParameterAddress.GetId() == 20093u
                                                               || p.ParameterAddress.GetId() == 20010u
                                                               || p.ParameterAddress.GetId() == 20011u
                                                               || p.ParameterAddress.GetId() == 960u));

            return paramList;
        }

        public static async Task<IResult> ReadInitialParametersAsync(IApDevice device, Func<IOnlineDeviceManager> onGetOnlineDeviceManager, IMessenger messenger, CancellationToken ct = default) {
            // Switching to the thread pool first keeps the blocking ResultEx waits below off the
            // caller's context.
            await TaskContext.ToThreadPool();

            // The factory is invoked once for each check and again for use. A null factory, or one
            // returning null, raises ArgumentNullException.
            if (onGetOnlineDeviceManager == null || onGetOnlineDeviceManager() == null) {
                throw new ArgumentNullException(nameof(onGetOnlineDeviceManager));
            }
            var onlineDeviceResult = onGetOnlineDeviceManager().GetOnlineDeviceAsync(device, ct).ResultEx(DeviceCommunicationTimeoutMillis);

            // An uncompleted blocking wait, or one without a value, counts as failed.
            if (!onlineDeviceResult.Completed || onlineDeviceResult.Value == null || !onlineDeviceResult.Value.Successful) {
                // Only a failure to obtain the online device is logged. A failed or timed-out
                // multi-read falls through to the unlogged failure result at the end.
                messenger?.Logger?.Error($"Failed to collect comparison data for engineering component: {device.DisplayName}");
            } else {
                var onlineDevice = onlineDeviceResult.Value.Data;
                var paramList = GetParametersForInitialRead(device).ToList();

                // The cast throws InvalidCastException if the online device does not implement
                // IParametrizableDevice.
                var readResult = ((IParametrizableDevice)onlineDevice).MultiReadAndApplyDeviceParameterValuesAsync(paramList, ct).ResultEx(DeviceCommunicationTimeoutMillis);
                // Success requires the wait to complete with a non-null, successful result that
                // carries data; anything else returns failure.
                if (readResult.Completed && readResult.Value != null && readResult.Value.Data != null && readResult.Value.Successful) {
                    return new Result {Successful = true};
                }
            }

            return new Result {Successful = false};
        }

        public static SerializableParameterComparisonEntry[] CreateParameterComparisonData(IApDevice device) {
            // Entries are built from the device data model with a header derived from the device,
            // and the list is copied into a new array.
            return ParameterComparisonEntryFactory.CreateSerializableParameterComparisonEntries(device.DeviceDataModel, null, (System.Func<Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition.IPhysicalQuantityDefinition, Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition.IPhysicalUnitDefinition>)null, null, true, Helper.ParameterComparisonEntryExtensions.CreateParameterComparisonEntryHeader(device)).ToList().ToArray();
        }

        /// <summary>
        /// Returns null when no topology scan data is cached. Item1 holds the topology object and
        /// Item2 its byte form.
        /// </summary>
        public Zallevia.Engp.Workflows.AP.Topology.ApTopology GetTopology() => _apTopologyScanData?.Item1;

        public byte[] GetTopologyBytes() => _apTopologyScanData?.Item2;
    }
}
