using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Xunit;
using Zallevia.Common.Contract.IO;
using Zallevia.ComponentData.Contract;
using Zallevia.FunctionTool.APServices.ApddHandling.Catalog;
using Zallevia.FunctionTool.APServices.ApddHandling.DeviceDescription;
using Zallevia.FunctionTool.APServices.ApddHandling.Extensions;
using Zallevia.FunctionTool.APServices.ApddHandling.IO;
using Zallevia.FunctionTool.APServices.ApddHandling.XamlMarkup;
using Zallevia.ComponentData;
using ConnectionTypes = Zallevia.Tool.ToolToToolContractAgreements.ConnectionTypes;

namespace CpxAp.Tests
{
    /// <summary>022 and 021: the AP services read APDDs into the AP product catalog and keep the AP device repository.</summary>
    public class ApServicesTests
    {
        // The input module as an AP slave (module class 200) with its AP ports as a fieldbus: XF10 in from the master, XF20 out
        // to the next module.
        internal static readonly string InputModuleWithApPorts = DeviceDescriptionTests.InputModuleApdd.Replace(
            @"""ApPorts"": { ""PortList"": [ { ""Name"": ""XF10"", ""Type"": 1, ""PhyMapping"": 0, ""Latency"": 10, ""ConnectorType"": 1 } ] }",
            @"""ApPorts"": { ""PortList"": [ { ""$id"": ""1"", ""Name"": ""XF10"", ""Type"": 1, ""PhyMapping"": 0, ""Latency"": 10, ""ConnectorType"": 1 },
                                     { ""$id"": ""2"", ""Name"": ""XF20"", ""Type"": 2, ""PhyMapping"": 1, ""Latency"": 10, ""ConnectorType"": 1 } ],
                         ""FieldbusList"": [ { ""FieldbusType"": 21, ""Role"": 1, ""FieldbusPortList"": [ { ""$ref"": ""1"" }, { ""$ref"": ""2"" } ] } ] }")
            .Replace(@"""ModuleClass"": 1,", @"""ModuleClass"": 200,");

        [Fact]
        public async Task TheCatalogIsGeneratedFromTheApddFilesRead()
        {
            Assert.Contains("FieldbusList", InputModuleWithApPorts);
            // the APDD files as read from disk; one of them is gone by the time it is read
            var missing = new MemoryFileInfo("removed.json", new byte[0]);
            missing.Delete();
            var apdds = ApddReader.Read(new IFileInfo[] { new MemoryFileInfo("input-module.json", Encoding.UTF8.GetBytes(InputModuleWithApPorts)), missing },
                out var invalidApddFiles);
            Assert.Same(missing, invalidApddFiles.Single().File);
            Assert.IsType<FileNotFoundException>(invalidApddFiles.Single().Reason);

            var result = await GenerationHelper.GenerateCatalogAsync(apdds);

            // One product per variant, each with the AP ports as its connectors: in from the master, out to the next module.
            Assert.True(result.Successful);
            Assert.Equal(new[] { "IN-4", "IN-8" }, result.CatalogData.EngineeringProductCatalog.Select(p => p.OrderCode).ToArray());
            var product = result.CatalogData.EngineeringProductCatalog[0];
            Assert.Equal("5001", product.PartNumber);
            Assert.Equal(new[] { "XF10 In", "XF20 Out" }, product.Connectors.Select(c => $"{c.Name.Value} {c.Role}").ToArray());
            Assert.Equal(product.Connectors[0].ConnectionType, product.Connectors[1].ConnectionType);

            // One catalog entry per product, offered for use; AP ports without an RJ45 connector make the device type "none"
            // (the AP device type is kept for Ethernet based AP devices).
            Assert.Equal(2, result.CatalogData.CatalogItems.Count);
            Assert.All(result.CatalogData.CatalogItems, item =>
            {
                Assert.Equal("none", item.DeviceTypes.Single().Id);
                Assert.Equal(CatalogItemState.Active, item.State);
                Assert.NotNull(item.MainEngineeringComponent);
            });
        }

        [Fact]
        public void TheReleaseDateIsReadFromTheFileVersionDate()
        {
            var apdd = new Apdd(Encoding.UTF8.GetBytes(InputModuleWithApPorts.Replace(@"""2024-01-01""", @"""2024-01-01T08:30:00""")),
                "input-module.json");

            Assert.Equal(new DateTime(2024, 1, 1, 8, 30, 0), apdd.ReleaseDate);
        }

        [Fact]
        public void AProductBuiltWithAWarningStaysAWarningWhenAskedForAgain()
        {
            var apdd = new Apdd(Encoding.UTF8.GetBytes(InputModuleWithApPorts), "input-module.json");
            var provider = new EngineeringProductDataProvider(new DeviceDescriptionInterpreterManager(new[] { apdd }),
                XamlMarkupManager.Default.MarkupProvider, new CodesysDeviceIdentificationFactory());

            // an order code none of the variants has: no part number is found
            var first = provider.GetEngineeringProductDataResult("IN-99", apdd.ProductDefinition);
            var again = provider.GetEngineeringProductDataResult("IN-99", apdd.ProductDefinition);

            Assert.NotNull(first.EngineeringProductData);
            Assert.False(first.Succeeded);
            Assert.Equal(first.Type, again.Type);
            Assert.Equal(first.Message, again.Message);
        }

        [Fact]
        public async Task AnApDeviceWithAnRj45PortBesideAnUnknownFieldbusIsOfferedAsAp()
        {
            // XF20 becomes an RJ45 port, and the ports also form a CANopen fieldbus, which has no device type
            var apdd = InputModuleWithApPorts
                .Replace(@"""Latency"": 10, ""ConnectorType"": 1 } ],", @"""Latency"": 10, ""ConnectorType"": 107 } ],")
                .Replace(@"{ ""$ref"": ""2"" } ] } ]", @"{ ""$ref"": ""2"" } ] }, { ""FieldbusType"": 7, ""Role"": 1, ""FieldbusPortList"": [ { ""$ref"": ""1"" } ] } ]");
            Assert.Contains(@"""FieldbusType"": 7", apdd);
            Assert.Contains(@"""ConnectorType"": 107", apdd);

            var result = await GenerationHelper.GenerateCatalogAsync(new[] { new Apdd(Encoding.UTF8.GetBytes(apdd), "input-module.json") });

            Assert.Equal(2, result.CatalogData.CatalogItems.Count);
            Assert.All(result.CatalogData.CatalogItems, item => Assert.Equal("Zallevia AP", item.DeviceTypes.Single().Id));
        }

        [Fact]
        public void AnApAddressThatIsNoNumberMatchesNoAddress()
        {
            var component = new Component();
            var module = (EngineeringComponent)component.EngineeringComponents.Add(Guid.NewGuid());
            var connector = module.Connectors.Add("XF10", ConnectorRole.In, ConnectionTypes.ApConnectionTypeId, null);
            connector.ParameterSet.SetValue(Zallevia.Commissioning.PlugIn.ComponentData.Shared.Connector.ParameterName.TechAddress, "abc");

            Assert.False(component.TryGetEngineeringComponentByApAddress(0, out var found));
            Assert.Null(found);
        }

        [Fact]
        public void TheProductDefinitionsAreThoseOfTheApddFilesOnly()
        {
            // a startup parameter file beside the APDD is no device description
            var apdd = Encoding.UTF8.GetBytes(InputModuleWithApPorts);
            var device = new Apdd(apdd, "input-module.json");
            var manager = new DeviceDescriptionInterpreterManager(new[] { device, new Apdd(apdd, "input-module_startup.json") });

            var definitions = manager.GetProductDefinitions(null);

            Assert.Same(device, definitions.Keys.Single());
            Assert.Same(device.ProductDefinition, definitions[device]);
        }
    }
}
