using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.ProductDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.TraceCommonSignals;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Exceptions;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Merge.EngpXmlHandling;
using Zallevia.ProductDefinition.Merge.Interfaces;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.DiagnosisDefinition.AdditionalDefinitions;

namespace ProductDef.Tests
{
    public class EngpXmlTests
    {
        // A two-axis servo drive (part number 4711, order code DUO-A) in the current device description schema: a
        // system parameter, per axis a speed limit with unit and limits and an operating mode, a homing method, an
        // overcurrent diagnosis and a trace signal list.
        internal const string DualAxisDrive = @"<?xml version=""1.0"" encoding=""utf-8""?>
<?zallevia xsdVersion=""0.16"" paramsetHash=""ABC123""?>
<ZalleviaMotorcontrollerDescription>
  <Common>
    <ToolGroupList><ToolGroupDefinition Id=""1"" Name=""Motion"" /></ToolGroupList>
    <DataTypeList>
      <DataTypeDefinition Id=""1"" Name=""BOOL""><SimpleType ByteSize=""1"" ValueSigned=""false"" /></DataTypeDefinition>
      <DataTypeDefinition Id=""3"" Name=""UINT8""><SimpleType ByteSize=""1"" ValueSigned=""false"" /></DataTypeDefinition>
      <DataTypeDefinition Id=""5"" Name=""UINT16""><SimpleType ByteSize=""2"" ValueSigned=""false"" /></DataTypeDefinition>
      <DataTypeDefinition Id=""7"" Name=""UINT32""><SimpleType ByteSize=""4"" ValueSigned=""false"" /></DataTypeDefinition>
      <DataTypeDefinition Id=""20"" Name=""OperatingMode"">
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
    <ComponentList><ComponentDefinition Id=""1"" Token=""DRV"" Name=""Drive"" /><ComponentDefinition Id=""2"" Token=""MOT"" Name=""Motor"" /></ComponentList>
    <DataList>
      <DataDefinition Id=""70"" Name=""PartNumber"" Description=""Part number"" DataTypeName=""UINT32"" ComponentId=""1"" IsReadable=""true"" IsWriteable=""false"" />
      <DataDefinition Id=""100"" Name=""MaxSpeed"" Description=""Speed limit"" DataTypeName=""UINT16"" PhysicalQuantitySymbol=""v"" ComponentId=""2"" IsReadable=""true"" IsWriteable=""true"" ReInitGroupName=""Restart"" />
      <DataDefinition Id=""101"" Name=""Mode"" Description=""Operating mode"" DataTypeName=""OperatingMode"" ComponentId=""2"" IsReadable=""true"" IsWriteable=""true"" />
    </DataList>
    <MethodList>
      <MethodDefinition Id=""12"" Name=""Home"" Description=""Homing run"" ComponentId=""2"">
        <InputDefinitionList><InputOutputDataDefinition IndexNumber=""1"" Name=""Offset"" DataTypeName=""UINT16"" /></InputDefinitionList>
      </MethodDefinition>
    </MethodList>
    <DiagnosisList><DiagnosisDefinition Id=""4"" Name=""Overcurrent"" Description=""Motor current too high"" ComponentId=""2"" /></DiagnosisList>
    <AssociationList>
      <AssociationDefinition Id=""7"" AssociationName=""TraceSignalCommonListDescription"">
        <AssociationNode Id=""1"" Key=""Name"" Value=""Speeds"" />
        <AssociationNode Id=""2"" Key=""DataID"" Value=""100"" />
      </AssociationDefinition>
    </AssociationList>
  </Common>
  <FirmwareVersionList>
    <FirmwareVersion VersionNumber=""2.1.0"">
      <SupportedDevice DeviceName=""Servo Duo"" />
      <Topology>
        <SystemNode>
          <DataList>
            <DataInstance Id=""70"" DefaultValue=""4711"" ToolGroupId=""1"" DataStorageId=""1"" />
          </DataList>
        </SystemNode>
        <AxisNodeList>
          <AxisNode>
            <DataList>
              <DataInstance Id=""100"" DefaultValue=""1500"" ToolGroupId=""1"" DataStorageId=""1"">
                <Limitation><LimitValueArea MinValue=""0"" MaxValue=""3000"" /></Limitation>
                <DataAccessList><DataAccess RoleId=""1"" DataRightId=""1"" /><DataAccess RoleId=""2"" DataRightId=""2"" /></DataAccessList>
                <PhysicalUnit PhysicalUnitSymbol=""rpm"" />
              </DataInstance>
              <DataInstance Id=""101"" DefaultValue=""Speed"" ToolGroupId=""1"" DataStorageId=""1"" />
            </DataList>
            <MethodList>
              <MethodInstance Id=""12"" ToolGroupId=""1""><MethodAccessList><MethodAccess RoleId=""2"" MethodRightId=""1"" /></MethodAccessList></MethodInstance>
            </MethodList>
            <DiagnosisList><DiagnosisInstance Id=""4"" ToolGroupId=""1"" /></DiagnosisList>
          </AxisNode>
          <AxisNode>
            <DataList>
              <DataInstance Id=""100"" DefaultValue=""1000"" ToolGroupId=""1"" DataStorageId=""1"">
                <Limitation><LimitValueArea MinValue=""0"" MaxValue=""2000"" /></Limitation>
                <PhysicalUnit PhysicalUnitSymbol=""rpm"" />
              </DataInstance>
            </DataList>
            <DiagnosisList><DiagnosisInstance Id=""4"" ToolGroupId=""1"" /></DiagnosisList>
          </AxisNode>
        </AxisNodeList>
      </Topology>
    </FirmwareVersion>
  </FirmwareVersionList>
</ZalleviaMotorcontrollerDescription>";

