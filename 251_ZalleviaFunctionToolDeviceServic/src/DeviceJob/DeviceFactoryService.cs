/*
 * Builds a device for a component of the component graph and gives it functions chosen from that
 * component's connectors. CreateDeviceAsync looks up the component and attaches the given
 * connection string. When that string has a value, it exports the component data and asks
 * IsApMaster and IsIoLinkMaster which functions to add. Both checks can hold, so one device may
 * carry functions from both groups. The work is synchronous, and results are wrapped in completed
 * tasks.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.Common;
using Zallevia.Common.Contract;
using Zallevia.ComponentData.Contract;
using Zallevia.Connection.Contract.Device;
using Zallevia.DeviceServices;
using Zallevia.Engp.Engt;
using Zallevia.FunctionTool.DeviceServices.Eng;
using Zallevia.FunctionTool.DeviceServices.Smi;
using Zallevia.Tool.ToolToToolContractAgreements;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.FunctionTool.DeviceServices.DeviceJob
{
    public class DeviceFactoryService : IDeviceFactoryService
    {
        private readonly LibEngpEngt _libEngpEngt;
        private readonly IComponentDataService _componentDataService;

        public DeviceFactoryService(LibEngpEngt libEngpEngt, IComponentDataService componentDataService)
        {
            _libEngpEngt = libEngpEngt ?? throw new ArgumentNullException($"'{nameof(libEngpEngt)}' must not be null");
            _componentDataService = componentDataService ?? throw new ArgumentNullException($"'{nameof(componentDataService)}' must not be null");
        }

        /// <summary>
        /// Returns a completed task holding null when the graph is missing or has no component with
        /// this id, so callers must check the result rather than expect a failure.
        /// </summary>
        public Task<IDevice> CreateDeviceAsync(Guid componentId, ConnectionString connectionString)
        {
            var component = _componentDataService.ComponentGraph?.GetComponent(componentId);
            if (component == null)
            {
                return Task.FromResult<IDevice>(null);
            }

            var device = new Device();
            device.AddConnectionString(connectionString);
            // An empty value gives a bare device with only the connection string and no functions.
            if (!string.IsNullOrEmpty(connectionString.Value))
            {
                var componentData = component.ExportData();
                if (IsApMaster(componentData))
                {
                    device.AddDeviceFunction(new EngpEngtSubScanFunction(device, _libEngpEngt));
                    device.AddDeviceFunction(new EngtApTopologyFunction(device, _libEngpEngt));
                }

                // technicalAddress comes from the connection string's AdditionalAddress parameter
                // and is passed, with the connection value, to the sub scan function.
                if (IsIoLinkMaster(componentData, connectionString, out var technicalAddress))
                {
                    device.AddDeviceFunction(new SmiSubScanFunction(connectionString.Value, technicalAddress));
                }
            }

            return Task.FromResult<IDevice>(device);
        }
        public void Dispose()
        {
        }

        /// <summary>
        /// True only when at least one AP-type connector exists that is not flagged as input, and
        /// every such connector has the Master role. A component with no connectors, or with only
        /// input AP connectors, gives false.
        /// </summary>
        private bool IsApMaster(ComponentData.Contract.ComponentData componentData)
        {
            var engineeringComponent = componentData.MainEngineeringComponent;
            var connectors = engineeringComponent?.Connectors;
            if (connectors == null)
            {
                return false;
            }

            var apMasterConnectors = connectors.Where(c => c.ConnectionType == ConnectionTypes.ApConnectionTypeId
                                                           && !c.Attributes.HasFlag(ConnectorAttributes.IsInput))
                .ToArray();
            if (apMasterConnectors.Length == 0)
            {
                return false;
            }

            return apMasterConnectors.All(y => y.Role == ConnectorRole.Master);
        }

        private bool IsIoLinkMaster(ComponentData.Contract.ComponentData componentData, ConnectionString connectionString,
            out string technicalAddress)
        {
            // Picks the first parameter whose key matches case-insensitively and whose value is
            // non-empty. With no match, FirstOrDefault yields a default pair whose Value is null,
            // which the next check turns into false.
            technicalAddress = connectionString.Parameters.Safe().FirstOrDefault(p =>
                p.Key.Equals("AdditionalAddress", StringComparison.InvariantCultureIgnoreCase) &&
                !string.IsNullOrEmpty(p.Value)).Value;
            if (string.IsNullOrEmpty(technicalAddress))
            {
                return false;
            }
            var engineeringComponent = componentData.MainEngineeringComponent;
            var connectors = engineeringComponent?.Connectors;
            if (connectors == null || connectors.Count == 0)
            {
                return false;
            }

            // At least one IO-Link wired connector must exist and every one must be a Master;
            // unlike IsApMaster, connectors flagged as input are not filtered out.
            var apMasterConnectors = connectors.Where(c => c.ConnectionType == ConnectionTypes.IoLinkWiredConnectionTypeId)
                .ToArray();
            if (apMasterConnectors.Length == 0)
            {
                return false;
            }

            return apMasterConnectors.All(y => y.Role == ConnectorRole.Master);
        }
    }
}
