using System.IO;
using System.Text;

namespace Zallevia.ToolSuite.SDK.Data
{
    /// <summary>
    /// Reads multi-byte values in big-endian (network) byte order; the counterpart of
    /// <see cref="LittleEndianBinaryReader"/>.
    /// </summary>
    public class BigEndianBinaryReader : ByteOrderAwareBinaryReader
    {
        public BigEndianBinaryReader(Stream input) : base(input, false)
        {
        }

        public BigEndianBinaryReader(Stream input, Encoding encoding) : base(input, encoding, false)
        {
        }

        public BigEndianBinaryReader(Stream input, Encoding encoding, bool leaveOpen) : base(input, encoding, leaveOpen, false)
        {
        }
    }
}
