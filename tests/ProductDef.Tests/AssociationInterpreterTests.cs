using System.Linq;
using Xunit;
using Zallevia.ProductDefinition.EngpXmlHandling;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSet;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSetGrouping;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSetTransition;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AssociationDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DiagnosisDefinition.AdditionalDefinitions;

namespace ProductDef.Tests
{
    public class AssociationInterpreterTests
    {
        // Record set associations over the operating mode enum of the two-axis drive: a group with a value the enum does
        // not know and an empty group, and a transition and a record set whose optional parameter and address selector
        // carry no child nodes.
        private const string RecordSetAssociations = @"
      <AssociationDefinition Id=""8"" AssociationName=""RecordSetTypeToGroupDescription"">
        <AssociationNode Id=""1"" Key=""DataTypeName"" Value=""OperatingMode"" />
        <AssociationNode Id=""2"" Key=""Category"" Value=""Basic""><AssociationNode Id=""3"" Key=""Value"" Value=""Speed"" /><AssociationNode Id=""4"" Key=""Value"" Value=""Torque"" /></AssociationNode>
        <AssociationNode Id=""5"" Key=""Category"" Value=""Empty"" />
      </AssociationDefinition>
      <AssociationDefinition Id=""9"" AssociationName=""RecordSetTransitionDescription"">
        <AssociationNode Id=""1"" Key=""DataTypeName"" Value=""OperatingMode"" />
        <AssociationNode Id=""2"" Key=""Value"" Value=""Speed""><AssociationNode Id=""3"" Key=""OptionalParameter"" Value=""101"" /></AssociationNode>
        <AssociationNode Id=""4"" Key=""Value"" Value=""Off""><AssociationNode Id=""5"" Key=""ParameterAddressSelector"" Value=""S1"" /></AssociationNode>
      </AssociationDefinition>
      <AssociationDefinition Id=""10"" AssociationName=""RecordSetTypeToMethodDescription"">
        <AssociationNode Id=""1"" Key=""DataTypeName"" Value=""OperatingMode"" />
        <AssociationNode Id=""2"" Key=""Value"" Value=""Speed""><AssociationNode Id=""3"" Key=""ParameterAddressSelector"" Value=""S1"" /><AssociationNode Id=""4"" Key=""OptionalParameter"" Value=""101"" /></AssociationNode>
      </AssociationDefinition>
    </AssociationList>";

        // The same transition and record set, now with a visible optional parameter whose data type name is unknown and
        // whose unit-less default unit symbol gives a default value.
        private const string UnknownDataTypeAssociations = @"
      <AssociationDefinition Id=""9"" AssociationName=""RecordSetTransitionDescription"">
        <AssociationNode Id=""1"" Key=""DataTypeName"" Value=""OperatingMode"" />
        <AssociationNode Id=""2"" Key=""Value"" Value=""Speed""><AssociationNode Id=""3"" Key=""OptionalParameter"" Value=""101"">" + OptionalParameterOfUnknownType + @"</AssociationNode></AssociationNode>
      </AssociationDefinition>
      <AssociationDefinition Id=""10"" AssociationName=""RecordSetTypeToMethodDescription"">
        <AssociationNode Id=""1"" Key=""DataTypeName"" Value=""OperatingMode"" />
        <AssociationNode Id=""2"" Key=""Value"" Value=""Speed""><AssociationNode Id=""3"" Key=""OptionalParameter"" Value=""101"">" + OptionalParameterOfUnknownType + @"</AssociationNode></AssociationNode>
      </AssociationDefinition>
    </AssociationList>";

        private const string OptionalParameterOfUnknownType = @"<AssociationNode Id=""11"" Key=""Visible"" Value=""true"" /><AssociationNode Id=""12"" Key=""DataTypeName"" Value=""Mode2"" /><AssociationNode Id=""13"" Key=""DefaultUnitSymbol"" Value=""""><AssociationNode Id=""14"" Key=""DefaultValue"" Value=""1"" /></AssociationNode>";

        private static IProductDefinition Create(string associations, string version, string remedies = @"{ ""Language"": ""en"", ""Version"": ""1"", ""Rows"": [] }") =>
            new EngpXmlProductDefinitionFactory(null, null).Create(TestData.Container("4711_DUO-A.xml",
                EngpXmlTests.DualAxisDrive.Replace("xsdVersion=\"0.16\"", $"xsdVersion=\"{version}\"").Replace("\n    </AssociationList>", associations),
                TestData.Container("4711_DUO-A_diagnosis_en.json", remedies)));

        private static IAssociationDefinition[] Associations(IProductDefinition productDefinition) =>
            productDefinition.ProductPropertyDefinitions.OfType<IProductPropertyAssociationDefinitions>().Single().GetAssociationDefinitions().ToArray();

        [Theory]
        [InlineData("0.9")]
        [InlineData("0.10")]
        [InlineData("0.11")]
        [InlineData("0.12")]
        [InlineData("0.13")]
        [InlineData("0.14")]
        [InlineData("0.15")]
        [InlineData("0.16")]
        public void Factory_ReadsRecordSetNodesWithoutChildren(string version)
        {
            var associations = Associations(Create(RecordSetAssociations, version));

            var groups = associations.OfType<IRecordSetGroupsDefinition>().Single().RecordSetGroups.ToArray();
            Assert.Equal(new[] { "Speed" }, groups[0].EnumEntries.Select(x => x.Name.DefaultValue));
            Assert.Empty(groups[1].EnumEntries);
            // The hidden optional parameter is left out, so is the selector without an address.
            var transition = associations.OfType<IRecordSetTransitionsDefinition>().Single().RecordSetTransitions.First();
            Assert.Empty(transition.AssociationParameterDefinitions);
            Assert.Single(associations.OfType<IRecordSetsDefinition>());
        }

        [Theory]
        [InlineData("0.12")]
        [InlineData("0.13")]
        [InlineData("0.14")]
        [InlineData("0.15")]
        [InlineData("0.16")]
        public void Factory_LeavesOutAnOptionalParameterOfUnknownDataType(string version)
        {
            var associations = Associations(Create(UnknownDataTypeAssociations, version));

            Assert.Empty(associations.OfType<IRecordSetTransitionsDefinition>().Single().RecordSetTransitions.Single().AssociationParameterDefinitions);
            Assert.Empty(associations.OfType<IRecordSetsDefinition>().Single().RecordSets.Single().AssociationParameterDefinitions);
        }

        [Fact]
        public void Factory_ReadsADiagnosisRowWithoutRemedy()
        {
            var productDefinition = Create("\n    </AssociationList>", "0.16", @"{ ""Language"": ""en"", ""Version"": ""1"",
  ""Rows"": [ { ""Columns"": [ { ""Header"": ""D"", ""Value"": ""4"" }, { ""Header"": ""I"", ""Value"": ""Overcurrent"" } ] } ] }");

            var diagnosis = productDefinition.ProductPropertyDefinitions.OfType<IProductPropertyDiagnosisDefinitions>().Single().GetDiagnosisDefinitions()[0];
            Assert.Empty(diagnosis.AdditionalPropertyDefinitionAttributes.OfType<TroubleShootingDefinitionAttribute>().SelectMany(x => x.TroubleShootings));
        }
    }
}
