using System;
using Zallevia.Commissioning.Common;
using Zallevia.ProductDefinition.Addresses;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.Addresses
{
    /// <summary>
    /// Represents an address for an APDD method parameter.
    /// </summary>
    [Serializable]
    public class APDDMethodParameterAddress : BaseAddress, IMethodParameterAddress
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="APDDMethodParameterAddress"/> class.
        /// </summary>
        /// <param name="id">The unique identifier of the method parameter.</param>
        public APDDMethodParameterAddress(uint id)
        {
            Id = id;
        }

        /// <summary>
        /// Gets the unique identifier of the method parameter.
        /// </summary>
        public uint Id { get; }

        /// <summary>
        /// Gets the number of segments in the address.
        /// </summary>
        public override string VisualAddressPrefix => string.Empty;

        public override uint SegmentCount => 1;

        /// <summary>
        /// Gets the segment at the specified index.
        /// </summary>
        /// <param name="index">The index of the segment to retrieve.</param>
        /// <returns>The segment as a string.</returns>
        public override string this[int index]
        {
            get { return GetSegmentAs<string>(index); }
        }

        /// <summary>
        /// Gets the segment with the specified key.
        /// </summary>
        /// <param name="key">The key of the segment to retrieve.</param>
        /// <returns>The segment as a string.</returns>
        public override string this[string key]
        {
            get { return GetSegmentAs<string>(key); }
        }

        /// <summary>
        /// Gets the segment at the specified index and converts it to the specified type.
        /// </summary>
        /// <typeparam name="T">The type to convert the segment to.</typeparam>
        /// <param name="index">The index of the segment to retrieve.</param>
        /// <returns>The segment as the specified type.</returns>
        public override T GetSegmentAs<T>(int index)
        {
            if (index == 0)
            {
                return Converter.Cast<T>(Id);
            }

            // Only index 0 exists, since SegmentCount is 1. Any other index, including negative
            // ones, returns default(T) rather than throwing.
            return default;
        }

        /// <summary>
        /// Gets the segment with the specified key and converts it to the specified type.
        /// </summary>
        /// <typeparam name="T">The type to convert the segment to.</typeparam>
        /// <param name="key">The key of the segment to retrieve. Currently only "Id" is supported</param>
        /// <returns>The segment as the specified type.</returns>
        public override T GetSegmentAs<T>(string key)
        {
            if (key == "Id")
            {
                return Converter.Cast<T>(Id);
            }

            // An unknown key returns default(T) instead of throwing: null for string, 0 for
            // numeric types. The match is case-sensitive, so "id" is not found.
            return default;
        }

        /// <summary>
        /// Compares the current address to another address.
        /// </summary>
        /// <param name="obj">The address to compare to.</param>
        /// <returns>An integer indicating the relative order of the addresses.</returns>
        protected override int? CompareTo(BaseAddress obj)
        {
            // Null means these addresses have no order against other address kinds. BaseAddress
            // decides what happens next.
            if (obj is not APDDMethodParameterAddress address)
            {
                return null;
            }

            // Compare explicitly rather than subtract. Casting a uint difference to int can
            // overflow: 0 - 4000000000 would give the wrong sign.
            if (Id < address.Id)
            {
                return -1;
            }

            if (Id > address.Id)
            {
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>true if the specified object is equal to the current object; otherwise, false.</returns>
        public override bool Equals(object obj)
        {
            // The static object.Equals boxes both values. A null argument or a different address
            // type yields a null Id, which never equals a uint, so the result is false. Equal Ids
            // compare true because a boxed uint? holds a plain uint.
            return Equals(Id, (obj as APDDMethodParameterAddress)?.Id);
        }

        /// <summary>
        /// Returns a hash code for the current object.
        /// </summary>
        /// <returns>A hash code for the current object.</returns>
        public override int GetHashCode()
        {
            // The hash uses only Id, which keeps it consistent with Equals for hashed collections.
            return HashCode.Combine(Id);
        }

        /// <summary>
        /// Returns a string representation of the current object.
        /// </summary>
        /// <returns>A string representation of the current object.</returns>
        public override string ToString()
        {
            // The text is just the number, for example 42 gives "42". It does not show the address
            // type.
            return Id.ToString();
        }
    }
}
