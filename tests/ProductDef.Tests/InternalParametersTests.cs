using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using Zallevia.Commissioning.Common.TimeMeasurement;
using Zallevia.ProductDefinition.Exceptions;
using Zallevia.ProductDefinition.Factory;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Interpreters;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.InternalParametersHandling;
using Zallevia.ProductDefinition.InternalParametersHandling.InternalTranslationCsvInterpreter;
using Zallevia.ProductDefinition.Merge;
using Zallevia.ProductDefinition.Merge.Interfaces;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;

namespace ProductDef.Tests
{
    public class InternalParametersTests
    {
        // Two "devices": a drive's and a gateway's internal parameters; the gateway redefines Timeout with another type.
        internal const string DriveXml = @"<?xml version=""1.0"" encoding=""utf-8""?>
<InternalFile>
  <DataTypeList>
    <DataType Id=""1"" Class=""uint"" />
    <DataType Id=""2"" Class=""string"" />
    <DataType Id=""3"" Class=""Mode"">
      <EnumValueList>
        <EnumValue Id=""0"" Name=""Off"" />
        <EnumValue Id=""1"" Name=""Slow"" />
        <EnumValue Id=""2"" Name=""Fast"" />
      </EnumValueList>
    </DataType>
    <DataType Id=""4"" Class=""Table"">
      <Dictionary>
        <Key Class=""uint"" Default=""5"" Minimum=""1"" Maximum=""9"" />
        <Value Class=""string"" MaxTextLength=""8"" />
      </Dictionary>
    </DataType>
  </DataTypeList>
  <InternalPhysicalQuantityList>
    <InternalPhysicalQuantity Id=""1"" Name=""Time"" Symbol=""t"">
      <InternalPhysicalUnit Id=""1"" Name=""Millisecond"" Symbol=""ms"" />
    </InternalPhysicalQuantity>
  </InternalPhysicalQuantityList>
  <InternalParameterList>
    <InternalParameter Id=""10"" Name=""Timeout"" DataTypeClass=""uint"" Default=""100"" Minimum=""10"" Maximum=""1000"" IsUserReadable=""true"" IsUserWritable=""true"" PhysicalQuantitySymbol=""t"" />
    <InternalParameter Id=""11"" Name=""Label"" DataTypeClass=""string"" Default=""abc"" MaxTextLength=""12"" IsUserReadable=""true"" IsUserWritable=""false"" DoNotPersist=""true"" />
    <InternalParameter Id=""12"" Name=""Speed"" DataTypeClass=""Mode"" Default=""Slow"" Maximum=""Slow"" IsUserReadable=""true"" IsUserWritable=""true"" />
    <InternalParameter Id=""13"" Name=""Lookup"" DataTypeClass=""Table"" IsUserReadable=""true"" IsUserWritable=""true"" />
  </InternalParameterList>
</InternalFile>";

        internal const string GatewayXml = @"<?xml version=""1.0"" encoding=""utf-8""?>
<InternalFile>
  <DataTypeList>
    <DataType Id=""5"" Class=""ushort"" />
    <DataType Id=""2"" Class=""bool"" />
  </DataTypeList>
  <InternalPhysicalQuantityList />
  <InternalParameterList>
    <InternalParameter Id=""10"" Name=""Timeout"" DataTypeClass=""ushort"" Default=""50"" IsUserReadable=""true"" IsUserWritable=""true"" />
    <InternalParameter Id=""20"" Name=""Bridge"" DataTypeClass=""bool"" Default=""true"" IsUserReadable=""true"" IsUserWritable=""true"" />
  </InternalParameterList>
</InternalFile>";

        private const string GermanCsv = "# Version: 1\n# Language: de\nI10;Zeitlimit;Wartezeit bis zum Abbruch\nU1;Zeit;t\nU1.1;Millisekunde;ms\nDT3;Modus\nDT3.1;Langsam\n";

        private static readonly List<TimeMeasureInformation> Measured = new List<TimeMeasureInformation>();

        internal static InternalParametersXmlProductDefinitionFactory CreateFactory() =>
            new InternalParametersXmlProductDefinitionFactory(null, Measured.Add);

        private static IReadOnlyList<IParameterDefinition> Parameters(IProductDefinition productDefinition) =>
            productDefinition.ProductPropertyDefinitions.OfType<IProductPropertyParameterDefinitions>().Single().GetParameterDefinitions();

        [Fact]
        public void Factory_CreatesTranslatedParametersFromTheInternalFile()
        {
            var factory = new ProductDefinitionFactory(new IConcreteProductDefinitionFactory[] { CreateFactory() });

            var productDefinition = factory.Create(TestData.Container("Drive.xml", DriveXml, TestData.Container("Drive_de.csv", GermanCsv)));

            var timeout = Parameters(productDefinition).Single(x => x.Name.DefaultValue == "Timeout");
            Assert.Equal("I10", timeout.Address.ToString());
            Assert.Equal("Zeitlimit", timeout.Name.GetValue("de"));
            Assert.Equal(typeof(uint), timeout.DataTypeDefinition.Type);
            Assert.Equal("ms", timeout.AdditionalPropertyDefinitionAttributes.OfType<QuantityDefaultPhysicalUnitDefinitionAttribute>().Single().DefaultPhysicalUnitDefinition.Symbol.DefaultValue);

            var speed = Parameters(productDefinition).Single(x => x.Name.DefaultValue == "Speed");
            var validEntries = speed.AdditionalPropertyDefinitionAttributes.OfType<ValidEnumEntriesDefinitionAttribute>().Single().ValidEnumEntries;
            Assert.Equal(new[] { "Off", "Slow" }, validEntries.Select(x => x.Name.DefaultValue));
            Assert.Equal("Langsam", ((IEnumDataTypeDefinition)speed.DataTypeDefinition).EnumEntries.Single(x => x.Index == 1).Name.GetValue("de"));
            Assert.Equal(12u, Parameters(productDefinition).Single(x => x.Name.DefaultValue == "Label").AdditionalPropertyDefinitionAttributes.OfType<StringMaxLengthDefinitionAttribute>().Single().MaxLength);

            var lookup = productDefinition.ProductPropertyDefinitions.OfType<IProductPropertyDynamicParameterCreatorDefinitions>().Single().GetDynamicParameterCreatorDefinitions().Single();
            Assert.Equal("Lookup", lookup.Name.DefaultValue);
            Assert.Contains(Measured, x => x.MeasuredItem.Contains("InternalTranslationsCsvImporter"));
        }

