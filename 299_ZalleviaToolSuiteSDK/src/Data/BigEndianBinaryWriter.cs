using System.IO;
using System.Text;

namespace Zallevia.ToolSuite.SDK.Data
{
    /// <summary>
    /// Writes multi-byte values in big-endian (network) byte order; the counterpart of
    /// <see cref="LittleEndianBinaryWriter"/>.
    /// </summary>
    public class BigEndianBinaryWriter : ByteOrderAwareBinaryWriter
    {
        public BigEndianBinaryWriter(Stream output) : base(output, false)
        {
        }

        public BigEndianBinaryWriter(Stream output, Encoding encoding) : base(output, encoding, false)
        {
        }

        public BigEndianBinaryWriter(Stream output, Encoding encoding, bool leaveOpen) : base(output, encoding, leaveOpen, false)
        {
        }
    }
}
