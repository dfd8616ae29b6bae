/*
 * Builds one Component for each rack of scanned AP devices, turning every device into an
 * EngineeringComponent filled from product data looked up by module code and part number, then
 * stamped with the device's own parameters. While doing so it pairs each scanned connector with a
 * matching engineering connector and adds the pair to a dictionary supplied by the caller, so
 * connections can be resolved through it later. The main engineering component is the master
 * device when the rack holds it, otherwise the rack's first device. A connector matches when it is
 * of the AP connection type and its role and socket type fit; cable-based OUT connectors are
 * handed out in order so each gets a different engineering connector.
 */
using EngineeringProduct = Zallevia.ComponentData.EngineeringProduct;
using EngineeringComponent = Zallevia.ComponentData.EngineeringComponent;
using Connector = Zallevia.ComponentData.Connector;
using Component = Zallevia.ComponentData.Component;
using System.Collections.Generic;
using System.Linq;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.Engp.Workflows.AP.Topology;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Tool.ToolToToolContractAgreements;
using ConnectorRole = Zallevia.Engp.Workflows.AP.Topology.ConnectorRole;
using ConnectorType = Zallevia.Engp.Workflows.AP.Topology.ConnectorType;
using EcConnectorRole = Zallevia.ComponentData.Contract.ConnectorRole;

namespace Zallevia.Plugin.CPX_AP.Logic.TopologyComparison
{
    internal class ComponentCreator
    {
        private readonly IEngineeringProductDataProvider _engineeringProductDataProvider;
        /// <summary>
        /// Owned by the caller and only written here; Dictionary.Add throws on a key already
        /// present, so a scanned connector must not be mapped twice.
        /// </summary>
        private readonly Dictionary<ApTopologyDeviceConnector, Connector> _connectorLookup;

        public ComponentCreator(IEngineeringProductDataProvider engineeringProductDataProvider,
            Dictionary<ApTopologyDeviceConnector, Connector> connectorLookup)
        {
            _engineeringProductDataProvider = engineeringProductDataProvider;
            _connectorLookup = connectorLookup;
        }

        public Component CreateComponent(ApTopologyDevice apMaster, ApTopologyRack apRack)
        {
            var component = new Component();
            // True only when the master itself is one of this rack's devices, which decides
            // whether the first device or the master becomes main.
            var hasDockedMaster = apRack.Devices.Any(d => d == apMaster);
            foreach (var apDevice in apRack.Devices)
            {
                var engComponent = CreateEngineeringComponent(apDevice);
                component.EngineeringComponents.Add(engComponent);

                // Calc the main engineering component
                if (component.MainEngineeringComponent == null)
                {
                    // Use docked master device as the main component only if we have one.
                    if (!hasDockedMaster || apDevice == apMaster)
                    {
                        // With master M and rack [A, M, B], A is skipped because the rack holds M,
                        // M becomes main, and B is skipped because main is already set; for rack
                        // [A, B] without M, A becomes main.
                        SetMainEngineeringComponent(component, engComponent);
                    }
                }

                // Runs after the engineering component is built, since matching searches the
                // connectors imported from product data.
                MapConnectors(apDevice, engComponent);
            }
            return component;
        }

        private EngineeringComponent CreateEngineeringComponent(ApTopologyDevice apDevice)
        {
            // The provider may return null; the component then gets an empty product and only the
            // parameters set below.
            var engineeringProductData = _engineeringProductDataProvider.GetEngineeringProductData(apDevice.ModuleCode, apDevice.PartNumber.ToString());
            if (engineeringProductData != null)
            {
                foreach (var connector in engineeringProductData.Connectors)
                {
                    // New ids are set before the import below, so the imported connectors carry
                    // ids generated for this device rather than the ones held in the provider's
                    // data.
                    connector.Id = System.Guid.NewGuid();
                }
            }
            // D02 pads the address to at least two digits: address 5 gives "ApDevice(05)", 123
            // gives "ApDevice(123)".
            var engComponent = new EngineeringComponent
            {
                Name = $"ApDevice({apDevice.ApAddress:D02})",
                Product = new EngineeringProduct()
            };

            if (engineeringProductData != null)
            {
                engComponent.Product.ImportData(engineeringProductData);
                engComponent.ImportData(engineeringProductData.ToEngineeringComponentData());
            }
            // Set after the import so these values win over anything the product data brought for
            // the same keys.
            engComponent.Product.PartNumber = apDevice.PartNumber.ToString();
            engComponent.Product.ParameterSet.SetValue("ProductKey", apDevice.ProductKey);
            engComponent.ParameterSet.SetValue("ApAddress", apDevice.ApAddress);
            engComponent.ParameterSet.SetValue("IsVisible", apDevice.IsVisible);
            engComponent.ParameterSet.SetValue("ModuleCode", apDevice.ModuleCode);
            engComponent.ParameterSet.SetValue("ManKaId", apDevice.ManKaId);
            engComponent.ParameterSet.SetValue("Pu0Id", apDevice.Pu0Id);
            engComponent.ParameterSet.SetValue("Pu1Id", apDevice.Pu1Id);
            engComponent.ParameterSet.SetValue("RackId", apDevice.RackId);
            engComponent.SetApAddress(apDevice.ApAddress);
            return engComponent;
        }

