using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ChannelDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Instance
{
    /// <summary>
    /// Provides information on a channel.
    /// One channel can have more than one bit size (bits * arraySize) <see cref="IChannelData.Bits"/>.
    /// </summary>
    public interface IChannelData
    {
        /// <summary>
        /// Gets the instance id of this channel as found in meta data on object 0x10/0x1 (CFG_DI/DO/AI/AO)
        /// </summary>
        uint Id { get; }

        /// <summary>
        /// Gets the channel instance as found in meta data on object 0x10/0x1 (CFG_DI/DO/AI/AO)
        /// </summary>
        ushort ChannelInstance { get; }

        /// <summary>
        /// Gets the channel name as defined in meta data on object 0x10/0x1 (CFG_DI/DO/AI/AO)
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the name for whether this instance is used as input or output.
        /// </summary>
        string Description { get; }

        /// <summary>
        /// Gets the channel cyclic process data direction
        /// </summary>
        ChannelDirection Direction { get; }

        /// <summary>
        /// Gets the concrete data type definition for the channel cyclic process data (e.g. B(1) b8).
        /// </summary>
        IDataTypeDefinition DataType { get; }

        /// <summary>
        /// Gets the amount of bits this channel has as defined in meta data on object 0x10/0x1 (CFG_DI/DO/AI/AO)
        /// </summary>
        uint Bits { get; }

        /// <summary>
        /// Gets the size of the array this channel has
        /// </summary>
        uint ArraySize { get; }
    }
}