        // German texts for the parameters, the method and the diagnosis.
        private const string GermanTexts = @"#Version:1
#Language:de
P100;Maximaldrehzahl;Grenze der Drehzahl
P101;Betriebsart;Art des Betriebs
M12;Referenzfahrt;Fahrt zum Referenzpunkt
D4;Überstrom;Motorstrom zu hoch";

        // English remedies for the diagnosis.
        private const string DiagnosisRemedies = @"{ ""Language"": ""en"", ""Version"": ""1"",
  ""Headers"": [ { ""Title"": ""Id"", ""Accessor"": ""D"" }, { ""Title"": ""Name"", ""Accessor"": ""I"" }, { ""Title"": ""Description"", ""Accessor"": ""K"" }, { ""Title"": ""Remedy"", ""Accessor"": ""L"" } ],
  ""Rows"": [ { ""Columns"": [ { ""Header"": ""D"", ""Value"": ""4"" }, { ""Header"": ""I"", ""Value"": ""Overcurrent"" }, { ""Header"": ""K"", ""Value"": ""Motor current too high"" }, { ""Header"": ""L"", ""Value"": ""-Check the motor cable-Reduce the acceleration"" } ] } ] }";

        private static DataContainer Drive(string xml, string version = "0.16", string remedies = DiagnosisRemedies) =>
            TestData.Container("4711_DUO-A.xml", xml.Replace("xsdVersion=\"0.16\"", $"xsdVersion=\"{version}\""),
                TestData.Container("4711_DUO-A_de.csv", GermanTexts),
                TestData.Container("4711_DUO-A_diagnosis_en.json", remedies));

        private static IReadOnlyList<IParameterDefinition> Parameters(IProductDefinition productDefinition) =>
            productDefinition.ProductPropertyDefinitions.OfType<IProductPropertyParameterDefinitions>().Single().GetParameterDefinitions();

        private static IParameterDefinition Parameter(IProductDefinition productDefinition, string address) =>
            Parameters(productDefinition).Single(x => x.Address.ToString() == address);

