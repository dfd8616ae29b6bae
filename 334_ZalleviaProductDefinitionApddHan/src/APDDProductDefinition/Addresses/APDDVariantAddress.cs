/*
 * Addresses a product variant by a single module code. That code is its only segment, the value
 * used for equality, hashing and ordering, and its whole text form, with no prefix.
 */
using System;
using Zallevia.Commissioning.Common;
using Zallevia.ProductDefinition.Addresses;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.Addresses
{
    [Serializable()]
    public class APDDVariantAddress : BaseAddress, IVariantAddress
    {
        ///<inheritdoc />
        public APDDVariantAddress(uint moduleCode)
        {
            ModuleCode = moduleCode;
        }

        ///<inheritdoc cref="IVariantAddress"/>
        public uint ModuleCode { get; }

        /// <inheritdoc />
        public override string VisualAddressPrefix => string.Empty;

        public override uint SegmentCount => 1;

        /// <inheritdoc />
        public override string this[int index] => this.GetSegmentAs<string>(index);

        /// <inheritdoc />
        public override string this[string key] => this.GetSegmentAs<string>(key);

        /// <inheritdoc />
        public override T GetSegmentAs<T>(int index)
        {
            // Only index 0 maps to ModuleCode, and every other index gives default(T).
            if (index == 0)
            {
                return Converter.Cast<T>(ModuleCode);
            }

            return default(T);

        }

        /// <inheritdoc />
        public override T GetSegmentAs<T>(string key)
        {
            // The segment key is "Id" rather than "ModuleCode", and any other key gives
            // default(T).
            if (key == "Id")
            {
                return Converter.Cast<T>(ModuleCode);
            }

            return default(T);

        }

        /// <inheritdoc />
        protected override int? CompareTo(BaseAddress obj)
        {
            // A null argument or any address that is not an APDDVariantAddress returns null rather
            // than an order. Subclasses of APDDVariantAddress do match the pattern and are
            // compared by module code.
            if (!(obj is APDDVariantAddress address)) return null;

            if (ModuleCode < address.ModuleCode)
            {
                return -1;
            }

            if (ModuleCode > address.ModuleCode)
            {
                return 1;
            }

            return 0;
        }

        ///<inheritdoc />
        public override bool Equals(object obj)
        {
            return obj is APDDVariantAddress x && Equals(x);
        }

        private bool Equals(APDDVariantAddress other)
        {
            return ModuleCode == other.ModuleCode;
        }

        ///<inheritdoc />
        public override int GetHashCode()
        {
            return HashCode.Combine(ModuleCode);

        }

        ///<inheritdoc />
        public override string ToString()
        {
            // Example: module code 42 gives "42", which fits the empty VisualAddressPrefix.
            return $"{ModuleCode}";
        }
    }
}
