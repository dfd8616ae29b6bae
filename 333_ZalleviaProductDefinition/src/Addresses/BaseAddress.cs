/*
 * Abstract base for addresses built from segments that can be read by index or key, typed through
 * GetSegmentAs, with a display prefix and a segment count. Ordering works in layers: pairs of the
 * same concrete type go to the subclass's protected CompareTo, and other pairs, or pairs the
 * subclass leaves undecided, fall back to comparing ToString text. Each instance creates an
 * IndifferentAddressOrderer over itself at construction, and serialization skips that field.
 */
using System;
using System.Runtime.CompilerServices;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.ProductDefinition.Addresses
{
    [Serializable]
    public abstract class BaseAddress : IAddress, IComparable
    {
        [NonSerialized]
        private readonly IndifferentAddressOrderer _indifferentAddressOrderer;

        public IndifferentAddressOrderer IndifferentAddressOrderer => _indifferentAddressOrderer;

        public abstract override int GetHashCode();

        public int CompareTo(object obj)
        {
            // Anything that is not a BaseAddress, including null, returns -1, so this address
            // sorts before it.
            if (!(obj is BaseAddress otherAddress))
            {
                return -1;
            }

            // Addresses of different concrete types are ordered by their text, and a null ToString
            // yields -1.
            if (otherAddress.GetType() != this.GetType())
            {
                return this.ToString()?.CompareTo(otherAddress.ToString()) ?? -1;
            }

            // Overload resolution picks the protected BaseAddress overload here, and a null result
            // falls through to the text comparison below.
            var result = CompareTo(otherAddress);

            if (result != null)
            {
                return result.Value;
            }

            return this.ToString()?.CompareTo(otherAddress.ToString()) ?? -1;
        }

        protected abstract int? CompareTo(BaseAddress otherAddress);

        public abstract string this[int index] { get; }

        public abstract string this[string key] { get; }

        public abstract string VisualAddressPrefix { get; }

        public abstract uint SegmentCount { get; }

        public abstract T GetSegmentAs<T>(int index);

        public abstract T GetSegmentAs<T>(string key);

        public abstract override bool Equals(object obj);

        public abstract override string ToString();

        protected BaseAddress()
        {
            _indifferentAddressOrderer = new IndifferentAddressOrderer(this);
        }
    }
}
