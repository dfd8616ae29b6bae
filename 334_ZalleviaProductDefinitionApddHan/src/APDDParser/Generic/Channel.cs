/*
 * Describes one channel as an immutable record: its identity, direction, data layout, links to
 * parameter groups and profiles, and a physical unit whose type is dynamic.
 */
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic
{
    internal class Channel
    {
        #region Constructors and Destructors

        /// <summary>
        /// The constructor parameters are in alphabetical order, unlike the property list.
        /// apNodeId, arraySize and bits are adjacent ints, so a positional mix-up compiles without
        /// error. Nothing is validated, and the lists are kept by reference.
        /// </summary>
        public Channel(
            int apNodeId,
            int arraySize,
            int bits,
            bool byteSwapNeeded,
            uint channelId,
            string dataType,
            string description,
            ChannelDirection direction,
            string name,
            IReadOnlyList<int> parameterGroupIds,
            dynamic physicalUnit,
            IReadOnlyList<int> profileList)
        {
            ChannelId = channelId;
            Name = name;
            Description = description;
            Direction = direction;
            DataType = dataType;
            ArraySize = arraySize;
            Bits = bits;
            ProfileList = profileList;
            ApNodeId = apNodeId;
            ParameterGroupIds = parameterGroupIds;
            ByteSwapNeeded = byteSwapNeeded;
            PhysicalUnit = physicalUnit;
        }

        #endregion

        #region Public Properties

        public uint ChannelId { get; }
        public string Name { get; }
        public string Description { get; }
        public ChannelDirection Direction { get; }
        public string DataType { get; }
        public int ArraySize { get; }
        public int Bits { get; }
        public IReadOnlyList<int> ProfileList { get; }
        public int ApNodeId { get; }
        public IReadOnlyList<int> ParameterGroupIds { get; }
        public bool ByteSwapNeeded { get; }
        /// <summary>
        /// PhysicalUnit is dynamic, so member access on it binds at run time, and a wrong member
        /// name fails only when the code runs, with a RuntimeBinderException.
        /// </summary>
        public dynamic PhysicalUnit { get; }

        #endregion
    }
}
