/*
 * Identifies a method parameter by one unsigned number and has an empty visual prefix, so ToString
 * yields only the digits, for example 12. It implements both the method-parameter and the general
 * parameter address interfaces. Equality, hashing and ordering use Id alone.
 */
using System;
using Zallevia.Commissioning.Common;
using Zallevia.ProductDefinition.Addresses;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.ProductDefinition.IoddHandling.Addresses
{
    [Serializable]
    public class IoddMethodParameterAddress : BaseAddress, IMethodParameterAddress, IParameterAddress
    {
        public IoddMethodParameterAddress(uint id)
        {
            Id = id;
        }

        public uint Id { get; }
        public override string VisualAddressPrefix => string.Empty;
        public override uint SegmentCount => 1u;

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
            // Null rather than an order for other address types; otherwise numeric order on Id.
            if (!(obj is IoddMethodParameterAddress otherAddress)) return null;
            if (Id < otherAddress.Id)
                return -1;
            if (Id > otherAddress.Id)
                return 1;
            return 0;
        }

        public override bool Equals(object obj)
        {
            // object.Equals on the boxed values: a null or a different type gives a null right
            // side, which never equals the Id, so the result is false.
            return Equals(Id, (obj as IoddMethodParameterAddress)?.Id);
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(Id);
        }

        public override string ToString()
        {
            return Id.ToString();
        }
    }
}
