using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Exceptions;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Merge.Addresses;
using Zallevia.ProductDefinition.Merge.Interfaces;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;

namespace Zallevia.ProductDefinition.Merge.PropertyDefinitions.ParameterDefinition
{
	/// <summary>
	/// Special merged Parameter that also takes the <see cref="ComponentAddress"/> into consideration when merging.
	/// </summary>
	/// <remarks>
	/// To uniquely identify a <see cref="IParameterDefinition"/> we need the <see cref="ComponentAddress"/>  and the <see cref="IParameterAddress.ParameterNumber"/>. Normally we simply
	/// merge all <see cref="ParameterNumber"/> and assume that they have the same meaning. This, however, isn't possible if we have Parameter with the same number but different
	/// <see cref="ComponentAddress"/>. The <see cref="MergedParameterDefinition"/> should be used instead in this cases.
	/// </remarks>
	/// <seealso cref="MergedPropertyDefinition" />
	internal class MergedParameterDefinition : MergedPropertyDefinition, IParameterDefinition
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="MergedParameterDefinition" /> class.
		/// </summary>
		/// <param name="mergeableParameterDefinitions">The <see cref="MergeableParameterDefinition"/>'s that contribute to this <see cref="IParameterDefinition"/>.</param>
		/// <param name="mergedObjectProvider">The <see cref="MergedObjectProvider"/> used to make sure the correct <see cref="IMergedPropertyDefinition">merged representation</see> of underlying <see cref="PropertyDefinition"/> is used.</param>
		public MergedParameterDefinition(IEnumerable<MergeablePropertyDefinition> mergeableParameterDefinitions, MergedObjectProvider mergedObjectProvider)
			: base(mergeableParameterDefinitions)
		{
			var moduleDefinitions = PropertyDefinitions.ToList();
			var parameterDefinitions = moduleDefinitions.Select(x => x.PropertyDefinition as IParameterDefinition).ToList();

			// The base class picks the leading definition. Address, access flags and data type are
			// all taken from it alone, not merged.
			var highestPriorityDefinition = (IParameterDefinition)LeadingDefinition;
			Address = highestPriorityDefinition.Address;
			ComponentAddress = CreateMergedComponentAddress(highestPriorityDefinition, parameterDefinitions);

			IsReadable = highestPriorityDefinition.IsReadable;
			IsWritable = highestPriorityDefinition.IsWritable;

			var mergedDataTypeDefinition = mergedObjectProvider.GetMergedObject(highestPriorityDefinition.DataTypeDefinition);
			// The merged data type must exist, because the enum handling below and the
			// default-value merge both rely on it.
			DataTypeDefinition = mergedDataTypeDefinition ?? throw new ProductDefinitionMergeException($"{nameof(mergedDataTypeDefinition)} is null");

			Name = MergeLocalizedString(parameterDefinitions.Select(x => x.Name));
			Description = MergeLocalizedString(parameterDefinitions.Select(x => x.Description));

			// Attributes are paired with the id of the product definition they came from, so the
			// merge can tell contributors apart. A definition whose attribute list is null
			// contributes nothing rather than failing.
			var propertyDefinitionAttributes = moduleDefinitions.SelectMany(x => ((IParameterDefinition)x.PropertyDefinition).AdditionalPropertyDefinitionAttributes?.Select(y => (x.ProductDefinitionId, y)) ?? Array.Empty<(Guid, IPropertyDefinitionAttribute)>());
			var additionalPropertyDefinitionAttributes = GetMergedAdditionalPropertyDefinitionAttributes(propertyDefinitionAttributes, mergedObjectProvider).ToList();

			//The order of enum entries may differ between definitions. We therefore add the valid enum entries of the leading definition explicitly.
			if (mergedDataTypeDefinition is IEnumDataTypeDefinition mergedEnumDataTypeDefinition
				&& !additionalPropertyDefinitionAttributes.OfType<ValidEnumEntriesDefinitionAttribute>().Any()
				&& highestPriorityDefinition.DataTypeDefinition is IEnumDataTypeDefinition highestPriorityEnumDataTypeDefinition)
			{
				// The valid-entries attribute is only added when the merged enum differs from the
				// leading enum in entries or order. An identical sequence needs no restriction.
				if (!mergedEnumDataTypeDefinition.EnumEntries.SequenceEqual(highestPriorityEnumDataTypeDefinition.EnumEntries))
				{
					// Each leading entry is replaced by the merged entry with the same index, so
					// the attribute refers to merged objects. The leading entry itself is kept
					// when the merged enum has no entry at that index.
					additionalPropertyDefinitionAttributes.Add(new ValidEnumEntriesDefinitionAttribute(highestPriorityEnumDataTypeDefinition.EnumEntries.Select(x => mergedEnumDataTypeDefinition.GetEnumEntry(x.Index) ?? x)));
				}
			}

			AdditionalPropertyDefinitionAttributes = additionalPropertyDefinitionAttributes;
		}

