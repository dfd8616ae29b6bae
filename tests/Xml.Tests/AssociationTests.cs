using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Xunit;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.RecordSet;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.RecordSetGrouping;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.RecordSetTransition;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.TraceCommonSignals;
using Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterBase.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterXSD0_10;
using Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterXSD0_10.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Xml.Tests
{
    public class AssociationTests
    {
        private static ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition Read(string xml)
        {
            var serializer = new XmlSerializer(typeof(ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition), new XmlRootAttribute("Association"));
            using (var reader = new StringReader(xml))
            {
                return (ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition)serializer.Deserialize(reader);
            }
        }

        private static EnumDefinition RecordSetType()
        {
            var entries = new List<EnumEntry>();
            var type = new EnumDefinition(entries, 40, "RecordSetType", 2, false, null, FileSourceEnum.Default);
            entries.Add(new EnumEntry(0, "Position", entries, type));
            entries.Add(new EnumEntry(1, "Velocity", entries, type));
            entries.Add(new EnumEntry(2, "Torque", entries, type));
            return type;
        }

        [Fact]
        public void TraceSignals_AreReadMergedAndTranslated()
        {
            var xml = @"<Association Id=""7"" AssociationName=""TraceSignalCommonListDescription"">
  <AssociationNode Id=""3"" Key=""Name"" Value=""Common signals"" />
  <AssociationNode Id=""4"" Key=""DataID"" Value=""100"" />
  <AssociationNode Id=""5"" Key=""DataID"" Value=""abc"" />
  <AssociationNode Id=""6"" Key=""DataID"" Value=""101"" />
</Association>";
            var target = (TraceCommonSignalsDefinition)TraceSignalCommonListDescriptionInterpreterXSD0_10.CreateAssociation(Read(xml), FileSourceEnum.Default);
            var source = (TraceCommonSignalsDefinition)TraceSignalCommonListDescriptionInterpreterXSD0_10.CreateAssociation(Read(xml.Replace("101", "102")), FileSourceEnum.Firmware);

            Assert.Equal(new uint[] { 100, 101 }, target.DataIds);
            Assert.True(TraceSignalCommonListDescriptionInterpreterBase.MergeAssociations(target, FileSourceEnum.Default, source, FileSourceEnum.Firmware));
            Assert.Equal(new uint[] { 100, 101, 102 }, target.DataIds);
            target.Reset();
            Assert.Equal(new uint[] { 100, 101 }, target.DataIds);

            target.SetTranslationItem(new AssociationDefinitionTranslationItem("A7", new List<AssociationTranslationItem> { new AssociationTranslationItem("A7.3", "Standardsignale") }));
            Assert.Equal("Standardsignale", target.Name);

            // An unknown key rejects the whole association.
            Assert.Null(TraceSignalCommonListDescriptionInterpreterXSD0_10.CreateAssociation(Read(xml.Replace("Key=\"DataID\" Value=\"abc\"", "Key=\"Other\" Value=\"abc\"")), FileSourceEnum.Default));
        }

        [Fact]
        public void RecordSetGroups_AreReadAndMergedWithFileFlags()
        {
            var xml = @"<Association Id=""8"" AssociationName=""RecordSetTypeToGroupDescription"">
  <AssociationNode Id=""1"" Key=""DataTypeName"" Value=""RecordSetType"" />
  <AssociationNode Id=""2"" Key=""Category"" Value=""Motion"">
    <AssociationNode Id=""3"" Key=""Value"" Value=""Position"" />
    <AssociationNode Id=""4"" Key=""Value"" Value=""Velocity"" />
  </AssociationNode>
</Association>";
            var types = new List<DataTypeDefinition> { RecordSetType() };
            var target = (RecordSetGroupsDescription)RecordSetGroupsDescriptionInterpreterXSD0_10.CreateAssociation(Read(xml), types, FileSourceEnum.Default);
            var source = (RecordSetGroupsDescription)RecordSetGroupsDescriptionInterpreterXSD0_10.CreateAssociation(Read(xml), types, FileSourceEnum.Optional);

            var group = Assert.Single(target.RecordSetGroups);
            Assert.Equal("Motion", group.Name);
            Assert.Equal(new[] { "Position", "Velocity" }, group.EnumEntries.Select(x => x.Name));

            Assert.True(RecordSetGroupsDescriptionInterpreterBase.MergeAssociations(target, FileSourceEnum.Default, source, FileSourceEnum.Optional));
            var merged = source.RecordSetGroups.Single();
            Assert.True(merged.IsInDefault);
            Assert.True(merged.IsInOptional);
            Assert.False(group.IsInOptional);

            target.SetTranslationItem(new AssociationDefinitionTranslationItem("A8", new List<AssociationTranslationItem> { new AssociationTranslationItem("A8.2", "Bewegung") }));
            Assert.Equal("Bewegung", merged.Name);

            Assert.Null(RecordSetGroupsDescriptionInterpreterXSD0_10.CreateAssociation(Read(xml), new List<DataTypeDefinition>(), FileSourceEnum.Default));
        }

        [Fact]
        public void RecordSets_AreReadPerEnumValue()
        {
            var xml = @"<Association Id=""9"" AssociationName=""RecordSetTypeToMethodDescription"">
  <AssociationNode Id=""1"" Key=""DataTypeName"" Value=""RecordSetType"" />
  <AssociationNode Id=""2"" Key=""Value"" Value=""Torque"">
    <AssociationNode Id=""3"" Key=""MethodDefinitionId"" Value=""12"" />
  </AssociationNode>
  <AssociationNode Id=""4"" Key=""Value"" Value=""Velocity"">
    <AssociationNode Id=""5"" Key=""Unknown"" Value=""1"" />
  </AssociationNode>
</Association>";
            var description = (RecordSetsDescription)RecordSetsDescriptionInterpreterXSD0_10.CreateAssociation(Read(xml), new List<DataTypeDefinition> { RecordSetType() }, new List<IMethodDefinition>(), FileSourceEnum.Default);

            var recordSet = Assert.Single(description.RecordSets);
            Assert.Equal(2u, recordSet.Id);
            Assert.Equal("Torque", recordSet.EnumEntry.Name);
            Assert.Null(recordSet.MethodDefinition);
            Assert.Equal("RecordSetTypeToMethodDescription", description.Name);
        }

        [Fact]
        public void RecordSetGroups_MergeReplacesMatchingGroupsOnTheTarget()
        {
            var xml = @"<Association Id=""8"" AssociationName=""RecordSetTypeToGroupDescription"">
  <AssociationNode Id=""1"" Key=""DataTypeName"" Value=""RecordSetType"" />
  <AssociationNode Id=""2"" Key=""Category"" Value=""Motion""><AssociationNode Id=""3"" Key=""Value"" Value=""Position"" /></AssociationNode>
</Association>";
            var types = new List<DataTypeDefinition> { RecordSetType() };
            var target = (RecordSetGroupsDescription)RecordSetGroupsDescriptionInterpreterXSD0_10.CreateAssociation(Read(xml), types, FileSourceEnum.Default);
            var source = (RecordSetGroupsDescription)RecordSetGroupsDescriptionInterpreterXSD0_10.CreateAssociation(Read(xml.Replace("</Association>",
                @"<AssociationNode Id=""5"" Key=""Category"" Value=""Hold""><AssociationNode Id=""6"" Key=""Value"" Value=""Torque"" /></AssociationNode></Association>")), types, FileSourceEnum.Optional);

            Assert.True(RecordSetGroupsDescriptionInterpreterBase.MergeAssociations(target, FileSourceEnum.Default, source, FileSourceEnum.Optional));
            Assert.Equal(source.RecordSetGroups, target.RecordSetGroups);
        }

        [Fact]
        public void RecordSets_MergeReplacesMatchingRecordSetsOnTheTarget()
        {
            var xml = @"<Association Id=""9"" AssociationName=""RecordSetTypeToMethodDescription"">
  <AssociationNode Id=""1"" Key=""DataTypeName"" Value=""RecordSetType"" />
  <AssociationNode Id=""2"" Key=""Value"" Value=""Torque""><AssociationNode Id=""3"" Key=""MethodDefinitionId"" Value=""12"" /></AssociationNode>
</Association>";
            var types = new List<DataTypeDefinition> { RecordSetType() };
            var target = (RecordSetsDescription)RecordSetsDescriptionInterpreterXSD0_10.CreateAssociation(Read(xml), types, new List<IMethodDefinition>(), FileSourceEnum.Default);
            var source = (RecordSetsDescription)RecordSetsDescriptionInterpreterXSD0_10.CreateAssociation(Read(xml.Replace("</Association>",
                @"<AssociationNode Id=""6"" Key=""Value"" Value=""Position""><AssociationNode Id=""7"" Key=""MethodDefinitionId"" Value=""13"" /></AssociationNode></Association>")), types, new List<IMethodDefinition>(), FileSourceEnum.Optional);

            Assert.True(RecordSetsDescriptionInterpreterBase.MergeAssociations(target, FileSourceEnum.Default, source, FileSourceEnum.Optional));
            Assert.Equal(source.RecordSets, target.RecordSets);
        }

        [Fact]
        public void RecordSetTransitions_MergeReplacesMatchingTransitions()
        {
            var xml = @"<Association Id=""10"" AssociationName=""RecordSetTransitionDescription"">
  <AssociationNode Id=""1"" Key=""DataTypeName"" Value=""RecordSetType"" />
  <AssociationNode Id=""2"" Key=""Value"" Value=""Torque"" />
</Association>";
            var types = new List<DataTypeDefinition> { RecordSetType() };
            var target = (RecordSetTransitionsDescription)RecordSetTransitionsDescriptionInterpreterXSD0_10.CreateAssociation(Read(xml), types, new List<ZalleviaMotorcontrollerDescriptionCommonDataDefinition>(), new List<PhysicalQuantity>(), FileSourceEnum.Default);
            var source = (RecordSetTransitionsDescription)RecordSetTransitionsDescriptionInterpreterXSD0_10.CreateAssociation(Read(xml), types, new List<ZalleviaMotorcontrollerDescriptionCommonDataDefinition>(), new List<PhysicalQuantity>(), FileSourceEnum.Optional);

            Assert.True(RecordSetTransitionsDescriptionInterpreterBase.MergeAssociations(target, FileSourceEnum.Default, source, FileSourceEnum.Optional));
            Assert.Equal(source.RecordSetTransitions, target.RecordSetTransitions);
        }
    }
}
