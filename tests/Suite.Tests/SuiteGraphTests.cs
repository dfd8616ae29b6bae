using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.ToolSuite.Graph;
using Zallevia.ToolSuite.Graph.Test;

namespace Suite.Tests
{
    public class SuiteGraphTests
    {
        private static readonly Guid Ethernet = new Guid("6f6d1b52-4a11-4c3a-9d59-0b3bd1a4a001");

        private static SuiteComponentBase Device(string name, params (string Name, ConnectorRole Role)[] connectors)
        {
            var component = new SuiteComponentBase { Name = name, Position = new System.Windows.Point(10, 20) };
            var main = new EngineeringComponent { Name = name };
            foreach (var connector in connectors)
                main.Connectors.Add(new Connector { Name = connector.Name, Role = connector.Role, ConnectionType = Ethernet });
            component.MainEngineeringComponent = main;
            main.ParameterSet.SetValue("Address", "127.0.0.1");
            return component;
        }

        [Fact]
        public void AProjectGraphIsBuiltSavedAndLoaded()
        {
            var graph = new SuiteComponentGraphBase();
            var controller = Device("Controller", ("X1", ConnectorRole.Out));
            var terminal = Device("Terminal", ("X1", ConnectorRole.In), ("X2", ConnectorRole.Out));
            // the terminal passes the network on from its input to its output
            var terminalMain = terminal.MainEngineeringComponent;
            terminalMain.Connections.Add(terminalMain.Connectors.GetConnector("X1").Id, terminalMain.Connectors.GetConnector("X2").Id);
            var drive = Device("Drive", ("X1", ConnectorRole.In));
            graph.AddVertexRange(new[] { controller, terminal, drive });
            graph.AddEdge(new SuiteConnectionBase(controller.GetConnectors().Single(), terminal.GetConnectors(ConnectorRole.In).Single()));
            graph.AddEdge(new SuiteConnectionBase(terminal.GetConnectors(ConnectorRole.Out).Single(), drive.GetConnectors().Single()));

            var start = controller.GetConnectors().Single();
            Assert.Equal(new[] { "Controller", "Terminal", "Drive" }, graph.GetNetworkComponents(start).Select(c => c.Name));

            var file = Path.Combine(Path.GetTempPath(), "suite-project-" + Guid.NewGuid().ToString("N") + ".json");
            try
            {
                new SuiteProjectLoader().SaveToFile(file, new SuiteProjectData { ComponentGraph = graph.SuiteExportData(new Dictionary<object, object>()) });
                var project = new TestSuiteProject();
                project.LoadFromFile(file);

                var loaded = project.ComponentGraph;
                Assert.False(loaded.IsDirty);
                Assert.Equal(3, loaded.VertexCount);
                Assert.Equal(2, loaded.EdgeCount);
                var loadedTerminal = loaded.Vertices.Single(c => c.Name == "Terminal");
                Assert.Equal(terminal.Id, loadedTerminal.Id);
                Assert.Equal(new System.Windows.Point(10, 20), loadedTerminal.Position);
                Assert.Equal("127.0.0.1", loadedTerminal.MainEngineeringComponent.ParameterSet.GetValue<string>("Address"));
                var loadedStart = loaded.Vertices.Single(c => c.Name == "Controller").GetConnectors().Single();
                Assert.Equal(new[] { "Controller", "Terminal", "Drive" }, loaded.GetNetworkComponents(loadedStart).Select(c => c.Name));
                Assert.All(loaded.Edges, c => Assert.Same(c.SourceConnector.Component, c.SourceComponent));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void AGraphTreeFollowsTheGraphAndTheGraphRoundTripsThroughXml()
        {
            var graph = new Graph();
            var plant = new Vertex { Name = "Plant" };
            var line = new Vertex { Name = "Line" };
            var cell = new Vertex { Name = "Cell" };
            var spare = new Vertex { Name = "Spare" };
            GraphTreeNode.SetRootNodePolicy(spare, Zallevia.ToolSuite.SDK.Data.RootNodePolicy.Never);
            graph.AddVertexRange(new[] { plant, line, cell, spare });
            graph.AddEdge(new Edge(plant, line));

            using (var tree = new GraphTree(graph))
            {
                // roots: vertices no edge leads to, unless their policy says never
                Assert.Equal(new[] { "Cell", "Plant" }, tree.Items.Select(n => n.Name).OrderBy(n => n));
                Assert.Equal("Line", tree.Items.Single(n => n.Name == "Plant").Items.Single().Name);

                // a new edge makes the cell a child of the line and takes its root node away
                graph.AddEdge(new Edge(line, cell));
                Assert.Equal(new[] { "Plant" }, tree.Items.Select(n => n.Name));
                Assert.Equal("Cell", tree.Items.Single().Items.Single().Items.Single().Name);
            }

            var serializer = new Zallevia.ToolSuite.Graph.Xml.GraphXmlSerializer();
            var loaded = serializer.Deserialize<Graph>(serializer.Serialize<Graph>(graph));
            Assert.Equal(new[] { "Cell", "Line", "Plant", "Spare" }, loaded.Vertices.Select(v => v.Name).OrderBy(n => n));
            Assert.Equal(new[] { "Line->Cell", "Plant->Line" }, loaded.Edges.Select(e => e.Source.Name + "->" + e.Target.Name).OrderBy(n => n));
            Assert.Equal(Zallevia.ToolSuite.SDK.Data.RootNodePolicy.Never, GraphTreeNode.GetRootNodePolicy(loaded.GetVertex(spare.Id)));
        }
    }
}