		/// <summary>
		/// Creates the merged <see cref="IComponentAddress"/> object.
		/// </summary>
		protected virtual IComponentAddress CreateMergedComponentAddress(IParameterDefinition highestPriorityDefinition, List<IParameterDefinition> parameterDefinitions)
		{
			// Only the path text is merged across definitions. The address itself stays the
			// leading one, so this assumes every definition has a non-null ComponentAddress.
			return new MergedComponentAddress(highestPriorityDefinition.ComponentAddress, MergeLocalizedString(parameterDefinitions.Select(x => x.ComponentAddress.GetPath())));
		}

		/// <summary>
		/// The merged data type definition.
		/// </summary>
		public IDataTypeDefinition DataTypeDefinition { get; }

		/// <summary>
		/// The merged name.
		/// If none of the parameter definitions has information then an empty <see cref="LocalizedString" /> is returned.
		/// </summary>
		public LocalizedString Name { get; }

		/// <summary>
		/// The merged description.
		/// If none of the parameter definitions has information then an empty <see cref="LocalizedString" /> is returned.
		/// </summary>
		public LocalizedString Description { get; }

		/// <summary>
		/// The component address.
		/// </summary>
		public IComponentAddress ComponentAddress { get; }

		/// <summary>
		/// The parameter address leading address.
		/// For devices that have no component address this is a unique identifier.
		/// </summary>
		public IParameterAddress Address { get; }

		/// <summary>
		/// Indicates if this parameter is readable.
		/// </summary>
		public bool IsReadable { get; }

		/// <summary>
		/// Indicates if this parameter is writable.
		/// </summary>
		public bool IsWritable { get; }

		/// <summary>
		/// Additional <see cref="IPropertyDefinitionAttribute">attributes</see> for the <see cref="IParameterDefinition" />.
		/// </summary>
		public IEnumerable<IPropertyDefinitionAttribute> AdditionalPropertyDefinitionAttributes { get; }

		/// <inheritdoc/>
		public bool ContainsText(string searchText, bool useFullNameSearch = false)
		{
			// A null search text matches everything, so an unfiltered search lists every
			// parameter.
			if (searchText is null)
			{
				return true;
			}

			// Wildcard text is turned into a regex here, and case is ignored for every field
			// tested below.
			var regex = new Regex(SearchHelper.WildcardToRegex(searchText), RegexOptions.IgnoreCase);

			if (ComponentAddress is { } componentAddress)
			{
				// The component path and the address text are tested separately, so matching
				// either one is enough.
				if (regex.IsMatch(componentAddress.GetPath().Value))
				{
					return true;
				}
				if (regex.IsMatch(componentAddress.ToString()))
				{
					return true;
				}
			}

			if (Address is { } parameterAddress && regex.IsMatch(parameterAddress.ToString()))
			{
				return true;
			}

			var findString = Name.Value;
			// Only the merged name's Value is searched. The description is never checked, and
			// useFullNameSearch has no effect.
			if(!(findString is null ) && regex.IsMatch(findString))
			{
				return true;
			}

			return false;
		}

