using System;
using System.Linq;
using System.Threading.Tasks;
using Xunit;
using Zallevia.ProductDefinition.EngpXmlHandling;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;

namespace ProductDef.Tests
{
    public class EngpXmlInterpreterVersionsTests
    {
        [Theory]
        [InlineData("0.12")]
        [InlineData("0.14")]
        [InlineData("0.15")]
        [InlineData("0.16")]
        public void Factory_ReadsAMethodArgumentWhoseAlternativeUnitsAreUnknownOrRepeated(string version)
        {
            // The homing offset defaults to 60 rpm; of its alternatives, rps is no unit of the velocity quantity and
            // rpm repeats the default unit.
            var xml = EngpXmlTests.DualAxisDrive
                .Replace(@"Name=""Offset"" DataTypeName=""UINT16"" />", @"Name=""Offset"" DataTypeName=""UINT16"" PhysicalQuantity=""v"" />")
                .Replace(@"<MethodInstance Id=""12"" ToolGroupId=""1"">", @"<MethodInstance Id=""12"" ToolGroupId=""1"">
                <Input><InputOutputData IndexNumber=""1""><DefaultValue Value=""60""><PhysicalUnit PhysicalUnitSymbol=""rpm""><AlternativePhysicalUnitList>
                  <AlternativePhysicalUnit PhysicalUnitSymbol=""rps"" DefaultValue=""1"" /><AlternativePhysicalUnit PhysicalUnitSymbol=""rpm"" DefaultValue=""50"" />
                </AlternativePhysicalUnitList></PhysicalUnit></DefaultValue></InputOutputData></Input>");

            var productDefinition = new EngpXmlProductDefinitionFactory(null, null).Create(
                TestData.Container("4711_DUO-A.xml", xml.Replace("xsdVersion=\"0.16\"", $"xsdVersion=\"{version}\"")));

            var offset = productDefinition.ProductPropertyDefinitions.OfType<IProductPropertyMethodDefinitions>().Single().GetMethodDefinitions().Single().Arguments.Single();
            var defaults = offset.AdditionalPropertyDefinitionAttributes.OfType<ScalarQuantityDefaultValueDefinitionAttribute>().Single().DefaultValueList.Single();
            Assert.Equal("rpm", defaults.Key.Symbol.DefaultValue);
            Assert.Equal((ushort)60, defaults.Value.DefaultValue);
        }

        [Fact]
        public void Factory_ReadsACharParameterWithoutSizeAndAQuotedCharacterDefault()
        {
            // A CHAR parameter without ArraySize has size 0; its default is a single quoted character.
            var xml = EngpXmlTests.DualAxisDrive
                .Replace("</DataTypeList>", @"<DataTypeDefinition Id=""9"" Name=""CHAR""><SimpleType ByteSize=""1"" ValueSigned=""false"" /></DataTypeDefinition></DataTypeList>")
                .Replace(@"<DataDefinition Id=""100""", @"<DataDefinition Id=""71"" Name=""Tag"" Description=""Device tag"" DataTypeName=""CHAR"" ComponentId=""1"" IsReadable=""true"" IsWriteable=""true"" />
      <DataDefinition Id=""100""")
                .Replace(@"<DataInstance Id=""70"" DefaultValue=""4711"" ToolGroupId=""1"" DataStorageId=""1"" />",
                    @"<DataInstance Id=""70"" DefaultValue=""4711"" ToolGroupId=""1"" DataStorageId=""1"" /><DataInstance Id=""71"" DefaultValue=""'x'"" ToolGroupId=""1"" DataStorageId=""1"" />");

            var create = Task.Run(() => new EngpXmlProductDefinitionFactory(null, null).Create(TestData.Container("4711_DUO-A.xml", xml)));

            Assert.True(create.Wait(TimeSpan.FromSeconds(30)), "reading the description does not end");
            var parameters = create.Result.ProductPropertyDefinitions.OfType<IProductPropertyParameterDefinitions>().Single().GetParameterDefinitions();
            Assert.Contains("P0.71.0.0", parameters.Select(x => x.Address.ToString()));
        }
    }
}
