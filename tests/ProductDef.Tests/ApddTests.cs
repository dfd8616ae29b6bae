using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.Factories;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.VariantDefinition;
using Zallevia.ProductDefinition.Exceptions;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;
using Zallevia.ProductDefinition.Merge.ApddHandling;
using Zallevia.ProductDefinition.Merge.Interfaces;
using Zallevia.ProductDefinition.PropertyDefinitions.DiagnosisDefinition.AdditionalDefinitions;

namespace ProductDef.Tests
{
    public class ApddTests
    {
        // Two devices of one module family: a 4-channel (module code 100) and an 8-channel (101) input module.
        internal const string InputModuleApdd = @"{
  ""Metadata"": { ""EnumDataTypes"": [], ""PhysicalQuantities"": [] },
  ""Profiles"": { ""SupportedProfiles"": [ 1 ] },
  ""Services"": { ""BaseInterface"": { ""ReadParameter"": [ { ""ServiceId"": 1 } ], ""WriteParameter"": [ { ""ServiceId"": 2 } ], ""ReadFile"": [], ""WriteFile"": [], ""GetFullDiagnosticImage"": [] } },
  ""Description"": { ""GeneratedBy"": ""test"", ""ApddSchemaVersion"": 16, ""FileVersion"": 3, ""FileVersionDate"": ""2024-01-01"", ""Language"": ""en"" },
  ""Variants"": {
    ""DefaultModuleCode"": 100,
    ""DeviceImage"": ""module.png"",
    ""DeviceIdentification"": {
      ""ProductFamily"": ""AP-I"", ""ProductCategory"": 2, ""VendorId"": 1,
      ""FirmwareVersion"": { ""ParameterId"": 1, ""ParameterInstance"": 0 },
      ""LibApVersion"": { ""ParameterId"": 1, ""ParameterInstance"": 0 },
      ""ApAsicHardwareVersion"": { ""ParameterId"": 1, ""ParameterInstance"": 0 },
      ""FieldbusSerialNumber"": { ""ParameterId"": 1, ""ParameterInstance"": 0 },
      ""ProductKey"": { ""ParameterId"": 1, ""ParameterInstance"": 0 },
      ""HardwareVersion"": { ""ParameterId"": 1, ""ParameterInstance"": 0 }
    },
    ""VariantList"": [
      { ""Name"": ""Input module 4"", ""Description"": ""4 digital inputs"", ""ParameterGroupIds"": [ 1 ], ""ChannelGroupIds"": [ 1 ],
        ""VariantIdentification"": { ""ModuleCode"": 100, ""ModuleClass"": 1, ""NumberOfApNodes"": 1, ""OrderText"": ""IN-4"", ""ZalleviaPartNumberDevice"": 5001, ""ConfiguratorCode"": ""I4"" } },
      { ""Name"": ""Input module 8"", ""Description"": ""8 digital inputs"", ""ParameterGroupIds"": [ 1, 2 ], ""ChannelGroupIds"": [ 2 ],
        ""VariantIdentification"": { ""ModuleCode"": 101, ""ModuleClass"": 1, ""NumberOfApNodes"": 1, ""OrderText"": ""IN-8"", ""ZalleviaPartNumberDevice"": 5002, ""ConfiguratorCode"": ""I8"" } }
    ]
  },
  ""ChannelGroups"": [
    { ""Name"": ""Inputs"", ""ChannelGroupId"": 1, ""Channels"": [ { ""ChannelId"": 1, ""Count"": 4, ""Offset"": 0 } ] },
    { ""Name"": ""Inputs"", ""ChannelGroupId"": 2, ""Channels"": [ { ""ChannelId"": 1, ""Count"": 8, ""Offset"": 0 } ] }
  ],
  ""Channels"": [
    { ""ChannelId"": 1, ""Name"": ""Input"", ""Description"": ""Digital input"", ""Direction"": ""in"", ""DataType"": ""BOOL"", ""Bits"": 1, ""ProfileList"": [ 1 ] }
  ],
  ""ParameterGroups"": [
    { ""Name"": ""Module"", ""ParameterGroupId"": 1, ""ParameterIds"": [ 1, 2 ] },
    { ""Name"": ""Extension"", ""ParameterGroupId"": 2, ""ParameterIds"": [ 3 ] }
  ],
  ""Parameters"": {
    ""StartupParameterSize"": 0,
    ""ParameterList"": [
      { ""ParameterId"": 1, ""ParameterInstances"": { ""FirstIndex"": 0, ""NumberOfInstances"": 1 }, ""IsWritable"": false, ""StorageLocation"": 0,
        ""DataDefinition"": { ""Name"": ""Firmware version"", ""Description"": ""Version of the module firmware"", ""DataType"": ""UINT32"", ""DefaultValue"": 0 } },
      { ""ParameterId"": 2, ""ParameterInstances"": { ""FirstIndex"": 0, ""NumberOfInstances"": 1 }, ""IsWritable"": true, ""StorageLocation"": 1,
        ""DataDefinition"": { ""Name"": ""Input debounce time"", ""Description"": ""Filter time of the inputs"", ""DataType"": ""UINT16"", ""DefaultValue"": 3, ""MinimumValue"": 0, ""MaximumValue"": 20 } },
      { ""ParameterId"": 3, ""ParameterInstances"": { ""FirstIndex"": 0, ""NumberOfInstances"": 1 }, ""IsWritable"": true, ""StorageLocation"": 1,
        ""DataDefinition"": { ""Name"": ""Extension enabled"", ""Description"": ""Use inputs 5 to 8"", ""DataType"": ""BOOL"", ""DefaultValue"": true } }
    ]
  },
  ""CommunicationConfiguration"": {
    ""ApPorts"": { ""PortList"": [ { ""Name"": ""XF10"", ""Type"": 1, ""PhyMapping"": 0, ""Latency"": 10, ""ConnectorType"": 1 } ] },
    ""ProcessData"": { ""MinimumCycleTime"": 1000 },
    ""StartupDelay"": 0
  },
  ""Diagnoses"": {
    ""DiagnosisList"": [
      { ""DiagnosisId"": ""0x0101"", ""Name"": ""Short circuit"", ""Description"": ""Short circuit of the sensor supply"", ""Guideline"": ""- Check the wiring\n- Replace the sensor"" }
    ]
  }
}";

