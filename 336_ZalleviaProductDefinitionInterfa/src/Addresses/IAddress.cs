using System;

namespace Zallevia.ProductDefinition.Interfaces.Addresses
{
    /// <summary>
    ///     Represents an address. The address must be unique within the product definition.
    /// </summary>
    public interface IAddress : IComparable
    {
        /// <summary>
        /// Gets the object, that defines the odering for addresses
        /// </summary>
        IndifferentAddressOrderer IndifferentAddressOrderer { get; }

        /// <summary>
        ///     Returns the address segment with the specified index.
        /// </summary>
        /// <param name="index">Specifies the index of the address segment</param>
        /// <returns>
        ///     The address segment with the specified index.
        /// </returns>
        string this[int index] { get; }

        /// <summary>
        ///     Returns the address segment with the specified address key.
        /// </summary>
        /// <param name="key">Specifies the key of the address segment</param>
        /// <returns>
        ///     The address segment with the specified address key.
        /// </returns>
        string this[string key] { get; }

        /// <summary>
        ///     Gets the address part which contains the long or fullname.
        ///     Empty if no prefix is set.
        /// </summary>
        string VisualAddressPrefix { get; }

        /// <summary>
        ///     The number of address segments.
        /// </summary>
        uint SegmentCount { get; }

        /// <summary>
        /// Returns the address segment that is associated with the index.
        /// </summary>
        /// <typeparam name="T">
        /// Specifies the type which is used to parse the address segment.
        /// <see cref="object.ToString"/> of the parsed type must return the original address segment.
        /// </typeparam>
        /// <param name="index">Specifies the index of the address segment which should be parsed.</param>
        /// <returns></returns>
        T GetSegmentAs<T>(int index);

        /// <summary>
        /// Returns the address segment that are associated with the key.
        /// </summary>
        /// <typeparam name="T">
        /// Specifies the type which is used to parse the address segment.
        /// <see cref="object.ToString"/> of the parsed type must return the original address segment.
        /// </typeparam>
        /// <param name="key">Specifies the key of the address segment which should be parsed. The keys are specified by <see cref="AddressSegmentKey"/>.</param>
        /// <returns></returns>
        T GetSegmentAs<T>(string key);
    }
}
