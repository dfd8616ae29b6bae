/*
 * Connects a list of network components one at a time and returns one result per component. Each
 * component's connection service is fetched, and the component is then either marked as failed,
 * accepted as already connected, or asked to connect. Progress is reported before each device and
 * once more at the end. Successes and failures end up in the same returned list.
 */
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.Common;
using Zallevia.Common.Contract;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.DataModel;
using Zallevia.Commissioning.PlugIn.ComponentData.Shared;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.DeviceConnection;
using Zallevia.Plugin.CPX_AP.Codesys;
using Zallevia.Plugin.CPX_AP.Common;
using Zallevia.Plugin.CPX_AP.Data.Export;
using Zallevia.Plugin.CPX_AP.Data.Export.ParameterComparison;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Logic;
using Zallevia.Plugin.CPX_AP.Logic.TopologyComparison;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ComponentData.Contract;
using Zallevia.Commissioning.DataModel.Modules;
using Zallevia.Engp.Workflows;
using Zallevia.SuiteUI.PlugInSide;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Services;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Engp.Parser.Interface;
using Zallevia.ProductDefinition;
using Zallevia.Tool.ToolToToolContractAgreements;
using Zallevia.ToolData.Contract;
using Zallevia.Engp.Factory.Interface;

// ReSharper disable ArgumentsStyleAnonymousFunction
// ReSharper disable ArgumentsStyleLiteral
namespace Zallevia.Plugin.CPX_AP.Logic.Communication
{
    public partial class OnlineModeManager : DisposableBase, IOnlineModeManager, INeedOnlineDeviceManager, INeedDeviceComponentConfigurationManager,
        INeedComponentManager, INeedServiceProvider, INeedPluginTypeManager, INeedOperatingModeManager
        , INeedHostDialogService, INeedApMasterComponentManager, INeedEngineeringProductDataProvider
    {
        /// <summary>
        /// The returned list has exactly one entry per input component, in input order, and each
        /// entry's Successful flag tells whether that component is now connected.
        /// </summary>
        private async Task<IReadOnlyList<IResult<IComponent>>> ConnectSlaveDevicesAsync(IReadOnlyList<IComponent> apNetworkComponents,
            Zallevia.Connection.Contract.DeviceConnection.ConflictResolution conflictResolution = Zallevia.Connection.Contract.DeviceConnection.ConflictResolution.Interactive,
            CancellationTokenSource cts = null, IProgress<ProgressData> connectSlaveDevicesProgress = null)
        {
            var errors = new List<IResult<IComponent>>();
            // Devices are handled one after another, so each connection attempt finishes before
            // the next starts and the progress value only ever rises.
            for (var i = 0; i < apNetworkComponents.Count; i++)
            {
                var slaveDevice = apNetworkComponents[i];
                // Cancellation is checked only here, between devices, and only if a token source
                // was passed; it throws, so the results collected so far are not returned.
                cts?.Token.ThrowIfCancellationRequested();
                // The percentage is the share of devices started before this one; with four
                // devices, the third (i = 2) reports (int)(100.0 / 4 * 2) = 50. An empty list
                // never reaches this division.
                var connectSlaveDevicesProgressData = new ProgressData((int)(100.0 / apNetworkComponents.Count * i),
                    string.Format("Connecting device: {0}",
                        slaveDevice.Name));
                connectSlaveDevicesProgress?.Report(connectSlaveDevicesProgressData);
                // A component whose service is not IDeviceConnectionService3 cannot be connected
                // here, so it gets a failed result and the loop moves on.
                if ((await ServiceProvider.Value.GetServiceAsync<IDeviceConnectionService>(slaveDevice.Id))
                    is not IDeviceConnectionService3 slaveDeviceConnection)
                {
                    Messenger?.Logger?.Error(string.Format("Component: {0} must provide {1}", slaveDevice.Name, nameof(IDeviceConnectionService3)));
                    errors.Add(new Result<IComponent>() { Successful = false, Data = slaveDevice });
                    continue;
                }

                // An already connected device counts as a success and is not connected again.
                if (slaveDeviceConnection.State2 == ConnectionState2.Connected)
                {
                    errors.Add(new Result<IComponent>() { Successful = true, Data = slaveDevice });
                    continue;
                }

                Messenger?.Logger?.Debug(string.Format("Connecting with component: {0} ...", slaveDevice.Name));
                // The conflict resolution passed in, Interactive by default, and the token source
                // are handed straight to the connection call; a null device means the attempt
                // failed.
                IDevice slaveIDevice = await slaveDeviceConnection.ConnectAsync(conflictResolution, cts);
                if (slaveIDevice == null)
                {
                    Messenger?.Logger?.Error(string.Format("Failed to connect with component: {0}", slaveDevice.Name));
                }

                errors.Add(new Result<IComponent>() { Successful = slaveIDevice != null, Data = slaveDevice });
                if (slaveIDevice != null)
                {
                    Messenger?.Logger?.Debug(string.Format("Successfully connected with component: {0}", slaveDevice.Name));
                }
            }

            // The final report always says 100, even if some devices failed.
            connectSlaveDevicesProgress?.Report(new ProgressData(100,
                ("Slave devices connected")));
            return errors;
        }
    }
}
