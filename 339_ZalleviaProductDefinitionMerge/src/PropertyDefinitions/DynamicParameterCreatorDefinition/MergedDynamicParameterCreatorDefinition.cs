/*
 * Builds one dynamic parameter-creator definition out of several source definitions that are
 * merged together. The leading definition alone supplies the base address, the flags and the two
 * data types, and each data type is swapped for its merged counterpart from the provider. Name,
 * description and component path are merged across every source. Additional attributes are pooled
 * per data type, and a valid-entries attribute is added when the merged enum differs from the
 * leading one. HasConflict flags sources that disagree on either data type, and ContainsText
 * matches a wildcard pattern against the addresses and the name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Exceptions;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DynamicParameterCreatorDefinition;
using Zallevia.ProductDefinition.Merge.Addresses;
using Zallevia.ProductDefinition.Merge.Interfaces;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.ProductDefinition.Merge.PropertyDefinitions.DynamicParameterCreatorDefinition
{
    /// <summary>
    /// Merges compatible dynamic parameter-creator property definitions into a single
    /// logical IDynamicParameterCreatorDefinition representation.
    ///
    /// Inputs:
    /// - mergeableParameterDefinitions : Property definitions that may originate from
    ///   different product definitions but represent the same dynamic
    ///   parameter-creating block.
    /// - mergedObjectProvider : Provider for already merged data type definitions.
    ///
    /// Outputs:
    /// - A merged IDynamicParameterCreatorDefinition that exposes the common parameter-
    ///   creating information (base parameter address, component address, name,
    ///   description, executable and access flags, address appendix and value
    ///   data type definitions) and aggregated additional attributes from all source
    ///   definitions.
    /// </summary>
    internal class MergedDynamicParameterCreatorDefinition : MergedPropertyDefinition, IDynamicParameterCreatorDefinition
    {
        public MergedDynamicParameterCreatorDefinition(IEnumerable<MergeablePropertyDefinition> mergeableParameterDefinitions,
            MergedObjectProvider mergedObjectProvider) : base(mergeableParameterDefinitions)
        {
            var propertyDefinitions = PropertyDefinitions.ToList();
            // Each entry is expected to be a parameter-creator definition; `as` yields null for
            // any other entry, and the selectors below would then throw when they read its
            // members.
            var parameterCreatorDefinitions = propertyDefinitions.Select(x => x.PropertyDefinition as IDynamicParameterCreatorDefinition).ToList();
            var parameterCreatorDefinition = (IDynamicParameterCreatorDefinition)LeadingDefinition;

            ParameterBaseAddress = parameterCreatorDefinition.ParameterBaseAddress;
            // The leading component address is kept, but its path is replaced by the localized
            // merge of every source's path.
            ComponentAddress = new MergedComponentAddress(parameterCreatorDefinition.ComponentAddress,
                MergeLocalizedString(parameterCreatorDefinitions.Select(x => x.ComponentAddress.GetPath())));
            IsExecutable = parameterCreatorDefinition.IsExecutable;
            IsParameterReadable = parameterCreatorDefinition.IsParameterReadable;
            IsParameterWritable = parameterCreatorDefinition.IsParameterWritable;

            // The provider maps the leading data type to its merged counterpart; a null result
            // aborts construction with ProductDefinitionMergeException instead of leaving the
            // property null.
            var mergedAddressAppendixDataTypeDefinition =
                mergedObjectProvider.GetMergedObject(parameterCreatorDefinition.AddressAppendixDataTypeDefinition);
            AddressAppendixDataTypeDefinition = mergedAddressAppendixDataTypeDefinition ??
                                                throw new ProductDefinitionMergeException(nameof(mergedAddressAppendixDataTypeDefinition) +
                                                                           " is null");

            var mergedParameterValueDataTypeDefinition =
                mergedObjectProvider.GetMergedObject(parameterCreatorDefinition.ParameterValueDataTypeDefinition);
            ParameterValueDataTypeDefinition =
                mergedParameterValueDataTypeDefinition ??
                throw new ProductDefinitionMergeException(nameof(mergedParameterValueDataTypeDefinition) + " is null");

            // Name and description are merged from all sources, not taken from the leading
            // definition alone.
            Name = MergeLocalizedString(parameterCreatorDefinitions.Select(x => x.Name));
            Description = MergeLocalizedString(parameterCreatorDefinitions.Select(x => x.Description));

            // Each attribute is paired with the product definition id it came from; a source whose
            // attribute list is null adds nothing, because the empty array stands in for it.
            var mergedAddressAppendixAdditionalPropertyDefinitionAttributes =
                propertyDefinitions.SelectMany(x =>
                    ((IDynamicParameterCreatorDefinition)x.PropertyDefinition)
                    .AddressAppendixAdditionalPropertyDefinitionAttributes?.Select(y => (x.ProductDefinitionId, y)) ??
                    Array.Empty<(Guid, IPropertyDefinitionAttribute)>());

            // Materialised as a list so that a valid-entries attribute can be appended below.
            var attributes = GetMergedAdditionalPropertyDefinitionAttributes(mergedAddressAppendixAdditionalPropertyDefinitionAttributes, mergedObjectProvider).ToList();

            
            // Runs only when the merged appendix type is an enum and no source has already
            // supplied a ValidEnumEntriesDefinitionAttribute, so an existing restriction is never
            // duplicated.
            if (AddressAppendixDataTypeDefinition is IEnumDataTypeDefinition mergedAddressAppendixEnumDataTypeDefinition && attributes.OfType<ValidEnumEntriesDefinitionAttribute>().Any() == false)
            {
                // For example, the leading enum has entries with index 0 and 1 while the merged
                // enum has 0, 1 and 2, so the sequences differ. The attribute then lists two
                // entries, each taken from the merged enum by index, or the leading entry itself
                // if the merged enum has none at that index.
                if (parameterCreatorDefinition.AddressAppendixDataTypeDefinition is IEnumDataTypeDefinition addressEnumDataTypeDefinition &&
                    mergedAddressAppendixEnumDataTypeDefinition.EnumEntries.SequenceEqual(addressEnumDataTypeDefinition.EnumEntries) == false)
                {
                    attributes.Add(new ValidEnumEntriesDefinitionAttribute(addressEnumDataTypeDefinition.EnumEntries.Select(x =>
                        mergedAddressAppendixEnumDataTypeDefinition.GetEnumEntry(x.Index) ?? x)));
                }
            }

            // Always assigned a list, possibly empty, even though the property type allows null.
            AddressAppendixAdditionalPropertyDefinitionAttributes = attributes;

            var mergedParameterValueAdditionalPropertyDefinitionAttributes =
                propertyDefinitions.SelectMany(x =>
                    ((IDynamicParameterCreatorDefinition)x.PropertyDefinition)
                        .ParameterValueAdditionalPropertyDefinitionAttributes?.Select(y => (x.ProductDefinitionId, y)) ??
                    Array.Empty<(Guid, IPropertyDefinitionAttribute)>());

            // The variable is reused for the value attributes; the appendix list was already
            // handed to its property, so that list is not changed by this step.
            attributes = GetMergedAdditionalPropertyDefinitionAttributes(mergedParameterValueAdditionalPropertyDefinitionAttributes,
               mergedObjectProvider).ToList();

            // Mirrors the appendix step for the parameter value type: values are restricted to the
            // leading definition's enum entries when the merged enum holds a different set.
            if (ParameterValueDataTypeDefinition is IEnumDataTypeDefinition mergedParameterValueEnumDataTypeDefinition  && attributes.OfType<ValidEnumEntriesDefinitionAttribute>().Any() == false)
            {
                if (parameterCreatorDefinition.ParameterValueDataTypeDefinition is IEnumDataTypeDefinition valueEnumDataTypeDefinition &&
                    mergedParameterValueEnumDataTypeDefinition.EnumEntries.SequenceEqual(valueEnumDataTypeDefinition.EnumEntries) == false)
                {
                    attributes.Add(new ValidEnumEntriesDefinitionAttribute(valueEnumDataTypeDefinition.EnumEntries.Select(x =>
                        mergedParameterValueEnumDataTypeDefinition.GetEnumEntry(x.Index) ?? x)));
                }
            }

            // As with the appendix attributes, this is a list and never null.
            ParameterValueAdditionalPropertyDefinitionAttributes = attributes;
        }

        public IDataTypeDefinition AddressAppendixDataTypeDefinition { get; }
        public LocalizedString Name { get; }
        public LocalizedString Description { get; }
        public IComponentAddress ComponentAddress { get; }
        /// <summary>
        /// Nullable: a creator may have no base parameter address, and ContainsText skips it in
        /// that case.
        /// </summary>
        public IParameterAddress? ParameterBaseAddress { get; }
        public bool IsExecutable { get; }
        public IDataTypeDefinition ParameterValueDataTypeDefinition { get; }
        public bool IsParameterReadable { get; }
        public bool IsParameterWritable { get; }
        public IEnumerable<IPropertyDefinitionAttribute>? AddressAppendixAdditionalPropertyDefinitionAttributes { get; }
        public IEnumerable<IPropertyDefinitionAttribute>? ParameterValueAdditionalPropertyDefinitionAttributes { get; }

        public bool ContainsText(string searchText, bool useFullNameSearch = false)
        {
            // A null search text counts as a match, so a missing filter matches every definition.
            if (searchText is null)
            {
                return true;
            }

            // The wildcard text is turned into a regex by SearchHelper, and matching ignores case.
            var regex = new Regex(SearchHelper.WildcardToRegex(searchText), RegexOptions.IgnoreCase);

            // ComponentAddress could be empty if Name is set otherwise
            if (ComponentAddress is not null)
            {
                // The path value is tested first, then the full string form of the address, so a
                // match on either one is enough.
                if (regex.IsMatch(ComponentAddress.GetPath().Value))
                {
                    return true;
                }

                if (regex.IsMatch(ComponentAddress.ToString()))
                {
                    return true;
                }
            }

            if (ParameterBaseAddress is not null)
            {
                if (regex.IsMatch(ParameterBaseAddress.ToString()))
                {
                    return true;
                }
            }

            // Name itself is dereferenced without a check; only its Value is tested for null
            // before matching.
            if (Name.Value is var name && name != null)
            {
                if (regex.IsMatch(name))
                {
                    return true;
                }
            }

            // Reached only when no address or name matched; useFullNameSearch does not affect the
            // result.
            return false;
        }

        protected override bool HasConflict(IEnumerable<MergeablePropertyDefinition> mergeablePropertyDefinitions)
        {
            var propertyDefinitions = mergeablePropertyDefinitions.ToList();
            var dynamicParameterCreatorDefinitions = propertyDefinitions
                .Select(x => x.PropertyDefinition as IDynamicParameterCreatorDefinition).ToList();

            // The lookup groups the sources by their appendix data type, so Count is the number of
            // distinct types under the types' own equality. For example, three sources with types
            // A, A and B give a Count of 2, which is a conflict; an empty input gives 0 and no
            // conflict.
            var addressAppendixDataTypeDefinitionLookup =
                dynamicParameterCreatorDefinitions.ToLookup(x => x.AddressAppendixDataTypeDefinition, x => x.AddressAppendixDataTypeDefinition);

            if (addressAppendixDataTypeDefinitionLookup.Count > 1)
            {
                return true;
            }

            // Same test for the parameter value data type; either data type differing among the
            // sources is enough to report a conflict.
            var valueDataTypeDefinitionLookup =
                dynamicParameterCreatorDefinitions.ToLookup(x => x.ParameterValueDataTypeDefinition, x => x.ParameterValueDataTypeDefinition);

            if (valueDataTypeDefinitionLookup.Count > 1)
            {
                return true;
            }

            return false;
        }
    }
}
