/*
 * Converts an AP topology into a component graph. Devices are sorted and grouped into racks, and
 * each rack becomes one component holding one engineering component per device. Every pressure and
 * aural connector of every device becomes a graph connector, and a shared dictionary maps each
 * topology connector to its graph connector. A second pass uses that dictionary to turn aural
 * output-to-input links between devices into graph connections. ConvertTo exposes the result as
 * exported graph data, and the finished graph is logged when info logging is on.
 */
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.Engp.Workflows.AP.Topology;
using Zallevia.Tool.ToolToToolContractAgreements;
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Common.Contract.Log;
using Zallevia.ToolSuite.SDK;
using ConnectorAttributes = Zallevia.ComponentData.Contract.ConnectorAttributes;
using Component = Zallevia.ComponentData.Component;
using Connector = Zallevia.ComponentData.Connector;
using EngineeringComponent = Zallevia.ComponentData.EngineeringComponent;
using EngineeringProduct = Zallevia.ComponentData.EngineeringProduct;
using ConnectorRole = Zallevia.Engp.Workflows.AP.Topology.ConnectorRole;
using ConnectorType = Zallevia.Engp.Workflows.AP.Topology.ConnectorType;

namespace Zallevia.FunctionTool.DeviceServices
{
    public static class TopologyHelper
    {
        private static readonly ILogAdapter _logger = LogInstances.Manager.GetLogger("TopologyHelper");

        /// <summary>
        /// The topology is returned as is when it already is a T. When a ComponentGraphData can be
        /// assigned to T, the built graph's exported data is returned, or default when the topology
        /// has no devices. For every other T, the result is default.
        /// </summary>
        public static T ConvertTo<T>(this ApTopology apTopology)
        {
            if (apTopology is T topologyT)
            {
                return topologyT;
            }

            if (typeof(T).IsAssignableFrom(typeof(ComponentGraphData)))
            {
                var graph = CreateApTopologyGraph(apTopology);
                return graph == null ? default(T) : (T)(object)graph.ExportData();
            }

            return default(T);
        }

        public static SimpleComponentGraph CreateApTopologyGraph(ApTopology topology)
        {
            var devices = topology?.Devices;
            if (devices == null)
            {
                return null;
            }

            var topologyGraph = new SimpleComponentGraph();

            var connectorLookup = new Dictionary<ApTopologyDeviceConnector, Connector>();
            // Racks are formed from consecutive devices with equal RackId, except that RackId 0
            // always starts a new rack. For example, RackIds 0,0,2,2,5 give racks
            // {0},{0},{2,2},{5}.
            var apDevices = devices.OrderBy(d => d.RackId).ThenBy(d => d.ApAddress).ToArray();
            var apRacks = new List<ApTopologyRack>();
            ApTopologyRack apRack = null;
            foreach (var device in apDevices)
            {
                if ((apRack == null) || (device.RackId != apRack.Id) || (device.RackId == 0))
                {
                    apRack = new ApTopologyRack { Id = device.RackId };
                    apRacks.Add(apRack);
                }

                apRack.Devices.Add(device);
            }

            // CreateComponent registers every pressure and aural connector in connectorLookup,
            // which the connection pass below depends on.
            foreach (var component in apRacks.Select(rack => CreateComponent(topology.ApMaster, rack, connectorLookup)))
            {
                topologyGraph.Components.Add(component);
            }

            // Only aural outputs start a connection, each linked to the first aural input of its
            // target device. Both ends are resolved through connectorLookup, so the target device
            // must be among topology.Devices.
            foreach (var sourceConnector in devices.SelectMany(d => d.Connectors.Safe()).Where(c => c.Role == ConnectorRole.Output && c.Type == ConnectorType.Aural))
            {
                var targetConnector = sourceConnector.TargetDevice
                    ?.Connectors.FirstOrDefault(c => c.Role == ConnectorRole.Input && c.Type == ConnectorType.Aural);
                if (targetConnector != null)
                {
                    topologyGraph.Connections.Add(new Connection(connectorLookup[sourceConnector], connectorLookup[targetConnector]));
                }
            }

            LogNetworkInfo(topologyGraph);

            return topologyGraph;
        }

