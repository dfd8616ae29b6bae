/*
 * One channel's force request: a BitArray of values together with a BitArray mask.
 */
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ChannelDefinition;
using System.Collections;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Communication.ProcessData
{
    public interface IIoForceData
    {
        IChannelDefinition Channel { get; }

        BitArray ForceData { get; }

        BitArray ForceMask { get; }
    }
}
