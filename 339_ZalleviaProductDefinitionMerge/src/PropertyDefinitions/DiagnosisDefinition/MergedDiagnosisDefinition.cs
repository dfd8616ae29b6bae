/*
 * Builds one diagnosis definition out of several source definitions and decides whether such
 * sources may be merged at all. The constructor takes the address from the leading definition,
 * merges the component path, name and description texts, and flattens every source's extra
 * attributes paired with its product definition id before handing them to the base class merge.
 * The attribute override below handles output parameters and troubleshooting texts itself and
 * leaves all other kinds to the base class. HasConflict rejects a merge when any of five parameter
 * address attribute kinds is missing from some sources or points to different addresses, and
 * ContainsText matches a wildcard search against the merged addresses and name.
 */
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.Merge.Addresses;
using Zallevia.ProductDefinition.Merge.Interfaces;
using Zallevia.ProductDefinition.PropertyDefinitions.DiagnosisDefinition.AdditionalDefinitions;
using System;
using System.Collections;
using System.Collections.Generic;

using System.Linq;
using System.Text.RegularExpressions;

using IPropertyDefinitionAttribute = Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes.IPropertyDefinitionAttribute;

namespace Zallevia.ProductDefinition.Merge.PropertyDefinitions.DiagnosisDefinition
{
	/// <summary>
	/// Class MergedDiagnosisDefinition.
	/// Implements the <see cref="Zallevia.ProductDefinition.Merge.PropertyDefinitions.MergedPropertyDefinition" />
	/// Implements the <see cref="Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition.IDiagnosisDefinition" />
	/// </summary>
	/// <seealso cref="Zallevia.ProductDefinition.Merge.PropertyDefinitions.MergedPropertyDefinition" />
	/// <seealso cref="Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition.IDiagnosisDefinition" />
	internal class MergedDiagnosisDefinition : MergedPropertyDefinition, IDiagnosisDefinition
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="MergedDiagnosisDefinition"/> class.
		/// </summary>
		/// <param name="mergeablePropertyDefinitions">The mergeable property definitions.</param>
		/// <param name="mergedObjectProvider">The merged object provider.</param>
		public MergedDiagnosisDefinition(IEnumerable<MergeablePropertyDefinition> mergeablePropertyDefinitions, MergedObjectProvider mergedObjectProvider) : base(mergeablePropertyDefinitions)
		{
			// The list is materialised once so the several projections below read the same
			// sources, and diagnosisDefinitions keeps that source order for the merged texts.
			var definitions = this.PropertyDefinitions.ToList();
			var diagnosisDefinitions = definitions.Select(x => x.PropertyDefinition as IDiagnosisDefinition).ToList();
			var leadingDefinition = (IDiagnosisDefinition)LeadingDefinition;

			// The address is not merged: the leading definition's address is taken as it is.
			Address = leadingDefinition.Address;

			// A component address is built only when the leading definition has one; its path text
			// is merged from the paths of all sources, while the rest comes from the leading
			// address.
			if (leadingDefinition.ComponentAddress != null)
			{
				ComponentAddress = new MergedComponentAddress(leadingDefinition.ComponentAddress,
					MergeLocalizedString(diagnosisDefinitions.Select(x => x.ComponentAddress.GetPath())));
			}

			Name = MergeLocalizedString(diagnosisDefinitions.Select(x => x.Name));
			Description = MergeLocalizedString(diagnosisDefinitions.Select(x => x.Description));

			// Each attribute is paired with the product definition id of the source it came from,
			// and a source whose attribute list is null adds nothing instead of failing the
			// SelectMany.
			var propertyDefinitionAttributes = definitions.SelectMany(x => (x.PropertyDefinition as IDiagnosisDefinition).AdditionalPropertyDefinitionAttributes ?? Array.Empty<IPropertyDefinitionAttribute>(), (x, y) => (x.ProductDefinitionId, y));
			AdditionalPropertyDefinitionAttributes = GetMergedAdditionalPropertyDefinitionAttributes(propertyDefinitionAttributes, mergedObjectProvider);
		}
		#endregion

		#region Properties
		/// <summary>
		/// Gets the description.
		/// </summary>
		/// <value>The description.</value>
		public LocalizedString Description { get; }
		/// <summary>
		/// Gets the name.
		/// </summary>
		/// <value>The name.</value>
		public LocalizedString Name { get; }
		/// <summary>
		/// Gets the component address.
		/// </summary>
		/// <value>The component address.</value>
		public IComponentAddress ComponentAddress { get; }
		/// <summary>
		/// Gets the address.
		/// </summary>
		/// <value>The address.</value>
		public IDiagnosisAddress Address { get; }
		/// <summary>
		/// Gets the additional property definition attributes.
		/// </summary>
		/// <value>The additional property definition attributes.</value>
		public IEnumerable<IPropertyDefinitionAttribute> AdditionalPropertyDefinitionAttributes { get; }
		#endregion

