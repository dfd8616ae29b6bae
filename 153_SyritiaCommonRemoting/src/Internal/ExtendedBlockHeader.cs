/*
 * Fixed 8-byte protocol block layout: a 16-bit AdditionalArrayLength at offset 0, a 16-bit Padding
 * at offset 2 and a 32-bit DividedArrayLengthPos at offset 4. Each field is exposed through a
 * plain get/set property with no validation.
 */
using System.Runtime.InteropServices;

namespace Syritia.CommonRemoting.Internal
{
    // IMPORTANT
    // This structure must not be changed as it is also 
    // used as protocol.

    [StructLayout(LayoutKind.Explicit)]
    public struct ExtendedBlockHeader
    {
        [FieldOffset(0)]
        private short additionalArrayLength;
        [FieldOffset(2)]
        private short padding;
        [FieldOffset(4)]
        private int dividedArrayLengthPos;

        public short AdditionalArrayLength
        {
            get { return additionalArrayLength; }
            set { additionalArrayLength = value; }
        }

        public short Padding
        {
            get { return padding; }
            set { padding = value; }
        }

        public int DividedArrayLengthPos
        {
            get { return dividedArrayLengthPos; }
            set { dividedArrayLengthPos = value; }
        }
    }
}
