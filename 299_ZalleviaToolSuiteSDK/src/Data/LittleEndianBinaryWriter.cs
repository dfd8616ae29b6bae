/*
 * Byte-order-aware writer fixed to little-endian output, the counterpart of
 * LittleEndianBinaryReader. On a little-endian host no bytes are swapped.
 */
using System.IO;
using System.Text;

namespace Zallevia.ToolSuite.SDK.Data
{
    public class LittleEndianBinaryWriter : ByteOrderAwareBinaryWriter
    {
        public LittleEndianBinaryWriter(Stream output) : base(output, true)
        {
        }

        public LittleEndianBinaryWriter(Stream output, Encoding encoding) : base(output, encoding, true)
        {
        }

        public LittleEndianBinaryWriter(Stream output, Encoding encoding, bool leaveOpen) : base(output, encoding, leaveOpen, true)
        {
        }
    }
}
