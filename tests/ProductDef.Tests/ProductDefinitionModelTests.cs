using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;
using Zallevia.ProductDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling;
using Zallevia.ProductDefinition.EngpXmlHandling.Addresses;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.IoddHandling.Factories;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;

namespace ProductDef.Tests
{
    public class ProductDefinitionModelTests
    {
        [Fact]
        public void Helpers_CastValuesGiveTypeLimitsAndTurnWildcardsIntoPatterns()
        {
            Assert.Equal((ushort)1500, Converter.Cast<ushort>("1500"));
            Assert.Equal(0, Converter.Cast<int>("not a number"));
            Assert.Equal(((object)short.MinValue, (object)short.MaxValue, (object)(short)0), DataTypeExtremaValueHelper.GetLimits(typeof(short)));
            Assert.Matches(SearchHelper.WildcardToRegex("Max*d"), "MaxSpeed");
            Assert.DoesNotMatch(new Regex("^" + SearchHelper.WildcardToRegex("M?de")), "Maxide");
        }

        [Fact]
        public void ProductDefinition_IsQueriedForItsMetaInfoAndSearchedByWildcards()
        {
            var iodd = new IoddProductDefinitionFactory(null, null).Create(TestData.Container("Test-PressureSwitch-20240301-IODD1.1.xml", IoddTests.PressureSwitchIodd));
            Assert.Equal(new DateTime(2024, 3, 1), iodd.GetReleaseDate());
            Assert.Equal(new[] { "PS-10", "PS-16" }, iodd.GetProductMetaInfoPartNumbers());
            Assert.Equal("Test-PressureSwitch-20240301-IODD1.1.xml", iodd.GetProductMetaInfoDataSourceFiles().MetaInfoMainDataSourceFile.FileName);

            var drive = new EngpXmlProductDefinitionFactory(null, null).Create(TestData.Container("4711_DUO-A.xml", EngpXmlTests.DualAxisDrive));
            var parameters = drive.ProductPropertyDefinitions.OfType<IProductPropertyParameterDefinitions>().Single().GetParameterDefinitions();
            Assert.Equal(new[] { "P1.100.0.0", "P2.100.0.0" }, parameters.Where(x => x.ContainsText("max*speed")).Select(x => x.Address.ToString()));
            var dataTypes = drive.ProductPropertyDefinitions.OfType<IProductPropertyDataTypeDefinitions>().Single().GetDataTypeDefinitions();
            Assert.Equal(typeof(ushort), dataTypes.Single(x => x.Name.DefaultValue == "UINT16").Type);
            Assert.Equal((byte)255, dataTypes.Single(x => x.Name.DefaultValue == "UINT8").MaxValueOfTypeDefinition());
        }

        [Fact]
        public void ActiveValueAttribute_DescribesItsParameterAddresses()
        {
            // The viewer lists a prepared parameter's attributes by their text.
            var attribute = new ReferencedParameterActiveValueDefinitionAttribute(new List<IParameterAddress> { new EngpXmlParameterAddress(1, 100, 0), new EngpXmlParameterAddress(2, 100, 0) });
            Assert.Contains("P1.100.0.0, P2.100.0.0", attribute.ToString());
        }
    }
}
