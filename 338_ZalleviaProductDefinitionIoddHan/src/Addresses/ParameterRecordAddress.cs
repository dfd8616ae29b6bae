/*
 * Identifies a parameter record by one unsigned number, shown as PR followed by that number, for
 * example PR4. Equality, hashing and ordering all use Id alone, and the single segment is read at
 * index 0 or under the key Id.
 */
using Zallevia.Commissioning.Common;
using Zallevia.ProductDefinition.Addresses;
using Zallevia.ProductDefinition.Helpers;

namespace Zallevia.ProductDefinition.IoddHandling.Addresses
{
    public class ParameterRecordAddress : BaseAddress
    {
        public ParameterRecordAddress(uint id)
        {
            Id = id;
        }

        public override string this[int index] => GetSegmentAs<string>(index);

        public override string this[string key] => GetSegmentAs<string>(key);

        public override string VisualAddressPrefix => "PR";

        public uint Id { get; }
        public override uint SegmentCount => 1u;

        /// <summary>
        /// Null for addresses of other types; otherwise numeric order on Id, so PR4 sorts before
        /// PR12.
        /// </summary>
        protected override int? CompareTo(BaseAddress otherAddress)
        {
            if (!(otherAddress is ParameterRecordAddress other))
                return null;

            if (Id < other.Id)
                return -1;

            if (Id > other.Id)
                return 1;

            return 0;
        }

        /// <summary>
        /// Index 0 returns from inside the switch; every other index falls through to the final
        /// return and yields the default of T.
        /// </summary>
        public override T GetSegmentAs<T>(int index)
        {
            switch (index) {
                case 0:
                    return Converter.Cast<T>(Id);
            }

            return default;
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

        public override bool Equals(object obj)
        {
            if (!(obj is ParameterRecordAddress other)) return false;
            return Id.Equals(other.Id);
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
