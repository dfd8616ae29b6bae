using System.Linq;
using Xunit;
using Zallevia.ProductDefinition.EngpXmlHandling;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;

namespace ProductDef.Tests
{
    public class DeviceXmlInterpreterTests
    {
        private static IParameterDefinition Parameter(IProductDefinition productDefinition, string address) =>
            productDefinition.ProductPropertyDefinitions.OfType<IProductPropertyParameterDefinitions>().Single()
                .GetParameterDefinitions().Single(x => x.Address.ToString() == address);

        [Theory]
        [InlineData("0.9")]
        [InlineData("0.13")]
        [InlineData("0.14")]
        [InlineData("0.15")]
        public void Factory_ReadsUnknownUnitsMissingAccessListsAndOddDefaults(string version)
        {
            // The speed limits and the homing offset list an unknown alternative unit and repeat their own; the homing
            // method has no access list; the operating mode has a quantity but no unit; a float has a hexadecimal default
            // and a text a lone quote.
            const string units = @"<PhysicalUnit PhysicalUnitSymbol=""rpm""><AlternativePhysicalUnitList><AlternativePhysicalUnit PhysicalUnitSymbol=""rps"" DefaultValue=""25"" /><AlternativePhysicalUnit PhysicalUnitSymbol=""rpm"" DefaultValue=""9"" MaxValue=""9"" /></AlternativePhysicalUnitList></PhysicalUnit>";
            var xml = EngpXmlTests.DualAxisDrive
                .Replace(@"<PhysicalUnit PhysicalUnitSymbol=""rpm"" />", units)
                .Replace(@"Name=""Offset"" DataTypeName=""UINT16""", @"Name=""Offset"" DataTypeName=""UINT16"" PhysicalQuantity=""v""")
                .Replace(@"<MethodAccessList><MethodAccess RoleId=""2"" MethodRightId=""1"" /></MethodAccessList>", $@"<Input><InputOutputData IndexNumber=""1""><DefaultValue Value=""5"">{units}</DefaultValue></InputOutputData></Input>")
                .Replace(@"DataTypeName=""OperatingMode""", @"DataTypeName=""OperatingMode"" PhysicalQuantitySymbol=""v""")
                .Replace("</DataTypeList>", @"<DataTypeDefinition Id=""9"" Name=""FLOAT32""><SimpleType ByteSize=""4"" ValueSigned=""true"" /></DataTypeDefinition><DataTypeDefinition Id=""10"" Name=""CHAR""><SimpleType ByteSize=""1"" ValueSigned=""false"" /></DataTypeDefinition></DataTypeList>")
                .Replace("</DataList>\n    <MethodList>", @"<DataDefinition Id=""102"" Name=""Gain"" DataTypeName=""FLOAT32"" ComponentId=""2"" IsReadable=""true"" IsWriteable=""true"" /><DataDefinition Id=""103"" Name=""Label"" DataTypeName=""CHAR"" ComponentId=""2"" IsReadable=""true"" IsWriteable=""true"" /></DataList>
    <MethodList>")
                .Replace(@"<DataInstance Id=""101"" DefaultValue=""Speed"" ToolGroupId=""1"" DataStorageId=""1"" />", @"<DataInstance Id=""101"" DefaultValue=""Speed"" ToolGroupId=""1"" DataStorageId=""1"" /><DataInstance Id=""102"" DefaultValue=""0x3F800000"" ToolGroupId=""1"" DataStorageId=""1"" /><DataInstance Id=""103"" DefaultValue=""'"" ArraySize=""8"" ToolGroupId=""1"" DataStorageId=""1"" />")
                .Replace("xsdVersion=\"0.16\"", $"xsdVersion=\"{version}\"");

            var productDefinition = new EngpXmlProductDefinitionFactory(null, null).Create(TestData.Container("4711_DUO-A.xml", xml));

            // The speed limit keeps only its own default and limits in rpm.
            var speed = Parameter(productDefinition, "P1.100.0.0").AdditionalPropertyDefinitionAttributes;
            var defaultValue = speed.OfType<ScalarQuantityDefaultValueDefinitionAttribute>().Single().DefaultValueList.Single();
            Assert.Equal("rpm", defaultValue.Key.Symbol.DefaultValue);
            Assert.Equal((ushort)1500, defaultValue.Value.DefaultValue);
            Assert.Equal((ushort)3000, speed.OfType<ScalarQuantityValueLimitsDefinitionAttribute>().Single().ValueLimitsList.Single().Value.MaximumValue);
            Assert.Single(productDefinition.ProductPropertyDefinitions.OfType<IProductPropertyMethodDefinitions>().Single().GetMethodDefinitions());
            var mode = Parameter(productDefinition, "P1.101.0.0").AdditionalPropertyDefinitionAttributes;
            Assert.Equal("Speed", mode.OfType<DefaultValueDefinitionAttribute>().Single().DefaultValue.ToString().Split(' ')[0]);
            Assert.Single(mode.OfType<PhysicalQuantityDefinitionLinkAttribute>());
            Assert.Equal(0f, Parameter(productDefinition, "P1.102.0.0").AdditionalPropertyDefinitionAttributes.OfType<DefaultValueDefinitionAttribute>().Single().DefaultValue);
            Assert.Equal("", Parameter(productDefinition, "P1.103.0.0").AdditionalPropertyDefinitionAttributes.OfType<DefaultValueDefinitionAttribute>().Single().DefaultValue);
        }
    }
}
