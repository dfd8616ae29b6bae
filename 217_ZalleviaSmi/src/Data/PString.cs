/*
 * Holds a length-prefixed string whose cap, 0–255, is fixed per instance, and moves it to and from
 * the SMI binary stream. The constructor checks the cap and the Value setter checks the character
 * count. WriteTo checks again on the encoded bytes, since Encoding.Default can yield more bytes
 * than characters, and writes a one-byte count before the bytes. ReadFrom rejects any count over
 * the cap before decoding.
 */
using System;
using System.Text;

namespace Zallevia.Smi.Data
{
    /// <summary>
    /// Special string data type. It starts with a length and is followed
    /// by the actual ASCII data.
    /// </summary>
    [Serializable]
    public class PString : DataObject
    {
        private readonly int _maxLength;
        private string _value;

        public PString(int maxLength = 255)
            : this(string.Empty, maxLength)
        { }

        public PString(string value, int maxLength = 255)
        {
            if (maxLength < 0 || maxLength > 255)
            {
                throw new ArgumentException($"Invalid max. length {maxLength} specified (valid range 0-255)!");
            }
            _maxLength = maxLength;
            // Goes through the setter, so an initial string longer than maxLength throws here.
            Value = value;
        }

        public string Value
        {
            // A null assignment is kept but reads back as empty, so WriteTo then writes a zero
            // count.
            get => _value ?? string.Empty;
            set
            {
                if (value != null && value.Length > _maxLength)
                {
                    throw new ArgumentException($"Length of string '{value}' exceeds the max. length of {_maxLength}");
                }
                _value = value;
            }
        }

        public override void WriteTo(SmiBinaryWriter writer)
        {
            var v = Value;
            // The prefix is the byte count of the encoded value.
            var b = Encoding.Default.GetBytes(v);
            if (b.Length > _maxLength)
            {
                throw new InvalidOperationException($"Encoded length {b.Length} exceeds the max. length of {_maxLength}!");
            }
            // The cast cannot truncate, because b.Length was just checked against a cap of at most
            // 255.
            writer.Write((byte)b.Length);
            writer.Write(b);
        }

        public override void ReadFrom(SmiBinaryReader reader)
        {
            var len = reader.ReadByte();
            if (len > _maxLength)
            {
                throw new InvalidOperationException($"Length {len} exceeds the max. length of {_maxLength}!");
            }
            var b = reader.ReadBytes(len);
            Value = Encoding.Default.GetString(b);
        }

        public override string ToString() => Value;
    }
}