		/// <inheritdoc />
		protected override bool HasConflict(IEnumerable<MergeablePropertyDefinition> mergeablePropertyDefinitions)
		{
			var moduleDefinitions = mergeablePropertyDefinitions.ToList();

			//Check if DataTypeDefinitions would create a conflict
			if (moduleDefinitions
				.Select(x => x.PropertyDefinition as IParameterDefinition)
				.ToList()
				.ToLookup(x => x.DataTypeDefinition, x => x.DataTypeDefinition)
				.Count > 1)
			{
				return true;
			}

			var safetyDefinitionAttributes = moduleDefinitions
				.SelectMany(x => ((IParameterDefinition)x.PropertyDefinition).AdditionalPropertyDefinitionAttributes?.OfType<AdvancedSafetyParameterDefinitionAttribute>().Select(y => (x.ProductDefinitionId, y)) ?? Array.Empty<(Guid, AdvancedSafetyParameterDefinitionAttribute)>())
				.ToList();

			// Either every definition carries a safety attribute or none does. A mix counts as a
			// conflict, and so does one definition holding two safety attributes while another
			// holds none. With two definitions, for example, a count of 1 is a conflict, while 0
			// or 2 is fine.
			var definitionsWithSafetyAttribute = moduleDefinitions.Count(x => ((IParameterDefinition)x.PropertyDefinition).AdditionalPropertyDefinitionAttributes?.OfType<AdvancedSafetyParameterDefinitionAttribute>().Any() == true);
			if ((safetyDefinitionAttributes.Count != moduleDefinitions.Count && safetyDefinitionAttributes.Count != 0)
				|| (definitionsWithSafetyAttribute != moduleDefinitions.Count && definitionsWithSafetyAttribute != 0))
			{
				return true;
			}

			if (safetyDefinitionAttributes.Count != 0)
			{
				// All safety attributes must name the same safety group. The first one is the
				// reference value.
				var propertyDefinitionAttribute = safetyDefinitionAttributes.FirstOrDefault().y.MemberOfSafetyGroup;
				if (!safetyDefinitionAttributes.All(x => Equals(x.y.MemberOfSafetyGroup, propertyDefinitionAttribute)))
				{
					return true;
				}
			}

			var crcDefinitionAttributes = moduleDefinitions
				.SelectMany(x => ((IParameterDefinition)x.PropertyDefinition).AdditionalPropertyDefinitionAttributes?.OfType<AdvancedSafetyCrcDefinitionAttribute>().Select(y => (x.ProductDefinitionId, y)) ?? Array.Empty<(Guid, AdvancedSafetyCrcDefinitionAttribute)>())
				.ToList();

			// The same all-or-none rule and same-group check apply to the CRC attributes.
			var definitionsWithCrcAttribute = moduleDefinitions.Count(x => ((IParameterDefinition)x.PropertyDefinition).AdditionalPropertyDefinitionAttributes?.OfType<AdvancedSafetyCrcDefinitionAttribute>().Any() == true);
			if ((crcDefinitionAttributes.Count != moduleDefinitions.Count && crcDefinitionAttributes.Count != 0)
				|| (definitionsWithCrcAttribute != moduleDefinitions.Count && definitionsWithCrcAttribute != 0))
			{
				return true;
			}

			if (crcDefinitionAttributes.Count != 0)
			{
				var propertyDefinitionAttribute = crcDefinitionAttributes.FirstOrDefault().y.CrcOfSafetyGroup;
				if (!crcDefinitionAttributes.All(x => Equals(x.y.CrcOfSafetyGroup, propertyDefinitionAttribute)))
				{
					return true;
				}
			}

			return false;
		}

		/// <inheritdoc />
		protected override IPropertyDefinitionAttribute MergeAdditionalPropertyDefinitionAttribute(Type type, IEnumerable<(Guid productDefinitionId, IPropertyDefinitionAttribute propertyDefinitionAttribute)> propertyDefinitionAttributes, MergedObjectProvider mergedObjectProvider)
		{
			if (type == typeof(DefaultValueDefinitionAttribute))
			{
				// Only the first contributor's default value is used. For an enum data type it is
				// mapped to the equal entry of the merged enum, and First throws if no such entry
				// exists.
				var defaultValueDefinitionAttribute = (DefaultValueDefinitionAttribute)propertyDefinitionAttributes.First().propertyDefinitionAttribute;
				if (DataTypeDefinition is IEnumDataTypeDefinition enumDataTypeDefinition)
				{
					return new DefaultValueDefinitionAttribute(defaultValueDefinitionAttribute.ValueType, enumDataTypeDefinition.EnumEntries.First(x => Equals(x, defaultValueDefinitionAttribute.DefaultValue)));
				}
			}

			// Every other attribute type, and non-enum default values, use the base merge.
			return base.MergeAdditionalPropertyDefinitionAttribute(type, propertyDefinitionAttributes, mergedObjectProvider);
		}
	}
}
