/*
 * Copies a channel definition into a fixed snapshot for export. Missing values get defaults: a bit
 * count of 0 and an array size of 1. The channel instance is read from the component address only
 * when that address is an APDD channel address.
 */
using Zallevia.Plugin.CPX_AP.Interfaces.Instance;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.ChannelDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ChannelDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;

namespace Zallevia.Plugin.CPX_AP.Export
{
    public class ChannelExportData : IChannelData
    {
        public uint Id { get; }
        public ushort ChannelInstance { get; }
        public string Name { get; }
        public string Description { get; }
        public ChannelDirection Direction { get; }
        public IDataTypeDefinition DataType { get; }
        public uint Bits { get; }
        public uint ArraySize { get; }

        public ChannelExportData(IChannelDefinition definition)
        {
            Id = definition.Id;
            Name = definition.Name.Value;
            Description = definition.Description.Value;
            Direction = definition.Direction;
            // A definition that reports no bit count exports 0 rather than null.
            Bits = definition.GetBits() ?? 0;
            DataType = definition.ChannelDataType;
            ChannelInstance = 0;
            // No array size is treated as a single value, so it exports as size 1.
            ArraySize = definition.GetArraySize() ?? 1;
            // Any other address type leaves ChannelInstance at the 0 set above.
            if (definition.ComponentAddress is ProductDefinition.ApddHandling.APDDProductDefinition.Addresses.APDDChannelComponentAddress address)
            {
                ChannelInstance = address.ChannelInstance;
            }
        }
    }
}
