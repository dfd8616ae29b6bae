/*
 * Builds the imported topology into the project. AddEcSlave registers the modules of the EtherCAT
 * slave group as devices, and AddApSlaves creates one component per group and chains them
 * together. Create must be used because it captures the current main engineering component's
 * non-backplane out connector as the first link of the chain. Each added component is connected
 * from the previous out connector to its own in connector, and its own out connector becomes the
 * next link. The builder therefore keeps state across calls, and components are chained in the
 * order they are added.
 */
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Threading;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.ComponentData.Contract;

namespace Zallevia.Plugin.CPX_AP.Logic.EtherCat
{
    public class TopologyBuilder
    {
        private readonly IComponentManager _componentManager;
        private readonly IDeviceComponentConfigurationManager _deviceComponentConfigurationManager;
        private readonly IExternalLogger _logger;
        private IConnector _previousComponentOutConnector;

        public static TopologyBuilder Create(IComponentManager componentManager, IDeviceComponentConfigurationManager deviceComponentConfigurationManager, IExternalLogger logger)
        {
            var topologyBuilder = new TopologyBuilder(componentManager, deviceComponentConfigurationManager, logger);
            topologyBuilder.InitializeConnector();
            return topologyBuilder;
        }

        private TopologyBuilder(IComponentManager componentManager, IDeviceComponentConfigurationManager deviceComponentConfigurationManager, IExternalLogger logger)
        {
            _componentManager = componentManager;
            _deviceComponentConfigurationManager = deviceComponentConfigurationManager;
            _logger = logger;
        }

        private IComponent CurrentComponent => _componentManager.ComponentDataService.Component;

        private IEngineeringComponent MainEngineeringComponent => CurrentComponent.MainEngineeringComponent;

        private void InitializeConnector()
        {
            _previousComponentOutConnector = MainEngineeringComponent.GetNonBackplaneApConnector(ConnectorRole.Out);
        }

        public void AddEcSlave(ImportComponent ecSlave, CancellationToken ct)
        {
            // The index passed to AddDevice is the item's position within the group, counting
            // skipped AP master items. Skipping the AP master therefore leaves a gap rather than
            // shifting later positions.
            for (var index = 0; index < ecSlave.Items.Count; index++)
            {
                ct.ThrowIfCancellationRequested();

                var importItem = ecSlave.Items[index];
                if (importItem.IsApMaster)
                {
                    continue;
                }

                _deviceComponentConfigurationManager.AddDevice(importItem.ModuleCode, index);
            }
        }

        public async Task AddApSlaves(IEnumerable<ImportComponent> importComponents, CancellationToken ct)
        {
            // Groups are awaited one after another, which keeps the chain order equal to the group
            // order. Running them concurrently would race on the shared previous connector.
            foreach (var importComponent in importComponents)
            {
                ct.ThrowIfCancellationRequested();

                await AddComponentAsync(importComponent, ct);
            }
        }

        private async Task AddComponentAsync(ImportComponent importComponent, CancellationToken cancellationToken)
        {
            var addedComponent = await _componentManager.AddComponentAsync(importComponent.MainItem.EngineeringProductData.PartNumber, importComponent.MainItem.EngineeringProductData.OrderCode, name: importComponent.MainItem.OriginalImportData.Name.Value);
            // Every item after the first becomes an extra engineering component of the added
            // component; the first item is not added here.
            AddEngineeringComponents(addedComponent, importComponent.Items.Skip(1), cancellationToken);
            await ConnectComponentToPreviousComponent(addedComponent);
        }

        private static void AddEngineeringComponents(IComponent addedComponent, IEnumerable<ImportItem> importItems, CancellationToken cancellationToken)
        {
            foreach (var importItem in importItems)
            {
                cancellationToken.ThrowIfCancellationRequested();

                var engineeringComponentData = importItem.EngineeringProductData.ToEngineeringComponentData();
                addedComponent.EngineeringComponents.Add(engineeringComponentData);
            }
        }

        private async Task ConnectComponentToPreviousComponent(IComponent addedComponent)
        {
            // Once no out connector is known, this returns before updating it, so no later
            // component is connected either.
            if (_previousComponentOutConnector == null)
            {
                return;
            }

            var currentCompInConnector = addedComponent.GetNonBackplaneApConnector(ConnectorRole.In);
            if (currentCompInConnector == null)
            {
                // Without an in connector the previous out connector is kept, so the next
                // component links to the same earlier component.
                return;
            }

            if (await ConnectAsync(_previousComponentOutConnector, currentCompInConnector) == null)
            {
                // A failed connection is only logged, and the chain still advances to the new
                // component's out connector.
                _logger.Error($"Failed to create connection between components: {_previousComponentOutConnector.Component.Name} and {currentCompInConnector.Component.Name}");
            }

            _previousComponentOutConnector = addedComponent.GetNonBackplaneApConnector(ConnectorRole.Out);
        }

        private Task<IConnection> ConnectAsync(IConnector from, IConnector to)
        {
            var connectionFrom = new EndpointRef(from.Component.Id, from.EngineeringComponent.Id, from.Id);
            var connectionTo = new EndpointRef(to.Component.Id, to.EngineeringComponent.Id, to.Id);

            // Requires the component data service to implement IComponentDataService2; otherwise
            // the cast throws InvalidCastException.
            return ((IComponentDataService2)_componentManager.ComponentDataService).ConnectAsync(connectionFrom, connectionTo);
        }
    }
}
