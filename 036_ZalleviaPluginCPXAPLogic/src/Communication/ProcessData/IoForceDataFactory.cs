namespace Zallevia.Plugin.CPX_AP.Logic.Communication.ProcessData
{
    using System.Collections;
    using Zallevia.Plugin.CPX_AP.Interfaces.Communication.ProcessData;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ChannelDefinition;

    /// <summary>
    /// Builds the force data of a channel: the value to force and a mask over all the channel's bits.
    /// </summary>
    public class IoForceDataFactory
    {
        public IIoForceData CreateIoForceData(IChannelDefinition channel, BitArray forceData, int bits)
        {
            var data = new BitArray(bits);
            for (var bit = 0; bit < bits && forceData != null && bit < forceData.Length; bit++)
            {
                data[bit] = forceData[bit];
            }

            return new IoForceData(channel, data, new BitArray(bits, true));
        }

        private sealed class IoForceData : IIoForceData
        {
            public IoForceData(IChannelDefinition channel, BitArray forceData, BitArray forceMask)
            {
                Channel = channel;
                ForceData = forceData;
                ForceMask = forceMask;
            }

            public IChannelDefinition Channel { get; }

            public BitArray ForceData { get; }

            public BitArray ForceMask { get; }
        }
    }
}
