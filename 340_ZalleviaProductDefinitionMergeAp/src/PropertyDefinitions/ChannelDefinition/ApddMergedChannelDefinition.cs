/*
 * Merged channel definition that rebuilds APDD channel addresses during merging. If the
 * highest-priority definition has an APDD channel address, the result takes its channel group id,
 * channel id and instance. The path, channel group name and channel name are merged with
 * MergeLocalizedString across all given definitions. Any other address kind goes to the base
 * behaviour.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.Addresses;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ChannelDefinition;
using Zallevia.ProductDefinition.Merge.Interfaces;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;
using Zallevia.ProductDefinition.Merge.PropertyDefinitions.ChannelDefinition;

namespace Zallevia.ProductDefinition.Merge.ApddHandling.PropertyDefinitions.ChannelDefinition
{
    internal class ApddMergedChannelDefinition : MergedChannelDefinition
    {
        /// <inheritdoc cref="MergedChannelDefinition.MergedChannelDefinition"/>
        public ApddMergedChannelDefinition(IEnumerable<MergeablePropertyDefinition> mergeableParameterDefinitions, MergedObjectProvider mergedObjectProvider) 
            : base(mergeableParameterDefinitions, mergedObjectProvider) {}

        /// <inheritdoc cref="MergedChannelDefinition.CreateMergedComponentAddress"/>
        protected override IComponentAddress CreateMergedComponentAddress(IChannelDefinition highestPriorityDefinition, List<IChannelDefinition> channelDefinitions)
        {
            // A null address or any non-APDD address fails this pattern test and falls through to
            // the base implementation.
            if (highestPriorityDefinition.ComponentAddress is APDDChannelComponentAddress highestPriorityChannelAddress)
            {
                // The path is gathered from every definition's address. OfType drops definitions
                // without an APDD channel address, so with three definitions where one has a
                // different address type, only two contribute group and channel names.
                return new APDDChannelComponentAddress(
                    MergeLocalizedString(channelDefinitions.Select(x => x.ComponentAddress.GetPath())), 
                    highestPriorityChannelAddress.ChannelGroupId,
                    MergeLocalizedString(channelDefinitions.Select(x=>x.ComponentAddress).OfType<APDDChannelComponentAddress>().Select(x=>x.ChannelGroupName)),
                    highestPriorityChannelAddress.ChannelId,
                    MergeLocalizedString(channelDefinitions.Select(x=>x.ComponentAddress).OfType<APDDChannelComponentAddress>().Select(x=>x.ChannelName)),
                    highestPriorityChannelAddress.ChannelInstance);
            }

            // Reached for any address that is not an APDD channel address.
            return base.CreateMergedComponentAddress(highestPriorityDefinition, channelDefinitions);
        }
    }
}
