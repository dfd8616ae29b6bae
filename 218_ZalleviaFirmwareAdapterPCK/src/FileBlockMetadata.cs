using System.Globalization;
using Zallevia.Package.Adapter.Reader;

namespace Zallevia.Firmware.Adapter.PCK
{
    /// <summary>
    /// Keeps the file block table of a package in the metadata: one entry per block name with its
    /// offset, length and crc.
    /// </summary>
    internal static class FileBlockMetadata
    {
        public static void AddFileBlock(this CompositeMetadata metadata, FirmwareFileHeader fileHeader)
        {
            var block = new CompositeMetadata();
            block.Entries.Add("offset", new SingleMetadata(fileHeader.Offset.ToString(CultureInfo.InvariantCulture)));
            block.Entries.Add("length", new SingleMetadata(fileHeader.Length.ToString(CultureInfo.InvariantCulture)));
            block.Entries.Add("crc", new SingleMetadata(fileHeader.Crc.ToString(CultureInfo.InvariantCulture)));
            metadata.Entries[fileHeader.Name] = block;
        }

        public static FirmwareFileHeader GetFileBlock(this CompositeMetadata metadata, string blockName)
        {
            if (!metadata.Entries.TryGetValue(blockName, out var entry) || !(entry is CompositeMetadata block))
                return null;
            return new FirmwareFileHeader
            {
                Name = blockName,
                Offset = uint.Parse(block.Entries["offset"].GetMetadata(), CultureInfo.InvariantCulture),
                Length = uint.Parse(block.Entries["length"].GetMetadata(), CultureInfo.InvariantCulture),
                Crc = uint.Parse(block.Entries["crc"].GetMetadata(), CultureInfo.InvariantCulture)
            };
        }
    }
}
