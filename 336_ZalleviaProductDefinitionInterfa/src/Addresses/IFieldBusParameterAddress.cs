using System;
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.Interfaces.Addresses
{
    /// <summary>
    ///     Represents an address of a field bus parameter.
    ///     Parameters that are mapped to field busses are only reachable by their mapped addresses.
    ///     Therefore they have additional properties, like names, descriptions and format information.
    /// </summary>
    public interface IFieldBusParameterAddress : IAddress
    {
        /// <summary>
        ///     Gets the list of address format information of this IFieldBusParameterAddress.
        ///     Each list item contains a
        ///     <item>format name</item>
        ///     <item>address type</item>
        ///     <item>value range</item>
        ///     <item>comment</item>
        /// </summary>
        IEnumerable<(string AddressFormatName, Type AddressType, string AddressValueRange, string AddressComment)>
            AddressFormatInformation { get; }
    }
}
