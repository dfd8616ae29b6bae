/*
 * Reads an access-point topology from a gateway device and returns it in the shape chosen by the
 * type argument. GetTopologyAsync checks the requested type name. GetTopologyImplAsync then
 * connects, runs the scan workflow, and either converts the scan result directly or, for
 * ITopology, builds a component graph and merges in sub-devices found by a sub-scan.
 * CreateTopologyAsync matches scanned devices to engineering components by address and pulls in
 * the topology of each matched sub-device that has its own topology function, changing the shared
 * graph in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.ComponentData.Contract;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.Engp.Engt;
using Zallevia.Engp.Workflows;
using Zallevia.Engp.Workflows.AP.Topology;
using Newtonsoft.Json;

namespace Zallevia.FunctionTool.DeviceServices.Eng
{
    public class EngtApTopologyFunction : EngtFunction, ITopologyFunction
    {
        public EngtApTopologyFunction(IDevice engtGateway, LibEngpEngt libEngpEngt) : base(engtGateway, libEngpEngt)
        {
            Name = "EngtApTopology";
        }

        public Task<T> GetTopologyAsync<T>()
        {
            // Validation runs before any connection is opened, so an unsupported type fails
            // without contacting the device.
            VerifyTopologyType<T>();

            return GetTopologyImplAsync<T>();
        }

        protected void VerifyTopologyType<T>()
        {
            // Only the short type name is compared, so any type named ComponentGraphData,
            // ApTopology or ITopology passes regardless of its namespace.
            if (!GetSupportedTopologyTypes().Contains(typeof(T).Name))
            {
                throw new InvalidOperationException($"Unknown topology type '{typeof(T).Name}'");
            }
        }

        public string[] GetSupportedTopologyTypes()
        {
            return new[]
            {
                nameof(ComponentGraphData),
                nameof(ApTopology),
                nameof(ITopology),
            };
        }

        protected virtual async Task<T> GetTopologyImplAsync<T>()
        {
            // The connection obtained here is closed in the finally block, so it is released on
            // success, on a failed scan and on any exception thrown during conversion or merging.
            var connection = (await ConnectAsync()).Data;
            try
            {
                var result = await TaskRunner.Run(async () =>
                {
                    var device = await LibEngpEngt.GetGatewayEngpDeviceAsync(EngtGateway);
                    return await new ScanApTopologyWorkflow(LibEngpEngt.EngpPackageIdProvider).ExecuteAsync(device);
                });

                if (!result.Successful)
                {
                    // The resource text is formatted with the gateway name and the workflow
                    // message, and Regex.Unescape then turns backslash escape sequences in it into
                    // real characters.
                    throw new NotSupportedException(Regex.Unescape(
                        string.Format(
                            FunctionTool.DeviceServices.Properties.Resources
                                .DeviceServices_APTopologyImportNotSupportedByDevice, EngtGateway.Name,
                            result.Message.UIValue)));
                }

                var data = result.Data.Item1;
                // T equal to ITopology takes this branch and gets a merged Topology; the other
                // accepted types are converted directly at the end of the method.
                if (typeof(T).IsAssignableFrom(typeof(ITopology)))
                {
                    var componentGraphData = ApTopologyHelper.ConvertTo<ComponentGraphData>(data);
                    var subScanFunction = EngtGateway.GetDeviceFunction<EngpEngtSubScanFunction>();

                    if (subScanFunction is null)
                    {
                        // Without a sub-scan function the result holds the graph alone, with a
                        // null device list.
                        return (T)(object)new Topology.Topology(componentGraphData, null);
                    }

                    // The sub-scan supplies the root device and its sub-devices, which
                    // CreateTopologyAsync maps onto components of the graph.
                    var (rootDevice, subDevices) =
                        await subScanFunction.ScanDevicesAsync(CancellationToken.None, false);
                    var topology = await CreateTopologyAsync(rootDevice, subDevices.ToArray(), componentGraphData);
                    return (T)(object)topology;
                }

                return ApTopologyHelper.ConvertTo<T>(data);
            }
            finally
            {
                await DisconnectAsync(connection);
            }
        }

        private static async Task<Topology.Topology> CreateTopologyAsync(EngtDeviceWrapper rootDevice, IEnumerable<EngtDeviceWrapper> subDevices, ComponentGraphData componentGraphData)
        {
            var topologyFunctions = new List<(EngtDeviceWrapper device, EngineeringComponentData ecData)>();

            foreach (var device in new[] { rootDevice }.Concat(subDevices).ToArray())
            {
                // Devices are matched by address: an ApAddress value of 5 is formatted as "5" and
                // must equal the AdditionalAddress of the device's first connection string. First
                // throws for a device with no connection strings, and devices with no matching
                // component are dropped.
                var techAddress = device.ConnectionStrings.First().GetParameterOrDefault("AdditionalAddress");
                var ecData = componentGraphData.Components
                    .SelectMany(c => c.EngineeringComponents)
                    .FirstOrDefault(ec => ec.ParameterSet.FirstOrDefault(p => p.Name == "ApAddress")?.GetValue<ushort>()
                        .ToString() == techAddress);

                if (ecData is not null)
                {
                    // The matched component is changed in place, so these product changes appear
                    // in the returned graph; ";;" is used when the device has no
                    // DeviceIdentification.
                    ecData.Product.OrderCode = device.AdditionalInformation.FirstOrDefault(item => item.Key == "OrderCode").Value;
                    ecData.Product.ParameterSet.Add(new Zallevia.ComponentData.Contract.ParameterData<string>(device.GetAdditionalInformationOrDefault("DeviceIdentification") ?? ";;", null, null));

                    topologyFunctions.Add((device, ecData));
                }
            }

            var result = new List<ITopologyDevice>();

            foreach (var (device, ecData) in topologyFunctions)
            {
                // The root was scanned by this call already, so only sub-devices are asked for
                // their own topology.
                if (device == rootDevice)
                    continue;
                if (device.GetDeviceFunction<ITopologyFunction>() is not { } function)
                    continue;

                // Sub-device topologies are fetched one after another, and each fetch may itself
                // recurse into further sub-devices.
                var otherTopology = await function.GetTopologyAsync<ITopology>();
                if (otherTopology is not null)
                {
                    var otherGraph = otherTopology.GetTopology<ComponentGraphData>();
                    var otherDevices = otherTopology.GetTopologyDevices();

                    // This device's component is found in the sub-topology by name, and its
                    // connectors are appended to our component with the same Id.
                    var orgEcData = componentGraphData.Components.SelectMany(c => c.EngineeringComponents)
                        .FirstOrDefault(ec => ec.Id == ecData.Id);
                    var otherEcData = otherGraph.Components.SelectMany(c => c.EngineeringComponents)
                        .FirstOrDefault(ec => ec.Name == device.Name);

                    if (orgEcData?.Connectors is not null && otherEcData is not null)
                    {
                        orgEcData.Connectors.AddRange(otherEcData.Connectors);
                    }
                    // The sub-graph's component for this device is skipped because this graph
                    // already holds it; all other components and all connections are appended.
                    foreach (var component in otherGraph.Components.Where(component => device.Name != component.Name))
                    {
                        componentGraphData.Components.Add(component);
                    }
                    componentGraphData.Connections.AddRange(otherGraph.Connections);

                    result.AddRange(otherDevices);
                }
            }

            // Every matched device, root included, gets a TopologyDevice keyed by its component
            // Id, listed after the devices gathered from sub-topologies.
            result.AddRange(topologyFunctions
                .Select(componentData => new Topology.TopologyDevice(componentData.ecData.Id, componentData.device))
                .Cast<ITopologyDevice>()
                .ToList());

            var topology = new Topology.Topology(componentGraphData, result);
            return topology;
        }
    }
}
