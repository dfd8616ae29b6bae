using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Instance
{
    /// <summary>
    /// Interface for providing parameter data
    /// </summary>
    public interface IParameterData
    {
        /// <summary>
        /// Gets the meta information index id of the parameter data
        /// </summary>
        uint Id { get; }

        /// <summary>
        /// Gets the meta information instance id of the parameter data
        /// </summary>
        uint Instance { get; }

        /// <summary>
        /// Gets the name of the parameter data
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the raw data of the parameter data
        /// </summary>
        byte[] Data { get; }

        /// <summary>
        /// Gets the data type definition of the parameter data
        /// </summary>
        IDataTypeDefinition DataType { get; }

        /// <summary>
        /// Gets the bit length of the parameter data
        /// </summary>
        uint Bits { get; }

        /// <summary>
        /// Gets the bit offset - only set if part of a parameter bundling else Instance == BitOffset
        /// </summary>
        uint BitOffset { get; }

        /// <summary>
        /// Gets a value indicating whether the parameter data is a channel parameter
        /// </summary>
        bool IsChannelParameter { get; }

        /// <summary>
        /// Gets the channel data of this parameter data
        /// </summary>
        IChannelData ChannelData { get; }
    }
}