        public static Component CreateComponent(ApTopologyDevice apMaster, ApTopologyRack apRack, Dictionary<ApTopologyDeviceConnector, Connector> connectorLookup)
        {
            var component = new Component();
            // If the rack holds the topology's master, the master becomes the main engineering
            // component. Otherwise the first device in the rack does.
            bool hasMaster = apRack.Devices.Any(d => d == apMaster);

            foreach (var apDevice in apRack.Devices)
            {
                var eProduct = new EngineeringProduct();
                var eComponent = new EngineeringComponent { Product = eProduct };
                component.EngineeringComponents.Add(eComponent);

                if (component.MainEngineeringComponent == null)
                {
                    if (!hasMaster || apDevice == apMaster)
                    {
                        component.MainEngineeringComponent = eComponent;
                        // D02 pads the address to two digits, e.g. ApAddress 3 gives
                        // "ApDevice(03)".
                        component.Name = string.Format("ApDevice({0:D02})", apDevice.ApAddress);
                    }
                }

                eProduct.PartNumber = apDevice.PartNumber.ToString();
                eProduct.ParameterSet.SetValue("ProductKey", apDevice.ProductKey);
                eComponent.ParameterSet.SetValue("ApAddress", apDevice.ApAddress);
                eComponent.ParameterSet.SetValue("IsVisible", apDevice.IsVisible);
                eComponent.ParameterSet.SetValue("ModuleCode", apDevice.ModuleCode);
                eComponent.ParameterSet.SetValue("ManKaId", apDevice.ManKaId);
                eComponent.ParameterSet.SetValue("Pu0Id", apDevice.Pu0Id);
                eComponent.ParameterSet.SetValue("Pu1Id", apDevice.Pu1Id);
                eComponent.ParameterSet.SetValue("RackId", apDevice.RackId);
                // Collect Pressure and Aural connectors
                // The AP aural connectors are represent an electrical and mechanical coupling for building up CP racks
                if (apDevice.Connectors != null)
                {
                    // Inputs and outputs have separate counters shared across both connector types
                    // within one device. An aural input followed by a pressure input gives
                    // "AuralIn_[0]" and "PressureIn_[1]".
                    int outCnt = 0, inCnt = 0;
                    foreach (var sourceConnector in apDevice.Connectors.Where(c => c.Type == ConnectorType.Pressure || c.Type == ConnectorType.Aural))
                    {
                        string connectorType = sourceConnector.Type.ToString();
                        var connector = new Connector
                        {
                            Name = sourceConnector.Role == ConnectorRole.Input ? string.Format("{0}In_[{1}]", connectorType, inCnt++) :
                                                                                 string.Format("{0}Out[{1}]", connectorType, outCnt++),
                            Role = sourceConnector.Role == ConnectorRole.Input ?
                                ComponentData.Contract.ConnectorRole.Slave :
                                ComponentData.Contract.ConnectorRole.Master,
                            ConnectionType = ConnectionTypes.ApConnectionTypeId
                        };
                        if (sourceConnector.Type == ConnectorType.Pressure)
                        {
                            // Only pressure connectors get the Pressure attribute; aural
                            // connectors keep the default.
                            connector.Attributes = ConnectorAttributes.Pressure;
                        }
                        connector.ParameterSet.SetValue("CableLengthInMillimeter", sourceConnector.CableLengthInMillimeter);
                        connector.ParameterSet.SetValue("Type", sourceConnector.Type.ToString());
                        eComponent.Connectors.Add(connector);
                        // Dictionary.Add throws on a duplicate key, so each topology connector may
                        // be registered only once per lookup.
                        connectorLookup.Add(sourceConnector, connector);
                    }
                }
            }

            return component;
        }

        private static void LogNetworkInfo(SimpleComponentGraph topologyGraph)
        {
            // The graph walk is skipped entirely when info logging is off.
            if (_logger.IsInfoEnabled == false)
            {
                return;
            }

            // The starting component is the first one with no Slave, that is input, connector, and
            // the walk starts from its first Master connector.
            var masterComponent = topologyGraph.Components.FirstOrDefault(c => c.GetConnectors(ComponentData.Contract.ConnectorRole.Slave).Any() == false);
            var sourceAuralConnector = masterComponent?.GetConnectors(ComponentData.Contract.ConnectorRole.Master).FirstOrDefault();
            if (sourceAuralConnector != null)
            {
                var networkComponents = topologyGraph.GetNetworkComponents(sourceAuralConnector).ToArray();
                if (networkComponents.Length > 0)
                {
                    _logger.Info("Network Components");
                    foreach (var networkComponent in networkComponents)
                    {
                        _logger.Info(() => string.Format("    {0}", networkComponent.Name));
                    }
                }
                var networkConnectors = topologyGraph.GetNetworkConnectors(sourceAuralConnector).ToArray();
                if (networkConnectors.Length > 0)
                {
                    _logger.Info("Network Connectors");
                    foreach (var networkConnector in networkConnectors)
                    {
                        _logger.Info(string.Format("    {0}/{1}", networkConnector.Component.Name, networkConnector.Name));
                    }
                }
                var networkConnections = topologyGraph.GetNetworkConnections(sourceAuralConnector).ToArray();
                if (networkConnections.Length > 0)
                {
                    _logger.Info("Network Connections");
                    foreach (var networkConnection in networkConnections)
                    {
                        var sourceConnector = networkConnection.SourceConnector;
                        var targetConnector = networkConnection.TargetConnector;
                        // A connection between two connectors of the same component is marked as
                        // internal and indented further.
                        if (sourceConnector.Component == targetConnector.Component)
                        {
                            _logger.Info(string.Format("        {0}/{1} => {2}/{3} (internal connection)",
                                sourceConnector.Component.Name, sourceConnector.Name, targetConnector.Component.Name, targetConnector.Name));
                        }
                        else
                        {
                            _logger.Info(string.Format("    {0}/{1} => {2}/{3}",
                                sourceConnector.Component.Name, sourceConnector.Name, targetConnector.Component.Name, targetConnector.Name));
                        }
                    }
                }
            }
        }
    }
}
