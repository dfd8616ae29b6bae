/*
 * Builds a record-set-groups association: the root nodes name an enum data type and list
 * categories, and each category becomes a group of the enum entries named by its child Value
 * nodes. Each group is labeled with the category text plus one translation per language from the
 * optional translation results. A wrong association name, an unknown root key or a non-enum data
 * type yields null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSetGrouping;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase.Associations;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using EnumEntry = Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition.EnumEntry;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_10.Associations
{
	internal class RecordSetGroupsDescriptionInterpreterXSD0_10 : RecordSetGroupsDescriptionInterpreterBase
	{
		/// <summary>
		/// Only these keys may appear among the root nodes; any other key makes CreateAssociation
		/// return null for the whole association.
		/// </summary>
		private static readonly IEnumerable<string> RootContentNodeKeys = new[]
	   {
		   DataTypeName, Category
	   };

		public static AssociationDefinition CreateAssociation(ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition association, IEnumerable<ITranslationCsvInterpretationResult> translationCsvInterpreters, EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
		{
			if (association?.AssociationNode == null || !Equals(association.AssociationName, AssociationName))
				return null;

			if (association.AssociationNode.Any(x => !RootContentNodeKeys.Contains(x.Key)))
				return null;

			// SingleOrDefault throws if the root holds two DataTypeName nodes; with none, null is
			// passed to the provider.
			var dataTypeName = association.AssociationNode?.SingleOrDefault(x => x.Key == DataTypeName)?.Value;
			var enumType = engpXmlInterpretedObjectProvider.GetDataTypeDefinition(dataTypeName) as IEnumDataTypeDefinition;

			if (association.AssociationNode == null || enumType == null)
				return null;

			var recordSetGroups = new List<RecordSetGroup>();
			// Groups the translation results by language, keeping for each the entry stored under
			// "A" plus the association Id, so Id 7 gives "A7"; without translation results the
			// label is only the category text.
			var translationLookup = translationCsvInterpreters?.ToLookup(x => x.Language,
																		 y => y.AssociationTranslations[$"A{association.Id}"]);
			
			foreach (var recordSetCategoryNode in association.AssociationNode.Where(x => x?.Key == Category))
			{
				var recordSetGrouping = new List<EnumEntry>();
				var groupIdentifier = recordSetCategoryNode.Value;
				var builder = new StringBuilder(groupIdentifier);

				if (translationLookup != null)
				{
					// Category translations are found by suffix, so category node Id 3 gives ".3"
					// and matches any identifier ending in ".3".
					var translationItemIdentifier = $".{recordSetCategoryNode.Id}";
					foreach (var languageTranslations in translationLookup)
					{
						// Only the first entry of each language group is searched; with no match,
						// null is still passed for that language.
						var recordSetCategoryTranslation = languageTranslations.FirstOrDefault()?
																			.FirstOrDefault()?
																			.TranslationList.FirstOrDefault(x => x.Identifier.EndsWith(translationItemIdentifier));
						LocalizedStringHelper.AppendTranslationToBuilder(builder, languageTranslations.Key, recordSetCategoryTranslation?.Value);
					}
				}

				// A category node without child nodes contributes no values.
				if (recordSetCategoryNode.AssociationNode1 != null)
				foreach (var categoryValue in recordSetCategoryNode.AssociationNode1)
				{
					if (categoryValue.Key == Value)
					{
						// A value without a matching enum entry is skipped.
						var enumEntry = enumType.EnumEntries?.FirstOrDefault(x => x.Name.DefaultValue == categoryValue.Value);
						if (enumEntry != null)
						{
							recordSetGrouping.Add(enumEntry);
						}
					}
				}

				// Every category adds a group, even one with no matching entries, labeled with the
				// builder text cast to LocalizedString.
				recordSetGroups.Add(new RecordSetGroup(recordSetCategoryNode.Id, enumType, (LocalizedString)builder.ToString(), recordSetGrouping));
			}

			return new RecordSetGroupsDefinition(association.Id, recordSetGroups);
		}
	}
}
