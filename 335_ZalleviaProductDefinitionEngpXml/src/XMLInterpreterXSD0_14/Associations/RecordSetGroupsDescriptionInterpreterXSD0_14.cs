/*
 * Turns a record-set-groups association into a RecordSetGroupsDefinition with one RecordSetGroup
 * per Category node. The association must name an enum data type through its DataTypeName child.
 * Each category collects the enum entries listed by its Value children. Its display text is built
 * from the category's default text plus one translation per language from the supplied translation
 * results. A category is never dropped: one with no matching entries or no translations still
 * yields a group.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zallevia.Commissioning.Common.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSetGrouping;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase.Associations;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_14.Associations
{
    internal class RecordSetGroupsDescriptionInterpreterXSD0_14 : RecordSetGroupsDescriptionInterpreterBase
    {
        private static readonly IEnumerable<string> RootContentNodeKeys = new[] { DataTypeName, Category };

        public static AssociationDefinition? CreateAssociation(
            ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition association,
            IEnumerable<ITranslationCsvInterpretationResult>? translationCsvInterpreters,
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
        {
            if (association?.AssociationNode is null || !Equals(association.AssociationName, AssociationName))
            {
                return null;
            }

            if (association.AssociationNode.Any(x => !RootContentNodeKeys.Contains(x.Key)))
            {
                return null;
            }

            // SingleOrDefault throws InvalidOperationException when more than one DataTypeName
            // child exists; when there is none, a null name is passed to the provider.
            var dataTypeValue = association.AssociationNode?.SingleOrDefault(x => x.Key == DataTypeName)?.Value;
            var dataType = engpXmlInterpretedObjectProvider.GetDataTypeDefinition(dataTypeValue);
            // Only an enum definition is accepted, because group members are taken from its
            // entries.
            if ((association.AssociationNode is null) || dataType is not IEnumDataTypeDefinition enumDataType)
            {
                return null;
            }

            var recordSetGroups = new List<RecordSetGroup>();
            // Groups the translation results by language and keeps each one's association
            // translations under a key built from the association id, so id 7 gives "A7". Without
            // translation results the text stays the default.
            var translations = translationCsvInterpreters?.ToLookup(x => x.Language, y => y.AssociationTranslations[$"A{association.Id}"]);
            foreach (var recordSetCategoryNode in association.AssociationNode.Where(x => x?.Key == Category))
            {
                var categoryEnumEntries = new List<EnumEntry>();
                var sb = new StringBuilder(recordSetCategoryNode.Value);
                if (translations is not null)
                {
                    foreach (var translation in translations)
                    {
                        // Takes the first item of the language group and that item's first
                        // element, then matches the identifier suffix with a leading dot, so
                        // category 3 matches "x.3" but not "x.13".
                        var assocTrans = translation.FirstOrDefault()?.FirstOrDefault()?.TranslationList?.FirstOrDefault(x => x.Identifier.EndsWith($".{recordSetCategoryNode.Id}"));
                        // Called once per language even when nothing matched, in which case the
                        // value passed is null.
                        sb.AppendTranslationToBuilder(translation.Key, assocTrans?.Value);
                    }
                }

                if (recordSetCategoryNode.AssociationNode1 is not null)
                {
                    foreach (var categoryValue in recordSetCategoryNode.AssociationNode1)
                    {
                        // Children with other keys are ignored here rather than rejecting the
                        // category. A repeated value adds the same entry again.
                        if (categoryValue.Key == Value)
                        {
                            // Matches by the entry's default name text; a value that matches no
                            // entry is skipped.
                            var enumEntry = enumDataType.EnumEntries?.FirstOrDefault(x => x.Name.DefaultValue == categoryValue.Value);
                            if (enumEntry is not null)
                            {
                                categoryEnumEntries.Add(enumEntry);
                            }
                        }
                    }
                }
                recordSetGroups.Add(new RecordSetGroup(recordSetCategoryNode.Id, enumDataType, sb.ToString(), categoryEnumEntries));
            }

            return new RecordSetGroupsDefinition(association.Id, recordSetGroups);
        }
    }
}
