/*
 * Part of the AP plugin's online mode manager that holds its injected collaborators, tears down
 * its subscriptions on disposal, and builds a per-component comparison of engineering and online
 * parameter values. Most collaborators arrive as lazy requests and are resolved through Value only
 * when a method runs. Disposal undoes event and messenger registrations and cancels pending device
 * communication. The comparison walks the device component mapping in order and records one result
 * per engineering component, reporting progress along the way.
 */
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.Log;
using Zallevia.ComponentData.Contract;
using Zallevia.Connection.Contract.DeviceConnection;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Logic;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger.MessageArgs;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.DataModel;
using Zallevia.Plugin.CPX_AP.Common;
using Zallevia.Engp.Workflows.AP.Topology;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;

namespace Zallevia.Plugin.CPX_AP.Logic.Communication
{
        /// <summary>
        /// Manages online mode operations for the AP plugin.
        /// </summary>
        public partial class OnlineModeManager : DisposableBase, IOnlineModeManager, INeedOnlineDeviceManager, INeedDeviceComponentConfigurationManager, INeedComponentManager, INeedEngineeringProductDataProvider, INeedServiceProvider, INeedPluginTypeManager, INeedOperatingModeManager, INeedHostDialogService, INeedApMasterComponentManager
        {
                private static readonly ILogAdapter Logger = LogInstances.Manager.GetLogger("OnlineModeManager");

                /// <summary> Contains the time in milliseconds after which access to the online device should time out.</summary>
                internal static readonly int DeviceCommunicationTimeoutMillis = 100000;
        
                public IMessenger? Messenger { get; set; }
                public ILazyRequest<IDeviceComponentConfigurationManager> DeviceComponentConfigurationManager { get; set; }
                public ILazyRequest<IComponentManager> ComponentManager { get; set; }
                public ILazyRequest<IOnlineDeviceManager> OnlineDeviceManager { get; set; }
                /// <summary>
                /// Shorthand that resolves the lazy online device manager each time it is read.
                /// </summary>
                private IOnlineDeviceManager OnlineDeviceManager_ => OnlineDeviceManager.Value;
                public ILazyRequest<IOperatingModeManager> OperatingModeManager { get; set; }

                public ILazyRequest<IApMasterComponentManager> ApMasterComponentManager { get; set; }
                public ILazyRequest<global::Zallevia.Plugin.CPX_AP.Interfaces.Common.IServiceProvider> ServiceProvider { get; set; }
                /// <summary>
                /// A factory rather than an instance, so the dialog service is only obtained when
                /// invoked; it may be null.
                /// </summary>
                public Func<IToolHostDialogService>? HostDialogService { get; set; }
                public ILazyRequest<IPluginTypeManager> PluginTypeManager { get; set; }

                public ILazyRequest<IEngineeringProductDataProvider> EngineeringProductDataProvider { get; set; }

                /// <summary>
                /// Runs base cleanup first, then stops parameter value tracking, removes the
                /// component notification handler, deregisters every messenger subscription and
                /// request handler, and finally cancels any running device communication.
                /// </summary>
                protected override void DisposeManaged()
                {
                        base.DisposeManaged();
                        RegisterForDeviceParameterOnlineValueChanges(false);

                        // The handler to remove is chosen from the operating mode at disposal
                        // time; if the mode is neither AP master nor AP slave, no notification
                        // handler is removed.
                        if (OperatingModeManager.Value.Mode == OperatingMode.APMaster)
                        {
                                EventHelper.RemoveHandler<IComponent, INotifyEventArgs>(ComponentManager.Value.ComponentDataService.Component.Notify, OnApMasterNotification);
                        }
                        else if (OperatingModeManager.Value.Mode == OperatingMode.APSlave)
                        {
                                EventHelper.RemoveHandler<IComponent, INotifyEventArgs>(ComponentManager.Value.ComponentDataService.Component.Notify, OnApSlaveNotification);
                        }

                        // The null-conditional calls make disposal a no-op for messaging when no
                        // messenger was ever assigned.
                        Messenger?.Deregister<DataChangedMessageArgs<ConnectionState2>>(MessageTypes.ConnectionStateChanged, OnConnectionStateChanged);
                        Messenger?.DeregisterRequest<bool>(MessageTypes.IsApSystemOnlineRequest, OnIsApSystemOnlineRequest);
                        Messenger?.DeregisterRequest<(ApTopology, byte[])>(MessageTypes.ScannedApTopologyRequest, OnScannedApTopologyRequest);
                        Messenger?.DeregisterRequest<bool>(MessageTypes.ApSystemSupportsProcessDataRequest, OnApSystemSupportsProcessDataRequest);
                        Messenger?.Deregister<DataChangedMessageArgs<OperatingMode>>(MessageTypes.OperatingModeChanged, OnOperatingModeChanged);

                        // Cancelling after deregistration means no new requests can be served
                        // while in-flight device operations are being told to stop.
                        DeviceCommunicationCancellationTokenSource?.Cancel();
                }

