using System;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Xunit;
using Zallevia.ComponentData.Contract;
using Zallevia.MyProjects.Datastore.Entities;
using Zallevia.ToolSuite.Importer;

namespace Suite.Tests
{
    /// <summary>The importers of calculation-tool files and SST projects (296), on files the tests write.</summary>
    public class CalcToolImporterTests
    {
        private static readonly XNamespace Ns = "http://www.zallevia.simulation.com/ZalleviaCalcTool";
        private static readonly Guid Ethernet = new Guid("5b0e4a77-3c1d-4f39-8f3b-7a1e2d9c6b10");

        private static XElement Parameter(string name, string value) => new XElement(Ns + "Parameter", new XAttribute("Name", name), value);

        private static XElement Group(string type, params XElement[] parameters) => new XElement(Ns + "ComponentGroup", new XAttribute("TypeOfGroup", type), parameters);

        /// <summary>An electric sizing file: a controller, a drive (linear, below the controller) and its motor.</summary>
        private static string EmsFile()
        {
            return new XDocument(new XElement(Ns + "Project",
                new XElement(Ns + "ProgramInformation",
                    new XElement(Ns + "ProgramInformationGroup", new XAttribute("TypeOfGroup", "Settings"), new XAttribute("Id", "1"), Parameter("sKeyWord", "ElectromechanicalDrives"))),
                new XElement(Ns + "SystemStructure", Parameter("bActive", "True"),
                    new XElement(Ns + "SystemBlock",
                        new XElement(Ns + "Component", new XAttribute("TypeOfComponent", "Controller"), new XAttribute("Id", "1"),
                            Group("Info", Parameter("sOrderCode", "CMMT-AS-C2"), Parameter("iPartNumber", "8047502"))),
                        new XElement(Ns + "Component", new XAttribute("TypeOfComponent", "Drive"), new XAttribute("Id", "1"),
                            Group("Info", Parameter("sOrderCode", "ELGC-TB-KF-45"), Parameter("iPartNumber", "8062914")),
                            Group("Parameter", Parameter("dStartPosition", "0.1"), Parameter("dNotKept", "1")),
                            Group("Port", Parameter("sComponentType", "Controller"), Parameter("iComponentId", "1"))),
                        new XElement(Ns + "Component", new XAttribute("TypeOfComponent", "Motor"), new XAttribute("Id", "1"),
                            Group("Info", Parameter("sOrderCode", "EMMT-AS-60"), Parameter("iPartNumber", "5242205")),
                            Group("Port", Parameter("sComponentType", "Drive"), Parameter("iComponentId", "1")))),
                    new XElement(Ns + "ControlBlock",
                        new XElement(Ns + "Control", new XAttribute("TypeOfControl", "ControllerPosition"), new XAttribute("Id", "P1"),
                            new XElement(Ns + "ControlGroup", new XAttribute("TypeOfGroup", "Parameter"), Parameter("dTargetPosition", "0.25"))))))).ToString();
        }

        private static SegmentedMemoryBuffer Buffer(string name, string content)
        {
            var buffer = new SegmentedMemoryBuffer { Name = name };
            var data = Encoding.UTF8.GetBytes(content);
            using (var stream = buffer.Open())
                stream.Write(data, 0, data.Length);
            return buffer;
        }

        private static string Value(ParameterSetData set, string name) => set.Single(p => p.Name == name).GetValue<string>();

        [Fact]
        public void ImportsAnElectricSizingFileAsAControllerWithItsDriveAndMotor()
        {
            using (var buffer = Buffer("axis.ems", EmsFile()))
            {
                Assert.True(new EmsImporter("Axis 1").TryCreateComponentInformation(buffer, out var graph, out var exception), exception?.ToString());
                var controller = graph.Components.Single().MainEngineeringComponent;
                Assert.Equal("Axis 1", controller.Name.DefaultValue);
                Assert.Equal("8047502", controller.Product.PartNumber);
                Assert.Equal("linear", Value(controller.ParameterSet, "TypeOfMovement"));
                Assert.Equal("0.25", Value(controller.ParameterSet.Single(p => p.Name == "ControllerPosition P1").Children, "TargetPosition"));
                Assert.Equal(new[] { "ELGC-TB-KF-45", "EMMT-AS-60" }, controller.Children.Select(c => c.Product.OrderCode));
                var drive = controller.Children.First();
                Assert.Equal("0.1", Value(drive.ParameterSet, "StartPosition"));
                Assert.DoesNotContain(drive.ParameterSet, p => p.Name == "NotKept");
            }
        }

