/*
 * Models one fixed component address whose every lookup, by index or key, path or text form,
 * yields the same constant text, with one segment and an empty visual prefix. Equality, ordering
 * and hashing ignore instance state, so all instances are interchangeable.
 */
using System;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Addresses;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.ProductDefinition.InternalParametersHandling.Addresses
{
    public class InternalComponentAddress : BaseAddress, IComponentAddress
    {
        private const string InternalText = "Internal";

        public override int GetHashCode()
        {
            // Hash depends only on the constant, so every instance hashes alike, matching Equals.
            return HashCode.Combine(InternalText);
        }

        protected override int? CompareTo(BaseAddress otherAddress)
        {
            // Other address kinds, or null, get null instead of an order; any instance of this
            // class ranks equal (0).
            if(!(otherAddress is InternalComponentAddress))
            {
                return null;
            }

            return 0;
        }

        /// <inheritdoc/>
        public override string this[int index]
        {
            // The index is ignored, so even negative or out-of-range indexes return the constant.
            get => InternalText;
        }

        /// <inheritdoc/>
        public override string this[string key]
        {
            get => InternalText;
        }

        /// <inheritdoc/>
        public override string VisualAddressPrefix => string.Empty;

        /// <inheritdoc/>
        public override uint SegmentCount
        {
            get => 1;
        }

        /// <inheritdoc/>
        public override T GetSegmentAs<T>(int index)
        {
            // The index is not checked; converting the constant to T is left to Converter.Cast.
            return Converter.Cast<T>(InternalText);
        }

        /// <inheritdoc/>
        public override T GetSegmentAs<T>(string key)
        {
            return Converter.Cast<T>(InternalText);
        }

        /// <inheritdoc/>
        public LocalizedString GetPath()
        {
            return (LocalizedString)InternalText;
        }

        public override bool Equals(object obj)
        {
            return obj is InternalComponentAddress;
        }

        public override string ToString()
        {
            return InternalText;
        }
    }
}
