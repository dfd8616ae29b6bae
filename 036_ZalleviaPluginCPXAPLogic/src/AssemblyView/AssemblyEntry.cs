/*
 * Holds one entry of an assembly: its offset, bit length, AP address, an optional channel id, a
 * data type text and a name. All of these are set once in the constructor and are exposed
 * read-only through IAssemblyEntry.
 */
using Zallevia.Plugin.CPX_AP.Interfaces.AssemblyView;

namespace Zallevia.Plugin.CPX_AP.Logic.AssemblyView
{
    public class AssemblyEntry : IAssemblyEntry
    {
        public uint Offset { get; }
        public uint BitLength { get; }
        public ushort ApAddress { get; }
        public uint? ChannelId { get; }
        public string DataType { get; }
        public string Name { get; }

        public AssemblyEntry(uint offset, uint bitLength, ushort apAddress, uint? channelId, string dataType, string name)
        {
            Offset = offset;
            BitLength = bitLength;
            ApAddress = apAddress;
            ChannelId = channelId;
            DataType = dataType;
            Name = name;
        }
    }
}
