/*
 * Converts a process data channel's values through ValueConverter, using the Type of the channel's
 * data type definition. A string is parsed into a BitArray, and the default value is the text that
 * ValueConverter makes from an all-zero buffer of the type's ByteCount, passed with the channel's
 * Factor.
 */
using System.Collections;
using Zallevia.Plugin.CPX_AP.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;

namespace Zallevia.Plugin.CPX_AP.Data.Extensions
{
    public static class ProcessDataChannelExtension
    {
        public static BitArray ParsePreparedValueFromString(this IProcessDataChannel channel, string data)
        {
            return ValueConverter.ConvertToValueBytes(data, channel.ChannelDefinition.ChannelDataType.Type);
        }
        
        public static string GetDefaultValue(this IProcessDataChannel channel)
        {
            return ValueConverter.ConvertValueBytes(new byte[channel.ChannelDefinition.ChannelDataType.ByteCount], channel.ChannelDefinition.ChannelDataType.Type, channel.Factor);
        }
    }
}
