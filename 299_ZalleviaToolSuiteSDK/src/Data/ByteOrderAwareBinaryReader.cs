/*
 * Reads binary data in a chosen byte order on top of BinaryReader. The constructors set _swap
 * once, and each integer and floating-point read checks it. Integer reads pass the base result
 * through ByteOrder.Swap. Double and float reads reverse the raw bytes themselves.
 */
using System;
using System.IO;
using System.Text;

namespace Zallevia.ToolSuite.SDK.Data
{
    public class ByteOrderAwareBinaryReader : BinaryReader
    {
        /// <summary>
        /// True when the host's BitConverter.IsLittleEndian differs from the requested order. For
        /// example, a little-endian host asked for big-endian data gives true ^ false = true.
        /// </summary>
        private readonly bool _swap;

        public ByteOrderAwareBinaryReader(Stream input, bool littleEndian) : base(input)
        {
            _swap = BitConverter.IsLittleEndian ^ littleEndian;
        }

        public ByteOrderAwareBinaryReader(Stream input, Encoding encoding, bool littleEndian) : base(input, encoding)
        {
            _swap = BitConverter.IsLittleEndian ^ littleEndian;
        }

        public ByteOrderAwareBinaryReader(Stream input, Encoding encoding, bool leaveOpen, bool littleEndian) : base(input, encoding, leaveOpen)
        {
            _swap = BitConverter.IsLittleEndian ^ littleEndian;
        }

        public override short ReadInt16()
        {
            return _swap ? ByteOrder.Swap(base.ReadInt16()) : base.ReadInt16();
        }

        public override int ReadInt32()
        {
            return _swap ? ByteOrder.Swap(base.ReadInt32()) : base.ReadInt32();
        }

        public override long ReadInt64()
        {
            return _swap ? ByteOrder.Swap(base.ReadInt64()) : base.ReadInt64();
        }

        public override ushort ReadUInt16()
        {
            return _swap ? ByteOrder.Swap(base.ReadUInt16()) : base.ReadUInt16();
        }

        public override uint ReadUInt32()
        {
            return _swap ? ByteOrder.Swap(base.ReadUInt32()) : base.ReadUInt32();
        }

        public override ulong ReadUInt64()
        {
            return _swap ? ByteOrder.Swap(base.ReadUInt64()) : base.ReadUInt64();
        }

        public override double ReadDouble()
        {
            if (!_swap)
            {
                return base.ReadDouble();
            }

            byte[] data = ReadBytes(8);
            System.Array.Reverse(data);

            return BitConverter.ToDouble(data, 0);
        }

        public override float ReadSingle()
        {
            if (!_swap)
            {
                return base.ReadSingle();
            }

            // Same reversal as ReadDouble, applied to the 4 bytes of a float.
            byte[] data = ReadBytes(4);
            System.Array.Reverse(data);

            return BitConverter.ToSingle(data, 0);
        }
    }
}
