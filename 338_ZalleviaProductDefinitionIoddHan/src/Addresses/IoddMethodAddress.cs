/*
 * Identifies a method by a 16-bit index and an optional 8-bit subindex, shown as M3 or, with a
 * subindex, M3.1. Whether SubIndex has a value decides the segment count and also takes part in
 * equality, hashing and ordering, so M3 and M3.0 are different addresses. Segments are read by
 * position or by the keys Id and SubId.
 */
using System;
using Zallevia.Commissioning.Common;
using Zallevia.ProductDefinition.Addresses;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.ProductDefinition.IoddHandling.Addresses
{
    [Serializable]
    public class IoddMethodAddress : BaseAddress, IMethodAddress
    {
        public IoddMethodAddress(ushort index, byte? subIndex = null)
        {
            Index = index;
            SubIndex = subIndex;
        }

        public ushort Index { get; }
        public byte? SubIndex { get; }

        public override string VisualAddressPrefix => "M";

        public override uint SegmentCount => SubIndex.HasValue ? 2u : 1u;

        public override string this[int index] => GetSegmentAs<string>(index);

        public override string this[string key] => GetSegmentAs<string>(key);

        public override T GetSegmentAs<T>(int index)
        {
            switch (index) {
                case 0:
                    return Converter.Cast<T>(Index);
                // Index 1 passes the nullable SubIndex on as it is, even when it has no value and
                // SegmentCount reports only one segment.
                case 1:
                    return Converter.Cast<T>(SubIndex);
                default:
                    return default;
            }
        }

        public override T GetSegmentAs<T>(string key)
        {
            switch (key) {
                case "Id":
                    return Converter.Cast<T>(Index);
                case "SubId":
                    return Converter.Cast<T>(SubIndex);
                default:
                    return default;
            }
        }

        /// <summary>
        /// Orders by Index, then by SubIndex; when only one side has a subindex, that side sorts
        /// later, giving M3 &lt; M3.0 &lt; M3.2 &lt; M4. Two addresses with equal Index and no
        /// subindexes compare as 0.
        /// </summary>
        protected override int? CompareTo(BaseAddress obj)
        {
            if (!(obj is IoddMethodAddress otherAddress)) return null;
            if (Index < otherAddress.Index)
                return -1;
            if (Index > otherAddress.Index)
                return 1;
            if (SubIndex.HasValue && otherAddress.SubIndex.HasValue) {
                if (SubIndex < otherAddress.SubIndex)
                    return -1;
                if (SubIndex > otherAddress.SubIndex)
                    return 1;
            }
            if (SubIndex.HasValue && !otherAddress.SubIndex.HasValue)
                return 1;
            if (!SubIndex.HasValue && otherAddress.SubIndex.HasValue)
                return -1;
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (!(obj is IoddMethodAddress other))
                return false;

            return Equals(other);
        }

        private bool Equals(IoddMethodAddress other)
        {
            // Lifted nullable equality: two missing subindexes are equal, while a missing one and
            // a present one are not.
            return Index == other.Index && SubIndex == other.SubIndex;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(Index, SubIndex);
        }

        public override string ToString()
        {
            if (SubIndex.HasValue)
                return $"{VisualAddressPrefix}{Index}.{SubIndex.Value}";

            return $"{VisualAddressPrefix}{Index}";
        }
    }
}
