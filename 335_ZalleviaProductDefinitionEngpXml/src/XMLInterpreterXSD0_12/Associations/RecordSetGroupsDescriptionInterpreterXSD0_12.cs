/*
 * Builds a record-set grouping association from a parsed association node tree. It checks the root
 * node keys and resolves the enum data type named by the DataTypeName node. Each Category node
 * then becomes a RecordSetGroup holding its multilingual name and the enum entries named by its
 * Value children. Failed checks return null.
 */
namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_12.Associations
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition;
    using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSetGrouping;
    using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
    using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
    using Zallevia.Commissioning.Common.Interfaces.Types;
    using Zallevia.Commissioning.Common.Types;
    using XMLInterpreterBase.Associations;

    internal class RecordSetGroupsDescriptionInterpreterXSD0_12 : RecordSetGroupsDescriptionInterpreterBase
    {
        private static readonly IEnumerable<string> RootContentNodeKeys = new[] { "DataTypeName", "Category" };

        public static AssociationDefinition CreateAssociation(ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition association, IEnumerable<ITranslationCsvInterpretationResult> translationCsvInterpreters, EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
        {
            // Returns null when the association or its node list is missing, or when its name
            // differs from the inherited AssociationName.
            if (association?.AssociationNode == null || !Equals(association.AssociationName, AssociationName))
            {
                return null;
            }

            if (association.AssociationNode.Any(x => !RootContentNodeKeys.Contains(x.Key)))
            {
                return null;
            }

            // SingleOrDefault throws if the root holds more than one DataTypeName node, and yields
            // null if it holds none.
            var dataTypeName = association.AssociationNode?.SingleOrDefault(x => x.Key == DataTypeName)?.Value;
            // Groups are formed only from enum types, because category values are matched against
            // enum entries.
            if (!(engpXmlInterpretedObjectProvider.GetDataTypeDefinition(dataTypeName) is IEnumDataTypeDefinition enumDefinition) || association.AssociationNode == null)
            {
                return null;
            }

            var groupList = new List<RecordSetGroup>();

            // Translations are grouped by language and keyed by the association id, so association
            // Id 7 reads the "A7" entry.
            var translationLookup = translationCsvInterpreters?.ToLookup(x => x.Language, y => y.AssociationTranslations[$"A{association.Id}"]);

            foreach (AssociationNode recordSetCategoryNode in association.AssociationNode.Where(x => x?.Key == Category))
            {
                var enumList = new List<EnumEntry>();
                // The builder starts with the category's untranslated value, and each language
                // then appends its translation.
                var nameStringBuilder = new StringBuilder(recordSetCategoryNode.Value);

                if (translationLookup != null)
                {
                    foreach (var translationLookupGroup in translationLookup)
                    {
                        // Only the first translation source per language is used.
                        var translationItem = translationLookupGroup.FirstOrDefault()?.FirstOrDefault();
                        // The leading dot keeps ids distinct: for category Id 3, an identifier
                        // ending ".3" matches but one ending ".13" does not.
                        var valueTranslation = translationItem?.TranslationList.FirstOrDefault(x => x.Identifier.EndsWith($".{recordSetCategoryNode.Id}"));
                        nameStringBuilder.AppendTranslationToBuilder(translationLookupGroup.Key, valueTranslation?.Value);
                    }
                }

                // A category node without child nodes contributes no values.
                if (recordSetCategoryNode.AssociationNode1 != null)
                foreach (AssociationNode categoryValue in recordSetCategoryNode.AssociationNode1)
                {
                    // Child nodes with any other key are ignored.
                    if (categoryValue.Key == Value)
                    {
                        // A value with no matching enum entry is skipped.
                        var enumEntry = enumDefinition.EnumEntries?.FirstOrDefault(x => x.Name.DefaultValue == categoryValue.Value);
                        if (enumEntry != null)
                        {
                            enumList.Add(enumEntry);
                        }
                    }
                }

                // A group is still added when no value matched, with an empty entry list.
                groupList.Add(new RecordSetGroup(recordSetCategoryNode.Id, enumDefinition, nameStringBuilder.ToString(), enumList));
            }

            return new RecordSetGroupsDefinition(association.Id, groupList);
        }
    }
}