        [Fact]
        public void Factory_RefusesContentThatBreaksTheSchema()
        {
            var broken = DriveXml.Replace("DataTypeClass=\"string\"", "Class=\"string\"");
            var concrete = CreateFactory();

            Assert.False(concrete.Supports(TestData.Container("Broken.xml", broken)));
            Assert.Null(new ProductDefinitionFactory(new IConcreteProductDefinitionFactory[] { concrete }).Create(TestData.Container("Broken.xml", broken)));
            Assert.Throws<ProductDefinitionParseException>(() => concrete.Create(TestData.Container("Broken.xml", broken)));
            Assert.Contains("Class", Assert.Throws<ProductDefinitionParseException>(() => CreateFactory().Create(TestData.Container("Broken.xml", broken))).Message);
        }

        [Fact]
        public void Factory_ReadsAFileWithoutQuantitiesAndPrefersItsOwnQuantityOverTheAssociatedOne()
        {
            var factory = new ProductDefinitionFactory(new IConcreteProductDefinitionFactory[] { CreateFactory() });
            var withoutQuantities = DriveXml.Replace(" PhysicalQuantitySymbol=\"t\"", "");
            withoutQuantities = withoutQuantities.Remove(withoutQuantities.IndexOf("  <InternalPhysicalQuantityList>"), withoutQuantities.IndexOf("  <InternalParameterList>") - withoutQuantities.IndexOf("  <InternalPhysicalQuantityList>"));

            Assert.Contains(Parameters(factory.Create(TestData.Container("Drive.xml", withoutQuantities))), x => x.Name.DefaultValue == "Timeout");

            var drive = factory.Create(TestData.Container("Drive.xml", DriveXml));
            var timeout = Parameters(factory.Create(TestData.Container("Drive.xml", DriveXml), drive)).Single(x => x.Name.DefaultValue == "Timeout");
            Assert.Equal("ms", timeout.AdditionalPropertyDefinitionAttributes.OfType<QuantityDefaultPhysicalUnitDefinitionAttribute>().Single().DefaultPhysicalUnitDefinition.Symbol.DefaultValue);
        }

        [Fact]
        public void Factory_ReportsAnUnknownParameterType()
        {
            var unknownType = DriveXml.Replace("DataTypeClass=\"Mode\"", "DataTypeClass=\"Gear\"");

            var exception = Assert.Throws<ProductDefinitionInterpretException>(() => CreateFactory().Create(TestData.Container("Drive.xml", unknownType)));
            Assert.Contains("Gear", exception.Message);
        }

        [Fact]
        public void TranslationCsv_ReportsTheUnreadableLineAndKeepsTheLinesBefore()
        {
            var csv = GermanCsv.Replace("DT3;Modus", "dt3 Modus");

            var result = new InternalTranslationCsvInterpretationResult(csv, null);
            var productDefinition = CreateFactory().Create(TestData.Container("Drive.xml", DriveXml, TestData.Container("Drive_de.csv", csv)));

            Assert.True(result.FileNotParseable);
            Assert.Equal(new[] { "dt3 Modus" }, result.LinesWithError);
            Assert.Equal("Zeitlimit", Parameters(productDefinition).Single(x => x.Name.DefaultValue == "Timeout").Name.GetValue("de"));
        }

        [Fact]
        public void Merger_TakesParametersOfBothDefinitionsAndMarksTheConflict()
        {
            var drive = CreateFactory().Create(TestData.Container("Drive.xml", DriveXml));
            var gateway = CreateFactory().Create(TestData.Container("Gateway.xml", GatewayXml));

            var merged = new ProductDefinitionMergerFactory().CreateDefaultMerger().Merge(
                null, new MergeableProductDefinition(drive, 1), new MergeableProductDefinition(gateway, 2));

            var parameters = Parameters(merged);
            Assert.Equal(new[] { "I10", "I11", "I12", "I20" }, parameters.Select(x => x.Address.ToString()).OrderBy(x => x));
            var timeout = (IMergedPropertyDefinition)parameters.Single(x => x.Address.ToString() == "I10");
            Assert.True(timeout.MergeMetaInfo.HasConflict);
            Assert.Equal(typeof(ushort), ((IParameterDefinition)timeout).DataTypeDefinition.Type);
            Assert.False(((IMergedPropertyDefinition)parameters.Single(x => x.Address.ToString() == "I20")).MergeMetaInfo.HasConflict);
            Assert.Equal(new[] { drive, gateway }, merged.SourceProductDefinitions.Select(x => x.ProductDefinition));
        }
    }
}