        [Fact]
        public void ALayerListedAfterTheControllerIsNoChildAndTheDriveKeepsItsDisplayName()
        {
            var ems = new XDocument(new XElement(Ns + "Project",
                new XElement(Ns + "ProgramInformation",
                    new XElement(Ns + "ProgramInformationGroup", new XAttribute("TypeOfGroup", "Settings"), new XAttribute("Id", "1"), Parameter("sKeyWord", "ElectromechanicalDrives"))),
                new XElement(Ns + "SystemStructure", Parameter("bActive", "True"),
                    new XElement(Ns + "SystemBlock",
                        new XElement(Ns + "Component", new XAttribute("TypeOfComponent", "Drive"), new XAttribute("Id", "1"),
                            Group("Info", Parameter("sOrderCode", "ELGC-TB-KF-45"), Parameter("sName", "Axis_type:2:~:Gantry axis")),
                            Group("Parameter", Parameter("dStartPosition", "0.1")),
                            Group("Port", Parameter("sComponentType", "Controller"), Parameter("iComponentId", "1"))),
                        new XElement(Ns + "Component", new XAttribute("TypeOfComponent", "Controller"), new XAttribute("Id", "1"),
                            Group("Info", Parameter("sOrderCode", "CMMT-AS-C2"))),
                        new XElement(Ns + "Component", new XAttribute("TypeOfComponent", "Layer"), new XAttribute("Id", "1"),
                            Group("Port", Parameter("sComponentType", "Controller"), Parameter("iComponentId", "1"))))))).ToString();
            using (var buffer = Buffer("axis.ems", ems))
            {
                Assert.True(new EmsImporter("Axis 1").TryCreateComponentInformation(buffer, out var graph, out var exception), exception?.ToString());
                var drive = Assert.Single(graph.Components.Single().MainEngineeringComponent.Children);
                Assert.Equal("ELGC-TB-KF-45", drive.Product.OrderCode);
                Assert.Equal("Gantry axis", drive.Name.DefaultValue);
            }
        }

        [Fact]
        public void ImportsAPositioningDrivesFileWithEachPositionOfItsController()
        {
            XElement Position(string id) => new XElement(Ns + "Control", new XAttribute("TypeOfControl", "ControllerPosition"), new XAttribute("Id", id),
                new XElement(Ns + "ControlGroup", new XAttribute("TypeOfGroup", "Parameter"), Parameter("dTargetPosition", "0.25")));
            var xpd = new XDocument(new XElement(Ns + "Project",
                new XElement(Ns + "ProgramInformation",
                    new XElement(Ns + "ProgramInformationGroup", new XAttribute("TypeOfGroup", "Settings"), new XAttribute("Id", "1"), Parameter("sKeyWord", "PositioningDrives"))),
                new XElement(Ns + "SystemStructure", Parameter("bActive", "True"),
                    new XElement(Ns + "SystemBlock",
                        new XElement(Ns + "Component", new XAttribute("TypeOfComponent", "Controller"), Group("Info", Parameter("sOrderCode", "CMMT-AS-C2"))),
                        new XElement(Ns + "Component", new XAttribute("TypeOfComponent", "Drive"), Group("Parameter", Parameter("dStartPosition", "0.1")))),
                    new XElement(Ns + "ControlBlock", Position("P1"), Position("P2"))))).ToString();
            using (var buffer = Buffer("axis.xpd", xpd))
            {
                Assert.True(new XpdImporter("Axis 1").TryCreateComponentInformation(buffer, out var graph, out var exception), exception?.ToString());
                var controller = graph.Components.Single().MainEngineeringComponent;
                Assert.Equal("2", Value(controller.ParameterSet, "PositionList"));
            }
        }

        [Fact]
        public void AFileOfAnotherApplicationIsRefused()
        {
            using (var buffer = Buffer("axis.ems", EmsFile()))
            {
                Assert.False(new HgoImporter().TryCreateComponentInformation(buffer, out var graph, out var exception));
                Assert.IsType<ImportException>(exception);
                Assert.Equal("The file was made with 'ElectromechanicalDrives', but 'HGO' is expected.", exception.Message);
                Assert.Empty(graph.Components);
            }
        }