        private static IReadOnlyList<IParameterDefinition> ParametersOf(IProductDefinition productDefinition, uint moduleCode)
        {
            var variants = productDefinition.ProductPropertyDefinitions.OfType<IProductPropertyVariantDefinitions>().Single();
            var parameters = productDefinition.ProductPropertyDefinitions.OfType<IProductPropertyVariantSpecificParameterDefinitions>().Single();
            parameters.SelectedVariantDefinition = variants.GetVariantDefinitions().Single(x => x.Name.DefaultValue.EndsWith(moduleCode == 100 ? "4" : "8"));
            return parameters.GetParameterDefinitions();
        }

        [Fact]
        public void Factory_ReadsBothVariantsOfTheModule()
        {
            var factory = new APDDProductDefinitionFactory(null, null);
            var container = TestData.Container("input-module.apdd", InputModuleApdd);

            Assert.True(factory.Supports(container));
            var productDefinition = factory.Create(container);

            Assert.Equal(new[] { "Firmware version", "Input debounce time" }, ParametersOf(productDefinition, 100).Select(x => x.Name.DefaultValue));
            Assert.Equal(3, ParametersOf(productDefinition, 101).Count);
            var diagnosis = productDefinition.ProductPropertyDefinitions.OfType<IProductPropertyDiagnosisDefinitions>().Single().GetDiagnosisDefinitions().Single();
            Assert.Equal("D00|00|00101", diagnosis.Address.ToString());
            Assert.Equal(new[] { "Check the wiring", "Replace the sensor" },
                diagnosis.AdditionalPropertyDefinitionAttributes.OfType<TroubleShootingDefinitionAttribute>().Single().TroubleShootings.Select(x => x.DefaultValue));
        }

        [Fact]
        public void Factory_ReportsAMissingConnectorTypeAndRefusesUnknownSchemaVersions()
        {
            var factory = new APDDProductDefinitionFactory(null, null);
            var withoutConnector = InputModuleApdd.Replace(", \"ConnectorType\": 1", string.Empty);
            var futureSchema = InputModuleApdd.Replace("\"ApddSchemaVersion\": 16", "\"ApddSchemaVersion\": 17");

            var exception = Assert.ThrowsAny<Exception>(() => factory.Create(TestData.Container("input-module.apdd", withoutConnector)));
            Assert.Contains("'ConnectorType' not found", exception.Message);
            Assert.False(factory.Supports(TestData.Container("future.apdd", futureSchema)));
            Assert.False(factory.Supports(TestData.Container("broken.apdd", "{ not json")));
        }

