/*
 * Reads APDD-specific channel data out of the generic attribute list of a channel definition. Each
 * getter picks the first attribute of one type and returns one of its values. Offset, bit count,
 * node id and profile ids share one info attribute, while bit offset, byte swap and array size
 * each come from their own attribute type.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ChannelDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.ChannelDefinition
{
    using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.ChannelDefinition.AdditionalAttributes;

    public static class ChannelDefinitionExtensions
    {
        /// <summary>
        /// A null channel, a null attribute list or no info attribute gives null, and so does each
        /// getter below that returns a nullable value. When several attributes of a type are
        /// present, only the first is read.
        /// </summary>
        public static uint? GetOffset(this IChannelDefinition channelDefinition)
        {
            return channelDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<APDDChannelDefinitionAdditionalInfoDefinitionAttribute>().FirstOrDefault()?.Offset;
        }

        public static uint? GetBits(this IChannelDefinition channelDefinition)
        {
            return channelDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<APDDChannelDefinitionAdditionalInfoDefinitionAttribute>().FirstOrDefault()?.Bits;
        }

        public static int? GetAPNodeId(this IChannelDefinition channelDefinition)
        {
            return channelDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<APDDChannelDefinitionAdditionalInfoDefinitionAttribute>().FirstOrDefault()?.ApNodeId;
        }

        /// <summary>
        /// The list comes straight from the attribute, so callers get null, not an empty list, when
        /// the attribute is missing.
        /// </summary>
        public static IReadOnlyList<ushort> GetProfileIds(this IChannelDefinition channelDefinition)
        {
            return channelDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<APDDChannelDefinitionAdditionalInfoDefinitionAttribute>().FirstOrDefault()?.ProfileIds;
        }

        public static uint? GetBitOffset(this IChannelDefinition channelDefinition)
        {
            return channelDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<BitOffsetDefinitionAttribute>().FirstOrDefault()?.BitOffset;
        }

        /// <summary>
        /// Unlike the other getters this one cannot return null: a missing channel, list or
        /// attribute reads as false, so byte swapping happens only when it is stated explicitly.
        /// </summary>
        public static bool GetIsByteSwapNeeded(this IChannelDefinition channelDefinition)
        {
            return channelDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<IsByteSwapNeededDefinitionAttribute>().FirstOrDefault()?.IsByteSwapNeeded ?? false;
        }

        public static uint? GetArraySize(this IChannelDefinition channelDefinition)
        {
            return channelDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ArraySizePropertyDefinitionAttribute>().FirstOrDefault()?.ArraySize;
        }
    }
}
