using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Xunit;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.ComponentData.Device;
using Zallevia.ComponentData.Extensions;
using Zallevia.ComponentData.Json;
using Zallevia.ComponentData.Contract.Device;

namespace Suite.Tests
{
    /// <summary>The component data (009): topology, networks, products and parameters, save and load, device descriptions.</summary>
    public class ComponentDataTests
    {
        private static readonly Guid Ethernet = new Guid("0d9b1b7e-1f0a-4a8e-9b55-2c4d6e8f0a11");

        private static Component Device(string name, params string[] connectors)
        {
            var component = new Component { Name = name };
            var main = new EngineeringComponent { Name = name };
            foreach (var connector in connectors)
                main.Connectors.Add(new Connector { Name = connector, Role = connector.StartsWith("in") ? ConnectorRole.In : ConnectorRole.Out, ConnectionType = Ethernet });
            component.MainEngineeringComponent = main;
            return component;
        }

        private static Connector Port(Component component, string name) => component.MainEngineeringComponent.Connectors.Single(c => c.Name.DefaultValue == name);

        [Fact]
        public void ATopologyIsWalkedSavedAndLoaded()
        {
            var graph = new SimpleComponentGraph();
            var plc = Device("PLC", "out");
            var terminal = Device("Terminal", "in", "out");
            var drive = Device("Drive", "in");
            var main = terminal.MainEngineeringComponent;
            Assert.NotNull(main.Connections.Add(Port(terminal, "in").Id, Port(terminal, "out").Id));
            graph.Components.AddRange(new[] { plc, terminal, drive });
            graph.Connections.Add(ConnectionFactory.Current.Create(Port(plc, "out"), Port(terminal, "in")));
            graph.Connections.Add(ConnectionFactory.Current.Create(Port(terminal, "out"), Port(drive, "in")));

            Assert.Equal(new[] { "PLC", "Terminal", "Drive" }, graph.GetNetworkComponents(Port(plc, "out")).Select(c => c.Name.DefaultValue));
            Assert.Equal(new[] { "Drive", "Terminal", "PLC" }, graph.GetNetworkComponents(Port(drive, "in"), backward: true).Select(c => c.Name.DefaultValue));

            var json = JsonConvert.SerializeObject(graph.ExportData(), ComponentDataJsonSettings.Default);
            var loaded = new SimpleComponentGraph(JsonConvert.DeserializeObject<ComponentGraphData>(json, ComponentDataJsonSettings.Default));

            Assert.Equal(graph.Id, loaded.Id);
            var loadedPlc = loaded.GetComponent(plc.Id);
            Assert.Equal(new[] { plc.Id, terminal.Id, drive.Id }, loaded.GetNetworkComponents(Port(loadedPlc, "out")).Select(c => c.Id));
            Assert.All(loaded.Connections, c => Assert.Same(c.SourceConnector.Component, c.SourceComponent));
            Assert.Single(loaded.GetOutConnections(loadedPlc));
        }

        [Fact]
        public void ProductsAreSharedThroughTheCatalogAndParametersKeepTheirType()
        {
            var component = new Component();
            var first = component.EngineeringComponents.Add(Guid.NewGuid());
            var second = (EngineeringComponent)component.EngineeringComponents.Add(Guid.NewGuid());
            var product = new EngineeringProduct { PartNumber = "8047502", OrderCode = "CMMT-AS-C2" };
            ((EngineeringComponent)first).Product = product;

            Assert.Same(product, component.EngineeringProductCatalog.GetProduct("8047502", null));
            second.AssignProduct(product.Id);
            Assert.Same(product, second.Product);
            second.AssignProduct(Guid.NewGuid());
            Assert.Null(second.Product);

            product.ParameterSet.SetValue("Slots", 8);
            Assert.Throws<InvalidOperationException>(() => product.ParameterSet.AddParameter("Slots", 9));
            var data = product.ExportData();
            Assert.True(data.ParameterSet.TryGetValue("Slots", out int slots));
            Assert.Equal(8, slots);
            data.ParameterSet.SetOrAddValue("Vendor", "Zallevia");
            var copy = new EngineeringProduct();
            copy.ImportData(data);
            Assert.Equal(8, copy.ParameterSet.GetValue<int>("Slots"));
            Assert.Equal("Zallevia", copy.ParameterSet.GetValue<string>("Vendor"));
        }

        [Fact]
        public void ItemListsRefuseRepeatedIdsAndRemovingAConnectorDropsItsConnections()
        {
            var terminal = Device("Terminal", "in", "out");
            var main = terminal.MainEngineeringComponent;
            var connection = main.Connections.Add(Port(terminal, "in").Id, Port(terminal, "out").Id);
            var actions = new List<string>();
            main.Connectors.Changing += (s, e) => actions.Add("changing " + e.Action);
            main.Connectors.Changed += (s, e) => actions.Add("changed " + e.Action);

            Assert.False(main.Connectors.Add(new Connector(Port(terminal, "in").Id)));
            Assert.True(main.Connectors.Remove(Port(terminal, "out")));

            Assert.Equal(new[] { "changing Remove", "changed Remove" }, actions);
            Assert.Empty(main.Connections);
            Assert.Equal(-1, ((Connection)connection).Index);

            // data with a known id updates that connector, new data is added
            var data = main.Connectors.ExportData();
            data[0].Attributes = ConnectorAttributes.Gateway;
            data.Add(new ConnectorData(Guid.NewGuid(), "out", ConnectorRole.Out, Ethernet));
            main.Connectors.ImportData(data);
            Assert.Equal(new[] { "in", "out" }, main.Connectors.Select(c => c.Name.DefaultValue));
            Assert.Equal(ConnectorAttributes.Gateway, Port(terminal, "in").Attributes);
        }

        private static DeviceDescription Description(string type, string version, bool local)
        {
            return new DeviceDescription { DeviceIdentification = new DeviceIdentification(type, "1", version), IsLocal = local };
        }

        [Fact]
        public void DeviceDescriptionsAreFoundInTheTreeWhichDerivesTheirInstallationState()
        {
            var root = new DeviceDescriptionNode { Name = "Devices" };
            var current = new DeviceDescriptionNode { Name = "CPX-AP" };
            current.DeviceDescriptions.AddRange(new[] { Description("CPX-AP-I-EP", "1.2.0", true), Description("CPX-AP-I-EP", "1.1.0", false) });
            var outdated = new DeviceDescriptionNode { Name = "CMMT" };
            outdated.DeviceDescriptions.AddRange(new[] { Description("CMMT-AS", "2.0.0", false), Description("CMMT-AS", "1.5.0", true) });
            var missing = new DeviceDescriptionNode { Name = "IO-Link" };
            missing.DeviceDescriptions.Add(Description("SPAU", "1.0.0", false));
            root.Children.AddRange(new[] { current, outdated, missing });

            Assert.Equal(InstallationState.Local, current.State);
            Assert.Equal(InstallationState.Update, outdated.State);
            Assert.Equal(InstallationState.Remote, missing.State);
            Assert.Equal(InstallationState.Update, root.State);
            Assert.Equal(new[] { "2.0.0", "1.5.0" }, ((DeviceDescriptionNodeList)root.Children).FindDeviceDescriptions("^CMMT").Select(d => d.DeviceIdentification.Version));
        }
    }
}