                /// <summary>
                /// Gets the parameter comparison data between the current engineering state and the online state of the devices.
                /// </summary>
                /// <param name="progress">Will be notified about progress.</param>
                /// <param name="ct">Allows to cancel the operation.</param>
                /// <returns>A mapping of the engineering components and their parameter comparison results.</returns>
                public async Task<IReadOnlyDictionary<IEngineeringComponent, IResult<IReadOnlyList<IParameterComparisonEntry>>>> GetOnlineParameterComparisonDataAsync(IProgress<ProgressData>? progress, CancellationToken ct)
                {
                        var onlineParameterComparisonData = new Dictionary<IEngineeringComponent, IResult<IReadOnlyList<IParameterComparisonEntry>>>();
                        var apMaster = ComponentManager.Value.ComponentDataService.Component;

                        var currentDeviceIndex = 0;

                        // An empty mapping skips the loop entirely, so the percentage division
                        // never runs and the method reports 100 and returns an empty dictionary.
                        foreach (var (engCmp, apDevice) in DeviceComponentConfigurationManager.Value.DeviceComponentMapping)
                        {
                                // Cancellation is checked once per device and throws, so partial
                                // results gathered so far are not returned.
                                ct.ThrowIfCancellationRequested();

                                // Each entry starts as unsuccessful with no data and only becomes
                                // successful when the online read succeeds.
                                var resultData = new Result<IReadOnlyList<IParameterComparisonEntry>> { Successful = false };

                                // The percentage uses the index before the current device is
                                // processed; with 4 devices it reports 0, 25, 50 and 75, and the
                                // final 100 comes after the loop. The label always uses the AP
                                // master's name, not the current device's.
                                progress?.Report(new ProgressData(percentageCompleted: (int)(100.0 / DeviceComponentConfigurationManager.Value.DeviceComponentMapping.Count * currentDeviceIndex), currentlyRunningTask: GetCollectingParameterComparisonDataLabel(apMaster.Name.UIValue)));

                                // The online device manager is passed as a lambda, so it is
                                // resolved only when the read needs it.
                                var readEngineeringAndOnlineParametersResult = await ReadInitialParametersAsync(apDevice, () => OnlineDeviceManager.Value, Messenger!, ct);
                                // A null result is treated like a failed read, leaving the entry
                                // unsuccessful.
                                if (readEngineeringAndOnlineParametersResult != null && readEngineeringAndOnlineParametersResult.Successful)
                                {
                                        // The comparison is built from the device after its
                                        // engineering and online parameters have been read.
                                        resultData.Data = CreateParameterComparisonData(apDevice);
                                        resultData.Successful = true;
                                }

                                // Dictionary.Add throws if the same engineering component is met
                                // twice in the mapping.
                                onlineParameterComparisonData.Add(engCmp, resultData);

                                currentDeviceIndex++;
                        }
                        progress?.Report(new ProgressData(percentageCompleted: 100));
                        return onlineParameterComparisonData;
                }
        }
}
