/*
 * Holds one parameter's id, instance, name, raw value bytes, data type and bit layout for export.
 * It can also carry the channel the parameter belongs to.
 */
using Zallevia.Plugin.CPX_AP.Interfaces.Instance;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;

namespace Zallevia.Plugin.CPX_AP.Export
{
    public class ParameterExportData : IParameterData
    {
        public uint Id { get; }
        public uint Instance { get; }
        public string Name { get; }
        public byte[] Data { get; }
        public IDataTypeDefinition DataType { get; }
        public uint Bits { get; }
        public uint BitOffset { get; }
        public bool IsChannelParameter { get; }
        public IChannelData ChannelData { get; }

        public ParameterExportData(uint id, uint instance, string name, byte[] data, uint? bitOffset, IDataTypeDefinition dataType, IChannelData channelData = null)
        {
            Id = id;
            Instance = instance;
            Name = name;
            Data = data;
            // Bits comes from the data type's bit count, not from a separate argument.
            Bits = dataType.BitCount;
            // A parameter with no bit offset is treated as starting at bit 0.
            BitOffset = bitOffset ?? 0;
            DataType = dataType;
            // Whether this is a channel parameter depends only on whether channelData was passed.
            // A caller that leaves it out gets false even for a real channel parameter.
            IsChannelParameter = channelData is not null;
            ChannelData = channelData;
        }
    }
}
