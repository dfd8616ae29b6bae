using System;
using System.Linq;
using Xunit;
using Zallevia.Tool.XMLHandler.InternalXMLInterpreter;
using Zallevia.Tool.XMLHandler.InternalXMLInterpreter.Data;
using Zallevia.Tool.XMLHandler.InternalXMLInterpreter.Net45;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Xml.Tests
{
    public class InternalXmlTests
    {
        private const string InternalXml = @"<?xml version=""1.0"" encoding=""utf-8""?>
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
    <InternalParameter Id=""13"" Name=""Lookup"" DataTypeClass=""Table"" Default=""x"" Minimum=""x"" Maximum=""x"" IsUserReadable=""true"" IsUserWritable=""true"" />
  </InternalParameterList>
</InternalFile>";

        [Fact]
        public void InternalParametersXml_ReadsTypedParameters()
        {
            var interpreter = new InternalParametersXmlInterpreter(InternalXml, null, new InternalSchemaValidator());

            Assert.Equal(4, interpreter.DataTypesList.Count);
            Assert.Equal("ms", interpreter.InternalPhysicalQuantityList.Single().UnitDefinitions.Single().Symbol);

            var timeout = (InternalParameterInfo<uint>)interpreter.InternalParametersList.Single(x => x.XmlName == "Timeout");
            Assert.Equal(new InternalParameterAddress("UInt32", 10), timeout.InternalParameterAddress);
            Assert.Equal(100u, timeout.Default);
            Assert.Equal(10u, timeout.Minimum);
            Assert.Equal(1000u, timeout.Maximum);
            Assert.Equal("t", timeout.PhysicalQuantity.XmlSymbol);

            var label = (InternalParameterInfo<string>)interpreter.InternalParametersList.Single(x => x.XmlName == "Label");
            Assert.Equal(12u, label.MaxStringLength);
            Assert.True(label.DoNotPersist);
            Assert.False(label.IsUserWritable);

            // The enum maximum "Slow" cuts "Fast" from the legal values.
            var speed = (InternalParameterInfo<EnumEntry>)interpreter.InternalParametersList.Single(x => x.XmlName == "Speed");
            Assert.Equal("Slow", speed.Default.Name);
            Assert.Equal(new[] { "Off", "Slow" }, speed.LegalPossibilities.Select(x => x.Name));

            var lookup = (InternalParameterInfo<IDictionaryListHead>)interpreter.InternalParametersList.Single(x => x.XmlName == "Lookup");
            Assert.Equal(5u, lookup.Default.ObjectKeyValue);
            Assert.Equal(1u, lookup.Minimum.ObjectKeyValue);
            Assert.Equal(9u, lookup.Maximum.ObjectKeyValue);
        }

        [Fact]
        public void InternalParametersXml_DictionaryValueTakesItsOwnDefault()
        {
            var xml = InternalXml.Replace(@"<Value Class=""string"" MaxTextLength=""8"" />", @"<Value Class=""string"" MaxTextLength=""8"" Default=""none"" />");
            var interpreter = new InternalParametersXmlInterpreter(xml, null, new InternalSchemaValidator());

            var lookup = (InternalParameterInfo<IDictionaryListHead>)interpreter.InternalParametersList.Single(x => x.XmlName == "Lookup");
            Assert.Equal("none", ((InternalParameterInfo<string>)lookup.Default.InternalValueParameterInfo).Default);
        }

        [Fact]
        public void InternalParametersXml_RejectsFileAgainstSchema()
        {
            var broken = InternalXml.Replace(@"IsUserReadable=""true"" IsUserWritable=""false""", @"IsUserWritable=""false""");

            Assert.Throws<InvalidOperationException>(() => new InternalParametersXmlInterpreter(broken, null, new InternalSchemaValidator()));
        }

        [Fact]
        public void InternalSchemaValidator_ValidatesAndNet45ImporterLoads()
        {
            var validator = new InternalSchemaValidator();
            Assert.True(validator.Validate(InternalXml));
            Assert.False(validator.Validate("<InternalFile><Unknown/></InternalFile>"));
            Assert.False(validator.Validate("not xml"));

            var importer = new InternalXmlImporterNet45();
            importer.LoadDeviceDataDefinitionFromString(InternalXml);
            Assert.False(importer.FileNotParsable);
            Assert.Equal(4, importer.GetInternalParameters().Length);
            Assert.Equal(3, importer.GetDataTypes().Single(x => x.Class == "Mode").EnumValueList.Length);
        }
    }
}