        [Theory]
        [InlineData(14)]
        [InlineData(15)]
        [InlineData(16)]
        public void Factory_ReadsOptionalPartsLeftOutInEachSchemaVersion(int schemaVersion)
        {
            // No fieldbus port list, a web interface without web server and a service parameter without size description.
            var apdd = InputModuleApdd
                .Replace("\"ApddSchemaVersion\": 16", $"\"ApddSchemaVersion\": {schemaVersion}")
                .Replace("\"GetFullDiagnosticImage\": [] } }", "\"GetFullDiagnosticImage\": [] }, \"ProvidedServiceList\": [ { \"Name\": \"Reset\", \"ServiceInstantiation\": { \"ServiceId\": 5 }, \"Version\": 1, \"AccessLevel\": 1, "
                    + "\"InputData\": [ { \"Index\": 0, \"Name\": \"Mode\", \"Description\": \"Reset mode\", \"DataType\": \"UINT8\" } ], \"OutputData\": [] } ] }")
                .Replace("\"Diagnoses\": {", "\"WebInterface\": { \"WebFiles\": [] }, \"Diagnoses\": {");

            var productDefinition = new APDDProductDefinitionFactory(null, null).Create(TestData.Container("input-module.apdd", apdd));

            Assert.Equal(3, ParametersOf(productDefinition, 101).Count);
        }

        [Fact]
        public void Factory_GivesEachBaseDataTypeItsOwnId()
        {
            var productDefinition = new APDDProductDefinitionFactory(null, null).Create(TestData.Container("input-module.apdd", InputModuleApdd));

            var dataTypes = productDefinition.ProductPropertyDefinitions.OfType<IProductPropertyDataTypeDefinitions>().Single().GetDataTypeDefinitions();
            Assert.Equal(dataTypes.Count, dataTypes.Select(x => x.Id).Distinct().Count());
        }

        [Fact]
        public void Factory_ReadsAVariantWithAlternativePartNumbersButNoAlternativeOrderTexts()
        {
            var apdd = InputModuleApdd.Replace("\"ZalleviaPartNumberDevice\": 5001,", "\"ZalleviaPartNumberDevice\": 5001, \"AlternativeZalleviaPartNumbersDeviceList\": [ 5011 ],");

            var productDefinition = new APDDProductDefinitionFactory(null, null).Create(TestData.Container("input-module.apdd", apdd));

            var variant = productDefinition.ProductPropertyDefinitions.OfType<IProductPropertyVariantDefinitions>().Single().GetVariantDefinitions().First();
            var alternative = variant.GetAlternativeOrderInformation().Single();
            Assert.Equal(5011u, alternative.PartNumber);
            Assert.Null(alternative.OrderCode);
        }

        private const string PolarityParameter = @"
      { ""ParameterId"": 4, ""ParameterInstances"": { ""FirstIndex"": 0, ""NumberOfInstances"": 1 }, ""IsWritable"": true, ""StorageLocation"": 1,
        ""DataDefinition"": { ""Name"": ""Input polarity"", ""Description"": ""Inverts the inputs"", ""DataType"": ""BOOL"", ""DefaultValue"": false } },";

        [Fact]
        public void Merger_CombinesTheParametersOfABaseAndAnUpdatedDescription()
        {
            var factory = new APDDProductDefinitionFactory(null, null);
            var baseDefinition = factory.Create(TestData.Container("input-module.apdd", InputModuleApdd));
            var update = factory.Create(TestData.Container("input-module-update.apdd", InputModuleApdd
                .Replace("\"ParameterIds\": [ 1, 2 ]", "\"ParameterIds\": [ 1, 2, 4 ]")
                .Replace("\"ParameterList\": [", "\"ParameterList\": [" + PolarityParameter)));
            var variant = baseDefinition.ProductPropertyDefinitions.OfType<IProductPropertyVariantDefinitions>().Single().GetVariantDefinitions().First();

            var merged = new ApddProductDefinitionMergerFactory().CreateDefaultMerger().Merge(
                variant, new MergeableProductDefinition(baseDefinition, 1), new MergeableProductDefinition(update, 2));

            var parameters = merged.ProductPropertyDefinitions.OfType<IProductPropertyParameterDefinitions>().Single().GetParameterDefinitions();
            Assert.Equal(new[] { "Firmware version", "Input debounce time", "Input polarity" }, parameters.Select(x => x.Name.DefaultValue).OrderBy(x => x));
        }
    }
}
