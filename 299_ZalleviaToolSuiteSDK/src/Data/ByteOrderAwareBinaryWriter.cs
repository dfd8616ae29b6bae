/*
 * Writes binary data in a chosen byte order on top of BinaryWriter, mirroring
 * ByteOrderAwareBinaryReader. The constructors set _swap once. Integer writes pass the value
 * through ByteOrder.Swap before the base write. Floating-point writes reverse the bytes
 * themselves.
 */
using System;
using System.IO;
using System.Text;

namespace Zallevia.ToolSuite.SDK.Data
{
    public class ByteOrderAwareBinaryWriter : BinaryWriter
    {
        /// <summary>
        /// Uses the same XOR rule as the reader: true only when the host order and the requested
        /// order differ.
        /// </summary>
        private readonly bool _swap;

        public ByteOrderAwareBinaryWriter(Stream output, bool littleEndian) : base(output)
        {
            _swap = BitConverter.IsLittleEndian ^ littleEndian;
        }

        public ByteOrderAwareBinaryWriter(Stream output, Encoding encoding, bool littleEndian) : base(output, encoding)
        {
            _swap = BitConverter.IsLittleEndian ^ littleEndian;
        }

        public ByteOrderAwareBinaryWriter(Stream output, Encoding encoding, bool leaveOpen, bool littleEndian) : base(output, encoding, leaveOpen)
        {
            _swap = BitConverter.IsLittleEndian ^ littleEndian;
        }

        public override void Write(short value)
        {
            base.Write(_swap ? ByteOrder.Swap(value) : value);
        }

        public override void Write(int value)
        {
            base.Write(_swap ? ByteOrder.Swap(value) : value);
        }

        public override void Write(long value)
        {
            base.Write(_swap ? ByteOrder.Swap(value) : value);
        }

        public override void Write(ushort value)
        {
            base.Write(_swap ? ByteOrder.Swap(value) : value);
        }

        public override void Write(uint value)
        {
            base.Write(_swap ? ByteOrder.Swap(value) : value);
        }

        public override void Write(ulong value)
        {
            base.Write(_swap ? ByteOrder.Swap(value) : value);
        }

        public override void Write(double value)
        {
            if (!_swap)
            {
                base.Write(value);
            }
            else
            {
                // The double's host-order bytes are reversed and reinterpreted as a double only to
                // carry them. The base write then emits the reversed byte sequence.
                var data = BitConverter.GetBytes(value);
                System.Array.Reverse(data);
                base.Write(BitConverter.ToDouble(data, 0));
            }
        }

        public override void Write(float value)
        {
            if (!_swap)
            {
                base.Write(value);
            }
            else
            {
                // Same byte reversal as Write(double), applied to the 4 bytes of a float.
                var data = BitConverter.GetBytes(value);
                System.Array.Reverse(data);
                base.Write(BitConverter.ToSingle(data, 0));
            }
        }
    }
}
