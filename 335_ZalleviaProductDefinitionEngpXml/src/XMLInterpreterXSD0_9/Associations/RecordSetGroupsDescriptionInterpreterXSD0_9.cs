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

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_9.Associations
{
    /// <summary>
    ///     Interpreter for RecordSetGroup information
    /// </summary>
    internal class RecordSetGroupsDescriptionInterpreterXSD0_9 : RecordSetGroupsDescriptionInterpreterBase
    {
        /// <summary>
        ///     Represents valid content node keys
        /// </summary>
        private static readonly IEnumerable<string> RootContentNodeKeys = new[]
        {
            DataTypeName,
            Category
        };

        /// <summary>
        ///     Creates an engp xml interpreted <see cref="RecordSetGroupsDefinition" /> from <see cref="ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition" />
        /// </summary>
        /// <param name="association">Reference to raw association data</param>
        /// <param name="translationCsvInterpreters">Reference to translations</param>
        /// <param name="engpXmlInterpretedObjectProvider">Reference to object provider for AssociationNode involved RecordSetGroups</param>
        /// <returns>Reference to engp xml interpreted <see cref="RecordSetGroupsDefinition" /></returns>
        public static AssociationDefinition CreateAssociation(ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition association, IEnumerable<ITranslationCsvInterpretationResult> translationCsvInterpreters, EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
        {
            // check for null association, invalid association name
            if (association?.AssociationNode == null || !Equals(association.AssociationName, AssociationName))
            {
                // A missing node list or a different association name means this interpreter does
                // not handle the entry, so the caller gets null rather than an exception.
                return null;
            }
            // check for missing root-content keys
            if (association.AssociationNode.Any(x => !RootContentNodeKeys.Contains(x.Key)))
            {
                // Any root node whose key is neither the data type name nor a category rejects the
                // whole association instead of being skipped.
                return null;
            }

            // SingleOrDefault throws if the data type name key appears more than once, so
            // duplicates abort interpretation rather than picking one.
            var dataTypeName = association.AssociationNode?.SingleOrDefault(x => x.Key == DataTypeName)?.Value;
            var dataTypeDefinition = engpXmlInterpretedObjectProvider.GetDataTypeDefinition(dataTypeName);

            // check data type for legal type
            if (!(association.AssociationNode != null && dataTypeDefinition is IEnumDataTypeDefinition refEnumDataTypeDefinition))
            {
                // Groups only make sense over enumeration values, so a non-enum or unknown data
                // type yields null.
                return null;
            }

            var resultRecordSetGroupsDefinition = new List<RecordSetGroup>();
            // Represented by "A1003" (with "1003" as id:="Id" key within Zallevia_Motorcontroller_DescriptionCommonAssociationDefinition)
            var translationDefinition = translationCsvInterpreters?.
                ToLookup(
                    x => x.Language, 
                    y => y.AssociationTranslations[$"A{association.Id}"]);

            foreach (var recordSetCategoryNode in association.AssociationNode.Where(x => x?.Key == Category))
            {
                var categories = new List<EnumEntry>();

                // The name starts with the category's default text; each language's translation is
                // then appended to the same builder.
                var (name, languages) = (new StringBuilder(recordSetCategoryNode.Value), translationDefinition);
                if (languages != null)
                {
                    foreach (var language in languages)
                    {
                        // Only the first translation list per language is used; the lookup indexer
                        // throws if any interpreter lacks the "A" plus association id key.
                        var translationListForLanguage = language.FirstOrDefault();

                        // Translation identifiers are matched by suffix, so category id 7 matches
                        // any identifier ending in ".7"; a missing match appends a null value.
                        var translationItem = translationListForLanguage?.FirstOrDefault()?.TranslationList.FirstOrDefault(x => x.Identifier.EndsWith($".{recordSetCategoryNode.Id}"));
                        name.AppendTranslationToBuilder(language.Key, translationItem?.Value);
                    }
                }

                // Iterate over value nodes and collect the matching enum entries of the category
                if (recordSetCategoryNode.AssociationNode1 != null)
                foreach (var categoryValue in recordSetCategoryNode.AssociationNode1)
                {
                    // Only value child nodes contribute entries; other keys inside the category
                    // are ignored.
                    if (categoryValue.Key == Value)
                    {
                        // An unmatched value is skipped.
                        var enumEntry = refEnumDataTypeDefinition.EnumEntries?.FirstOrDefault(x => x.Name.DefaultValue == categoryValue.Value);
                        if (enumEntry != null)
                        {
                            categories.Add(enumEntry);
                        }
                    }
                }

                // Each category node becomes its own group, even one with no values.
                resultRecordSetGroupsDefinition.Add(new RecordSetGroup(recordSetCategoryNode.Id, refEnumDataTypeDefinition, name.ToString(), categories));
            }
            return new RecordSetGroupsDefinition(association.Id, resultRecordSetGroupsDefinition);
        }
    }
}
