/*
 * Reads a record-set-groups association from the device XML into a RecordSetGroupsDefinition. The
 * association needs a DataTypeName child that resolves to an enum data type, and may have any
 * number of Category nodes. Each category becomes a RecordSetGroup. Its description is the
 * category's own text followed by per-language translations from the CSV interpretation results,
 * and its value range is the enum entries named by its Value children.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase.Associations;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSetGrouping;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using System.Text;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.Types;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_15.Associations
{
    internal class RecordSetGroupsDescriptionInterpreterXSD0_15 : RecordSetGroupsDescriptionInterpreterBase
    {
        /// <summary>
        /// Any root key other than these rejects the association.
        /// </summary>
        private static readonly IEnumerable<string> RootContentNodeKeys = new[]
        {
            "DataTypeName",
            "Category"
        };

        public static AssociationDefinition CreateAssociation(ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition association, IEnumerable<ITranslationCsvInterpretationResult> translationCsvInterpreters, EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
        {
            if (association?.AssociationNode == null ||
                !Equals(association.AssociationName, AssociationName))
                return null;

            if (association.AssociationNode.Any(x => !RootContentNodeKeys.Contains(x.Key)))
                return null;

            // SingleOrDefault throws InvalidOperationException if more than one DataTypeName child
            // is present, unlike the FirstOrDefault lookups used for flags.
            var dataTypeName = association.AssociationNode?.SingleOrDefault(x => x.Key == DataTypeName)?.Value;
            var dataTypeDefinition = engpXmlInterpretedObjectProvider.GetDataTypeDefinition(dataTypeName);

            // An unresolved or non-enum data type ends interpretation with null. The enum
            // definition captured here supplies the entries for every category.
            if (association.AssociationNode == null ||
                !(dataTypeDefinition is IEnumDataTypeDefinition enumDataTypeDefinition))
                return null;

            var recordSetCategories = new List<RecordSetGroup>();

            // For association Id 7 the translation key is "A7". Results are grouped by Language,
            // so a language present in several results has several elements, and only the first is
            // read below. A null translation source leaves descriptions untranslated.
            var assocTranslations = translationCsvInterpreters?.ToLookup(x => x.Language, y => y.AssociationTranslations[string.Format("A{0}", association.Id)]);

            foreach (var recordSetCategoryNode in association.AssociationNode.Where(x => x?.Key == Category))
            {
                var categoryRefValueRange = new List<EnumEntry>();
                var descriptionBuilder = new StringBuilder(recordSetCategoryNode.Value);

                if(assocTranslations != null)
                {
                    foreach (var languageTranslation in assocTranslations)
                    {
                        // The identifier must end with a dot and the category Id. For category Id
                        // 3, an identifier ending in ".3" matches, but one ending in ".13" does
                        // not. When no item matches, a null value is passed on.
                        var translationItem = languageTranslation.FirstOrDefault()?.FirstOrDefault()?.TranslationList.FirstOrDefault(x => x.Identifier.EndsWith(string.Format(".{0}", recordSetCategoryNode.Id)));

                        LocalizedStringHelper.AppendTranslationToBuilder(descriptionBuilder, languageTranslation.Key, translationItem?.Value);
                    }
                }

                // A category with no children still produces a group, with an empty value range.
                if (recordSetCategoryNode.AssociationNode1 != null)
                foreach (var categoryValue in recordSetCategoryNode.AssociationNode1)
                {
                    if (categoryValue.Key == Value)
                    {
                        // Entries are matched by their default name text; a value with no match
                        // is skipped.
                        var enumEntry = enumDataTypeDefinition.EnumEntries?.FirstOrDefault(x => x.Name.DefaultValue == categoryValue.Value);

                        if (enumEntry != null)
                        {
                            categoryRefValueRange.Add(enumEntry);
                        }
                    }
                }

                // The builder text, which is the category value plus any appended translations, is
                // cast to LocalizedString.
                recordSetCategories.Add(new RecordSetGroup(recordSetCategoryNode.Id, enumDataTypeDefinition, (LocalizedString)descriptionBuilder.ToString(), categoryRefValueRange));
            }

            // Groups keep the document order of the Category nodes.
            var recordSetGroupsDefinition = new RecordSetGroupsDefinition(association.Id, recordSetCategories);

            return recordSetGroupsDefinition;
        }
    }
}