        /// <summary>
        /// The component takes its name from the main engineering component, such as
        /// "ApDevice(01)".
        /// </summary>
        private static void SetMainEngineeringComponent(Component component, EngineeringComponent ec)
        {
            component.MainEngineeringComponent = ec;
            component.Name = ec.Name;
        }

        private void MapConnectors(ApTopologyDevice apDevice, EngineeringComponent ec)
        {
            // A device without connectors adds no lookup entries.
            if (apDevice.Connectors == null)
            {
                return;
            }

            // OUT connectors are mapped to the OUT connectors of cable used to plug
            // in a following device.
            int socketOutIndex = 0;
            // socketOutIndex is local to this call, so the OUT counter restarts at 0 for each
            // device.
            foreach (ApTopologyDeviceConnector apConnector in apDevice.Connectors)
            {
                Connector connector = FindConnector(ec, apConnector, ref socketOutIndex);
                if (connector != null)
                {
                    // Connectors with no match are left out of the lookup.
                    _connectorLookup.Add(apConnector, connector);
                }
            }
        }

        private static Connector FindConnector(IEngineeringComponent ec, ApTopologyDeviceConnector apConnector,
            ref int socketOutIndex)
        {
            // The query is deferred and is evaluated only by the FirstOrDefault or
            // ElementAtOrDefault below.
            var socketConnectors = ec.Connectors.Items
                .Where(c => c.ConnectionType == ConnectionTypes.ApConnectionTypeId
                            && MatchConnectorRole(c.Role, apConnector.Role)
                            && MatchConnectorSocketType(c, apConnector.Type));
            // Connectors that are not cable-based OUT take the first match, so several of them may
            // map to the same engineering connector.
            if (apConnector.Role != ConnectorRole.Out || !apConnector.Type.IsCableBased())
            {
                return socketConnectors.FirstOrDefault() as Connector;
            }

            // If a device has two cable OUT connectors and engineering connectors X and Y match,
            // the first gets X and the second Y; a third gets null and stays unmapped, while the
            // index still advances.
            var socketOut = socketConnectors.ElementAtOrDefault(socketOutIndex) as Connector;
            // Remember the selected OUT connector id to make the OUT connectors unique.
            ++socketOutIndex;

            return socketOut;
        }

        private static bool MatchConnectorRole(EcConnectorRole ecRole, ConnectorRole apRole)
        {
            // Any engineering role other than In matches scanned OUT; In matches scanned IN
            // only.
            return ecRole != EcConnectorRole.In ? apRole == ConnectorRole.Out : apRole == ConnectorRole.In;
        }

        /// <summary>
        /// A cable-based type (Socket or ApRj45) matches any non-backplane connector, Backplane
        /// requires a backplane connector, and every other type matches all connectors.
        /// </summary>
        private static bool MatchConnectorSocketType(IConnector ecConnector, ConnectorType apType)
        {
            return apType.IsCableBased() ? !ecConnector.IsBackplaneConnector() :
                       // Do the check for fieldbusmaster explicitly since in this case the connector role is InOut - so we don't know the type
                       // from the role but from the parameters of the component data provider used to create the enginerring component (e.g. legacy one).
                   apType != ConnectorType.Backplane || ecConnector.IsBackplaneConnector();
        }
    }
}
