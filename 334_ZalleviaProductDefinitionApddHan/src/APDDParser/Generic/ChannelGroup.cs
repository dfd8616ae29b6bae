/*
 * Bundles a named group of channel instances with the ids of the parameter groups it uses and one
 * fail-safe parameter group id.
 */
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic
{
    internal class ChannelGroup
    {
        #region Constructors and Destructors

        /// <summary>
        /// ChannelGroupId is uint, but FailSafeParameterGroupId and the entries of
        /// ParameterGroupIds are int. Matching those against ParameterGroup.ParameterGroupId, which
        /// is uint, needs a conversion.
        /// </summary>
        public ChannelGroup(
            uint channelGroupId,
            IReadOnlyList<ChannelInstance> channels,
            int failSafeParameterGroupId,
            string name,
            IReadOnlyList<int> parameterGroupIds)
        {
            Name = name;
            ChannelGroupId = channelGroupId;
            Channels = channels;
            FailSafeParameterGroupId = failSafeParameterGroupId;
            ParameterGroupIds = parameterGroupIds;
        }

        #endregion

        #region Public Properties

        public string Name { get; }
        public uint ChannelGroupId { get; }
        public IReadOnlyList<ChannelInstance> Channels { get; }
        public int FailSafeParameterGroupId { get; }
        public IReadOnlyList<int> ParameterGroupIds { get; }

        #endregion
    }
}
