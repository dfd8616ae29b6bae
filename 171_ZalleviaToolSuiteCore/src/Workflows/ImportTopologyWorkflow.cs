/*
 * Imports a physical device topology, given as component graph data, either onto an existing root
 * component or as a freestanding group of new components. PreExecuteAsync reloads the shared
 * to-import graph from that data before the base checks run. MainExecuteAsync then finds the
 * topology's root vertex, lets the root component's tool import that vertex's data when it
 * supports it, and maps matching root connectors into a lookup. It then creates the remaining
 * components and the connections through that lookup, and finally tells the root's import service
 * whether the import succeeded. EnrichComponent copies the device identification and an
 * access-point IPv4 address from the ITopology devices onto each created component.
 */
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.DeviceServices.Model;
using Zallevia.Engt.Contract.Device;
using Zallevia.Tool.Contract;
using Zallevia.Tool.ToolToToolContractAgreements;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Workflows;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using Connector = Zallevia.ComponentData.Connector;

namespace Zallevia.ToolSuite.Core.Workflows
{
    /// <summary>
    /// Handles the import of the physical topology.
    /// </summary>
    public class ImportTopologyWorkflow : ImportWorkflowBase
    {
        private readonly SuiteComponent _rootComponent;
        private readonly ComponentGraphData _toImportTopologyGraphData;
        private readonly ITopology _topology;

        /// <summary>
        /// When null, OmitInstallationCheck uses the base decision; when set, its answer replaces
        /// the base one for every component id.
        /// </summary>
        private readonly Func<Guid, bool> _omitInstallationCheckFunc;

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportTopologyWorkflow"/> class.
        /// </summary>
        /// <param name="systemInstances"> The system instances.</param>
        /// <param name="rootComponent">the root to connect the topology to. If null if will be a freestanding topology somewhere on the MainDiagram</param>
        /// <param name="toImportTopologyGraphData"> The to import topology graph data.</param>
        /// <param name="topology">the physical device topology.</param>
        /// <param name="omitInstallationCheckFunc">function provides a possibility to omit the installation check for topology components. If null, no components are omitted.</param>
        public ImportTopologyWorkflow(SystemInstancesBase systemInstances, SuiteComponent rootComponent, ComponentGraphData toImportTopologyGraphData, ITopology topology, Func<Guid, bool> omitInstallationCheckFunc = null)
                : base(systemInstances.ProductInstallationHelper, systemInstances.DataModelRunner, false)
        {
            _rootComponent = rootComponent;
            _toImportTopologyGraphData = toImportTopologyGraphData;
            _topology = topology;
            _omitInstallationCheckFunc = omitInstallationCheckFunc;
        }

        /// <summary>
        /// Gets or sets the import point.
        /// </summary>
        public Point? ImportPoint { get; set; }



        /// <inheritdoc />
        protected override bool OmitInstallationCheck(Guid componentId) => _omitInstallationCheckFunc?.Invoke(componentId) ?? base.OmitInstallationCheck(componentId);


        /// <inheritdoc />
        protected override async Task<bool> PreExecuteAsync(CancellationToken ct)
        {
            // The graph is cleared first so that running the workflow again does not mix vertices
            // from an earlier run with the new data.
            _toImportTopologyGraph.Clear();

            _toImportTopologyGraph.ImportData(_toImportTopologyGraphData, new Dictionary<object, object>());

            // The base pre-execution runs only after the graph is loaded, so it sees the topology
            // components.
            return await base.PreExecuteAsync(ct);
        }

        /// <inheritdoc />
        protected override async Task<bool> MainExecuteAsync(CancellationToken ct)
        {
            // This is null when there is no root or when any step of the chain is null.
            var rootPartNumber = _rootComponent?.MainEngineeringComponent?.Product?.PartNumber;
            // The root vertex is the first vertex with no incoming edges, either because
            // TryGetInEdges fails or because the set is empty. With a root component, the vertex
            // must also hold an engineering component whose part number matches
            // case-insensitively, so "abc-1" matches "ABC-1". Without a root, the first source
            // vertex in enumeration order is taken.
            var topologyRoot = _toImportTopologyGraph.Vertices.FirstOrDefault(v => (!_toImportTopologyGraph.TryGetInEdges(v, out var edges)
                                                                                   || !edges.Any())
                                                                                   && (_rootComponent == null
                                                                                     || v.EngineeringComponents.Any(ec => string.Equals(ec.Product?.PartNumber,
                                                                                                                                        rootPartNumber,
                                                                                                                                        StringComparison.InvariantCultureIgnoreCase))));
            if (topologyRoot == null)
            {
                await MessageHandler.ShowMessageAsync(Resources.SuiteCore_RootComponentNotFoundAbort, Resources.SuiteCore_RootComponentNotFound, Zallevia.ToolSuite.SDK.Workflows.SeverityLevel.Critical);
                return false;
            }

            // The lookup maps to-import connectors to connectors of existing components. Only the
            // root branch fills it here. Component and connection creation then receive it.
            var connectorLookUp = new Dictionary<Connector, Connector>();
            IDataImportService dataImportService = null;
            if (_rootComponent != null)
            {
                // is root component tool created? 
                // only do this if needed
                if (!ProductInstallationHelper.ComponentManager.IsComponentToolCreated(_rootComponent))
                {
                    await ProductInstallationHelper.ComponentManager.CreateComponentToolAsync(_rootComponent);
                }

                // If no tool is returned, there is no import service, so the data import and the
                // final notification are both skipped.
                var rootTool = ProductInstallationHelper.ComponentManager.GetComponentTool(_rootComponent);
                dataImportService = rootTool != null ? await rootTool.GetServiceAsync<IDataImportService>() : null;
                if (dataImportService != null)
                {
                    // does it support component data import? --> if so do it
                    if (dataImportService.GetSupportedDataTypes().Safe().Any(s => s.Contains("ComponentDataBase") || s.Contains("ComponentData")))
                    {
                        // The root vertex's data goes to the existing root's tool instead of a new
                        // component. The type check is a substring test, so any supported type
                        // name containing "ComponentData" qualifies.
                        await dataImportService.ImportDataAsync(topologyRoot.ExportData());
                    }
                }

                // create component-new-component connections
                foreach (var (item1, item2) in GetMatchingConnectors(topologyRoot, _rootComponent))
                {
                    var toImportConnector = item1;
                    var currentConnector = item2;

                    // Dictionary.Add throws if the same to-import connector is yielded twice.
                    connectorLookUp.Add(toImportConnector, currentConnector);
                }

                // create topology components
                await CreateComponentsAsync(connectorLookUp, c => c != topologyRoot);
            }
            else
            {
                // Without a root, every vertex is created as a new component, including the
                // topology root, and the lookup starts empty.
                await CreateComponentsAsync(connectorLookUp);
            }

            // The result stays false if CreateConnectionsAsync throws, so the service is then told
            // that the import failed.
            bool res = false;
            try
            {
                // create topology connections
                res = await CreateConnectionsAsync(connectorLookUp);
            }
            finally
            {
                // Exceptions from the notification are swallowed, so they cannot replace the
                // connection result or an exception already in flight.
                try
                {
                    if (dataImportService is IDataImportService2 dataImportService2)
                    {
                        // _rootComponent is not null here, because dataImportService is only
                        // assigned in the root branch.
                        await dataImportService2.OnTopologyImportedAsync(_rootComponent.Id, res, ct);
                    }
                }
                catch
                {

                    //noop
                }
            }

            return res;
        }

