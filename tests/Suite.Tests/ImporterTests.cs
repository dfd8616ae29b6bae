using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;
using Zallevia.ComponentData.Contract;
using Zallevia.ToolSuite.XpdImporter;

namespace Suite.Tests
{
    public class ImporterTests
    {
        private static readonly XNamespace Ns = "http://www.zallevia.simulation.com/ZalleviaCalcTool";

        private static XElement Parameter(string name, string value) => new XElement(Ns + "Parameter", new XAttribute("Name", name), value);

        private static XElement Component(string type, string orderCode, string partNumber, params XElement[] parameters)
        {
            return new XElement(Ns + "Component", new XAttribute("TypeOfComponent", type),
                new XElement(Ns + "ComponentGroup", new XAttribute("TypeOfGroup", "Info"), Parameter("sOrderCode", orderCode), Parameter("iPartNo", partNumber)),
                new XElement(Ns + "ComponentGroup", new XAttribute("TypeOfGroup", "Parameter"), parameters));
        }

        /// <summary>A calculation tool file: program information, one active system with a controller, a motor and a position.</summary>
        private static string WriteXpd(bool active)
        {
            var document = new XDocument(new XElement(Ns + "Project",
                new XElement(Ns + "ProgramInformation",
                    new XElement(Ns + "ProgramInformationGroup", new XAttribute("Id", "1"), Parameter("sProgramVersionInfo", "4.2"), Parameter("sProjectName1", "Handling"))),
                new XElement(Ns + "SystemStructure", Parameter("bActive", active ? "True" : "False"), Parameter("sApplication", "Positioning"),
                    new XElement(Ns + "SystemBlock",
                        Component("Controller", "CMMT-AS-C2", "8047502", Parameter("dVoltage", "230")),
                        Component("Motor", "EMMT-AS-60", "5242205", Parameter("dMass", "1.5"), Parameter("sIgnored", "x"))),
                    new XElement(Ns + "ControlBlock",
                        new XElement(Ns + "Control", new XAttribute("TypeOfControl", "ControllerPosition"), new XAttribute("Id", "P1"),
                            new XElement(Ns + "ControlGroup", new XAttribute("TypeOfGroup", "Parameter"), Parameter("dTargetPosition", "0.25")))))));
            var file = Path.Combine(Path.GetTempPath(), "import-" + Guid.NewGuid().ToString("N") + ".xpd");
            document.Save(file);
            return file;
        }

        private static string Value(ParameterSetData set, string name) => ((ParameterData<string>)set.Single(p => p.Name == name)).Value;

        [Fact]
        public void ImportsACalculationToolFileAsAControllerWithItsComponents()
        {
            var file = WriteXpd(active: true);
            try
            {
                using (var stream = File.OpenRead(file))
                {
                    Assert.True(new Importer().TryCreateComponentInformation("Axis 1", stream, out var result, out var exception), exception?.ToString());
                    var controller = result.Single();
                    Assert.Equal("Axis 1", controller.Name);
                    Assert.Equal("8047502", controller.Product.PartNumber);
                    Assert.Equal("CMMT-AS-C2", controller.Product.OrderCode);
                    Assert.Equal("230", Value(controller.ParameterSet, "Voltage"));
                    Assert.Equal("Controller", Value(controller.ParameterSet, "ComponentType"));
                    var positions = controller.ParameterSet.Single(p => p.Name == "PositionList");
                    Assert.Equal("1", ((ParameterData<string>)positions).Value);
                    Assert.Equal("0.25", Value(positions.Children.Single().Children, "TargetPosition"));

                    var motor = controller.Children.Single();
                    Assert.Equal("EMMT-AS-60", motor.Name);
                    Assert.Equal("1.5", Value(motor.ParameterSet, "Mass"));
                    Assert.DoesNotContain(motor.ParameterSet, p => p.Name == "Ignored");
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void AFileWithoutAnActiveControllerIsRefused()
        {
            var file = WriteXpd(active: false);
            try
            {
                using (var stream = File.OpenRead(file))
                {
                    Assert.False(new Importer().TryCreateComponentInformation("Axis 1", stream, out _, out var exception));
                    Assert.NotNull(exception);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
