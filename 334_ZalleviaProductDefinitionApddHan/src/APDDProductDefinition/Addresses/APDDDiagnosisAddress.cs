/*
 * Identifies a diagnosis in an APDD definition by a single unsigned id. Ordering, equality and
 * hashing all use only that id. For display, ToString splits the id's bytes into a classification
 * byte, a major byte and a 16-bit minor part, and prints each part in hex.
 */
using System;
using Zallevia.Commissioning.Common;
using Zallevia.ProductDefinition.Addresses;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.Addresses
{
    /// <summary>
    /// Describe an address of a diagnosis of type <see cref="IDiagnosisAddress"/> for an APDD definition.
    /// </summary>
    [Serializable]
    public class APDDDiagnosisAddress : BaseAddress, IDiagnosisAddress
    {
        /// <summary>
        /// Create a new instance of this class.
        /// </summary>
        /// <param name="id">
        /// Id of diagnosis.
        /// </param>
        public APDDDiagnosisAddress(uint id)
        {
            // The id is the only state, so it alone defines identity and order.
            Id = id;
        }

        /// <summary>
        /// Diagnosis id
        /// </summary>
        public uint Id { get; }

        /// <inheritdoc />
        public override string VisualAddressPrefix => "D";

        /// <summary>
        /// A single segment: the id, read at index 0 or with the key "Id".
        /// </summary>
        public override uint SegmentCount => 1;

        /// <inheritdoc />
        protected override int? CompareTo(BaseAddress obj)
        {
            // Null or another address type gives null rather than an order.
            if (!(obj is APDDDiagnosisAddress typedAddress))
            {
                return null;
            }

            // Plain numeric order of the ids.
            if (Id < typedAddress.Id)
            {
                return -1;
            }

            if (Id > typedAddress.Id)
            {
                return 1;
            }

            return 0;
        }

        /// <inheritdoc />
        public override string this[int index] => GetSegmentAs<string>(index);

        /// <inheritdoc />
        public override string this[string key] => GetSegmentAs<string>(key);

        /// <inheritdoc />
        public override T GetSegmentAs<T>(int index)
        {
            switch (index)
            {
                case 0:
                    return Converter.Cast<T>(Id);
                default:
                    return default;
            }
        }

        /// <inheritdoc />
        public override T GetSegmentAs<T>(string key)
        {
            switch (key)
            {
                case nameof(Id):
                    return Converter.Cast<T>(Id);
                default:
                    return default;
            }
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            // Null or a different type is never equal.
            if (!(obj is APDDDiagnosisAddress apddDiagnosisAddress))
            {
                return false;
            }

            // Compares the ids by value.
            return Equals(Id, apddDiagnosisAddress.Id);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // Hashes the same single field used in Equals.
            return HashCode.Combine(Id);
        }

        /// <inheritdoc />
        public override string ToString()
        {
            // BitConverter follows the machine's byte order; on a little-endian machine bytes[0]
            // is the lowest byte of the id.
            var bytes = BitConverter.GetBytes(Id);

            if (bytes.Length >= 4)
            {
                // On little-endian, the top byte is the classification and the next one the major
                // part, while the low two bytes together form the minor part.
                var messageClassificationSubcomponent = bytes[3];
                var messageMajorSubcomponent = bytes[2];
                var messageMinorSubcomponent = BitConverter.ToUInt16(bytes, 0);

                // Example on little-endian: id 0x12345678 gives classification 0x12, major 0x34
                // and minor 0x5678, printed as "D12|34|05678"; X5 pads the minor part to five hex
                // digits.
                return $"D{messageClassificationSubcomponent:X2}|{messageMajorSubcomponent:X2}|{messageMinorSubcomponent:X5}";
            }
            
            return $"D{Id}";
            
        }
    }
}
