/*
 * Merged parameter definition that rebuilds three kinds of APDD parameter group address during
 * merging: module, channel group and channel. The type of the highest-priority definition's
 * address is tested in that order, and the first match decides the shape of the result. Ids and
 * the channel instance always come from the highest-priority address. Localized texts are merged
 * with MergeLocalizedString over all definitions. An address of any other kind, or a null one,
 * goes to the base implementation.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.Addresses;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Merge.Interfaces;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;
using Zallevia.ProductDefinition.Merge.PropertyDefinitions.ParameterDefinition;

namespace Zallevia.ProductDefinition.Merge.ApddHandling.PropertyDefinitions.ParameterDefinition
{
    internal class ApddMergedParameterDefinition : MergedParameterDefinition
    {
        /// <inheritdoc cref="MergedParameterDefinition.MergedParameterDefinition"/>
        public ApddMergedParameterDefinition(IEnumerable<MergeablePropertyDefinition> mergeableParameterDefinitions, MergedObjectProvider mergedObjectProvider) 
            : base(mergeableParameterDefinitions, mergedObjectProvider) {}

        /// <inheritdoc cref="MergedParameterDefinition.CreateMergedComponentAddress"/>
        protected override IComponentAddress CreateMergedComponentAddress(IParameterDefinition highestPriorityDefinition, List<IParameterDefinition> parameterDefinitions)
        {
            // For a module address, only its Id is kept, and only the path is merged; no names are
            // collected.
            if (highestPriorityDefinition.ComponentAddress is APDDModuleParameterGroupComponentAddress highestPriorityModuleAddress)
            {
                //merge the module parameter group component address together
                return new APDDModuleParameterGroupComponentAddress(highestPriorityModuleAddress.Id, MergeLocalizedString(parameterDefinitions.Select(x=>x.ComponentAddress.GetPath())));
            }
            // The path comes from every definition, but the channel group and parameter group
            // names come only from definitions whose address is also a channel group parameter
            // group address. Example: if the highest-priority address is of this type and another
            // definition has a channel parameter group address, that definition adds to the path
            // but not to the names.
            if (highestPriorityDefinition.ComponentAddress is APDDChannelGroupParameterGroupComponentAddress highestPriorityChannelGroupAddress)
            {
                return new APDDChannelGroupParameterGroupComponentAddress(
                    MergeLocalizedString(parameterDefinitions.Select(x => x.ComponentAddress.GetPath())), 
                    highestPriorityChannelGroupAddress.ChannelGroupId,
                    MergeLocalizedString(parameterDefinitions.Select(x=>x.ComponentAddress).OfType<APDDChannelGroupParameterGroupComponentAddress>().Select(x=>x.ChannelGroupName)),
                    highestPriorityChannelGroupAddress.ParameterGroupId,
                    MergeLocalizedString(parameterDefinitions.Select(x=>x.ComponentAddress).OfType<APDDChannelGroupParameterGroupComponentAddress>().Select(x=>x.ParameterGroupName)));            
            }
            // Combines the channel-group fields with channel id, name and instance, and with the
            // parameter group id and name. Each name list is filtered with OfType to this same
            // address type.
            if (highestPriorityDefinition.ComponentAddress is APDDChannelParameterGroupComponentAddress highestPriorityChannelAddress)
            {
                return new APDDChannelParameterGroupComponentAddress(
                    MergeLocalizedString(parameterDefinitions.Select(x => x.ComponentAddress.GetPath())), 
                    highestPriorityChannelAddress.ChannelGroupId,
                    MergeLocalizedString(parameterDefinitions.Select(x=>x.ComponentAddress).OfType<APDDChannelParameterGroupComponentAddress>().Select(x=>x.ChannelGroupName)),
                    highestPriorityChannelAddress.ChannelId,
                    MergeLocalizedString(parameterDefinitions.Select(x=>x.ComponentAddress).OfType<APDDChannelParameterGroupComponentAddress>().Select(x=>x.ChannelName)),
                    highestPriorityChannelAddress.ChannelInstance,
                    highestPriorityChannelAddress.ParameterGroupId,
                    MergeLocalizedString(parameterDefinitions.Select(x=>x.ComponentAddress).OfType<APDDChannelParameterGroupComponentAddress>().Select(x=>x.ParameterGroupName)));
            }

            // Reached only when none of the three APDD address types matched.
            return base.CreateMergedComponentAddress(highestPriorityDefinition, parameterDefinitions);
        }

    }
}
