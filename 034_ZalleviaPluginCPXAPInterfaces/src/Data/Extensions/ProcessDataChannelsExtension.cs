/*
 * Finds a process data channel by id: each channel's component address is cast to
 * APDDChannelComponentAddress, its ChannelId is compared, and the first match or null is returned.
 */
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.Addresses;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions
{
    public static class ProcessDataChannelsExtension
    {
        public static IProcessDataChannel GetChannel(this IReadOnlyList<IProcessDataChannel> channels, uint channelId)
        {
            return channels.FirstOrDefault(r => ((APDDChannelComponentAddress)r.ChannelDefinition.ComponentAddress).ChannelId == channelId);
        }
    }
}
