using System.Collections.Generic;
using System.Linq;
using System.Text;
using CmmtAs.Tests;
using Xunit;
using Zallevia.Tool.Drives.DataModelBase;
using Zallevia.Tool.XMLHandler.XMLInterpreter;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Net45;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Drives.Tests
{
    /// <summary>
    /// 062: the data model of a drive holds the project, online and saved values of the parameters its device description
    /// names, with their limits, and copies online values to the project.
    /// </summary>
    public class DataModelTests
    {
        // A drive description in XSD 0.10 (as the XML interpreter reads it): a writable speed limit, a read-only mode, a method.
        internal const string DeviceXml = @"<?xml version=""1.0"" encoding=""utf-8""?>
<?zallevia xsdVersion=""0.10""?>
<ZalleviaMotorcontrollerDescription>
  <Common>
    <ToolGroupList><ToolGroupDefinition Id=""1"" Name=""Motion"" /></ToolGroupList>
    <DataTypeList>
      <DataTypeDefinition Id=""1"" Name=""UINT16""><SimpleType ByteSize=""2"" ValueSigned=""false"" /></DataTypeDefinition>
      <DataTypeDefinition Id=""3"" Name=""UINT32""><SimpleType ByteSize=""4"" ValueSigned=""false"" /></DataTypeDefinition>
      <DataTypeDefinition Id=""2"" Name=""OperatingMode"">
        <SimpleType ByteSize=""1"" ValueSigned=""false"">
          <EnumValueList><EnumValue Id=""0"" Name=""Off"" /><EnumValue Id=""1"" Name=""Speed"" /></EnumValueList>
        </SimpleType>
      </DataTypeDefinition>
    </DataTypeList>
    <RoleList><RoleDefinition Id=""1"" Name=""Operator"" /><RoleDefinition Id=""2"" Name=""Service"" /></RoleList>
    <PhysicalQuantityList>
      <PhysicalQuantityDefinition Id=""1"" Name=""Velocity"" Symbol=""v""><PhysicalUnitDefinition Id=""1"" Name=""Revolutions per minute"" Symbol=""rpm"" /></PhysicalQuantityDefinition>
    </PhysicalQuantityList>
    <DataStorageList><DataStorageDefinition Id=""1"" Name=""Flash"" /></DataStorageList>
    <ReInitGroupList><ReInitGroupDefinition Id=""1"" Name=""Restart"" /></ReInitGroupList>
    <ComponentList><ComponentDefinition Id=""1"" Token=""DRV"" Name=""Drive"" /></ComponentList>
    <DataList>
      <DataDefinition Id=""100"" Name=""MaxSpeed"" Description=""Speed limit"" DataTypeName=""UINT16"" PhysicalQuantitySymbol=""v"" ComponentId=""1"" IsReadable=""true"" IsWriteable=""true"" ReInitGroupName=""Restart"" />
      <DataDefinition Id=""101"" Name=""Mode"" DataTypeName=""OperatingMode"" ComponentId=""1"" IsReadable=""true"" IsWriteable=""false"" />
      <DataDefinition Id=""200"" Name=""GearMotorSide"" DataTypeName=""UINT32"" ComponentId=""1"" IsReadable=""true"" IsWriteable=""true"" />
      <DataDefinition Id=""201"" Name=""GearDrivingShaft"" DataTypeName=""UINT32"" ComponentId=""1"" IsReadable=""true"" IsWriteable=""true"" />
      <DataDefinition Id=""202"" Name=""FeedNumerator"" DataTypeName=""UINT32"" ComponentId=""1"" IsReadable=""true"" IsWriteable=""true"" />
      <DataDefinition Id=""203"" Name=""FeedDenominator"" DataTypeName=""UINT32"" ComponentId=""1"" IsReadable=""true"" IsWriteable=""true"" />
    </DataList>
    <MethodList>
      <MethodDefinition Id=""12"" Name=""Home"" ComponentId=""1"">
        <InputDefinitionList><InputOutputDataDefinition IndexNumber=""1"" Name=""Offset"" DataTypeName=""UINT16"" /></InputDefinitionList>
      </MethodDefinition>
    </MethodList>
  </Common>
  <FirmwareVersionList>
    <FirmwareVersion VersionNumber=""1.2.0"">
      <SupportedDevice DeviceName=""Servo A"" />
      <Topology>
        <SystemNode>
          <DataList>
            <DataInstance Id=""100"" DefaultValue=""1500"" ToolGroupId=""1"" DataStorageId=""1"">
              <Limitation><LimitValueArea MinValue=""0"" MaxValue=""3000"" /></Limitation>
              <PhysicalUnit PhysicalUnitSymbol=""rpm"" />
            </DataInstance>
            <DataInstance Id=""101"" DefaultValue=""Speed"" ToolGroupId=""1"" DataStorageId=""1"" />
            <DataInstance Id=""200"" DefaultValue=""3"" ToolGroupId=""1"" DataStorageId=""1"" />
            <DataInstance Id=""201"" DefaultValue=""1"" ToolGroupId=""1"" DataStorageId=""1"" />
            <DataInstance Id=""202"" DefaultValue=""90"" ToolGroupId=""1"" DataStorageId=""1"" />
            <DataInstance Id=""203"" DefaultValue=""1"" ToolGroupId=""1"" DataStorageId=""1"" />
          </DataList>
          <MethodList><MethodInstance Id=""12"" ToolGroupId=""1"" /></MethodList>
        </SystemNode>
        <AxisNodeList />
      </Topology>
    </FirmwareVersion>
  </FirmwareVersionList>
</ZalleviaMotorcontrollerDescription>";

        private sealed class NoBlackList : IToolParameterUIWritableBlackList, IToolValueUIWritableBlackList
        {
            public bool IsOnBlackList(Zallevia.Tool.Drives.Interfaces.DataModel.IToolParameter toolParameter) => false;

            public bool IsOnBlackList(Zallevia.Tool.Drives.Interfaces.DataModel.IToolValue toolValue) => false;
        }

        internal sealed class DriveDataModel : DataModelBase
        {
            protected override ParameterAddress ActiveUserUnitParameterAddress => null;
            protected override ParameterAddress GearRatioMotorSideParameterAddress => new ParameterAddress("UINT32", 0, 200, 0, 0);
            protected override ParameterAddress GearRatioDrivingShaftParameterAddress => new ParameterAddress("UINT32", 0, 201, 0, 0);
            protected override ParameterAddress FeedNumeratorParameterAddress => new ParameterAddress("UINT32", 0, 202, 0, 0);
            protected override ParameterAddress FeedDenomeratorParameterAddress => new ParameterAddress("UINT32", 0, 203, 0, 0);
            protected override ParameterAddress NocCodeParameterAddress => null;
            protected override InternalParameterAddress ActiveRoleInternalParameterAddress => null;
            protected override EnumDefinition MMJobType => null;
            protected override IEnumerable<EnumEntry> MMJobTypeEntryIgnoreItems => new EnumEntry[0];
            protected override EnumDefinition MMComperatorType => null;
            protected override IEnumerable<EnumEntry> MMComperatorTypeEntryIgnoreItems => new EnumEntry[0];
            protected override EnumDefinition UserUnit => null;
            protected override IToolParameterUIWritableBlackList ToolParameterUIWritableBlackList { get; } = new NoBlackList();
            protected override IToolValueUIWritableBlackList ToolValueUIWritableBlackList { get; } = new NoBlackList();
            protected override PhysicalQuantity PhysicalQuantityPosition => null;
            protected override PhysicalQuantity PhysicalQuantitySpeed => null;
            protected override PhysicalQuantity PhysicalQuantityAcceleration => null;
            protected override PhysicalQuantity PhysicalQuantityJerk => null;
            public override IEnumerable<ParameterAddress> ReadOnlyParameterAddressesNeededInProjectDataModel => new ParameterAddress[0];
            public override Dictionary<string, string> ResourcesDeviceXMLTranslations => new Dictionary<string, string>();
            public override string DefaultResourcesDeviceXMLTranslations => null;
            public override Dictionary<string, string> ResourcesInternalParametersXMLTranslations => new Dictionary<string, string>();
            public override string DefaultResourcesInternalParametersXMLTranslations => null;
            public override string ResourcesInternalParameters => null;
        }

        [Fact]
        public void TheModelHoldsTheParametersOfTheDeviceDescriptionAndCopiesOnlineValuesToTheProject()
        {
            var model = new DriveDataModel { Messenger = TestLogger.Messenger() };
            model.DeviceXmlInterpreterMerger = new DeviceXmlInterpreterMerger(new SchemaValidatorFactory(),
                new KeyValuePair<string, byte[]>("Default.xml", Encoding.UTF8.GetBytes(DeviceXml)));

            var parameters = model.GetToolParameterList();
            Assert.Equal(new[] { "MaxSpeed", "Mode", "GearMotorSide", "GearDrivingShaft", "FeedNumerator", "FeedDenominator" }, parameters.Select(p => p.Name));
            var maxSpeed = model.GetToolParameter(0, 100, 0, 0, false);
            Assert.Equal((ushort)1500, maxSpeed.ProjectValue);
            Assert.Equal("3000", maxSpeed.MaximumText);
            Assert.True(maxSpeed.IsWriteable);
            Assert.False(model.GetToolParameter(0, 101, 0, 0, false).IsWriteable);

            // a value read from the drive becomes the project's
            maxSpeed.OnlineValue = (ushort)2400;
            Assert.False(maxSpeed.AreProjectAndOnlineValueEqual());
            model.CopyOnlineToProjectParameters();
            Assert.Equal((ushort)2400, maxSpeed.ProjectValue);
            Assert.True(maxSpeed.AreProjectAndOnlineValueEqual());
        }
    }
}