        [Fact]
        public void ImportsAnSstProjectWithItsConnectionsPositionsAndEmbeddedSizing()
        {
            var group = Guid.NewGuid();
            var controllerNode = Guid.NewGuid();
            var terminalNode = Guid.NewGuid();
            var controller = Guid.NewGuid();
            var outConnector = Guid.NewGuid();
            var inConnector = Guid.NewGuid();
            var project = new
            {
                version = "0.3",
                Id = "p1",
                Name = "Line",
                Nodes = new object[]
                {
                    new { Id = group.ToString(), Name = "Cell", Type = "group", Position = new { X = 100.0, Y = 50.0 } },
                    new
                    {
                        Id = controllerNode.ToString(), Name = "Controller", Type = "component", GroupId = group.ToString(), SolutionId = "s1",
                        Position = new { X = 10.4, Y = 20.0 }, MainComponent = controller.ToString(),
                        Components = new[] { new { Id = controller.ToString(), OrderCode = "CMMT-AS-C2", PartNumber = "8047502", Connectors = new[] { new { Id = outConnector.ToString(), Name = "X1", Type = "Out", ConnectionType = Ethernet.ToString() } } } }
                    },
                    new
                    {
                        Id = terminalNode.ToString(), Name = "Valve terminal", Type = "topologyitem", Position = new { X = 300.0, Y = 0.0 },
                        Components = new[] { new { Id = Guid.NewGuid().ToString(), OrderCode = "VTUX", PartNumber = "8079217", Connectors = new[] { new { Id = inConnector.ToString(), Name = "X1", Type = "In", ConnectionType = Ethernet.ToString() } } } }
                    },
                },
                Edges = new[] { new { Id = Guid.NewGuid().ToString(), SourceConnectorId = outConnector.ToString(), TargetConnectorId = inConnector.ToString(), SourceNodeId = controllerNode.ToString(), TargetNodeId = terminalNode.ToString() } },
                AdditionalNodeData = new[] { new { SolutionId = "s1", ImportType = "ems", Xml = Convert.ToBase64String(Encoding.UTF8.GetBytes(EmsFile())) } },
            };

            using (var buffer = Buffer("line.sst", Newtonsoft.Json.JsonConvert.SerializeObject(project)))
            {
                Assert.True(new SstImporter().TryCreateComponentInformation(buffer, out var graph, out var exception), exception?.ToString());
                Assert.Equal(new[] { "Controller", "Valve terminal" }, graph.Components.Select(c => c.Name.DefaultValue));
                var connection = graph.Connections.Single();
                Assert.Equal(outConnector, connection.SourceConnector.Id);
                Assert.Equal(inConnector, connection.TargetConnector.Id);

                var imported = graph.Components.First();
                Assert.Equal(new System.Windows.Point(110, 70), ((ParameterData<System.Windows.Point>)imported.ParameterSet.Single(p => p.Name == "ImportPosition")).Value);
                // the sizing embedded for this node adds the drive and motor below the controller, keeping its id
                var main = imported.EngineeringComponents.Single(ec => ec.Id == controller);
                Assert.Equal(new[] { "ELGC-TB-KF-45", "EMMT-AS-60" }, main.Children.Select(c => c.Product.OrderCode));
            }
        }

        [Fact]
        public void ImportsAnSstNodeWithTwoIdenticalPartsAndItsEmbeddedSizing()
        {
            var node = Guid.NewGuid();
            var controller = Guid.NewGuid();
            var project = new
            {
                version = "0.3",
                Id = "p1",
                Name = "Line",
                Nodes = new object[]
                {
                    new
                    {
                        Id = node.ToString(), Name = "Controller", Type = "component", SolutionId = "s1", Position = new { X = 0.0, Y = 0.0 }, MainComponent = controller.ToString(),
                        Components = new[]
                        {
                            new { Id = controller.ToString(), OrderCode = "CMMT-AS-C2", PartNumber = "8047502" },
                            new { Id = Guid.NewGuid().ToString(), OrderCode = "CMMT-AS-C2", PartNumber = "8047502" }
                        }
                    },
                },
                Edges = new object[0],
                AdditionalNodeData = new[] { new { SolutionId = "s1", ImportType = "ems", Xml = Convert.ToBase64String(Encoding.UTF8.GetBytes(EmsFile())) } },
            };

            using (var buffer = Buffer("line.sst", Newtonsoft.Json.JsonConvert.SerializeObject(project)))
            {
                Assert.True(new SstImporter().TryCreateComponentInformation(buffer, out var graph, out var exception), exception?.ToString());
                var main = graph.Components.Single().EngineeringComponents.Single(ec => ec.Id == controller);
                Assert.Equal(new[] { "ELGC-TB-KF-45", "EMMT-AS-60" }, main.Children.Select(c => c.Product.OrderCode));
            }
        }
    }
}
