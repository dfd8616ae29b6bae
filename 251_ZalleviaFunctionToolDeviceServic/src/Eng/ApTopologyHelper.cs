/*
 * Builds a component graph from an AP topology: devices are sorted by rack id and address, grouped
 * into racks, and each rack becomes one Component holding one engineering component per device.
 * CreateComponent fills a dictionary shared with CreateApTopologyGraph that maps each topology
 * connector to the graph connector made for it. The graph builder then uses that dictionary to
 * wire each ApRj45 or Backplane Out connector to the matching In connector of its target device.
 * ConvertTo returns the result as exported ComponentGraphData, and LogNetworkInfo writes the
 * network reachable from the first component without In connectors to the info log.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Common.Contract.Log;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.Engp.Workflows;
using Zallevia.Engp.Workflows.AP.Topology;
using Zallevia.ToolSuite.SDK;
using Zallevia.Tool.ToolToToolContractAgreements;
using ConnectorRole = Zallevia.Engp.Workflows.AP.Topology.ConnectorRole;
using Component = Zallevia.ComponentData.Component;
using Connector = Zallevia.ComponentData.Connector;
using EngineeringComponent = Zallevia.ComponentData.EngineeringComponent;
using EngineeringProduct = Zallevia.ComponentData.EngineeringProduct;

namespace Zallevia.FunctionTool.DeviceServices.Eng
{
    public static class ApTopologyHelper
    {
        public static T ConvertTo<T>(this ApTopology apTopology)
        {
            // The type test is false for a null topology, so null reaches the graph branch below,
            // where CreateApTopologyGraph returns null and the cast yields null.
            if (apTopology is T)
                return (T)(object)apTopology;

            // Supports ComponentGraphData or any base type of it; other unrelated T yields
            // default, as does a topology without devices.
            if (typeof(T).IsAssignableFrom(typeof(ComponentGraphData)))
                return (T)(object)CreateApTopologyGraph(apTopology)?.ExportData();

            return default(T);
        }

        public static SimpleComponentGraph CreateApTopologyGraph(ApTopology topology)
        {
            // A null topology or a null device list gives null rather than an empty graph.
            var allDevices = topology?.Devices;
            if (allDevices == null)
                return null;

            var topologyGraph = new SimpleComponentGraph();
            // CreateComponent fills this for every device connector and the connection loop reads
            // it, so the components must be built before connections are wired.
            var connectorLookup = new Dictionary<ApTopologyDeviceConnector, Zallevia.ComponentData.Connector>();

            // Sort devices by rack and address
            var orderedDevices = allDevices
                .OrderBy(d => d.RackId)
                .ThenBy(d => d.ApAddress)
                .ToArray();

            // Group devices into racks
            var topologyRacks = new List<ApTopologyRack>();
            ApTopologyRack currentRack = null;

            foreach (var apDevice in orderedDevices)
            {
                // Consecutive devices with the same nonzero rack id share a rack, while each
                // device with rack id 0 gets a rack of its own; for example, sorted rack ids 0, 0,
                // 3, 3, 5 give four racks: {0}, {0}, {3, 3}, {5}.
                if (currentRack == null || apDevice.RackId != currentRack.Id || apDevice.RackId == 0)
                {
                    currentRack = new ApTopologyRack { Id = apDevice.RackId };
                    topologyRacks.Add(currentRack);
                }

                // Devices keep their sorted address order within the rack, so when a rack has no
                // master, CreateComponent makes the lowest-address device the main engineering
                // component.
                currentRack.Devices.Add(apDevice);
            }
            
            
            // Each rack becomes one graph component, and the master device is passed so that the
            // rack holding it can make it the main engineering component.
            foreach (var component in topologyRacks.Select(apRack => ApTopologyHelper.CreateComponent(topology.ApMaster, apRack, connectorLookup)))
            {
                topologyGraph.Components.Add(component);
            }


            // Create connections between connectors
            foreach (var portConnector in allDevices
                .SelectMany(d => d.Connectors.Safe())
                .Where(c => c.Role == ConnectorRole.Out && (c.Type == ConnectorType.ApRj45 || c.Type == ConnectorType.Backplane)))
            {
                // Only the first ApRj45 or Backplane In connector of the target device is used; a
                // connector with no target device, or whose target has no such In connector, stays
                // unconnected.
                var targetDevice = portConnector.TargetDevice;
                var inConnector = targetDevice
                    ?.Connectors
                    .FirstOrDefault(c => c.Role == ConnectorRole.In && (c.Type == ConnectorType.ApRj45 || c.Type == ConnectorType.Backplane));

                if (inConnector != null)
                {
                    // Both ends are looked up in connectorLookup, so the target device must be one
                    // of the topology's devices for its connectors to have been registered.
                    topologyGraph.Connections.Add(new Zallevia.ComponentData.Connection(
                        connectorLookup[portConnector],
                        connectorLookup[inConnector]));
                }
            }

            // Logging runs only after all components and connections exist, because it walks the
            // finished network.
            LogNetworkInfo(topologyGraph);
            return topologyGraph;
        }

        /// <summary>
        /// Builds one Component for a rack by adding an engineering component with its own product
        /// for each device, in rack order, and registering every device connector in
        /// connectorLookup.
        /// </summary>
        public static Component CreateComponent(ApTopologyDevice apMaster, ApTopologyRack apRack, Dictionary<ApTopologyDeviceConnector, Zallevia.ComponentData.Connector> connectorLookup)
        {
            var component = new Component();
            var containsApMaster = apRack.Devices.Any(d => d == apMaster);
            foreach (var apDevice in apRack.Devices)
            {
                var product = new EngineeringProduct();
                var engineeringComponent = new EngineeringComponent { Product = product };

                component.EngineeringComponents.Add(engineeringComponent);

                // The main engineering component belongs to the master when the rack contains it,
                // and to the first device otherwise; for devices A, M, B with M as master, A is
                // skipped, M is picked, and B leaves it unchanged.
                if (component.MainEngineeringComponent == null)
                {
                    if (!containsApMaster || apDevice == apMaster)
                    {
                        component.MainEngineeringComponent = engineeringComponent;
                    }
                }

                product.PartNumber = apDevice.PartNumber.ToString();
                product.ParameterSet.SetValue("ProductKey", apDevice.ProductKey);
                engineeringComponent.ParameterSet.SetValue("ApAddress", apDevice.ApAddress);
                engineeringComponent.ParameterSet.SetValue("IsVisible", apDevice.IsVisible);
                engineeringComponent.ParameterSet.SetValue("ModuleCode", apDevice.ModuleCode);
                engineeringComponent.ParameterSet.SetValue("ManKaId", apDevice.ManKaId);
                engineeringComponent.ParameterSet.SetValue("Pu0Id", apDevice.Pu0Id);
                engineeringComponent.ParameterSet.SetValue("Pu1Id", apDevice.Pu1Id);
                engineeringComponent.ParameterSet.SetValue("RackId", apDevice.RackId);

                if (apDevice.Connectors != null)
                {
                    // Counters are per device and per role, not per type: connectors ApRj45 In,
                    // ApRj45 Out and Backplane Out are named ApRj45In_[0], ApRj45Out[0] and
                    // BackplaneOut[1].
                    var outCounter = 0;
                    var inCounter = 0;
                    foreach (var apDeviceConnector in apDevice.Connectors)
                    {
                        var connectorType = apDeviceConnector.Type.ToString();
                        // Any role other than In maps to Out in the graph.
                        var connector = new Zallevia.ComponentData.Connector
                        {
                            Name = apDeviceConnector.Role == ConnectorRole.In ? $"{connectorType}In_[{inCounter++}]" : $"{connectorType}Out[{outCounter++}]",
                            Role = apDeviceConnector.Role == ConnectorRole.In ? Zallevia.ComponentData.Contract.ConnectorRole.In : Zallevia.ComponentData.Contract.ConnectorRole.Out,
                            ConnectionType = ConnectionTypes.ApConnectionTypeId,
                        };
                        // Connectors other than ApRj45 and Backplane are the ones
                        // CreateApTopologyGraph never wires, and they are marked optional.
                        if (apDeviceConnector.Type != ConnectorType.ApRj45 && apDeviceConnector.Type != ConnectorType.Backplane)
                        {
                            connector.Attributes = Zallevia.ComponentData.Contract.ConnectorAttributes.IsOptional;
                        }

                        connector.ParameterSet.SetValue("CableLengthInMillimeter", apDeviceConnector.CableLengthInMillimeter);
                        connector.ParameterSet.SetValue("Type", apDeviceConnector.Type.ToString());

                        engineeringComponent.Connectors.Add(connector);
                        // Dictionary.Add throws if a connector equal to one already registered is
                        // added again, so each topology connector may appear on only one device.
                        connectorLookup.Add(apDeviceConnector, connector);
                    }
                }
            }

            return component;
        }

        private static void LogNetworkInfo(SimpleComponentGraph topologyGraph)
        {
            // The whole walk is skipped unless info logging is enabled.
            if (_logger.IsInfoEnabled)
            {
                // The network starts at the first component with no In connectors, and its first
                // Out connector is passed to the graph's network queries; if no such connector is
                // found, nothing is logged.
                var networkComponent = topologyGraph.Components.FirstOrDefault(c => !c.GetConnectors(Zallevia.ComponentData.Contract.ConnectorRole.In).Any());
                var networkConnector = networkComponent?.GetConnectors(Zallevia.ComponentData.Contract.ConnectorRole.Out).FirstOrDefault();
                if (networkConnector != null)
                {
                    var networkComponents = topologyGraph.GetNetworkComponents(networkConnector).ToArray();
                    if (networkComponents.Any())
                    {
                        _logger.Info(() => "Network Components");

                        foreach (var component in networkComponents)
                        {
                            _logger.Info(() => $"    {component.Name}");
                        }
                    }

                    var networkConnectors = topologyGraph.GetNetworkConnectors(networkConnector).ToArray();
                    if (networkConnectors.Length != 0)
                    {
                        _logger.Info("Network Connectors");
                        foreach (var connector in networkConnectors)
                        {
                            _logger.Info($"    {connector.Component.Name}/{connector.Name}");
                        }
                    }

                    var networkConnections = topologyGraph.GetNetworkConnections(networkConnector).ToArray();
                    if (networkConnections.Length != 0)
                    {
                        _logger.Info("Network Connections");
                        foreach (var connection in networkConnections)
                        {
                            var sourceConnector = connection.SourceConnector;
                            var targetConnector = connection.TargetConnector;
                            // A connection whose two ends are on the same component is indented
                            // further and tagged as internal.
                            if (sourceConnector.Component == targetConnector.Component)
                            {
                                _logger.Info($"        {sourceConnector.Component.Name}/{sourceConnector.Name} => {targetConnector.Component.Name}/{targetConnector.Name} (internal connection)");
                            }
                            else
                            {
                                _logger.Info($"    {sourceConnector.Component.Name}/{sourceConnector.Name} => {targetConnector.Component.Name}/{targetConnector.Name}");
                            }
                        }
                    }
                }
            }
        }
        
        private static readonly ILogAdapter _logger = LogInstances.Manager.GetLogger("ApTopologyHelper");
    }
}
