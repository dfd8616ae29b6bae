/*
 * Byte-order-aware reader fixed to little-endian data. On a little-endian host _swap is false, so
 * every read falls straight through to BinaryReader.
 */
using System.IO;
using System.Text;

namespace Zallevia.ToolSuite.SDK.Data
{
    public class LittleEndianBinaryReader : ByteOrderAwareBinaryReader
    {
        public LittleEndianBinaryReader(Stream input) : base(input, true)
        {
        }

        public LittleEndianBinaryReader(Stream input, Encoding encoding) : base(input, encoding, true)
        {
        }

        public LittleEndianBinaryReader(Stream input, Encoding encoding, bool leaveOpen) : base(input, encoding, leaveOpen, true)
        {
        }
    }
}
