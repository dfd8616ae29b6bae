/*
 * Builds record set groups from an association that names an enum data type and lists Category
 * nodes, each holding Value children that select enum entries. The association must carry the
 * expected name and only DataTypeName and Category keys, and the named type must resolve to an
 * enum definition; otherwise null is returned. Each category becomes one RecordSetGroup. Its label
 * is the category node's text, with one translation per language appended from the translation CSV
 * results. Its values are the enum entries whose default names match the category's Value
 * children.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSetGrouping;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase.Associations;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterCurrent.Associations
{
    internal class RecordSetGroupsDescriptionInterpreterCurrent : RecordSetGroupsDescriptionInterpreterBase
    {
        /// <summary>
        /// Any root key outside these two rejects the whole association.
        /// </summary>
        private static readonly IEnumerable<string> RootContentNodeKeys = new[] { DataTypeName, Category };
        
        public static AssociationDefinition CreateAssociation(ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition association, IEnumerable<ITranslationCsvInterpretationResult> translationCsvInterpreters, EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
        {
            if (association?.AssociationNode == null || !Equals(association.AssociationName, AssociationName))
            {
                return null;
            }

            if (association.AssociationNode.Any(x => !RootContentNodeKeys.Contains(x.Key)))
            {
                return null;
            }

            // SingleOrDefault throws InvalidOperationException when more than one DataTypeName
            // node is present. When there is none, the name is null.
            var dataTypeName = association.AssociationNode?.SingleOrDefault(x =>
                x.Key == DataTypeName)?.Value;
            var dataTypeDefinition = engpXmlInterpretedObjectProvider.GetDataTypeDefinition(dataTypeName);
            // A type that resolves to anything other than an enum definition ends the
            // interpretation, because categories can only select enum entries.
            if (association.AssociationNode == null || !(dataTypeDefinition is IEnumDataTypeDefinition enumDefinition))
            {
                return null;
            }

            // One group is added per Category node, in node order. The lookup below groups the
            // translation results by language, so several results for the same language share one
            // group, and only the first of them is read.
            var recordSetGroups = new List<RecordSetGroup>();
            // A translation result without an entry under "A" plus the association id, for
            // example "A12", gives an empty sequence, so no translation is appended.
            var groupedTranslations = translationCsvInterpreters?.ToLookup(x => x.Language,
                y => y.AssociationTranslations[$"A{association.Id}"]);

            foreach (var recordSetCategoryNode in association.AssociationNode.Where(x => x?.Key == Category))
            {
                var categoryValues = new List<EnumEntry>();
                // The builder starts with the untranslated category text, and translations are
                // appended after it.
                var recordSetKeys = new System.Text.StringBuilder(recordSetCategoryNode.Value);

                if (groupedTranslations != null)
                {
                    foreach (var language in groupedTranslations)
                    {
                        // Takes the first association translation for this language and, within
                        // it, the first item whose identifier ends in a dot plus the category id.
                        // For category id 3, "x.3" matches but "x.13" does not.
                        var translation = language.FirstOrDefault()?.FirstOrDefault()
                            ?.TranslationList.FirstOrDefault(x => x.Identifier.EndsWith($".{recordSetCategoryNode.Id}"));

                        // The translation value may be null here when nothing matched.
                        Zallevia.Commissioning.Common.Types.LocalizedStringHelper.AppendTranslationToBuilder(
                            recordSetKeys,
                            language.Key, 
                            translation?.Value);
                    }
                }

                // A category node without a child node array contributes no values.
                if (recordSetCategoryNode.AssociationNode1 != null)
                foreach (var categoryValue in recordSetCategoryNode.AssociationNode1)
                {
                    // Children with keys other than Value are ignored.
                    if (categoryValue.Key == Value)
                    {
                        // Matching is by the entry's default name; an unmatched value is skipped.
                        var foundValue = enumDefinition.EnumEntries?.FirstOrDefault(x => x.Name.DefaultValue == categoryValue.Value);
                        if (foundValue != null)
                        {
                            categoryValues.Add(foundValue);
                        }
                    }
                }

                // A category with no matched values still produces a group, with an empty value
                // list.
                recordSetGroups.Add(new RecordSetGroup(recordSetCategoryNode.Id, enumDefinition, (LocalizedString)recordSetKeys.ToString(), categoryValues));
            }

            return new RecordSetGroupsDefinition(association.Id, recordSetGroups);
        }
    }
}
