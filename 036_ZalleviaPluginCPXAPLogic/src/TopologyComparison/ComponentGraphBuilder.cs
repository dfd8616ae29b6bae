/*
 * Produces two SimpleComponentGraphs to compare: one from the project's component graph filtered
 * to AP connections, one from a scanned AP topology. For a topology, devices are grouped into
 * racks, each rack becomes a Component through ComponentCreator, which fills the shared connector
 * lookup, and then every cable OUT to IN link becomes a Connection whose ends are resolved through
 * that lookup. The lookup lives as long as the builder and is never cleared, so one builder should
 * map a given set of connector objects only once.
 */
using Connector = Zallevia.ComponentData.Connector;
using System.Collections.Generic;
using System.Linq;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.Engp.Workflows.AP.Topology;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Tool.ToolToToolContractAgreements;
using SharpCompress;
using ConnectorRole = Zallevia.Engp.Workflows.AP.Topology.ConnectorRole;

namespace Zallevia.Plugin.CPX_AP.Logic.TopologyComparison
{
    internal class ComponentGraphBuilder
    {
        private readonly IComponentDataService _componentDataService;
        private readonly ComponentCreator _componentCreator;
        /// <summary>
        /// Shared with _componentCreator, which fills it, and read by ProcessConnections.
        /// </summary>
        private readonly Dictionary<ApTopologyDeviceConnector, Connector> _connectorLookup = new Dictionary<ApTopologyDeviceConnector, Connector>();

        public ComponentGraphBuilder(IComponentDataService componentDataService, IEngineeringProductDataProvider ecDataProvider)
        {
            _componentDataService = componentDataService;
            _componentCreator = new ComponentCreator(ecDataProvider, _connectorLookup);
        }

        public SimpleComponentGraph CreateGraphFromProject()
        {
            // GetFilteredGraph's result must implement IExportData<ComponentGraphData>, otherwise
            // the cast throws InvalidCastException.
            var filteredGraph =
                (IExportData<ComponentGraphData>)_componentDataService.ComponentGraph.GetFilteredGraph(_componentDataService.Component.Id,
                    ConnectionTypes.ApConnectionTypeId);
            return new SimpleComponentGraph(filteredGraph.ExportData());
        }

        public SimpleComponentGraph CreateGraphFromApTopology(ApTopology topology)
        {
            // A null topology or device list gives null rather than an empty graph.
            var devices = topology?.Devices;
            if (devices == null)
            {
                return null;
            }

            var apRacks = GroupByRack(devices);
            return CreateSimpleComponentGraph(topology, apRacks);
        }

        private static List<ApTopologyRack> GroupByRack(IEnumerable<ApTopologyDevice> devices)
        {
            var apRacks = new List<ApTopologyRack>();
            ApTopologyRack rack = null;
            // Sorting by rack then address lets one pass group devices: (0,2), (2,3), (0,1), (2,1)
            // order as (0,1), (0,2), (2,1), (2,3) and give racks [(0,1)], [(0,2)], [(2,1),(2,3)],
            // since rack id 0 always starts a new rack.
            foreach (var device in devices.OrderBy(d => d.RackId).ThenBy(d => d.ApAddress).ToArray())
            {
                // Create new rack if none exist or device rack id doesn't match current rack id,
                // or the device has its rack id unconfigured.
                if (rack == null || device.RackId != rack.Id || device.RackId == 0)
                {
                    rack = new ApTopologyRack { Id = device.RackId };
                    apRacks.Add(rack);
                }
                rack.Devices.Add(device);
            }

            return apRacks;
        }


        private SimpleComponentGraph CreateSimpleComponentGraph(ApTopology topology, List<ApTopologyRack> apRacks)
        {
            SimpleComponentGraph simpleComponentGraph = new SimpleComponentGraph();
            // The master goes to every rack, but only the rack holding it uses it as main.
            foreach (var component in apRacks.Select(apRack => _componentCreator.CreateComponent(topology.ApMaster, apRack)))
            {
                simpleComponentGraph.Components.Add(component);
            }

            // Must run after all components exist, because a target device in another rack gets
            // its lookup entries only when its own component is created.
            ProcessConnections(simpleComponentGraph, apRacks);
            return simpleComponentGraph;
        }

        private void ProcessConnections(SimpleComponentGraph topologyGraph, List<ApTopologyRack> apRacks)
        {
            foreach (var apRack in apRacks)
            {
                // We don't have a thorough connection based topology at the moment so we iterate through the connectors of type cable
                // and handle all OUT <-> IN pairs where there is an IN connector at the target device.
                apRack.Devices.SelectMany(d => d.Connectors)
                    .Where(c => c.Role == ConnectorRole.Out && c.Type.IsCableBased())
                    .ForEach(outConnector =>
                    {
                        var targetDevice = outConnector.TargetDevice;
                        // Only the target's first cable IN connector is used; targets without one
                        // get no connection.
                        var inConnector = targetDevice?.Connectors.FirstOrDefault(c => c.Role == ConnectorRole.In && c.Type.IsCableBased());
                        if (inConnector != null)
                        {
                            // The indexer throws KeyNotFoundException when either connector found
                            // no engineering match in ComponentCreator.
                            topologyGraph.Connections.Add(new Zallevia.ComponentData.Connection(_connectorLookup[outConnector], _connectorLookup[inConnector]));
                        }
                    });
            }
        }
    }
}
