/*
 * Extends a parameter address with one extra string segment, the appendix, placed after all of the
 * base address's segments. Index and key lookups go to the base address unless they hit the
 * appendix slot, and ordering, equality and hashing all combine the base address with the
 * appendix. The text form joins the two with a dot.
 */
using System;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.ProductDefinition.Addresses;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.Commissioning.DataModel
{
    [Serializable]
    public class AppendixParameterAddress : BaseAddress, IAppendixParameterAddress
    {
        public AppendixParameterAddress(IParameterAddress baseParameterAddress, string appendix)
        {
            BaseParameterAddress = baseParameterAddress;
            Appendix = appendix;
        }

        public IParameterAddress BaseParameterAddress { get; }

        public string Appendix { get; }

        public override string VisualAddressPrefix => BaseParameterAddress.VisualAddressPrefix;

        /// <summary>
        /// The extra segment is the appendix.
        /// </summary>
        public override uint SegmentCount => BaseParameterAddress.SegmentCount + 1;

        /// <summary>
        /// Returns null when the other address is not an appendix address; otherwise it orders by
        /// base address first, then by appendix using ordinal, culture-independent comparison.
        /// </summary>
        protected override int? CompareTo(BaseAddress baseAddress)
        {
            if (!(baseAddress is AppendixParameterAddress appendixParameterAddress))
                return null;

            int baseParameterAddressCompare = BaseParameterAddress.CompareTo(appendixParameterAddress.BaseParameterAddress);
            if (baseParameterAddressCompare != 0)
                return baseParameterAddressCompare;

            return string.Compare(Appendix, appendixParameterAddress.Appendix, StringComparison.Ordinal);
        }

        public override T GetSegmentAs<T>(int index)
        {
            // With a base of 3 segments, indexes 0 to 2 come from the base, 3 returns the
            // appendix, and 4 or more returns default.
            if (index < BaseParameterAddress.SegmentCount)
                return BaseParameterAddress.GetSegmentAs<T>(index);
            else if (index == BaseParameterAddress.SegmentCount)
                return Converter.Cast<T>(Appendix);
            else
                return default;
        }

        public override T GetSegmentAs<T>(string key)
        {
            // The match is case-sensitive; every other key is passed to the base address.
            if (key == "Appendix")
                return Converter.Cast<T>(Appendix);

            return BaseParameterAddress.GetSegmentAs<T>(key);
        }

        public override string this[int index] => GetSegmentAs<string>(index);

        public override string this[string key] => GetSegmentAs<string>(key);

        public override bool Equals(object obj)
        {
            if (!(obj is AppendixParameterAddress appendixInstanceAddress))
                return false;

            if (!BaseParameterAddress.Equals(appendixInstanceAddress.BaseParameterAddress))
                return false;

            // String equality here is ordinal, matching the comparison in CompareTo.
            return appendixInstanceAddress.Appendix == Appendix;
        }

        public override int GetHashCode()
        {
            // Hashes the same two values that Equals compares.
            return HashCode.Combine(Appendix, BaseParameterAddress);
        }

        public override string ToString()
        {
            return $"{BaseParameterAddress}.{Appendix}";
        }
    }
}
