/*
 * Merges several source versions of association set definitions into one result. Both helpers walk
 * the highest-priority definitions in their given order. For each one they take every source's
 * version from a lookup, merge the localized name and description across those versions, and copy
 * all other fields from the highest-priority definition. Association parameters also merge their
 * extra attributes, tagged by source, and get their data type from the shared merged object
 * provider.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces.Exceptions;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationParameterDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationParameterDefinition.AdditionalDefinitions;
using Zallevia.ProductDefinition.Exceptions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Merge.Interfaces;
using Zallevia.ProductDefinition.Merge.PropertyDefinitions;

namespace Zallevia.ProductDefinition.Merge.EngpXmlHandling.PropertyDefinitions.AssociationDefinition
{
	/// <summary>
	/// Abstract base for merged association sets; derived types use these helpers to rebuild their
	/// selector and parameter collections from all merged sources.
	/// </summary>
	internal abstract class MergedAssociationSetDefinition : MergedPropertyDefinition
	{
		protected MergedAssociationSetDefinition(IEnumerable<MergeablePropertyDefinition> mergeablePropertyDefinitions) : base(mergeablePropertyDefinitions)
		{
		}

		/// <summary>
		/// The result has exactly one selector per highest-priority definition, in the same order,
		/// collected eagerly into a list.
		/// </summary>
		protected IEnumerable<IParameterAddressSelectorDefinition> MergeParameterAddressSelectorDefinitions(IEnumerable<IParameterAddressSelectorDefinition> highestPriorityParameterAddressSelectorDefinitions, ILookup<IParameterAddressSelectorDefinition, (Guid mergedObjectProviderId, IParameterAddressSelectorDefinition definition)> parameterAddressSelectorDefinitions)
		{
			var parameterAddressSelectorDefinitionList = new List<IParameterAddressSelectorDefinition>();
			foreach (var definition in highestPriorityParameterAddressSelectorDefinitions)
			{
				// An ILookup indexer yields an empty sequence for a missing key, so an unmatched
				// definition yields an empty group rather than an exception; ToList lets both
				// merges read the same snapshot.
				var lookupGrouping = parameterAddressSelectorDefinitions[definition].ToList();

				var mergedName = MergeLocalizedString(lookupGrouping.Select(x => x.definition.Name));
				var mergedDescription = MergeLocalizedString(lookupGrouping.Select(x => x.definition.Description));

				// Only name and description come from the merge; the id, value, address fields and
				// text ids stay exactly as in the highest-priority definition.
				parameterAddressSelectorDefinitionList.Add(new ParameterAddressSelectorDefinition(definition.Id, definition.Value, definition.AddressAxisId, definition.AddressId, definition.AddressIndexer, definition.AddressListIndexer, mergedName, definition.NameId, mergedDescription, definition.DescriptionId));
			}

			return parameterAddressSelectorDefinitionList;
		}

		protected IEnumerable<IAssociationParameterDefinition> MergeAssociationParameterDefinitions(IEnumerable<IAssociationParameterDefinition> highestPriorityDefinitions, ILookup<IAssociationParameterDefinition, (Guid mergedObjectProviderId, IAssociationParameterDefinition definition)> associationParameterDefinitions, MergedObjectProvider mergedObjectProvider)
		{
			var associationParameterDefinitionList = new List<IAssociationParameterDefinition>();
			foreach (var definition in highestPriorityDefinitions)
			{
				var lookupGrouping = associationParameterDefinitions[definition].ToList();

				var mergedName = MergeLocalizedString(lookupGrouping.Select(x => x.definition.Name));
				var mergedDescription = MergeLocalizedString(lookupGrouping.Select(x => x.definition.Description));

				// Each attribute is paired with the id of the provider it came from, so the
				// attribute merge can tell which source supplied which value.
				var additionalPropertyDefinitionAttributes = lookupGrouping.SelectMany(x =>
				{
					return x.definition.AdditionalPropertyDefinitionAttributes.Select(y => (x.mergedObjectProviderId, y));
				}).ToList();

				var mergedAdditionalPropertyDefinitionAttributes = GetMergedAdditionalPropertyDefinitionAttributes(additionalPropertyDefinitionAttributes, mergedObjectProvider).ToList();

				// The data type must already have a merged counterpart in the provider; building
				// parameters before data types are merged would reach the exception below.
				var mergedDataTypeDefinition = mergedObjectProvider.GetMergedObject(definition.DataTypeDefinition);
				if (mergedDataTypeDefinition == null)
				{
					throw new ProductDefinitionMergeException("mergedDataTypeDefinition is null");
				}

				// The type is fully qualified so it points to the concrete parameter class in the
				// handling namespace.
				associationParameterDefinitionList.Add(new Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationParameterDefinition.AssociationParameterDefinition(definition.Address, definition.TargetParameterId, mergedDataTypeDefinition, mergedName, definition.NameId, mergedDescription, definition.DescriptionId, mergedAdditionalPropertyDefinitionAttributes));
			}

			return associationParameterDefinitionList;
		}
	}
}