        [Fact]
        public void Factory_ReadsTheDualAxisDriveWithTranslationsAndRemedies()
        {
            var factory = new EngpXmlProductDefinitionFactory(null, null);
            var container = Drive(DualAxisDrive);
            Assert.True(factory.Supports(container));

            var productDefinition = factory.Create(container);

            // The system parameter on axis 0, the axis parameters once per axis.
            Assert.Equal(new[] { "P0.70.0.0", "P1.100.0.0", "P1.101.0.0", "P2.100.0.0" }, Parameters(productDefinition).Select(x => x.Address.ToString()));
            var maxSpeedAxis1 = Parameter(productDefinition, "P1.100.0.0");
            Assert.Equal("Maximaldrehzahl", maxSpeedAxis1.Name.GetValue("de"));
            Assert.True(maxSpeedAxis1.IsWritable);
            Assert.Equal("rpm", maxSpeedAxis1.AdditionalPropertyDefinitionAttributes.OfType<QuantityDefaultPhysicalUnitDefinitionAttribute>().Single().DefaultPhysicalUnitDefinition.Symbol.DefaultValue);
            var limitsAxis2 = Parameter(productDefinition, "P2.100.0.0").AdditionalPropertyDefinitionAttributes.OfType<ScalarQuantityValueLimitsDefinitionAttribute>().Single();
            Assert.Equal((ushort)2000, limitsAxis2.ValueLimitsList.Single().Value.MaximumValue);
            Assert.Equal("Speed", Parameter(productDefinition, "P1.101.0.0").AdditionalPropertyDefinitionAttributes.OfType<DefaultValueDefinitionAttribute>().Single().DefaultValue.ToString().Split(' ')[0]);

            var method = productDefinition.ProductPropertyDefinitions.OfType<IProductPropertyMethodDefinitions>().Single().GetMethodDefinitions().Single();
            Assert.Equal("Referenzfahrt", method.Name.GetValue("de"));
            var diagnoses = productDefinition.ProductPropertyDefinitions.OfType<IProductPropertyDiagnosisDefinitions>().Single().GetDiagnosisDefinitions();
            Assert.Equal(2, diagnoses.Count);
            Assert.Equal(new[] { "Check the motor cable", "Reduce the acceleration" },
                diagnoses[0].AdditionalPropertyDefinitionAttributes.OfType<TroubleShootingDefinitionAttribute>().Single().TroubleShootings.Select(x => x.GetValue("en")));
            var trace = productDefinition.ProductPropertyDefinitions.OfType<IProductPropertyAssociationDefinitions>().Single().GetAssociationDefinitions().OfType<ITraceCommonSignalsDefinition>().Single();
            Assert.Equal(new uint[] { 100 }, trace.DataIds);

            Assert.Equal(new[] { "4711" }, productDefinition.GetProductMetaInfoPartNumbers());
            Assert.Equal(new[] { "DUO-A" }, productDefinition.GetProductMetaInfoOrderCodes());
            Assert.Equal(new[] { "2.1.0" }, productDefinition.GetProductMetaInfoFirmwareVersions());
            Assert.Equal("ABC123", productDefinition.GetParamsetHash());
        }

        [Theory]
        [InlineData("0.9")]
        [InlineData("0.10")]
        [InlineData("0.11")]
        [InlineData("0.12")]
        [InlineData("0.13")]
        [InlineData("0.14")]
        [InlineData("0.15")]
        public void Factory_ReadsTheOlderSchemaVersionsWithTheirOwnInterpreter(string version)
        {
            var factory = new EngpXmlProductDefinitionFactory(null, null);

            var productDefinition = factory.Create(Drive(DualAxisDrive, version));

            Assert.Equal(new[] { "P0.70.0.0", "P1.100.0.0", "P1.101.0.0", "P2.100.0.0" }, Parameters(productDefinition).Select(x => x.Address.ToString()));
            Assert.Equal(version, productDefinition.GetProductMetaInfoDataSourceFiles().MetaInfoMainDataSourceFile.SchemaVersion);
            Assert.False(factory.Supports(Drive(DualAxisDrive, "0.8")));
        }

        [Fact]
        public void Factory_ReportsAParameterDefinedTwice()
        {
            // The harmless mistake: the second axis lists its speed limit twice.
            var twice = DualAxisDrive.Replace(@"<DataInstance Id=""100"" DefaultValue=""1000""", @"<DataInstance Id=""100"" DefaultValue=""900"" ToolGroupId=""1"" DataStorageId=""1"" /><DataInstance Id=""100"" DefaultValue=""1000""");

            var exception = Assert.Throws<ProductDefinitionInterpretException>(() => new EngpXmlProductDefinitionFactory(null, null).Create(Drive(twice)));
            Assert.Equal("Parameter is defined twice", exception.Message);
        }

