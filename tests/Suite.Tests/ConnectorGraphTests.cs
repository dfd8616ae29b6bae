using System;
using Xunit;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;

namespace Suite.Tests
{
    public class ConnectorGraphTests
    {
        private static readonly Guid Backplane = new Guid("5b0e8d2a-3c1f-4e6a-9d7b-1a2c3e4f5a6b");

        private static Component Module(string name)
        {
            var component = new Component { Name = name };
            var module = new EngineeringComponent { Name = name };
            module.Connectors.Add(new Connector { Name = "in", Role = ConnectorRole.In, ConnectionType = Backplane, Attributes = ConnectorAttributes.Backplane });
            module.Connectors.Add(new Connector { Name = "out", Role = ConnectorRole.Out, ConnectionType = Backplane, Attributes = ConnectorAttributes.Backplane });
            component.MainEngineeringComponent = module;
            return component;
        }

        [Fact]
        public void BackplaneEdgesDoNotCrossComponents()
        {
            var graph = new SimpleComponentGraph();
            graph.Components.AddRange(new[] { Module("A"), Module("B") });
            var connectorGraph = new ConnectorGraph(graph);

            Assert.Empty(connectorGraph.Edges);
            Assert.Equal(0, connectorGraph.EdgeCount);
        }
    }
}
