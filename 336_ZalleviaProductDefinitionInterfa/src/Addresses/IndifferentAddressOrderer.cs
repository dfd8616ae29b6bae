/*
 * Orders addresses segment by segment, so that numeric segments sort by value and other segments
 * by ordinal text. Equals and GetHashCode defer to the wrapped address, while CompareTo walks the
 * leading segments both addresses share and then falls back to segment count.
 */
using System;
using System.Linq;

namespace Zallevia.ProductDefinition.Interfaces.Addresses
{
    public class IndifferentAddressOrderer : IComparable<IndifferentAddressOrderer>, IComparable
    {
        public IAddress Address { get; }

        public IndifferentAddressOrderer(IAddress address)
        {
            Address = address;
        }

        /// <summary>
        /// Compares the wrapped address with another orderer's address, or otherwise with the given
        /// object itself.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is IndifferentAddressOrderer other)
            {
                return ReferenceEquals(this, other) || Address.Equals(other.Address);
            }
            return Address.Equals(obj);
        }

        public override int GetHashCode()
        {
            return Address.GetHashCode();
        }

        public int CompareTo(IndifferentAddressOrderer other)
        {
            if (other == null)
            {
                // A null orderer sorts after every address, because this instance reports itself
                // as the smaller one.
                return -1;
            }

            for (var idx = 0; idx < Address.SegmentCount && idx < other.Address.SegmentCount; idx++)
            {
                string currentSegment = Address[idx];
                string otherSegment = other.Address[idx];
                // A segment is compared as a number only when both segments consist of digits, so
                // "9" and "10" compare as 9 < 10, although "10" would come first ordinally.
                if (!currentSegment.All(char.IsDigit) || !otherSegment.All(char.IsDigit))
                {
                    int comparison = string.Compare(currentSegment, otherSegment, StringComparison.Ordinal);
                    if (comparison != 0)
                    {
                        return comparison;
                    }
                }
                else
                {
                    long currentSegmentValue = Address.GetSegmentAs<long>(idx);
                    long otherSegmentValue = other.Address.GetSegmentAs<long>(idx);
                    int comparison = currentSegmentValue.CompareTo(otherSegmentValue);
                    if (comparison != 0)
                    {
                        return comparison;
                    }
                }
            }

            // All shared segments are equal at this point, so the shorter address comes first,
            // e.g. [1, 2] before [1, 2, 0].
            if (Address.SegmentCount < other.Address.SegmentCount)
            {
                return -1;
            }
            if (Address.SegmentCount > other.Address.SegmentCount)
            {
                return 1;
            }
            return 0;
        }

        public int CompareTo(object obj)
        {
            // An object that is not an orderer becomes null through the cast, so it takes the null
            // branch.
            return CompareTo(obj as IndifferentAddressOrderer);
        }
    }
}
