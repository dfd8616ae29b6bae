using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;
using Zallevia.Tool.XMLHandler.XMLInterpreter;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.TraceCommonSignals;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Net45;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Xml.Tests
{
    public class DeviceXmlTests
    {
        // A drive description in XSD 0.10: one speed parameter with limits and unit, one enum
        // parameter, one method, one diagnosis and a trace-signal association.
        internal static string DeviceXml(string firmware = "1.2.0", string maxSpeedDefault = "1500", string extraData = "") => @"<?xml version=""1.0"" encoding=""utf-8""?>
<?zallevia xsdVersion=""0.10""?>
<ZalleviaMotorcontrollerDescription>
  <Common>
    <ToolGroupList><ToolGroupDefinition Id=""1"" Name=""Motion"" /></ToolGroupList>
    <DataTypeList>
      <DataTypeDefinition Id=""1"" Name=""UINT16""><SimpleType ByteSize=""2"" ValueSigned=""false"" /></DataTypeDefinition>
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
      <DataDefinition Id=""101"" Name=""Mode"" DataTypeName=""OperatingMode"" ComponentId=""1"" IsReadable=""true"" IsWriteable=""false"" />" + extraData + @"
    </DataList>
    <MethodList>
      <MethodDefinition Id=""12"" Name=""Home"" ComponentId=""1"">
        <InputDefinitionList><InputOutputDataDefinition IndexNumber=""1"" Name=""Offset"" DataTypeName=""UINT16"" /></InputDefinitionList>
      </MethodDefinition>
    </MethodList>
    <DiagnosisList><DiagnosisDefinition Id=""4"" Name=""Overcurrent"" ComponentId=""1"" DataIdDiagLogSettings=""200"" DataIdErrorReaction=""201"" /></DiagnosisList>
    <AssociationList>
      <AssociationDefinition Id=""7"" AssociationName=""TraceSignalCommonListDescription"">
        <AssociationNode Id=""1"" Key=""DataID"" Value=""100"" />
      </AssociationDefinition>
    </AssociationList>
  </Common>
  <FirmwareVersionList>
    <FirmwareVersion VersionNumber=""" + firmware + @""">
      <SupportedDevice DeviceName=""Servo A"" />
      <Topology>
        <SystemNode>
          <DataList>
            <DataInstance Id=""100"" DefaultValue=""" + maxSpeedDefault + @""" ToolGroupId=""1"" DataStorageId=""1"">
              <Limitation><LimitValueArea MinValue=""0"" MaxValue=""3000"" /></Limitation>
              <DataAccessList><DataAccess RoleId=""2"" DataRightId=""2"" /></DataAccessList>
              <PhysicalUnit PhysicalUnitSymbol=""rpm"" />
            </DataInstance>
            <DataInstance Id=""101"" DefaultValue=""Speed"" ToolGroupId=""1"" DataStorageId=""1"" />
          </DataList>
          <MethodList>
            <MethodInstance Id=""12"" ToolGroupId=""1"">
              <MethodAccessList><MethodAccess RoleId=""2"" MethodRightId=""3"" /></MethodAccessList>
            </MethodInstance>
          </MethodList>
          <DiagnosisList><DiagnosisInstance Id=""4"" ToolGroupId=""1"" /></DiagnosisList>
        </SystemNode>
        <AxisNodeList />
      </Topology>
    </FirmwareVersion>
  </FirmwareVersionList>
</ZalleviaMotorcontrollerDescription>";

        private static KeyValuePair<string, byte[]> File(string name, string text) => new KeyValuePair<string, byte[]>(name, Encoding.UTF8.GetBytes(text));

        [Fact]
        public void DeviceXml_IsValidatedAndImported()
        {
            var interpreter = DeviceXmlInterpreterFactory.CreateDeviceXmlInterpreter(File("Default.xml", DeviceXml()), FileSourceEnum.Default, new SchemaValidatorFactory());

            Assert.Equal("0.10", interpreter.Version);
            Assert.Equal(new[] { "1.2.0" }, interpreter.ContainedFirmwareVersions);
            Assert.Equal(new[] { "Servo A" }, interpreter.SupportedDeviceNames);
            Assert.Equal(new[] { "Operator", "Service" }, interpreter.Roles.Select(x => x.Value));

            var maxSpeed = (ParameterInfo<ushort>)interpreter.ParameterInfos.Single(x => x.XmlName == "MaxSpeed");
            Assert.Equal((ushort)1500, maxSpeed.DefaultValue);
            Assert.Equal((ushort)0, maxSpeed.MinimumValue);
            Assert.Equal((ushort)3000, maxSpeed.MaximumValue);
            Assert.Equal("rpm", maxSpeed.UnitDefinition.Symbol);
            Assert.Equal("Service", maxSpeed.LowestWriteableRole.Value);
            Assert.Equal("Restart", maxSpeed.ReInitGroup.Value);
            Assert.Equal(100u, maxSpeed.ParameterIdentifier.DataId);

            var mode = (ParameterInfo<EnumEntry>)interpreter.ParameterInfos.Single(x => x.XmlName == "Mode");
            Assert.Equal("Speed", mode.DefaultValue.Name);

            var method = interpreter.MethodDefinitions.Single();
            Assert.Equal("Home", method.XmlName);
            Assert.Equal("Offset", method.InputParameters.Single().XmlName);
            Assert.Equal(3u, method.MethodAccessRight);

            var diagnosis = interpreter.DiagnosisDefinitions.Single();
            Assert.Equal(200u, diagnosis.DiagLogSettingsId);

            var trace = (TraceCommonSignalsDefinition)interpreter.Associations.Single();
            Assert.Equal(new uint[] { 100 }, trace.DataIds);
        }

        [Fact]
        public void DeviceXml_OtherSchemaVersionsUseTheirReader()
        {
            var current = DeviceXml().Replace(@"xsdVersion=""0.10""", @"xsdVersion=""0.12""");
            var interpreter = DeviceXmlInterpreterFactory.CreateDeviceXmlInterpreter(File("Default.xml", current), FileSourceEnum.Default, new SchemaValidatorFactory());
            Assert.Equal("0.12", interpreter.Version);
            Assert.Equal(new[] { "MaxSpeed", "Mode" }, interpreter.ParameterInfos.Select(x => x.XmlName));

            // The 0.9 reader only takes firmware versions of CMMT-AS / CMMT-ST devices.
            var old = DeviceXml().Replace(@"xsdVersion=""0.10""", @"xsdVersion=""0.9""");
            Assert.Empty(DeviceXmlInterpreterFactory.CreateDeviceXmlInterpreter(File("Default.xml", old), FileSourceEnum.Default, new SchemaValidatorFactory()).ParameterInfos);
            var cmmt = DeviceXmlInterpreterFactory.CreateDeviceXmlInterpreter(File("Default.xml", old.Replace("Servo A", "CMMT-AS")), FileSourceEnum.Default, new SchemaValidatorFactory());
            Assert.Equal(2, cmmt.ParameterInfos.Count());
        }

        [Fact]
        public void DeviceXml_WithoutFirmwareListIsRejected()
        {
            var broken = DeviceXml().Replace("<FirmwareVersionList>", "<Other>").Replace("</FirmwareVersionList>", "</Other>");

            Assert.Throws<DeviceXmlParseException>(() => DeviceXmlInterpreterFactory.CreateDeviceXmlInterpreter(File("Default.xml", broken), FileSourceEnum.Default, new SchemaValidatorFactory()));
        }

        [Fact]
        public void Merger_CombinesDefaultAndFirmwareFiles()
        {
            var extra = @"
      <DataDefinition Id=""102"" Name=""Extra"" DataTypeName=""UINT16"" ComponentId=""1"" IsReadable=""true"" IsWriteable=""true"" />";
            var firmware = DeviceXml("2.0.0", "1000", extra).Replace(@"<DataInstance Id=""101"" DefaultValue=""Speed"" ToolGroupId=""1"" DataStorageId=""1"" />",
                @"<DataInstance Id=""102"" DefaultValue=""5"" ToolGroupId=""1"" DataStorageId=""1"" />");
            var merger = new DeviceXmlInterpreterMerger(new SchemaValidatorFactory(), File("Default.xml", DeviceXml()));
            merger.FirmwareDeviceXmlFile = File("Firmware.xml", firmware);

            Assert.False(merger.DefaultDeviceXmlNotParsable);
            Assert.False(merger.FirmwareDeviceXmlNotParsable);
            var parameters = merger.GetMergedParameterInfos().ToList();
            Assert.Equal(new[] { "MaxSpeed", "Mode", "Extra" }, parameters.Select(x => x.XmlName).OrderBy(x => x == "MaxSpeed" ? 0 : x == "Mode" ? 1 : 2));

            var maxSpeed = (ParameterInfo<ushort>)parameters.Single(x => x.XmlName == "MaxSpeed");
            Assert.Equal((ushort)1000, maxSpeed.DefaultValue);
            Assert.True(maxSpeed.IsInDefault);
            Assert.True(maxSpeed.IsInFirmware);
            var mode = (FileInfoWrapper)parameters.Single(x => x.XmlName == "Mode");
            Assert.True(mode.IsInDefault);
            Assert.False(mode.IsInFirmware);
            var extraParameter = (FileInfoWrapper)parameters.Single(x => x.XmlName == "Extra");
            Assert.False(extraParameter.IsInDefault);

            merger.FirmwareDeviceXmlFile = File("Firmware.xml", "<broken/>");
            Assert.True(merger.FirmwareDeviceXmlNotParsable);
        }

        private static IDeviceXmlInterpreter Interpret(string text) =>
            DeviceXmlInterpreterFactory.CreateDeviceXmlInterpreter(File("Default.xml", text), FileSourceEnum.Default, new SchemaValidatorFactory());

        // Adds a type and a data item with the given instance attributes to the 0.10 description.
        private static string WithData(string typeName, string attributes, string version = "0.10") =>
            DeviceXml(extraData: @"
      <DataDefinition Id=""102"" Name=""Extra"" DataTypeName=""" + typeName + @""" ComponentId=""1"" IsReadable=""true"" IsWriteable=""true"" />")
                .Replace("</DataTypeList>", @"<DataTypeDefinition Id=""3"" Name=""" + typeName + @"""><SimpleType ByteSize=""4"" ValueSigned=""true"" /></DataTypeDefinition></DataTypeList>")
                .Replace(@"<DataInstance Id=""101""", @"<DataInstance Id=""102"" " + attributes + @" ToolGroupId=""1"" DataStorageId=""1"" />
            <DataInstance Id=""101""")
                .Replace(@"xsdVersion=""0.10""", @"xsdVersion=""" + version + @"""");

        [Fact]
        public void DeviceXml_FloatDefaultInHexKeepsTheTypeDefault()
        {
            var interpreter = Interpret(WithData("FLOAT32", @"DefaultValue=""0x10"""));

            Assert.Equal(0f, ((ParameterInfo<float>)interpreter.ParameterInfos.Single(x => x.XmlName == "Extra")).DefaultValue);
        }

        [Theory]
        [InlineData(@"ArraySize=""6"" DefaultValue=""'a'""", "a")]
        [InlineData(@"ArraySize=""6"" DefaultValue=""{'a','b'}""", "ab")]
        [InlineData(@"ArraySize=""6"" DefaultValue=""{'a',','}""", "a,")]
        [InlineData(@"ArraySize=""6""", "")]
        public void DeviceXml_CharArrayDefaultIsReadAsWritten(string attributes, string expected)
        {
            var interpreter = Interpret(WithData("CHAR", attributes, "0.12"));

            Assert.Equal(expected, ((ParameterInfo<string>)interpreter.ParameterInfos.Single(x => x.XmlName == "Extra")).DefaultValue);
        }

        private static string Without(string list) => Regex.Replace(DeviceXml(), "<" + list + ">.*?</" + list + ">", string.Empty, RegexOptions.Singleline);

        [Theory]
        [InlineData("RoleList")]
        [InlineData("PhysicalQuantityList")]
        public void DeviceXml_ParametersAreReadWithoutOptionalList(string list)
        {
            Assert.Equal(2, Interpret(Without(list)).ParameterInfos.Count());
        }

        [Fact]
        public void DeviceXml_WithoutDataTypeListIsLoaded()
        {
            Assert.Equal(new[] { "1.2.0" }, Interpret(Without("DataTypeList")).ContainedFirmwareVersions);
        }

        [Fact]
        public void DeviceXml_MethodLimitThatDoesNotParseKeepsTheTypeLimit()
        {
            var text = DeviceXml().Replace(@"<MethodInstance Id=""12"" ToolGroupId=""1"">", @"<MethodInstance Id=""12"" ToolGroupId=""1"">
              <Input><InputOutputData IndexNumber=""1""><Limitation><LimitValueArea MinValue=""5"" MaxValue=""many"" /></Limitation></InputOutputData></Input>");

            var offset = (MethodVarDefinition)Interpret(text).MethodDefinitions.Single().InputParameters.Single();

            Assert.Equal((ushort)5, offset.MinimumValue);
            Assert.Equal(ushort.MaxValue, offset.MaximumValue);
        }
    }
}