        /// <inheritdoc />
        protected override void EnrichComponent(SuiteComponent suiteComponent, SuiteComponent toImportComponent)
        {
            // The list is built once, because it is searched twice: for this component and for the
            // farthest device on its access-point chain.
            var topologyDevices = _topology?.GetTopologyDevices().ToList();
            // A device matches when its ComponentId equals the imported component's id or the id
            // of any of its engineering components.
            var topologyDevice = topologyDevices?.FirstOrDefault(d => d.ComponentId == toImportComponent.Id || toImportComponent.EngineeringComponents.Any(ec => ec.Id==d.ComponentId));
            var device = topologyDevice?.Device;
            if (device != null)
            {
                //set device identification
                var deviceIdentification = DeviceParamHelper.GetDeviceIdentification(device);
                // An empty identification is not written, so the parameter set keeps its existing
                // value.
                if(!deviceIdentification.IsEmpty)
                    suiteComponent.ParameterSet.SetValue("DeviceIdentification", deviceIdentification.ToString());
            }

            // Only components with a controller connector of the access-point connection type get
            // an address from the chain.
            if (toImportComponent.GetConnectors(ConnectorRole.Controller, ConnectionTypes.ApConnectionTypeId).Any())
            {
                //label access point
                var endConnector = toImportComponent.GetConnectors(ConnectorRole.Controller, ConnectionTypes.ApConnectionTypeId).First();
                var connections = _toImportTopologyGraph.Edges.ToList();
                ComponentData.Component neighbor = connections.FirstOrDefault(c => c.TargetConnector == endConnector)?.SourceComponent;
                ComponentData.Component lastDevice = null;
                // The loop walks upstream. Each step moves to the source component of the edge
                // that ends at the current component's first controller access-point connector,
                // and it stops when no such edge exists. For a chain A→B→C, where C is this
                // component, lastDevice ends as A.
                while (neighbor!=null)
                {
                    lastDevice = neighbor;
                    var targetConnector = neighbor.GetConnectors(ConnectorRole.Controller, ConnectionTypes.ApConnectionTypeId).FirstOrDefault();
                    neighbor = connections.FirstOrDefault(c => c.TargetConnector == targetConnector)?.SourceComponent;
                }

                // The farthest component is matched to a topology device by the same id rule as
                // above.
                var lastTopologyDevice = lastDevice != null ? topologyDevices?.FirstOrDefault(d => d.ComponentId == lastDevice.Id || lastDevice.EngineeringComponents.Any(ec => ec.Id == d.ComponentId)) : null;

                if (lastTopologyDevice!=null && topologyDevice!=null)
                {
                    // The address comes from the farthest device's IPv4 connection string. The
                    // AdditionalAddress comes from the first connection string of this component's
                    // own device.
                    var connectionString = lastTopologyDevice.Device.ConnectionStrings.FirstOrDefault(c => c.Type == "IPv4");
                    var hostConnectionString = topologyDevice.Device.ConnectionStrings.FirstOrDefault();
                    // When the host has no parameters, or when either value is empty, the method
                    // returns without a connection string, but the device identification set above
                    // is kept.
                    if (hostConnectionString.Parameters == null)
                        return;
                    var additionalAddress = hostConnectionString.Parameters.FirstOrDefault(p => p.Key == "AdditionalAddress");

                    if (string.IsNullOrEmpty(connectionString.Value) || string.IsNullOrEmpty(additionalAddress.Value))
                        return;

                    var parameters = new[]
                    {
                        new KeyValuePair<string, string>("AdditionalAddress", additionalAddress.Value),
                        new KeyValuePair<string, string>("ShowAddress", "True")
                    };
                    // The result uses interface "Eth0" and type "IPv4", with the farthest device's
                    // address, this device's AdditionalAddress and ShowAddress set to "True".
                    suiteComponent.ConnectionString = new Connection.Contract.Device.ConnectionString("Eth0", "IPv4", connectionString.Value, parameters);
                }

            }
        }
    }
}
