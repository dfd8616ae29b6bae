using System.IO;
using System.Linq;
using System.Text;
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.Commissioning.Common.Messenger;
using Zallevia.Commissioning.DataModel.Apdd;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;

namespace Commissioning.Tests
{
    internal static class TestData
    {
        /// <summary>A data container over text the test wrote.</summary>
        public static DataContainer Container(string name, string content)
        {
            var bytes = Encoding.UTF8.GetBytes(content);
            return new DataContainerLazyStream(name, () => new MemoryStream(bytes), null);
        }

        // A single-variant AP input module (module code 100): a read-only firmware version, a writable debounce time
        // (UINT16 0..20, default 3), a writable extension switch (BOOL) and a writable filter factor (REAL32 0.5..8) and a writable module name (CHAR[8]).
        public const string InputModuleApdd = @"{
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
        ""VariantIdentification"": { ""ModuleCode"": 100, ""ModuleClass"": 1, ""NumberOfApNodes"": 1, ""OrderText"": ""IN-4"", ""ZalleviaPartNumberDevice"": 5001, ""ConfiguratorCode"": ""I4"" } }
    ]
  },
  ""ChannelGroups"": [
    { ""Name"": ""Inputs"", ""ChannelGroupId"": 1, ""Channels"": [ { ""ChannelId"": 1, ""Count"": 4, ""Offset"": 0 } ] }
  ],
  ""Channels"": [
    { ""ChannelId"": 1, ""Name"": ""Input"", ""Description"": ""Digital input"", ""Direction"": ""in"", ""DataType"": ""BOOL"", ""Bits"": 1, ""ProfileList"": [ 1 ] }
  ],
  ""ParameterGroups"": [
    { ""Name"": ""Module"", ""ParameterGroupId"": 1, ""ParameterIds"": [ 1, 2, 3, 4, 5 ] }
  ],
  ""Parameters"": {
    ""StartupParameterSize"": 0,
    ""ParameterList"": [
      { ""ParameterId"": 1, ""ParameterInstances"": { ""FirstIndex"": 0, ""NumberOfInstances"": 1 }, ""IsWritable"": false, ""StorageLocation"": 0,
        ""DataDefinition"": { ""Name"": ""Firmware version"", ""Description"": ""Version of the module firmware"", ""DataType"": ""UINT32"", ""DefaultValue"": 0 } },
      { ""ParameterId"": 2, ""ParameterInstances"": { ""FirstIndex"": 0, ""NumberOfInstances"": 1 }, ""IsWritable"": true, ""StorageLocation"": 1,
        ""DataDefinition"": { ""Name"": ""Input debounce time"", ""Description"": ""Filter time of the inputs"", ""DataType"": ""UINT16"", ""DefaultValue"": 3, ""MinimumValue"": 0, ""MaximumValue"": 20 } },
      { ""ParameterId"": 3, ""ParameterInstances"": { ""FirstIndex"": 0, ""NumberOfInstances"": 1 }, ""IsWritable"": true, ""StorageLocation"": 1,
        ""DataDefinition"": { ""Name"": ""Extension enabled"", ""Description"": ""Use inputs 5 to 8"", ""DataType"": ""BOOL"", ""DefaultValue"": true } },
      { ""ParameterId"": 4, ""ParameterInstances"": { ""FirstIndex"": 0, ""NumberOfInstances"": 1 }, ""IsWritable"": true, ""StorageLocation"": 1,
        ""DataDefinition"": { ""Name"": ""Filter factor"", ""Description"": ""Factor of the input filter"", ""DataType"": ""REAL32"", ""DefaultValue"": 1.5, ""MinimumValue"": 0.5, ""MaximumValue"": 8 } },
      { ""ParameterId"": 5, ""ParameterInstances"": { ""FirstIndex"": 0, ""NumberOfInstances"": 1 }, ""IsWritable"": true, ""StorageLocation"": 1,
        ""DataDefinition"": { ""Name"": ""Module name"", ""Description"": ""Name shown for the module"", ""DataType"": ""CHAR"", ""ArraySize"": 8, ""DefaultValue"": ""in1"" } }
    ]
  },
  ""CommunicationConfiguration"": {
    ""ApPorts"": { ""PortList"": [ { ""Name"": ""XF10"", ""Type"": 1, ""PhyMapping"": 0, ""Latency"": 10, ""ConnectorType"": 1 } ] },
    ""ProcessData"": { ""MinimumCycleTime"": 1000 },
    ""StartupDelay"": 0
  },
  ""Diagnoses"": { ""DiagnosisList"": [] }
}";

        public const string ApddKey = "input-module.apdd";

        /// <summary>The parameter of the data model with the address text (e.g. "P2.0.0").</summary>
        public static IParameter Param(IDataModel dataModel, string address) =>
            dataModel.GetParameters(false).Single(x => x.ParameterAddress.ToString() == address);

        public static Messenger NewMessenger() => new Messenger(new object(), null, null);

        /// <summary>An APDD data model of the input module, initialized and loaded.</summary>
        public static ApddDataModel InputModule(Messenger messenger = null, string apdd = InputModuleApdd)
        {
            var dataModel = new ApddDataModel(new[] { (ApddKey, 1u) }) { Messenger = messenger ?? NewMessenger() };
            dataModel.Initialize();
            dataModel.SetProductDescriptionDataContainers((ApddKey, Container(ApddKey, apdd)));
            dataModel.VariantDefinition = dataModel.GetVariantDefinitions()[0];
            return dataModel;
        }
    }
}
