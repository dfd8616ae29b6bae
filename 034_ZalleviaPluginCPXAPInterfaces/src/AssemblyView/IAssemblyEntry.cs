namespace Zallevia.Plugin.CPX_AP.Interfaces.AssemblyView
{
   /// <summary>
   /// One data item inside an assembly, located by byte offset and sized in bits.
   /// </summary>
   public interface IAssemblyEntry
    {
        /// <summary>
        /// Gets the byte offset of the assembly.
        /// </summary>
        /// <value>Byte offset of assembly.</value>
        uint Offset { get; }

        /// <summary>
        /// Gets the bit length of the assembly.
        /// </summary>
        /// <value>Bit length of assembly.</value>
        uint BitLength { get; }

        /// <summary>
        /// AP address of the module the entry's data comes from.
        /// </summary>
        ushort ApAddress { get; }

        /// <summary>
        /// Null when the entry is not tied to a single channel.
        /// </summary>
        uint? ChannelId { get; }

        string DataType { get; }

        string Name { get; }
    }
}
