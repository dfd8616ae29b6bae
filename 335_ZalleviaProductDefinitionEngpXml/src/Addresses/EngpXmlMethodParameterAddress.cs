using Zallevia.Commissioning.Common;
using Zallevia.ProductDefinition.Addresses;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using System;

namespace Zallevia.ProductDefinition.EngpXmlHandling.Addresses
{
    /// <summary>
    /// Represents an address of a parameter of a method.
    /// </summary>
    [Serializable]
    public class EngpXmlMethodParameterAddress : BaseAddress, IMethodParameterAddress
    {
        // The prefix ToString starts with (BaseAddress asks every address for it).
        public override string VisualAddressPrefix => string.Empty;

        /// <summary>
        /// Initializes a new instance of the <see cref="EngpXmlMethodParameterAddress" /> class.
        /// </summary>
        /// <param name="id">The internal engp id of the method parameter.</param>
        public EngpXmlMethodParameterAddress(uint id)
        {
            // Every uint value is accepted, including 0. The id is fixed once set, so the hash
            // code and the sort position of an instance never change.
            Id = id;
        }

        /// <summary>
        /// Gets the internal engp id of the method parameter.
        /// </summary>
        public uint Id { get; }

        /// <summary>
        /// Gets the count of segments the address contains.
        /// The count of segments defines the amount of indices the address can be accessed with.
        /// SegmentCount == 1 means that indices 0 or [<key>] can be used.
        /// </summary>
        /// <value>
        /// The count of segments, the address contains.
        /// </value>
        public override uint SegmentCount => 1;

        /// <summary>
        /// Compares the other address with this address.
        /// Defines a common order of addresses for sorting of address lists.
        /// </summary>
        /// <param name="obj">The address to compare with this address.</param>
        /// <returns>
        /// Negative integer, if this address is lower than parameter <paramref name="obj" />.
        /// Positive integer, if this address is greater than parameter <paramref name="obj" />.
        /// Zero, if this address is equal to parameter <paramref name="obj" />.
        /// </returns>
        protected override int? CompareTo(BaseAddress obj)
        {
            if (!(obj is EngpXmlMethodParameterAddress other))
            {
                // A null result means this type gives no order against addresses of other types,
                // including when obj is null.
                return null;
            }

            // The ids are compared explicitly rather than subtracted. Id is a uint, so a
            // difference such as 1 - 4000000000 would wrap or overflow when turned into an int and
            // give the wrong sign.
            if (Id < other.Id)
            {
                return -1;
            }

            if (Id > other.Id)
            {
                return 1;
            }

            // Equal ids give zero, which matches Equals. Sorting and equality therefore agree for
            // addresses of this type.
            return 0;
        }

        /// <summary>
        /// Gets the segment of the address at the specific index.
        /// A segment is a string representation of a specific part of the address.
        /// The index goes from 0 to SegmentCount-1.
        /// </summary>
        /// <param name="index">The index of the segment, to be retrieved.
        /// The index goes from 0 to SegmentCount-1.</param>
        /// <returns>
        /// The segment at the specific index.
        /// </returns>
        public override string this[int index] => GetSegmentAs<string>(index);

        /// <summary>
        /// Gets the segment of the address with the specific identifier.
        /// A segment is a part of the address.
        /// Each segment contains an identifier and a value.
        /// The value can be accessed with the given identifier.
        /// </summary>
        /// <param name="key">The identifier of the segment to be retrieved.</param>
        /// <returns>
        /// The segment with the specific identifier.
        /// </returns>
        public override string this[string key] => GetSegmentAs<string>(key);

        /// <summary>
        /// Gets the segment of the address at the specific index as the specified type.
        /// A segment is the string representation of a specific part of the address.
        /// The index goes from 0 to (SegmentCount - 1).
        /// </summary>
        /// <typeparam name="T">The type the segment should be converted to.</typeparam>
        /// <param name="index">The index to retrieve the segment from.
        /// The index goes from 0 to (SegmentCount - 1).</param>
        /// <returns>
        /// The segment at the specific index.
        /// </returns>
        public override T GetSegmentAs<T>(int index)
        {
            // Only index 0 exists, because SegmentCount is 1. Negative indices fall through to the
            // default case.
            switch (index)
            {
                case 0:
                    // Index 0 and the key "Id" return the same value. The string indexers go
                    // through this conversion as well.
                    return Converter.Cast<T>(Id);

                default:
                    // Any index other than 0 returns default(T) instead of throwing. That is null
                    // for string or reference types and 0 for numeric types. Callers cannot tell
                    // an out-of-range index from a real default value.
                    return default;
            }
        }

        /// <summary>
        /// Gets the segment of the address with the specific identifier as the specified type.
        /// A segment is the string representation of a specific part of the address.
        /// Each segment contains an identifier and a value.
        /// The value can be accessed with the given identifier.
        /// </summary>
        /// <typeparam name="T">The type the segment should be converted to.</typeparam>
        /// <param name="key">The identifier of the segment to get.</param>
        /// <returns>
        /// The segment with the specific identifier.
        /// </returns>
        public override T GetSegmentAs<T>(string key)
        {
            switch (key)
            {
                // This key string is the only name of the single segment. It must stay in step
                // with SegmentCount, which is 1.
                case "Id":
                    return Converter.Cast<T>(Id);

                default:
                    // The switch matches the key exactly and is case-sensitive, so "id" or " Id"
                    // falls through to here. A null key also lands here and returns default(T)
                    // without throwing.
                    return default;
            }
        }

        /// <summary>
        /// Determines whether this address is equal to another object.
        /// </summary>
        /// <param name="obj">The other object.</param>
        /// <returns>
        /// True if obj is an address of this type with an equal id; otherwise false.
        /// </returns>
        public override bool Equals(object obj) => Equals(Id, (obj as EngpXmlMethodParameterAddress)?.Id);

        /// <summary>
        /// Returns a hash code for this address based on all it's contained segments.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.
        /// </returns>
        public override int GetHashCode() => HashCode.Combine(Id);

        /// <summary>
        /// Returns the ToString representation of the address.
        /// </summary>
        /// <returns>
        /// The representation of the address as a string.
        /// </returns>
        public override string ToString() => Id.ToString();
    }
}
