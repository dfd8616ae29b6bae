/*
 * Merges several channel definitions from different product definitions into one read-only channel
 * definition. The constructor takes identity, direction and component address from the leading
 * definition, combines the names, descriptions and address paths as localized strings, and swaps
 * the data type and extra attributes for merged counterparts from the shared provider.
 * ContainsText does wildcard search over the merged values. HasConflict compares five
 * parameter-address attribute kinds across the inputs and reports a conflict when they are not
 * present on every definition or do not agree on one address.
 */
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ChannelDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Merge.Addresses;
using Zallevia.ProductDefinition.Merge.Interfaces;
using Zallevia.ProductDefinition.PropertyDefinitions.DiagnosisDefinition.AdditionalDefinitions;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Zallevia.ProductDefinition.Merge.PropertyDefinitions.ChannelDefinition
{
    internal class MergedChannelDefinition : MergedPropertyDefinition, IChannelDefinition
    {
        public MergedChannelDefinition(IEnumerable<MergeablePropertyDefinition> mergeablePropertyDefinitions, MergedObjectProvider mergedObjectProvider) 
            : base(mergeablePropertyDefinitions)
        {
            // Materialized once so the attribute query below and the index-aligned channel list
            // both enumerate the same sequence.
            var propertyDefinitions = PropertyDefinitions.ToList();
            var channelDefinitions = propertyDefinitions.Select(x => x.PropertyDefinition as IChannelDefinition).ToList();

            // The leading definition alone supplies Id, Direction, the component address base and
            // the data type; the other definitions only add to the merged strings and attributes.
            IChannelDefinition leadingDefinition = (IChannelDefinition)LeadingDefinition;

            Id = leadingDefinition.Id;

            if (leadingDefinition.ComponentAddress != null)
            {
                // Only built when the leading definition has an address; otherwise
                // ComponentAddress stays null, which ContainsText checks for.
                ComponentAddress = CreateMergedComponentAddress(leadingDefinition, channelDefinitions);
            }

            Name = MergeLocalizedString(channelDefinitions.Select(x => x.Name));
            Description = MergeLocalizedString(channelDefinitions.Select(x => x.Description));
            Direction = leadingDefinition.Direction;
            // Looks up the merged counterpart of the leading definition's data type through the
            // shared provider instead of keeping the source object.
            ChannelDataType = mergedObjectProvider.GetMergedObject(leadingDefinition.ChannelDataType);

            // Pairs every attribute with the ProductDefinitionId of the definition it came from,
            // treating a null attribute collection as empty, so the merge step can tell sources
            // apart.
            var attributes = propertyDefinitions.SelectMany(x => (((IChannelDefinition)x.PropertyDefinition).AdditionalPropertyDefinitionAttributes ?? Array.Empty<IPropertyDefinitionAttribute>()).Select(y => (x.ProductDefinitionId, y)));
            AdditionalPropertyDefinitionAttributes = GetMergedAdditionalPropertyDefinitionAttributes(attributes, mergedObjectProvider);
        }

        protected virtual IComponentAddress CreateMergedComponentAddress(IChannelDefinition highestPriorityDefinition, List<IChannelDefinition> channelDefinitions)
        {
            // Keeps the leading definition's address and attaches a localized string merged from
            // the path of every definition's address.
            return new MergedComponentAddress(highestPriorityDefinition.ComponentAddress, MergeLocalizedString(channelDefinitions.Select(x => x.ComponentAddress.GetPath())));
        }

        public Commissioning.Common.Interfaces.Types.LocalizedString Description { get; }
        public ChannelDirection Direction { get; }
        public IDataTypeDefinition ChannelDataType { get; }
        public Commissioning.Common.Interfaces.Types.LocalizedString Name { get; }
        public IComponentAddress ComponentAddress { get; }
        public uint Id { get; }
        public IEnumerable<IPropertyDefinitionAttribute> AdditionalPropertyDefinitionAttributes { get; }

        /// <summary>
        /// Returns true on the first match, checking in order the address path, the address text,
        /// the Id and the name; a null search text matches everything. The pattern is built from
        /// the wildcard text and ignores case.
        /// </summary>
        public bool ContainsText(string searchText, bool useFullNameSearch = false)
        {
            if (searchText == null)
            {
                return true;
            }

            var regexFilter = new Regex(SearchHelper.WildcardToRegex(searchText), RegexOptions.IgnoreCase);
            if (ComponentAddress != null)
            {
                if (regexFilter.IsMatch(ComponentAddress.GetPath().Value))
                {
                    return true;
                }
                if (regexFilter.IsMatch(ComponentAddress.ToString()))
                {
                    return true;
                }
            }
            if (regexFilter.IsMatch(Id.ToString()))
            {
                return true;
            }

            // A null name value is skipped rather than passed to the regex.
            var name = Name.Value;
            if (name != null && regexFilter.IsMatch(name))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks the five parameter-address attribute kinds in turn; the first kind that conflicts
        /// makes the whole merge conflict.
        /// </summary>
        protected override bool HasConflict(IEnumerable<MergeablePropertyDefinition> mergeablePropertyDefinitions)
        {
            var mergeableDefinitionsToList = mergeablePropertyDefinitions.ToList();

            // Collects every acknowledgement-type attribute of this kind across all definitions,
            // again treating null collections as empty, and keeps only the attribute part of each
            // pair.
            if (HasParameterAddressAttributeConflict(mergeableDefinitionsToList.SelectMany(x => (((IChannelDefinition)x.PropertyDefinition).AdditionalPropertyDefinitionAttributes ?? Array.Empty<IPropertyDefinitionAttribute>()).OfType<AcknowledgementTypeParameterAddressDefinitionAttribute>().Select(y => (x.ProductDefinitionId, y))).ToList().Select(x => x.Item2).ToList(), mergeableDefinitionsToList, x => x.AcknowledgementTypeParameterAddress))
            {
                return true;
            }

            if (HasParameterAddressAttributeConflict(mergeableDefinitionsToList.SelectMany(x => (((IChannelDefinition)x.PropertyDefinition).AdditionalPropertyDefinitionAttributes ?? Array.Empty<IPropertyDefinitionAttribute>()).OfType<DiagnosisLogSettingsParameterAddressDefinitionAttribute>().Select(y => (x.ProductDefinitionId, y))).ToList().Select(x => x.Item2).ToList(), mergeableDefinitionsToList, x => x.DiagnosisLogSettingsParameterAddress))
            {
                return true;
            }

            if (HasParameterAddressAttributeConflict(mergeableDefinitionsToList.SelectMany(x => (((IChannelDefinition)x.PropertyDefinition).AdditionalPropertyDefinitionAttributes ?? Array.Empty<IPropertyDefinitionAttribute>()).OfType<ErrorReactionParameterAddressDefinitionAttribute>().Select(y => (x.ProductDefinitionId, y))).ToList().Select(x => x.Item2).ToList(), mergeableDefinitionsToList, x => x.ErrorReactionParameterAddress))
            {
                return true;
            }

            if (HasParameterAddressAttributeConflict(mergeableDefinitionsToList.SelectMany(x => (((IChannelDefinition)x.PropertyDefinition).AdditionalPropertyDefinitionAttributes ?? Array.Empty<IPropertyDefinitionAttribute>()).OfType<RestartBehaviourParameterAddressDefinitionAttribute>().Select(y => (x.ProductDefinitionId, y))).ToList().Select(x => x.Item2).ToList(), mergeableDefinitionsToList, x => x.RestartBehaviourParameterAddress))
            {
                return true;
            }

            if (HasParameterAddressAttributeConflict(mergeableDefinitionsToList.SelectMany(x => (((IChannelDefinition)x.PropertyDefinition).AdditionalPropertyDefinitionAttributes ?? Array.Empty<IPropertyDefinitionAttribute>()).OfType<SeverityParameterAddressDefinitionAttribute>().Select(y => (x.ProductDefinitionId, y))).ToList().Select(x => x.Item2).ToList(), mergeableDefinitionsToList, x => x.SeverityParameterAddress))
            {
                return true;
            }

            return false; 
        }

        /// <summary>
        /// No attributes of the kind means no conflict. When their count differs from the
        /// definition count, some definition lacks the attribute or has more than one, which counts
        /// as a conflict. Otherwise the selected addresses must all be equal: for three definitions
        /// with addresses A, A, B the lookup has two keys, so this returns true.
        /// </summary>
        private static bool HasParameterAddressAttributeConflict<T>(IReadOnlyCollection<T> parameterAddressDefinitionAttributes, ICollection propertyDefinitions, Func<T, IParameterAddress> func)
        {
            if (!parameterAddressDefinitionAttributes.Any())
            {
                return false;
            }
            else if (parameterAddressDefinitionAttributes.Count != propertyDefinitions.Count)
            {
                return true;
            }
            else
            {
                // The lookup key count is the number of distinct addresses under the address
                // type's equality, so any value above one means the definitions disagree.
                var count = parameterAddressDefinitionAttributes.ToLookup(func, func).Count;
                return count > 1;
            }
        }
    }
}
