using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Linq;
using System.Text;
using Xunit;
using Zallevia.Plugin.CPX_AP.Data.DeviceDescription;
using Zallevia.Plugin.CPX_AP.Data.Export.Apdds;
using Zallevia.ComponentData.Contract;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.DeviceDescription;

namespace CpxAp.Tests
{
    public class DeviceDescriptionTests
    {
        // Two devices of one module family (module codes 100 and 101, part numbers 5001 and 5002), as the product
        // definition tests write it.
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

        [Fact]
        public void Cache_FindsTheDescriptionByModuleCodeAndPartNumber()
        {
            var description = new ApDeviceDescription("input-module.apdd", FileSource.Default, Encoding.UTF8.GetBytes(InputModuleApdd));
            var cache = new ApDeviceDescriptionCache();

            Assert.True(cache.TryAddDeviceDescription(description));
            Assert.False(cache.TryAddDeviceDescription(description));

            Assert.Equal("3", description.Version);
            Assert.Same(description, cache.GetApDeviceDescriptionsByModuleCode(101).Single());
            Assert.Same(description, cache.GetApDeviceDescriptionsByPartNumber("5002").Single());
            Assert.Empty(cache.GetApDeviceDescriptionsByModuleCode(102));
        }

        [Fact]
        public void Cache_RefusesADescriptionThatDoesNotParse()
        {
            var description = new ApDeviceDescription("broken.apdd", FileSource.Default, Encoding.UTF8.GetBytes("{ }"));

            Assert.Null(description.ProductDefinition);
            Assert.False(new ApDeviceDescriptionCache().TryAddDeviceDescription(description));
        }
        [Fact]
        public async Task ApddExport_CarriesTheDescriptionsToAnotherPlugin()
        {
            var description = new ApDeviceDescription("input-module.apdd", FileSource.Firmware, Encoding.UTF8.GetBytes(InputModuleApdd), "1.2.0");
            var serializer = new ApddDataSerializer(() => new[] { description });
            var descriptor = new SerializationDescriptor("json, JavaScript Object Notation", nameof(ApddData));

            Assert.True(serializer.CanSerialize(descriptor));
            using var stream = new MemoryStream();
            await serializer.SerializeAsync(stream, descriptor);
            var read = (await ApddDataSerializer.DeserializeAsync(stream)).DeviceDescriptions.Single();

            Assert.Equal(FileSource.Firmware, read.Source);
            Assert.Equal("1.2.0", read.FirmwareVersion);
            Assert.Equal(new uint[] { 100, 101 }, read.SupportedModuleCodes);
        }
    }
}
