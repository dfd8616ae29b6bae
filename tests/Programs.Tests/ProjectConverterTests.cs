using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;
using static Programs.Tests.ProgramRunner;

namespace Programs.Tests
{
    /// <summary>
    /// Part 152 (project converter): a legacy XML project converted in place to the JSON project format, the code
    /// telling whether a CODESYS step follows, and a project it refuses.
    /// </summary>
    public class ProjectConverterTests
    {
        private const string Exe = "ProjectConverter.exe";
        private const string EtherCat = "758ac86d-adda-4670-8240-64a0d7f300c6";

        /// <summary>
        /// A master and a drive of the generic tool joined by one connection; the drive carries its engineering data
        /// (product with part number, and an axis with a typed attribute).
        /// </summary>
        private static string LegacyProject(string connectionType) => $@"<?xml version=""1.0"" encoding=""utf-8""?>
<ToolSuiteProject ToolSuiteProjectId=""2f0c5e7a-8d3b-4c61-9a3e-1b2c3d4e5f60"">
  <ComponentGraph>
    <Components>
      <Component Id=""11111111-1111-1111-1111-111111111111"" Name=""Master"">
        <MetaData><Double Name=""Left"" Value=""10"" /><Double Name=""Top"" Value=""20"" /><String Name=""PartNumber"" Value=""0"" /></MetaData>
        <Connectors><Connector><Id>aaaaaaaa-0000-0000-0000-000000000001</Id><Role>Master</Role>
          <ConnectionType>{connectionType}</ConnectionType><ParameterSet /></Connector></Connectors>
        <ToolGuid>00000000-0000-0000-0000-000000000000</ToolGuid>
      </Component>
      <Component Id=""22222222-2222-2222-2222-222222222222"" Name=""Drive"">
        <Connectors><Connector><Id>aaaaaaaa-0000-0000-0000-000000000002</Id><Role>Slave</Role>
          <ConnectionType>{EtherCat}</ConnectionType>
          <ParameterSet><String Name=""CodesysDeviceIdentification"" Value=""5001;0x1;0x2"" /></ParameterSet></Connector></Connectors>
        <ToolGuid>00000000-0000-0000-0000-000000000000</ToolGuid>
        <EngineeringComponents>[{{""Name"":""Drive"",""Product"":{{""Name"":""GENERIC"",""Attributes"":[{{""Name"":""PartNumber"",""Value"":""0""}}]}}}},{{""Name"":""Axis"",""Attributes"":[{{""Name"":""Count"",""Value"":""5"",""DataType"":""Int""}}]}}]</EngineeringComponents>
      </Component>
    </Components>
    <Connections>
      <Connection Source=""11111111-1111-1111-1111-111111111111"" Target=""22222222-2222-2222-2222-222222222222"">
        <ConnectionGuid>44444444-4444-4444-4444-444444444444</ConnectionGuid>
        <SourceConnector>aaaaaaaa-0000-0000-0000-000000000001</SourceConnector>
        <TargetConnector>aaaaaaaa-0000-0000-0000-000000000002</TargetConnector>
      </Connection>
    </Connections>
  </ComponentGraph>
</ToolSuiteProject>";

        /// <summary>
        /// The project file as the suite hands it over: Resources/ToolSuiteProject in the project folder.
        /// </summary>
        private static string WriteProject(string folder, string xml)
        {
            Directory.CreateDirectory(Path.Combine(folder, "Resources"));
            var file = Path.Combine(folder, "Resources", "ToolSuiteProject");
            File.WriteAllText(file, xml);
            return file;
        }

        [Fact]
        public void ConvertsALegacyProjectToJson()
        {
            var file = WriteProject(TempFolder("project"), LegacyProject(EtherCat));

            Assert.Equal(0, Run(Exe, Folder, out _, Quote(file)));

            var project = JObject.Parse(File.ReadAllText(file));
            Assert.Equal("ToolSuiteProject", (string)project["StorageType"]);
            var components = (JArray)project["ComponentGraph"]["Components"];
            Assert.Equal(new[] { "Master", "Drive" }, components.Select(c => (string)c["Name"]["Localization"]));
            Assert.Equal("10,20", (string)components[0]["Position"]);

            // The connection runs from the master's output connector to the drive's input connector: the connectors
            // are written once and referenced after that.
            var objects = project.Descendants().OfType<JObject>().Where(o => o["$id"] != null).ToDictionary(o => (string)o["$id"]);
            JToken Resolve(JToken token) => token["$ref"] != null ? objects[(string)token["$ref"]] : token;
            var connection = project["ComponentGraph"]["Connections"].Single();
            var output = Resolve(components[0]["MainEngineeringComponent"])["Connectors"].Select(Resolve).Single(c => (int)c["Role"] == 9);
            var input = Resolve(components[1]["MainEngineeringComponent"])["Connectors"].Select(Resolve).Single(c => (int)c["Role"] == 8);
            Assert.Same(output, Resolve(connection["SourceConnector"]));
            Assert.Same(input, Resolve(connection["TargetConnector"]));
            Assert.Equal("5001;0x1;0x2", (string)input["ParameterSet"].Single(p => (string)p["Name"] == "CodesysDeviceIdentification")["Value"]);

            // A typed legacy attribute becomes a parameter of its type, holding its value.
            var axis = Resolve(Resolve(components[1]["MainEngineeringComponent"])["Children"].Single());
            var count = axis["ParameterSet"].Single();
            Assert.Contains("System.Int32", (string)count["$type"]);
            Assert.Equal(5, (int)count["Value"]);
        }

        [Fact]
        public void ACodesysProjectUnderToolsAsksForTheControllerStep()
        {
            var folder = TempFolder("project");
            var file = WriteProject(folder, LegacyProject(EtherCat));
            Directory.CreateDirectory(Path.Combine(folder, "Tools", "Codesys"));
            File.WriteAllText(Path.Combine(folder, "Tools", "Codesys", "Line.project"), "codesys");

            Assert.Equal(1, Run(Exe, Folder, out _, Quote(file)));
            Assert.StartsWith("{", File.ReadAllText(file));
        }

        [Fact]
        public void RefusesAProjectItCannotConvert()
        {
            // Only EtherCAT connections are converted; the file stays as it was.
            var xml = LegacyProject("0d6b5b4e-1111-4222-8333-944455556666");
            var file = WriteProject(TempFolder("project"), xml);

            Assert.Equal(-1, Run(Exe, Folder, out _, Quote(file)));
            Assert.Equal(xml, File.ReadAllText(file));

            Assert.Equal(-1, Run(Exe, Folder, out _, Quote(file + ".missing")));
        }
    }
}
