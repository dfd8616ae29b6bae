/*
 * Places a channel, referenced by its id, inside a group with a count, an offset and a bit offset.
 */
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic
{
    internal class ChannelInstance
    {
        #region Constructors and Destructors

        /// <summary>
        /// channelId, count and offset are three consecutive ints, so swapping them still compiles.
        /// ChannelId here is int, while Channel.ChannelId is uint.
        /// </summary>
        public ChannelInstance(ushort bitOffset, int channelId, int count, int offset)
        {
            ChannelId = channelId;
            Count = count;
            Offset = offset;
            BitOffset = bitOffset;
        }

        #endregion

        #region Public Properties

        public int ChannelId { get; }
        public int Count { get; }
        public int Offset { get; }
        public ushort BitOffset { get; }

        #endregion
    }
}