		#region Public methods
		/// <summary>
		/// Determines whether [contains text] [the specified search text].
		/// </summary>
		/// <param name="searchText">The search text.</param>
		/// <param name="useFullNameSearch">if set to <c>true</c> [use full name search].</param>
		/// <returns><c>true</c> if [contains text] [the specified search text]; otherwise, <c>false</c>.</returns>
		public bool ContainsText(string? searchText, bool useFullNameSearch = false)
		{
			// A null search text matches every definition, so an unset filter hides nothing.
			if (searchText is null)
			{
				return true;
			}

			// SearchHelper turns the wildcard pattern into a regular expression that is matched
			// ignoring case, and the same expression is tried against each text below.
			var regex = new Regex(SearchHelper.WildcardToRegex(searchText), RegexOptions.IgnoreCase);
			// Texts are tried in the order component path, component address text, diagnosis
			// address text, name; the first hit returns true and the remaining checks are skipped.
			if (ComponentAddress is not null)
			{
				if (regex.IsMatch(ComponentAddress.GetPath().Value))
				{
					return true;
				}

				if (regex.IsMatch(ComponentAddress.ToString()))
				{
					return true;
				}
			}

			if (Address is not null)
			{
				if (regex.IsMatch(Address.ToString()))
				{
					return true;
				}
			}

			// Only the Value of the merged name is searched, and a null value is skipped because
			// Regex.IsMatch throws on a null input.
			var name = Name.Value;

			if (name is not null)
			{
				if (regex.IsMatch(name))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Merges the additional property definition attribute.
		/// </summary>
		/// <param name="type">The type.</param>
		/// <param name="propertyDefinitionAttributes">The property definition attributes.</param>
		/// <param name="mergedObjectProvider">The merged object provider.</param>
		/// <returns>IPropertyDefinitionAttribute.</returns>
		protected override IPropertyDefinitionAttribute MergeAdditionalPropertyDefinitionAttribute(Type type, IEnumerable<(Guid, IPropertyDefinitionAttribute)> propertyDefinitionAttributes, MergedObjectProvider mergedObjectProvider)
		{
			// Output parameters are merged against the leading definition's list; if the leading
			// definition has no such attribute, the generic base merge is used instead.
			if (type == typeof(DiagnosisOutputParameterDefinitionsAttribute))
			{
				var diagnosisDefinition = LeadingDefinition as IDiagnosisDefinition;
				// SingleOrDefault throws when the leading definition carries more than one such
				// attribute, so at most one is expected there.
				var diagnosisOutputParameterDefinitionsAttribute = diagnosisDefinition?.AdditionalPropertyDefinitionAttributes.OfType<DiagnosisOutputParameterDefinitionsAttribute>()
					.SingleOrDefault();
				if (diagnosisOutputParameterDefinitionsAttribute is null)
				{
					return base.MergeAdditionalPropertyDefinitionAttribute(type, propertyDefinitionAttributes, mergedObjectProvider);
				}

				// Every entry is cast to the output parameter attribute, so the sequence must hold
				// only that type; the flattened parameters are grouped by the parameter itself,
				// each group keeping the product definition ids of the sources that declared it.
				var exisitingMethodParameterDefinitions = propertyDefinitionAttributes.SelectMany(x => ((DiagnosisOutputParameterDefinitionsAttribute)x.Item2).OutputParameters, (x, y) => (x.Item1, y)).ToLookup(x => x.Item2, x => x);

				// The leading definition's parameters go in as the first argument, with the
				// grouped parameters of all sources alongside them.
				var result = MergeMethodParameterDefinitions(diagnosisOutputParameterDefinitionsAttribute.OutputParameters, exisitingMethodParameterDefinitions, mergedObjectProvider);
				return new DiagnosisOutputParameterDefinitionsAttribute(result);
			}
			if (type == typeof(TroubleShootingDefinitionAttribute))
			{
				var troubleShootings = new List<LocalizedString>();
				var definitions = propertyDefinitionAttributes.Select(x => x.Item2).OfType<TroubleShootingDefinitionAttribute>().ToArray();
				// The merged list is as long as the longest source list, so lists of 2 and 3
				// entries give 3 merged entries; at least one attribute of this type is needed
				// here because Max throws on an empty array.
				var maxElements = definitions.Max(x => x.TroubleShootings.Count());
				int index = 0;
				while (index < maxElements)
				{
					var definitionsByIndex = new List<LocalizedString>();
					foreach (var definition in definitions)
					{
						// A source with fewer entries contributes nothing at this position. With
						// lists of 3 and 1 entries, positions 1 and 2 take the longer source's text.
						if (definition.TroubleShootings.Count() > index)
							definitionsByIndex.Add(definition.TroubleShootings.ElementAt(index));
					}
					// The texts found at this position are merged into one localized string in
					// source order.
					troubleShootings.Add(MergeLocalizedString(definitionsByIndex));
					index++;
				}
				return new TroubleShootingDefinitionAttribute(troubleShootings);
			}
			// Any other attribute type goes to the base class merge.
			return base.MergeAdditionalPropertyDefinitionAttribute(type, propertyDefinitionAttributes, mergedObjectProvider);
		}


		/// <summary>
		/// Determines whether the specified mergeable property definitions have conflicting parameter addresses.
		/// </summary>
		/// <param name="mergeablePropertyDefinitions">The mergeable property definitions.</param>
		/// <returns><c>true</c> if the specified mergeable property definitions have a conflict; otherwise, <c>false</c>.</returns>
		protected override bool HasConflict(IEnumerable<MergeablePropertyDefinition> mergeablePropertyDefinitions)
		{
			// The sources are listed once because each of the five checks below enumerates them
			// and compares their count with the attributes found.
			var mergeablePropertyDefinitionsList = mergeablePropertyDefinitions.ToList();

			// Each line collects one attribute kind from every source; the pairing with the
			// product definition id is dropped again, so only the attributes reach the check, and
			// the first kind that conflicts ends the search.
			if (HasParameterAddressAttributeConflict(mergeablePropertyDefinitionsList.SelectMany(x => ((IDiagnosisDefinition)x.PropertyDefinition).AdditionalPropertyDefinitionAttributes!.OfType<AcknowledgementTypeParameterAddressDefinitionAttribute>(), (x, y) => (x.ProductDefinitionId, y)).Select(x => x.Item2).ToList(), mergeablePropertyDefinitionsList, x => x.AcknowledgementTypeParameterAddress)) return true;
			if (HasParameterAddressAttributeConflict(mergeablePropertyDefinitionsList.SelectMany(x => ((IDiagnosisDefinition)x.PropertyDefinition).AdditionalPropertyDefinitionAttributes!.OfType<DiagnosisLogSettingsParameterAddressDefinitionAttribute>(), (x, y) => (x.ProductDefinitionId, y)).Select(x => x.Item2).ToList(), mergeablePropertyDefinitionsList, x => x.DiagnosisLogSettingsParameterAddress)) return true;
			if (HasParameterAddressAttributeConflict(mergeablePropertyDefinitionsList.SelectMany(x => ((IDiagnosisDefinition)x.PropertyDefinition).AdditionalPropertyDefinitionAttributes!.OfType<ErrorReactionParameterAddressDefinitionAttribute>(), (x, y) => (x.ProductDefinitionId, y)).Select(x => x.Item2).ToList(), mergeablePropertyDefinitionsList, x => x.ErrorReactionParameterAddress)) return true;
			if (HasParameterAddressAttributeConflict(mergeablePropertyDefinitionsList.SelectMany(x => ((IDiagnosisDefinition)x.PropertyDefinition).AdditionalPropertyDefinitionAttributes!.OfType<RestartBehaviourParameterAddressDefinitionAttribute>(), (x, y) => (x.ProductDefinitionId, y)).Select(x => x.Item2).ToList(), mergeablePropertyDefinitionsList, x => x.RestartBehaviourParameterAddress)) return true;
			if (HasParameterAddressAttributeConflict(mergeablePropertyDefinitionsList.SelectMany(x => ((IDiagnosisDefinition)x.PropertyDefinition).AdditionalPropertyDefinitionAttributes!.OfType<SeverityParameterAddressDefinitionAttribute>(), (x, y) => (x.ProductDefinitionId, y)).Select(x => x.Item2).ToList(), mergeablePropertyDefinitionsList, x => x.SeverityParameterAddress)) return true;

			return false;
		}
		#endregion

		#region Private methods
		/// <summary>
		/// A kind that no source declares is never a conflict. Otherwise the number of attributes
		/// must equal the number of sources and all must point to one address: three sources giving
		/// A, A and B yield two lookup keys and true, while two attributes for three sources yield
		/// true without any grouping.
		/// </summary>
		private static bool HasParameterAddressAttributeConflict<T>(IReadOnlyCollection<T> parameterAddressDefinitionAttributes, ICollection propertyDefinitions, Func<T, IParameterAddress?> func)
		{
			if (!parameterAddressDefinitionAttributes.Any())
			{
				return false;
			}
			if (parameterAddressDefinitionAttributes.Count != propertyDefinitions.Count)
			{
				return true;
			}
			// Grouping by the address that func returns counts the distinct addresses; a null
			// address forms its own group, so a null next to a set address also counts as a
			// conflict.
			var mainAddressGroup = parameterAddressDefinitionAttributes.ToLookup(func, x => func(x));
			return mainAddressGroup.Count > 1;
		}
		#endregion
	}
}
