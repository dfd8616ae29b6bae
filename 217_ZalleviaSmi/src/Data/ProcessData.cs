/*
 * Carries an optional port qualifier and up to 253 process data bytes, framed by a one-byte length
 * that counts itself. With a qualifier the length is data length plus 2 (length byte, qualifier
 * byte, data). Without one, only the value 1 is written and nothing follows. Reading mirrors this:
 * 0 is rejected, 1 clears both properties, and any larger value reads the qualifier and then len −
 * 2 data bytes.
 */
using System;
using System.Linq;

namespace Zallevia.Smi.Data
{
    /// <summary>
    /// Process data, returned with a ReadRequest to the PortInput, -Output, -InOut VarAddress.
    /// Outputs are writable.
    /// </summary>
    [Serializable]
    public class ProcessData : LinkedDataObject<ProcessData>
    {
        private byte[] _data;

        public PortQualifierInfo? PQI { get; set; }

        public byte[] Data
        {
            get => _data ?? Array.Empty<byte>();
            set
            {
                // 253 keeps Data.Length + 2 within a byte: 253 + 2 = 255.
                if (value != null && value.Length > 253)
                {
                    throw new InvalidOperationException($"Invalid process data length {value.Length}");
                }
                _data = value;
            }
        }

        public override void WriteTo(SmiBinaryWriter writer)
        {
            if (PQI.HasValue)
            {
                // For three data bytes this writes 5, then the qualifier, then the three bytes.
                writer.Write((byte)(Data.Length + 2));
                writer.Write((byte)PQI.Value);
                writer.Write(Data);
            }
            else
            {
                writer.Write((byte)1);
            }
            base.WriteTo(writer);
        }

        public override void ReadFrom(SmiBinaryReader reader)
        {
            var len = reader.ReadByte();
            if (len == 0)
            {
                throw new InvalidOperationException($"Invalid data length {len}");
            }
            if (len > 1)
            {
                PQI = (PortQualifierInfo)reader.ReadByte();
                Data = reader.ReadBytes(len - 2);
            }
            else
            {
                PQI = null;
                Data = null;
            }
            base.ReadFrom(reader);
        }

        protected override string ToSingleString()
        {
            if (!PQI.HasValue)
            {
                return "-";
            }
            return $"PQI = ({PQI}), [{string.Join(", ", Data.Select(d => string.Format("{0:X2}", d)))}]";
        }
    }
}
