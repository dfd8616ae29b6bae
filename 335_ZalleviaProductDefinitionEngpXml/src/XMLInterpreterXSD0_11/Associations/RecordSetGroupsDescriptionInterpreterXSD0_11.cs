/*
 * Turns one record-set-groups association from the version 0.11 device description into a
 * RecordSetGroupsDefinition, or returns null when the association does not fit. The association
 * must carry the expected name, contain only DataTypeName and Category child nodes, and refer to a
 * data type that the object provider resolves to an enum type. Each Category child then becomes
 * one RecordSetGroup. The group's localized name is built from the node text plus one translation
 * per language, and its values are the enum entries whose default names match the node's Value
 * children.
 */
namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_11.Associations
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using Zallevia.Commissioning.Common.Types;
    using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition;
    using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSetGrouping;
    using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
    using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase.Associations;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;

    internal class RecordSetGroupsDescriptionInterpreterXSD0_11 : RecordSetGroupsDescriptionInterpreterBase
    {
        /// <summary>
        /// Allowed keys for the direct children of the association node; a child with any other key
        /// rejects the whole association.
        /// </summary>
        private static readonly IEnumerable<string> RootContentNodeKeys = new[]
        {
            "DataTypeName",
            "Category"
        };

        /// <summary>
        /// Returns null for every rejected input, so callers can offer one association to several
        /// interpreters and keep the first non-null result.
        /// </summary>
        public static AssociationDefinition CreateAssociation(
            ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition association,
            IEnumerable<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
        {
            // The static object.Equals call accepts a null AssociationName without throwing.
            if (association?.AssociationNode == null ||
                !Equals(association.AssociationName, AssociationName))
            {
                return null;
            }

            if (association.AssociationNode.Any(x => !RootContentNodeKeys.Contains(x.Key)))
            {
                return null;
            }

            // SingleOrDefault throws InvalidOperationException when more than one DataTypeName
            // child exists, and yields null when there is none.
            var dataTypeString = association.AssociationNode?.SingleOrDefault(x => x.Key == DataTypeName)?.Value;
            var dataType = engpXmlInterpretedObjectProvider.GetDataTypeDefinition(dataTypeString);
            if (association.AssociationNode == null || !(dataType is IEnumDataTypeDefinition enumDataTypeDefinition))
            {
                return null;
            }

            var recordSets = new List<RecordSetGroup>();

            // Translations are looked up under the key "A" plus the association id, for example
            // "A7". A translation file that lacks that key gives an empty sequence, so no
            // translation is appended.
            var languageTranslations = translationCsvInterpreters?.ToLookup(
                x => x.Language,
                y => y.AssociationTranslations[$"A{association.Id}"]);

            // Groups are added in document order, one per Category node, so duplicate Category ids
            // produce duplicate groups.
            foreach (var recordSetCategoryNode in association.AssociationNode.Where(x => x?.Key == Category))
            {
                List<EnumEntry> recordSetCategoryValue = new List<EnumEntry>();

                // The builder starts with the untranslated node text, and each language's
                // translation is appended after it.
                StringBuilder localizedNames = new StringBuilder(recordSetCategoryNode.Value);

                if (languageTranslations != null)
                {
                    foreach (var translation in languageTranslations)
                    {
                        // Only the first translation result for a language and its first entry are
                        // searched. The identifier must end with a dot and the category id, so id
                        // 3 matches an identifier ending in ".3" but not one ending in ".13".
                        var itemTranslation = translation.FirstOrDefault()?.FirstOrDefault()?.TranslationList.FirstOrDefault(x =>
                            x.Identifier.EndsWith($".{recordSetCategoryNode.Id}"));

                        LocalizedStringHelper.AppendTranslationToBuilder(localizedNames, translation.Key, itemTranslation?.Value);
                    }
                }

                // A category node without child nodes contributes no values.
                if (recordSetCategoryNode.AssociationNode1 != null)
                foreach (var categoryValue in recordSetCategoryNode.AssociationNode1)
                {
                    // Child nodes with any key other than Value are ignored.
                    if (categoryValue.Key == Value)
                    {
                        // Category values are matched against the default-language name of each
                        // enum entry. An unmatched value is skipped.
                        var recordSetValue = enumDataTypeDefinition.EnumEntries?.FirstOrDefault(
                                             x => x.Name.DefaultValue == categoryValue.Value);
                        if (recordSetValue != null)
                        {
                            recordSetCategoryValue.Add(recordSetValue);
                        }
                    }
                }

                // A group is still created when no values matched, holding an empty value list.
                recordSets.Add(new RecordSetGroup(
                    recordSetCategoryNode.Id,
                    enumDataTypeDefinition,
                    localizedNames.ToString(),
                    recordSetCategoryValue));
            }

            return new RecordSetGroupsDefinition(association.Id, recordSets);
        }
    }
}
