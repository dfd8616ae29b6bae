/*
 * Identifies an error type by a pair of integers, Code and AdditionalCode, shown as E followed by
 * both joined with a dot, for example E4.2. Both numbers take part in ordering, equality and
 * hashing, so E4.1 and E4.2 are distinct keys. Segment access maps index 0 and key Id to Code, and
 * index 1 and key SubId to AdditionalCode; any other index or key returns the default of T.
 */
using Zallevia.Commissioning.Common;
using Zallevia.ProductDefinition.Addresses;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.ErrorTypeDefinition;

namespace Zallevia.ProductDefinition.IoddHandling.Addresses
{
    public class IoddErrorTypeAddress : BaseAddress, IErrorTypeAddress
    {
        public IoddErrorTypeAddress(int code, int additionalCode)
        {
            Code = code;
            AdditionalCode = additionalCode;
        }

        public int Code { get; }

        public int AdditionalCode { get; }

        public override string VisualAddressPrefix => "E";

        public override uint SegmentCount => 2;

        /// <summary>
        /// Orders by Code first and uses AdditionalCode only to break ties: E3.9 sorts before E4.0,
        /// and E4.0 before E4.2. Null means the other address is not an error type address.
        /// </summary>
        protected override int? CompareTo(BaseAddress obj)
        {
            if (!(obj is IoddErrorTypeAddress otherAddress))
                return null;

            if (Code < otherAddress.Code)
                return -1;

            if (Code > otherAddress.Code)
                return 1;

            if (AdditionalCode < otherAddress.AdditionalCode)
                return -1;

            if (AdditionalCode > otherAddress.AdditionalCode)
                return 1;

            return 0;
        }

        public override string this[int index] => GetSegmentAs<string>(index);

        public override string this[string key] => GetSegmentAs<string>(key);

        public override T GetSegmentAs<T>(int index)
        {
            switch (index) {
                case 0:
                    return Converter.Cast<T>(Code);
                case 1:
                    return Converter.Cast<T>(AdditionalCode);
                default:
                    return default;
            }
        }

        public override T GetSegmentAs<T>(string key)
        {
            switch (key) {
                // The key names are Id and SubId, not the property names, so a lookup by the key
                // Code returns the default of T.
                case "Id":
                    return Converter.Cast<T>(Code);
                case "SubId":
                    return Converter.Cast<T>(AdditionalCode);
                default:
                    return default;
            }
        }

        public override bool Equals(object obj)
        {
            return obj is IoddErrorTypeAddress other && Equals(other);
        }

        private bool Equals(IoddErrorTypeAddress other)
        {
            return Code == other.Code && AdditionalCode == other.AdditionalCode;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(Code, AdditionalCode);
        }

        public override string ToString()
        {
            return $"{VisualAddressPrefix}{Code}.{AdditionalCode}";
        }
    }
}
