/*
 * Turns an association named AssociationName into a RecordSetGroupsDefinition, with one
 * RecordSetGroup per Category child, all sharing one enumeration data type. The single
 * DataTypeName child must resolve through the provider to an IEnumDataTypeDefinition, otherwise
 * nothing is built. Each group's name starts as the category node's text and gets one translation
 * per language appended from the translation results. Its members are the enum entries whose
 * default name equals one of the category's Value children.
 */
using System;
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

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_13.Associations
{
    internal class RecordSetGroupsDescriptionInterpreterXSD0_13 : RecordSetGroupsDescriptionInterpreterBase
    {
        #region private members

        private static readonly IEnumerable<string> RootContentNodeKeys = new string[] { "DataTypeName",
            "Category", };
        #endregion

        #region public functions

        public static AssociationDefinition CreateAssociation(ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition association,
            IEnumerable<ITranslationCsvInterpretationResult> translationCsvInterpreters, EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
        {
            if (association?.AssociationNode == null || !Equals(association.AssociationName, AssociationName))
            {
                return null;
            }

            // Only DataTypeName and Category may appear at the root; any other key makes the whole
            // association return null.
            if (association.AssociationNode.Any(x => !RootContentNodeKeys.Contains(x.Key)))
            {
                return null;
            }

            // SingleOrDefault throws InvalidOperationException when there are two DataTypeName
            // children and gives null when there are none.
            var dataTypeName = association.AssociationNode?.SingleOrDefault(x=>x.Key == DataTypeName)?.Value;
            var dataType = engpXmlInterpretedObjectProvider.GetDataTypeDefinition(dataTypeName);

            if (!(association.AssociationNode != null && dataType is IEnumDataTypeDefinition enumDefinition))
            {
                return null;
            }

            var recordSetGroups = new List<RecordSetGroup>();

            // Groups the translation results by language, taking from each the association's entry
            // under the key A plus the id, so id 7 reads "A7". A null translation list leaves the
            // lookup null and the names untranslated.
            var translationDictionary = translationCsvInterpreters
                ?.ToLookup(x => x.Language,
                    y => y.AssociationTranslations[$"A{association.Id}"]);

            foreach (var recordSetCategoryNode in association.AssociationNode.Where(x => x?.Key == Category))
            {
                var categoryValues = new List<EnumEntry>();
                var name = new StringBuilder(recordSetCategoryNode.Value);

                if (translationDictionary != null)
                {
                    foreach (var translation in translationDictionary)
                    {
                        var language = translation.Key;
                        // Only the first result per language and its first item are searched. The
                        // search looks for an identifier ending in a dot and the category id, so
                        // category 3 matches "x.3" but not "x.13". When nothing matches, a null
                        // value is passed on.
                        var translationTerm =
                            translation.FirstOrDefault()?.FirstOrDefault()
                                ?.TranslationList.FirstOrDefault(x =>
                                    x.Identifier.EndsWith($".{recordSetCategoryNode.Id}"));
                        name.AppendTranslationToBuilder(language, translationTerm?.Value);
                    }
                }

                // This unbraced if guards the whole foreach, so a category with no children still
                // produces a group, just with no values.
                if (recordSetCategoryNode.AssociationNode1 != null)
                foreach (var categoryValue in recordSetCategoryNode.AssociationNode1)
                {
                    // Children keyed other than Value are ignored, and a Value listed twice adds
                    // its entry twice.
                    if (categoryValue.Key == Value)
                    {
                        // Values with no matching entry name are skipped.
                        var entry = enumDefinition.EnumEntries?.FirstOrDefault(x => x.Name.DefaultValue == categoryValue.Value);
                        if (entry != null)
                        {
                            categoryValues.Add(entry);
                        }
                    }
                }

                // The group id is the category node's id, and every group gets the same enum
                // definition.
                recordSetGroups.Add(new RecordSetGroup(recordSetCategoryNode.Id, enumDefinition,
                    name.ToString(), categoryValues));
            }

            return new RecordSetGroupsDefinition(association.Id, recordSetGroups);
        }

        #endregion
    }
}
