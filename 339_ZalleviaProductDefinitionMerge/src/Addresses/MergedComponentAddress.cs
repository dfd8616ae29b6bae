/*
 * Presents a merged component under the address of its leading component. Every address query, the
 * hash, the ordering and the text form are forwarded to that leading address. A localized path is
 * kept alongside and returned by GetPath. Equality accepts only another merged address whose
 * leading address is equal, so the path never takes part in equality or hashing.
 */
using System;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Addresses;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.ProductDefinition.Merge.Addresses
{
    class MergedComponentAddress : BaseAddress, IComponentAddress
    {
        private readonly IComponentAddress _leadingComponentAddress;
        private readonly LocalizedString _path;

        public MergedComponentAddress(IComponentAddress leadingComponentAddress, LocalizedString path)
        {
            // The leading address is required because every member forwards to it. The path is
            // stored as given, without a null check.
            _leadingComponentAddress = leadingComponentAddress ?? throw new ArgumentNullException(nameof(leadingComponentAddress));
            _path = path;
        }

        public override int GetHashCode()
        {
            return _leadingComponentAddress.GetHashCode();
        }

        protected override int? CompareTo(BaseAddress otherAddress)
        {
            // The cast throws InvalidCastException if the leading address does not implement
            // IComparable.
            return ((IComparable)_leadingComponentAddress).CompareTo(otherAddress);
        }

        public override string this[int index] => _leadingComponentAddress[index]; 

        public override string this[string key] => _leadingComponentAddress[key];

        public override string VisualAddressPrefix => _leadingComponentAddress.VisualAddressPrefix;

        public override uint SegmentCount => _leadingComponentAddress.SegmentCount;

        public override T GetSegmentAs<T>(int index)
        {
            return _leadingComponentAddress.GetSegmentAs<T>(index);
        }

        public override T GetSegmentAs<T>(string key)
        {
            return _leadingComponentAddress.GetSegmentAs<T>(key);
        }

        public LocalizedString GetPath()
        {
            return _path;
        }

        public override bool Equals(object obj)
        {
            return obj is MergedComponentAddress address &&
                   _leadingComponentAddress.Equals(address._leadingComponentAddress);
        }
        public override string ToString()
        {
            return _leadingComponentAddress.ToString();
        }
    }
}