        [Theory]
        [InlineData("0.10")]
        [InlineData("0.11")]
        [InlineData("0.12")]
        [InlineData("0.16")]
        public void Factory_ReadsUnitsAccessListsAndDefaultsTheSchemaLeavesOpen(string version)
        {
            // The speed limit lists an unknown alternative unit and repeats its own; the homing method has no access
            // list; a switch has a quantity but no unit, an enum array a default per element, a float a hexadecimal
            // default and a text a lone quote.
            var xml = DualAxisDrive
                .Replace(@"<PhysicalUnit PhysicalUnitSymbol=""rpm"" />", @"<PhysicalUnit PhysicalUnitSymbol=""rpm""><AlternativePhysicalUnitList><AlternativePhysicalUnit PhysicalUnitSymbol=""rps"" DefaultValue=""25"" /><AlternativePhysicalUnit PhysicalUnitSymbol=""rpm"" DefaultValue=""0"" MaxValue=""10"" /></AlternativePhysicalUnitList></PhysicalUnit>")
                .Replace(@"<MethodInstance Id=""12"" ToolGroupId=""1""><MethodAccessList><MethodAccess RoleId=""2"" MethodRightId=""1"" /></MethodAccessList></MethodInstance>", @"<MethodInstance Id=""12"" ToolGroupId=""1"" />")
                .Replace("</DataTypeList>", @"<DataTypeDefinition Id=""9"" Name=""FLOAT32""><SimpleType ByteSize=""4"" ValueSigned=""true"" /></DataTypeDefinition><DataTypeDefinition Id=""10"" Name=""CHAR""><SimpleType ByteSize=""1"" ValueSigned=""false"" /></DataTypeDefinition></DataTypeList>")
                .Replace("</DataList>\n    <MethodList>", @"<DataDefinition Id=""103"" Name=""Enable"" DataTypeName=""BOOL"" PhysicalQuantitySymbol=""v"" ComponentId=""2"" IsReadable=""true"" IsWriteable=""true"" />
      <DataDefinition Id=""105"" Name=""Modes"" DataTypeName=""OperatingMode"" ComponentId=""2"" IsReadable=""true"" IsWriteable=""true"" />
      <DataDefinition Id=""106"" Name=""Gain"" DataTypeName=""FLOAT32"" ComponentId=""2"" IsReadable=""true"" IsWriteable=""true"" />
      <DataDefinition Id=""107"" Name=""Label"" DataTypeName=""CHAR"" ComponentId=""2"" IsReadable=""true"" IsWriteable=""true"" />
    </DataList>
    <MethodList>")
                .Replace(@"<DataInstance Id=""101"" DefaultValue=""Speed"" ToolGroupId=""1"" DataStorageId=""1"" />", @"<DataInstance Id=""101"" DefaultValue=""Speed"" ToolGroupId=""1"" DataStorageId=""1"" />
              <DataInstance Id=""103"" DefaultValue=""1"" ToolGroupId=""1"" DataStorageId=""1"" />
              <DataInstance Id=""105"" DefaultValue=""{Off, Speed}"" ArraySize=""2"" ToolGroupId=""1"" DataStorageId=""1"" />
              <DataInstance Id=""106"" DefaultValue=""0x10"" ToolGroupId=""1"" DataStorageId=""1"" />
              <DataInstance Id=""107"" DefaultValue=""'"" ArraySize=""8"" ToolGroupId=""1"" DataStorageId=""1"" />");

            var productDefinition = new EngpXmlProductDefinitionFactory(null, null).Create(Drive(xml, version));

            // The speed limit keeps its own default and limits in rpm.
            var speed = Parameter(productDefinition, "P1.100.0.0").AdditionalPropertyDefinitionAttributes;
            var rpm = speed.OfType<QuantityDefaultPhysicalUnitDefinitionAttribute>().Single().DefaultPhysicalUnitDefinition;
            Assert.Equal((ushort)1500, speed.OfType<ScalarQuantityDefaultValueDefinitionAttribute>().Single().DefaultValueList[rpm].DefaultValue);
            Assert.Equal((ushort)3000, speed.OfType<ScalarQuantityValueLimitsDefinitionAttribute>().Single().ValueLimitsList[rpm].MaximumValue);
            Assert.Single(productDefinition.ProductPropertyDefinitions.OfType<IProductPropertyMethodDefinitions>().Single().GetMethodDefinitions());
            Assert.Equal("Speed", Parameter(productDefinition, "P1.105.0.1").AdditionalPropertyDefinitionAttributes.OfType<DefaultValueDefinitionAttribute>().Single().DefaultValue.ToString().Split(' ')[0]);
            Assert.Contains("P1.106.0.0", Parameters(productDefinition).Select(x => x.Address.ToString()));
            Assert.Equal("", Parameter(productDefinition, "P1.107.0.0").AdditionalPropertyDefinitionAttributes.OfType<DefaultValueDefinitionAttribute>().Single().DefaultValue);
        }

        [Fact]
        public void Factory_KeepsLocationGroupsWithTheSameIdButAnotherNameApart()
        {
            var factory = new EngpXmlProductDefinitionFactory(null, null);
            Func<string, object> locationGroupNamed = name => Parameter(factory.Create(Drive(DualAxisDrive
                .Replace("<ToolGroupList>", $@"<LocationGroupList><LocationGroupDefinition Id=""1"" Name=""{name}"" /></LocationGroupList><ToolGroupList>")
                .Replace(@"<DataInstance Id=""70"" DefaultValue=""4711"" ToolGroupId=""1"" DataStorageId=""1"" />", @"<DataInstance Id=""70"" DefaultValue=""4711"" ToolGroupId=""1"" DataStorageId=""1""><LocationGroups><LocationGroup Id=""1"" /></LocationGroups></DataInstance>"))),
                "P0.70.0.0").GetLocationGroupDefinition().Single();

            Assert.NotEqual(locationGroupNamed("Cabinet"), locationGroupNamed("Field"));
        }

        [Fact]
        public void Merger_CombinesTheDescriptionsOfTwoFirmwareVersions()
        {
            var factory = new EngpXmlProductDefinitionFactory(null, null);
            var baseDefinition = factory.Create(Drive(DualAxisDrive));
            // Firmware 2.2.0 adds an acceleration parameter on the first axis.
            var update = factory.Create(Drive(DualAxisDrive
                .Replace(@"VersionNumber=""2.1.0""", @"VersionNumber=""2.2.0""")
                .Replace("</DataList>\n    <MethodList>", @"<DataDefinition Id=""102"" Name=""Acceleration"" Description=""Ramp"" DataTypeName=""UINT32"" ComponentId=""2"" IsReadable=""true"" IsWriteable=""true"" />
    </DataList>
    <MethodList>")
                .Replace(@"<DataInstance Id=""101"" DefaultValue=""Speed"" ToolGroupId=""1"" DataStorageId=""1"" />", @"<DataInstance Id=""101"" DefaultValue=""Speed"" ToolGroupId=""1"" DataStorageId=""1"" /><DataInstance Id=""102"" DefaultValue=""500"" ToolGroupId=""1"" DataStorageId=""1"" />")));
            Assert.Equal(5, Parameters(update).Count);

            var merged = new EngpXmlProductDefinitionMergerFactory().CreateDefaultMerger().Merge(
                null, new MergeableProductDefinition(baseDefinition, 1), new MergeableProductDefinition(update, 2));

            Assert.Contains("P1.102.0.0", Parameters(merged).Select(x => x.Address.ToString()));
            Assert.Equal(5, Parameters(merged).Count);
            Assert.Single(merged.ProductPropertyDefinitions.OfType<IProductPropertyAssociationDefinitions>().Single().GetAssociationDefinitions());
        }

        [Fact]
        public void Merger_CombinesRemedyListsOfDifferentLength()
        {
            var factory = new EngpXmlProductDefinitionFactory(null, null);
            // Firmware 2.0.0 gives the diagnosis one remedy, 2.1.0 two.
            var older = factory.Create(Drive(DualAxisDrive.Replace(@"VersionNumber=""2.1.0""", @"VersionNumber=""2.0.0"""), remedies: DiagnosisRemedies.Replace("-Reduce the acceleration", "")));
            var newer = factory.Create(Drive(DualAxisDrive));

            var merged = new EngpXmlProductDefinitionMergerFactory().CreateDefaultMerger().Merge(
                null, new MergeableProductDefinition(older, 1), new MergeableProductDefinition(newer, 2));

            var diagnosis = merged.ProductPropertyDefinitions.OfType<IProductPropertyDiagnosisDefinitions>().Single().GetDiagnosisDefinitions()[0];
            Assert.Equal(new[] { "Check the motor cable", "Reduce the acceleration" },
                diagnosis.AdditionalPropertyDefinitionAttributes.OfType<TroubleShootingDefinitionAttribute>().Single().TroubleShootings.Select(x => x.GetValue("en")));
        }
    }
}
