/*
 * Identifies a product variant by its product id string, with no visual prefix, so the text form
 * is the id itself. Ordering is ordinal, and equality and hashing use the exact string, so ids
 * that differ only in case are separate variants. The single segment is read at index 0 or under
 * the key Id, and anything else yields the default of T.
 */
using Zallevia.Commissioning.Common;
using Zallevia.ProductDefinition.Addresses;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.ProductDefinition.IoddHandling.Addresses
{
    public class IoddVariantAddress : BaseAddress, IVariantAddress
    {
        public IoddVariantAddress(string productId)
        {
            ProductId = productId;
        }

        public string ProductId { get; }

        public override string VisualAddressPrefix => string.Empty;

        public override uint SegmentCount => 1u;

        public override string this[int index] => GetSegmentAs<string>(index);

        public override string this[string key] => GetSegmentAs<string>(key);

        public override T GetSegmentAs<T>(int index)
        {
            switch (index) {
                case 0:
                    return Converter.Cast<T>(ProductId);
                default:
                    return default;
            }
        }

        public override T GetSegmentAs<T>(string key)
        {
            switch (key) {
                case "Id":
                    return Converter.Cast<T>(ProductId);
                default:
                    return default;
            }
        }

        /// <summary>
        /// Null for other address types; otherwise character-code order, with a null product id
        /// before any non-null one.
        /// </summary>
        protected override int? CompareTo(BaseAddress otherAddress)
        {
            if (!(otherAddress is IoddVariantAddress other))
                return null;

            return string.CompareOrdinal(ProductId, other.ProductId);
        }

        public override bool Equals(object obj)
        {
            if (!(obj is IoddVariantAddress other))
                return false;

            return Equals(other);
        }

        private bool Equals(IoddVariantAddress other)
        {
            // Two null ids are equal; a null and a non-null id are not.
            return string.Equals(ProductId, other.ProductId);
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(ProductId);
        }

        public override string ToString()
        {
            return ProductId;
        }
    }
}
