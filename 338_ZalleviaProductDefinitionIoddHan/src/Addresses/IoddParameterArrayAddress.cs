/*
 * Identifies a parameter array by a 16-bit id, shown as PA followed by that id, for example PA5.
 * The array size given at construction is stored but plays no part in segments, ordering, equality
 * or hashing, so PA5 with size 4 equals PA5 with size 8. The single segment is read at index 0 or
 * under the key Id.
 */
using System;
using Zallevia.Commissioning.Common;
using Zallevia.ProductDefinition.Addresses;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.ProductDefinition.IoddHandling.Addresses
{
    [Serializable]
    public class IoddParameterArrayAddress : BaseAddress, IParameterArrayAddress
    {
        /// <summary>
        /// An omitted size stores 0, not null, so ArraySize has a value whenever this constructor
        /// is used.
        /// </summary>
        public IoddParameterArrayAddress(ushort id, ushort arraySize = 0)
        {
            Id = id;
            ArraySize = arraySize;
        }

        public ushort Id { get; }
        public uint? ArraySize { get; }

        public override string VisualAddressPrefix => "PA";

        public override uint SegmentCount => 1;

        public override string this[int index] => GetSegmentAs<string>(index);

        public override string this[string key] => GetSegmentAs<string>(key);

        public override T GetSegmentAs<T>(int index)
        {
            switch (index) {
                case 0:
                    return Converter.Cast<T>(Id);
                default:
                    return default;
            }
        }

        public override T GetSegmentAs<T>(string key)
        {
            switch (key) {
                case nameof(Id):
                    return Converter.Cast<T>(Id);
                default:
                    return default;
            }
        }

        protected override int? CompareTo(BaseAddress obj)
        {
            // Null for other address types; otherwise numeric order on Id only.
            if (!(obj is IoddParameterArrayAddress otherAddress)) return null;
            if (Id < otherAddress.Id)
                return -1;
            if (Id > otherAddress.Id)
                return 1;
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (!(obj is IoddParameterArrayAddress other))
                return false;

            return Equals(other);
        }

        private bool Equals(IoddParameterArrayAddress other)
        {
            return Id == other.Id;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(Id);
        }

        public override string ToString()
        {
            return $"{VisualAddressPrefix}{Id}";
        }
    }
}
